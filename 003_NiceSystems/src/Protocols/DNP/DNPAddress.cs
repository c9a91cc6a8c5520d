/*
 * Identifies a DNP node by an address byte plus an endpoint byte and compares two addresses by
 * both bytes. When deciding whether a message reaches this node, it treats the broadcast values as
 * wildcards.
 */
using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Classe che incapsula l'indirizzo DNP a 16 bit con gestione dell'uguaglianza e del
    /// hashcode. Da utilizzare come chiave degli HashTable
    /// </summary>
    public class DNPAddress
    {
        public static byte LOOPBACK = 0;
        public static byte INTERNAL_BROADCAST = 63;
        public static byte BROADCAST = 255;
        public static byte CLIENT_EP_OFFSET = 128;

        private byte address;
        public byte Address
        {
            get { return address; }
            set { address = value; }
        }

        public bool IsLookback()
        {
            return address == LOOPBACK;
        }

        public bool IsBroadcast()
        {
            return address == BROADCAST;
        }

        public bool IsInternalBroadcast()
        {
            return address == INTERNAL_BROADCAST;
        }

        private byte endpoint;
        public byte Endpoint
        {
            get { return endpoint; }
            set { endpoint = value; }
        }

        public DNPAddress( byte address, byte endpoint )
        {
            this.address = address;
            this.endpoint = endpoint;
        }

        /// <summary>
        /// This instance is the receiver and addr is the destination being tested, and only addr's
        /// values act as wildcards. The address must match or be 255, and the endpoint must match
        /// or be 255 or 63. For this = [5,2], [255,63] matches and [5,3] does not.
        /// </summary>
        public bool IsForMe(DNPAddress addr)
        {
            return (address == addr.Address || addr.Address == BROADCAST) &&
                (endpoint == addr.endpoint || addr.Endpoint == BROADCAST || addr.Endpoint == INTERNAL_BROADCAST);
        }

        /// <summary>
        /// Richiede un indirzzo di client a partire dal server.
        /// Il client viene ricavato dall'endpoint con i valori:
        /// from 0000 0000 (0) to 0111 1111 (127) = Server
        /// from 1000 0000 (128) to 1111 1110 (254) = Client
        /// </summary>
        /// <returns></returns>
        public DNPAddress GetClientAddress()
        {
            // The sum is cast to byte, so endpoint 5 gives 133, while an endpoint of 128 or more
            // wraps, e.g. 200 gives 72.
            return new DNPAddress(address, (byte)(Endpoint + CLIENT_EP_OFFSET));
        }

        public override bool Equals(object obj)
        {
            try
            {
                // A non-DNPAddress argument makes the cast throw and the catch return false. Null
                // casts without error and is rejected by the typed overload.
                return this.Equals((DNPAddress)obj);
            }
            catch
            {
                return false;
            }
        }

        public bool Equals(DNPAddress addr)
        {
            if (addr == null)
                return false;

            return address == addr.Address && Endpoint == addr.Endpoint;
        }

        public override int GetHashCode()
        {
            // XOR of both bytes gives equal addresses equal hashes; distinct pairs may share a
            // hash, e.g. [5,2] and [2,5] both give 7.
            return address ^ endpoint;
        }

        public override string ToString()
        {
            return "[" + address + "," + endpoint + "]";
        }
    }
}
