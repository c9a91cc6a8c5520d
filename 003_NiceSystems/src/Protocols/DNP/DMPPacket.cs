/*
 * Lays out a DMP application packet on the BasePacket buffer: profile, command, flags, sequence
 * and a length byte, then the data, then an XOR checksum in the last byte. Building from fields
 * fills the buffer and computes the checksum. Building from raw bytes validates the checksum and
 * throws on a mismatch. CheckErrorCode matches a reply against the command that caused it and
 * turns failures into DMPException.
 */
using System;
using Nice.Common.Utils;

namespace Nice.Systems.Protocols.DNP
{
    public class DMPPacket : AppPacket
    {
        public ProfileTypeEnum Profile {
            get {
                return (ProfileTypeEnum)base.getByteParam(0);
            }
            set {
                base.setByteParam((byte)value, 0);
            }

        }
        public byte Command {
            get {
                return base.getByteParam(1);
            }
            set {
                base.setByteParam((byte)value, 1);
            }
        }
        public DMPFlagsEnum Flags {
            get {
                return (DMPFlagsEnum)base.getByteParam(2);
            }
            set {
                base.setByteParam((byte)value, 2);
            }
        }
        public byte Sequence {
            get {
                return base.getByteParam(3);
            }
            set {
                base.setByteParam((byte)value, 3);
            }
        }
        public byte Length {
            get {
                return base.getByteParam(4);
            }
            set {
                base.setByteParam((byte)value, 4);
            }
        }
        public DMPErrorCodesEnum ErrorCode {
            get
            {
                // Shares byte 4 with Length, so in a reply that byte is read as the error code.
                return (DMPErrorCodesEnum)base.getByteParam(4);
            }
            set
            {
                base.setByteParam((byte)value, 4);
            }
        }
        public byte[] Data {
            get
            {
                // The data length comes from the buffer size, not from the Length byte: it is
                // everything between byte 5 and the checksum.
                return base.getArrayParam(5, buffer.Length - 6);
            }
            set
            {
                base.setArrayParam(value, 5);
            }
        }
        public byte Checksum {
            get
            {
                return (byte)base.getByteParam(buffer.Length - 1);
            }
            set
            {
                base.setByteParam((byte)value, buffer.Length - 1);
            }
        }

        public DMPPacket(ProfileTypeEnum profile, byte command, DMPFlagsEnum flags, byte sequence, byte[] data)
            : base(data.Length + 6)
        {
            this.Profile = profile;
            this.Command = command;
            this.Flags = flags;
            this.Sequence = sequence;
            this.Length = (byte)data.Length;
            this.Data = data;
            // Must come last, after every field the checksum covers has been written.
            this.Checksum = this.CalcCheckSum();
        }

        private byte CalcCheckSum()
        {
            // XOR of the five header bytes and all data bytes. For example, profile 1, command 2,
            // flags 0, sequence 3, length 1 and data {4} give 5.
            byte cksum = 0;
            cksum ^= (byte)Profile;
            cksum ^= Command;
            cksum ^= (byte)Flags;
            cksum ^= Sequence;
            cksum ^= Length;

            byte[] data = Data;
            for (int i = 0; i < data.Length; i++)
            {
                cksum ^= data[i];
            }
            return cksum;
        }

        public DMPPacket(byte[] data)
            : base(0)
        {
            // Parsing happens in SetBytes, so a bad checksum throws from this constructor.
            SetBytes(data);
        }

        public override void SetBytes(byte[] data)
        {
            base.SetBytes(data);
            // Runs after the bytes are in place; the checksum byte itself is not part of the
            // recomputation.
            byte cksum = CalcCheckSum();
            if (this.Checksum != cksum)
            {
                throw new Exception("DMP Checksum Error");
            }
        }

        public override string ToString()
        {
            try
            {
                // Parent must be set for the full text; any exception, such as a missing parent,
                // falls back to the base text.
                string s = "Source" + this.Parent.SrcAddress + ", Destination" + this.Parent.DestAddress +
                           ", CMD=" + Command +
                           ", Flags =" + Flags +
                           ", Data=" + StringUtils.getArrayAsString(Data);
                return s;
            }
            catch (Exception )
            {
                return base.ToString();
            }
        }

        public static bool CheckErrorCode(DMPPacket packet, DMPPacket command, bool checkData)
        {
            // Accepts a reply only if it reports Success, its source address answers the command's
            // destination, and the command byte matches. A null reply or a mismatch throws
            // DMPException with Generic, and a failure code throws with that code.
            if (packet != null && packet.ErrorCode == DMPErrorCodesEnum.Success)
            {
                if (packet.Parent.SrcAddress.IsForMe (command.Parent.DestAddress) &&
                    packet.Command == command.Command)
                {
                    if (checkData)
                    {
                        byte[] cmdData = command.Data;
                        byte[] pckData = packet.Data;
                        // Compares the command's data as a prefix of the reply's. The check is
                        // skipped, and the reply accepted, when the command has no data or the
                        // reply's data is shorter.
                        if (cmdData != null && pckData != null &&
                            cmdData.Length > 0 && pckData.Length >= cmdData.Length)
                        {
                            for (int i = 0; i < cmdData.Length; i++)
                            {
                                if (cmdData[i] != pckData[i])
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    throw new DMPException(DMPErrorCodesEnum.Generic);
                }
            }
            else
            {
                if (packet == null)
                {
                    throw new DMPException(DMPErrorCodesEnum.Generic);
                }
                else
                {
                    throw new DMPException(packet.ErrorCode);
                }
            }
        }

    }//DMPPacket
}//namespace
