/*
 * Sends a remote command through the BluePC REMOTE device and turns the first three reply bytes
 * into two scaled values.
 */
using System;
using Nice.Systems.Remotes;
using Nice.Common.IO;
using Nice.Systems;

namespace Nice.BluePC.IO
{
    public class BluePCRemoteConnectorManager : IRemoteConnectorManager
    {
        private BluePCClient client;
        private double SCALE_UNIT = 0.005;

        public BluePCRemoteConnectorManager(BluePCClient client)
        {
            this.client = client;
        }
        
        #region IRemoteConnectorManager Members
        
        public byte[] SendCommand(byte[] command)
        {
            // Each call waits 100 ms before sending, so back-to-back commands reach the device at
            // least that far apart.
            System.Threading.Thread.Sleep(100);
            RequestPacket pc = new RequestPacket();
            ByteArrayResponsePacket respPC = new ByteArrayResponsePacket(2);
           
            pc.Device = (byte)BluePCDevice.REMOTE;
            pc.Command = (byte)BluePCRemoteCommand.SEND;
            pc.AppendArrayParam(command);

            respPC = this.client.WriteDataAndWait(pc);
            this.client.CheckResponsePacket(respPC);

            byte[] buf = respPC.Buffer;
            byte[] buffScaled = new byte[2];

            // Each value is multiplied by the third reply byte and by 0.005, then truncated: reply
            // 100, 50, 40 gives 20 and 10. The reply must hold at least three bytes.
            buffScaled[0] = (byte)(buf[0] * buf[2] * (this.SCALE_UNIT));
            buffScaled[1] = (byte)(buf[1] * buf[2] * (this.SCALE_UNIT));

            return buffScaled;
        }

        #endregion
    }
}
