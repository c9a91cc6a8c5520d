using System;
using Nice.Common.Log;
using Nice.Common.Utils;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Our node on the DNP bus: it sends packets from its own address through the connector and
    /// picks out the packets meant for it. DMPClient and DEPClient talk to one device through it.
    /// </summary>
    public class DNPDeviceManager
    {
        private const string CLASS_NAME = "Nice.Systems.Protocols.DNP.DNPDeviceManager";

        private BaseDNPBusConnectorManager connector;
        private DNPAddress address;
        private DMPClient dmpClient;
        private DEPClient depClient;

        public DNPDeviceManager(BaseDNPBusConnectorManager connector, DNPAddress address)
        {
            this.connector = connector;
            this.address = address;
            this.dmpClient = new DMPClient(this);
            this.depClient = new DEPClient();
        }

        /// <summary>
        /// Our own address, the source of every packet sent.
        /// </summary>
        public DNPAddress Address
        {
            get { return address; }
        }

        public DMPClient DMPClient
        {
            get { return dmpClient; }
        }

        public DEPClient DEPClient
        {
            get { return depClient; }
        }

        public void Open()
        {
            connector.Open();
        }

        public void Close()
        {
            connector.Close();
        }

        /// <summary>
        /// Stale bytes are dropped first, so the next frame read belongs to this packet.
        /// </summary>
        internal void Write(DNPPacket packet)
        {
            connector.DiscardInBuffer();
            if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Write",
                                              "SEND >> {0}", StringUtils.getArrayAsString(packet.GetBytes()));
            connector.Write(packet.GetBytes());
        }

        /// <summary>
        /// Reads frames until one of the given type arrives for this address, skipping our own
        /// echo (source is us), frames for other nodes and frames that fail their checks. A
        /// failed read is tried again while time remains; at least one read is always made.
        /// After timeout milliseconds a ReadTimeout DNPException is thrown.
        /// </summary>
        internal DNPPacket Read(byte type, int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            do
            {
                try
                {
                    byte[] buf = connector.Read();
                    if (buf == null)
                        continue;
                    if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Read",
                                                      "RECEIVE << {0}", StringUtils.getArrayAsString(buf));

                    DNPPacket packet = new DNPPacket(buf);
                    if (packet.Type == type && !packet.SrcAddress.Equals(address) &&
                        address.IsForMe(packet.DestAddress))
                    {
                        return packet;
                    }
                }
                catch (Exception e)
                {
                    if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Read", "{0}", e.Message);
                }
            } while (DateTime.Now < end);

            throw new DNPException("No DNP reply", DNPException.ErrorEnum.ReadTimeout);
        }
    }
}
