/*
 * Reads one radio frame through the shared client. It builds a request for the radio device
 * manager, sends it, checks the reply and returns the reply's bytes.
 */
using System;
using Nice.Systems;
using Nice.Common.IO;

namespace Nice.BluePC.IO
{
    public class BluePCRadioDeviceManager
    {
        private BluePCClient client;

        public BluePCRadioDeviceManager(BluePCClient client)
        {
            this.client = client;
        }

        public byte[] ReadFrame(CodingTypeEnum codingType)
        {
            RequestPacket request = new RequestPacket();
            ByteArrayResponsePacket response = new ByteArrayResponsePacket(2); // 2 bytes overhead

            request.Device = (byte)DeviceCodeEnum.RadioDeviceManager;
            request.Command = (byte)Nice.Systems.ControlUnits.RadioDeviceManager.ReadFrameCommand;

            // On 868 hardware a FastLearn read sends the ScanBeacon command byte, and every other
            // case sends the coding type cast to a byte.
            if (client.OperaRadioDeviceManager.Is868 && codingType == CodingTypeEnum.FastLearn)
            {
                request.AppendByteParam((byte)Nice.BluePC.Radio.Commands.ReadFrameCommandsEnum.ScanBeacon);
            }
            else
            {
                request.AppendByteParam((byte)codingType);
            }

            // The packet created above is replaced by the one WriteDataAndWait returns, and the
            // reply is checked before its Buffer is read.
            response = client.WriteDataAndWait(request) as ByteArrayResponsePacket;
            client.CheckResponsePacket(response);
            return response.Buffer;
        }

    }
}
