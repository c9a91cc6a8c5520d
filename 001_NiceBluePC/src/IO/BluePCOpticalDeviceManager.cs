/*
 * Reads one frame from the BluePC optical device: it sends a READ request with the coding type as
 * its only parameter, waits for the reply, checks it and returns the reply buffer.
 */
using System;
using Nice.Systems;
using Nice.Common.IO;

namespace Nice.BluePC.IO
{
    public class BluePCOpticalDeviceManager
    {
        private BluePCClient client;

        public BluePCOpticalDeviceManager(BluePCClient client)
        {
            this.client = client;
        }

        public byte[] ReadFrame(CodingTypeEnum codingType)
        {
            RequestPacket pc = new RequestPacket();
            ByteArrayResponsePacket respPC = new ByteArrayResponsePacket(BluePCDeviceManager.BUFFER_LENGTH);

            pc.Device = (byte)BluePCDevice.OPTICAL;
            pc.Command = (byte)BluePCOpticalCommand.READ;
            pc.AppendByteParam((byte)codingType);  // Codition type 

            respPC = this.client.WriteDataAndWait(pc);
            this.client.CheckResponsePacket(respPC);

            return respPC.Buffer;
        }
    }
}
