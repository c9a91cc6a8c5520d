using System;
using Nice.Systems.Protocols.DNP.Profiles;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Sends DEP packets to the device opened on it.
    /// </summary>
    public class DEPClient
    {
        private T4Device device;

        internal DEPClient()
        {
        }

        public T4Device Device
        {
            get { return device; }
        }

        public void Open(T4Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// The code does not show the DNP type byte that marks a DEP payload, so a DEP packet
        /// cannot be put on the bus: this throws without sending anything.
        /// </summary>
        public void Write(DEPPacket packet)
        {
            throw new NotSupportedException("DNP type of DEP packets is not known");
        }
    }
}
