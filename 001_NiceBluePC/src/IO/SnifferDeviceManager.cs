/*
 * Turns radio listening on and off on the BluePC LISTEN device; both requests go out with
 * WriteData, without waiting for or checking a reply.
 */
using Nice.Common.IO;
using Nice.Systems;

namespace Nice.BluePC.IO
{
    public class SnifferDeviceManager
    {
        private BluePCClient client;

        public SnifferDeviceManager(BluePCClient client)
        {
            this.client = client;
        }

        public void Start(CodingTypeEnum codingType)
        {
            RequestPacket pc = new RequestPacket();

            pc.Device = (byte)BluePCDevice.LISTEN;
            pc.Command = (byte)BluePCListenCommand.ON;
            // When the Opera radio reports 868 and rolling code is requested, the 868 rolling-code
            // type is sent instead. Stop applies the same mapping, so the OFF request names the
            // type that Start turned on.
            if (this.client.OperaRadioDeviceManager.Is868 && codingType == CodingTypeEnum.ROLLING_CODE)
            {
                pc.AppendByteParam((byte)CodingTypeEnum.ROLLING_CODE_868);
            }else{
                pc.AppendByteParam((byte)codingType);
            }
            this.client.WriteData(pc);
        }

        public void Stop(CodingTypeEnum codingType)
        {
            RequestPacket pc = new RequestPacket();

            pc.Device = (byte)BluePCDevice.LISTEN;
            pc.Command = (byte)BluePCListenCommand.OFF;
            if (this.client.OperaRadioDeviceManager.Is868 && codingType == CodingTypeEnum.ROLLING_CODE)
            {
                pc.AppendByteParam((byte)CodingTypeEnum.ROLLING_CODE_868);
            }
            else
            {
                pc.AppendByteParam((byte)codingType);
            }

            this.client.WriteData(pc);
        }
    }
 }
