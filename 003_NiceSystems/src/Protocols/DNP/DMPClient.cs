using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Exchanges DMP packets with the device opened on it, through its DNPDeviceManager.
    /// </summary>
    public class DMPClient
    {
        private DNPDeviceManager manager;
        private T4Device device;
        private int readTimeout;

        internal DMPClient(DNPDeviceManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// The device that packets are sent to.
        /// </summary>
        public T4Device Device
        {
            get { return device; }
        }

        /// <summary>
        /// Milliseconds Read keeps waiting for a reply. With 0 it reads once.
        /// </summary>
        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        public void Open(T4Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// Sends the packet to the open device. Its Parent is set to the DNP packet that carries
        /// it.
        /// </summary>
        public void Write(DMPPacket packet)
        {
            Write(packet, device.Address);
        }

        internal void Write(DMPPacket packet, DNPAddress destAddress)
        {
            DNPPacket dnp = new DNPPacket(destAddress, manager.Address, DNPPacket.TYPE_DMP, packet.GetBytes());
            packet.Parent = dnp;
            manager.Write(dnp);
        }

        /// <summary>
        /// Waits up to ReadTimeout for the next DMP packet for us. A bad DMP checksum throws.
        /// </summary>
        public DMPPacket Read()
        {
            return Read(readTimeout);
        }

        internal DMPPacket Read(int timeout)
        {
            DNPPacket dnp = manager.Read(DNPPacket.TYPE_DMP, timeout);
            DMPPacket packet = new DMPPacket(dnp.Data);
            packet.Parent = dnp;
            return packet;
        }
    }
}
