using System;
using System.Collections.Generic;
using Nice.Common.Utils;

namespace Nice.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// General profile (0x00) queries: device search and identity of the device open on the DMP
    /// client.
    /// </summary>
    public class StandardProfileProxy : BaseProfileProxy
    {
        /// <summary>
        /// Polled to every device at once; each device on the bus answers it.
        /// </summary>
        public const byte CMD_FIND_DEVICE = 0x04;
        public const byte CMD_FIRMWARE_VERSION = 0x0B;
        /// <summary>
        /// The code does not show these two numbers; they are those of the same receiver queries
        /// on the O-Box radio, as the Radio profile's receiver commands (RadioDeviceProxy).
        /// </summary>
        public const byte CMD_DESCRIPTION = 0x08;
        public const byte CMD_MAC_ADDRESS = 0x0E;

        public StandardProfileProxy(DNPDeviceManager deviceManager)
            : base(deviceManager, ProfileTypeEnum.General)
        {
        }

        /// <summary>
        /// Broadcasts the search and collects the devices that answer within timeout
        /// milliseconds, stopping early once maxDevices have answered. Each device carries only
        /// its address. An empty array means none answered.
        /// </summary>
        public T4Device[] FindDevice(int timeout, int maxDevices)
        {
            DMPClient client = deviceManager.DMPClient;
            DMPPacket request = new DMPPacket(ProfileTypeEnum.General, CMD_FIND_DEVICE, DMPFlagsEnum.Mask, 0, new byte[] { });
            client.Write(request, new DNPAddress(DNPAddress.BROADCAST, DNPAddress.BROADCAST));

            List<T4Device> devices = new List<T4Device>();
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (devices.Count < maxDevices)
            {
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0)
                    break;

                DMPPacket reply;
                try
                {
                    reply = client.Read(left);
                }
                catch (DNPException)
                {
                    break;
                }

                if (reply.ErrorCode == DMPErrorCodesEnum.Success && reply.Profile == ProfileTypeEnum.General &&
                    reply.Command == CMD_FIND_DEVICE &&
                    !devices.Exists(delegate(T4Device d) { return d.Address.Equals(reply.Parent.SrcAddress); }))
                {
                    T4Device device = new T4Device();
                    device.Address = reply.Parent.SrcAddress;
                    devices.Add(device);
                }
            }
            return devices.ToArray();
        }

        /// <summary>
        /// Bus address of the open device.
        /// </summary>
        public byte Address
        {
            get { return deviceManager.DMPClient.Device.Address.Address; }
        }

        public byte Endpoint
        {
            get { return deviceManager.DMPClient.Device.Address.Endpoint; }
        }

        /// <summary>
        /// The reply data as a zero-terminated string.
        /// </summary>
        public string FirmwareVersion
        {
            get { return StringUtils.GetZeroString(SendCommand(CMD_FIRMWARE_VERSION, new byte[] { }).Data); }
        }

        // The code does not show the General commands for the three queries below, so they throw
        // without sending anything.

        public string Producer
        {
            get { throw NotKnown("Producer"); }
        }

        public string ProductInfo
        {
            get { throw NotKnown("ProductInfo"); }
        }

        public string HardwareVersion
        {
            get { throw NotKnown("HardwareVersion"); }
        }

        /// <summary>
        /// Zero-terminated text; a request with data writes it.
        /// </summary>
        public string Description
        {
            get { return StringUtils.GetZeroString(SendCommand(CMD_DESCRIPTION, new byte[] { }).Data); }
            set { SendCommand(CMD_DESCRIPTION, StringUtils.GetZeroString(value)); }
        }

        /// <summary>
        /// Four bytes, low byte first, as the O-Box radio gives it.
        /// </summary>
        public uint MACAddress
        {
            get
            {
                byte[] data = SendCommand(CMD_MAC_ADDRESS, new byte[] { }).Data;
                return data[0] + 256u * data[1] + 65536u * data[2] + 16777216u * data[3];
            }
        }

        private static NotSupportedException NotKnown(string query)
        {
            return new NotSupportedException("General profile command for " + query + " is not known");
        }
    }
}
