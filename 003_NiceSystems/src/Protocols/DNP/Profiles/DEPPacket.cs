using System;
using Nice.Common.Utils;

namespace Nice.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Layout: profile, type, data, checksum (XOR of every other byte, as in DMPPacket). The
    /// packet is always three bytes longer than the data.
    /// </summary>
    public class DEPPacket : AppPacket
    {
        public ProfileTypeEnum Profile
        {
            get { return (ProfileTypeEnum)base.getByteParam(0); }
        }

        public byte Type
        {
            get { return base.getByteParam(1); }
        }

        public byte[] Data
        {
            // The data lies between the type byte and the checksum. Example: a 7-byte packet holds
            // 4 data bytes.
            get { return base.getArrayParam(2, buffer.Length - 3); }
        }

        public string DataAsString
        {
            get { return StringUtils.getArrayAsString(Data); }
        }

        public byte CheckSum
        {
            get { return base.getByteParam(buffer.Length - 1); }
        }

        public DEPPacket(ProfileTypeEnum profile, byte type, byte[] data)
            : base(data.Length + 3)
        {
            // The cast keeps the low 8 bits of the profile.
            base.setByteParam((byte)profile, 0);
            base.setByteParam(type, 1);
            base.setArrayParam(data, 2);

            byte cksum = 0;
            // The XOR covers every byte but the checksum slot. Example: profile 1, type 2, data
            // {3} gives 1^2^3 = 0, packet {1, 2, 3, 0}.
            for (int i = 0; i < buffer.Length - 1; i++)
            {
                cksum ^= buffer[i];
            }
            base.setByteParam(cksum, buffer.Length - 1);
        }

        public override string ToString()
        {
            return "Profile=" + Profile + ", Type=" + Type + ", Data=" + DataAsString;
        }
    }
}
