using System;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Physical framing of a DNP packet: length, DNP packet, length again. The bus header byte in
    /// front of it is added by the connector managers.
    /// </summary>
    public static class PHYPacket
    {
        /// <summary>
        /// A 13-byte DNP packet gives 0D, the 13 bytes, 0D.
        /// </summary>
        public static byte[] CreatePhysicalPacket(byte[] command)
        {
            byte[] frame = new byte[command.Length + 2];
            frame[0] = (byte)command.Length;
            Array.Copy(command, 0, frame, 1, command.Length);
            frame[frame.Length - 1] = (byte)command.Length;
            return frame;
        }

        /// <summary>
        /// Returns the DNP packet of a frame. A frame too short for its length byte, or whose
        /// closing length differs from the first, throws a ChecksumError, which the connectors
        /// take as a cue to look for the next frame.
        /// </summary>
        public static byte[] ParsePhysicalPacket(byte[] buffer)
        {
            int size = buffer[0];
            if (buffer.Length < size + 2 || buffer[size + 1] != size)
            {
                throw new DNPException("PHY length mismatch", DNPException.ErrorEnum.ChecksumError);
            }

            byte[] packet = new byte[size];
            Array.Copy(buffer, 1, packet, 0, size);
            return packet;
        }
    }
}
