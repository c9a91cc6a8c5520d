using System;
using Nice.Common.IO;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Layout: destination address and endpoint, source address and endpoint, type, payload
    /// length, header checksum (XOR of the six bytes before it), then the payload. A DMP payload
    /// has type 0x08.
    /// </summary>
    public class DNPPacket : BasePacket
    {
        public const int HEADER_SIZE = 7;

        /// <summary>
        /// Type of a packet whose payload is a DMPPacket.
        /// </summary>
        public const byte TYPE_DMP = 0x08;

        public DNPAddress DestAddress
        {
            get { return new DNPAddress(base.getByteParam(0), base.getByteParam(1)); }
        }

        public DNPAddress SrcAddress
        {
            get { return new DNPAddress(base.getByteParam(2), base.getByteParam(3)); }
        }

        public byte Type
        {
            get { return base.getByteParam(4); }
        }

        /// <summary>
        /// The payload, sized by the length byte.
        /// </summary>
        public byte[] Data
        {
            get { return base.getArrayParam(HEADER_SIZE, base.getByteParam(5)); }
        }

        public DNPPacket(DNPAddress destAddress, DNPAddress srcAddress, byte type, byte[] data)
            : base(data.Length + HEADER_SIZE)
        {
            base.setByteParam(destAddress.Address, 0);
            base.setByteParam(destAddress.Endpoint, 1);
            base.setByteParam(srcAddress.Address, 2);
            base.setByteParam(srcAddress.Endpoint, 3);
            base.setByteParam(type, 4);
            base.setByteParam((byte)data.Length, 5);
            base.setByteParam(CalcHeaderCheckSum(), 6);
            base.setArrayParam(data, HEADER_SIZE);
        }

        /// <summary>
        /// A received packet whose header checksum does not match, or which is shorter than its
        /// header says, throws a ChecksumError.
        /// </summary>
        public DNPPacket(byte[] data)
            : base()
        {
            SetBytes(data);
            if (data.Length < HEADER_SIZE || data[6] != CalcHeaderCheckSum() ||
                data.Length < HEADER_SIZE + data[5])
            {
                throw new DNPException("DNP Checksum Error", DNPException.ErrorEnum.ChecksumError);
            }
        }

        private byte CalcHeaderCheckSum()
        {
            byte cksum = 0;
            for (int i = 0; i < HEADER_SIZE - 1; i++)
            {
                cksum ^= buffer[i];
            }
            return cksum;
        }

        public override string ToString()
        {
            return "Source" + SrcAddress + ", Destination" + DestAddress + ", Type=" + Type;
        }
    }
}
