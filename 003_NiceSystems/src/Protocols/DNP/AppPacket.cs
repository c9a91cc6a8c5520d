/*
 * Builds an application-layer packet on BasePacket's byte buffer and keeps a link to the DNP
 * packet that carries it; the constructor does not set Parent.
 */
using Nice.Common.IO;

namespace Nice.Systems.Protocols.DNP
{
    public class AppPacket : BasePacket
    {        
        private DNPPacket parent;

        public DNPPacket Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public AppPacket(int packtSize)
		:base(packtSize)
        {
        }//AppPacket
    }//AppPacket
}//namespace
