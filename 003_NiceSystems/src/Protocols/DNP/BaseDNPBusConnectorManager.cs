using System;
using System.Threading;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// A link to the DNP bus. Each frame goes out as the header byte and the physical packet;
    /// the header is 0x55 until the boot manager swaps in its own.
    /// </summary>
    public abstract class BaseDNPBusConnectorManager
    {
        private int openDelay;
        private byte headerByte = 0x55;

        /// <summary>
        /// openDelay is the pause in milliseconds after a link opens, before the first frame.
        /// </summary>
        public BaseDNPBusConnectorManager(int openDelay)
        {
            this.openDelay = openDelay;
        }

        public byte HeaderByte
        {
            get { return headerByte; }
            set { headerByte = value; }
        }

        /// <summary>
        /// Read timeout of a single frame, in milliseconds.
        /// </summary>
        public abstract int Timeout { get; set; }

        public abstract void Open();

        public abstract void Close();

        public abstract int BytesToRead { get; }

        public abstract bool Write(byte[] command);

        public abstract byte[] WriteAndRead(byte[] command);

        /// <summary>
        /// Returns the next DNP packet, or null when none is found.
        /// </summary>
        public abstract byte[] Read();

        public virtual void DiscardInBuffer()
        {
        }

        public virtual void DiscardOutBuffer()
        {
        }

        protected void WaitOpenDelay()
        {
            if (openDelay > 0)
                Thread.Sleep(openDelay);
        }
    }
}
