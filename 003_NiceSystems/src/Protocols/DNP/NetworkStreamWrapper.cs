/*
 * Exposes a NetworkStream through a small read/write interface with timeout properties, and passes
 * each read, write and flush straight to the stream.
 */
using System.IO.Ports;
using System.Net.Sockets;

namespace Nice.Systems.Protocols.DNP
{
    public class NetworkStreamWrapper
    {
        NetworkStream stream;
        private int readTimeout = 0;
        private int writeTimeout = 0;
        private byte[] buffer = new byte[1];

        public NetworkStreamWrapper(NetworkStream stream)
        {
            this.stream = stream;
        }

        public NetworkStreamWrapper(NetworkStream stream, int readTimeout, int writeTimeout)
        {
            this.stream = stream;
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
        }

        #region CommunicationChannel Members

        public int ReadTimeout
        {
            get
            {
                return readTimeout;
            }
            set
            {
                readTimeout = value;
            }
        }

        public int WriteTimeout
        {
            get
            {
                return writeTimeout;
            }
            set
            {
                writeTimeout = value;
            }
        }

        public void Close()
        {
            // After Close the stream reference is null, so later Read, Write or Flush calls fail,
            // while BytesToRead keeps returning 0.
            stream.Close();
            stream = null;
        }

        /// <summary>
        /// Reports only whether data is waiting, as 1 or 0, not how many bytes are queued. Callers
        /// can use it as a non-blocking check before reading.
        /// </summary>
        public int BytesToRead
        {
            get
            {
                if(stream != null && stream.DataAvailable)
                {
                    return 1;
                }

                return 0;
            }
        }

        public void Flush()
        {
            stream.Flush();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int read = -1;

            // Returns the stream's byte count, which can be fewer than count and is 0 once the
            // remote side has closed.
            read = stream.Read(buffer, offset, count);

            return read;
        }

        public int ReadByte()
        {
            return stream.ReadByte();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }

        public void WriteByte(byte value)
        {
            stream.WriteByte(value);
        }

        #endregion
    }
}
