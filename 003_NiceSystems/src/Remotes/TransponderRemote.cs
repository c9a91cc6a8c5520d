using System;

namespace Nice.Systems.Remotes
{
    /// <summary>
    /// Transponder card of the MOON receivers. The card frame is a flags byte (bit 0: the card
    /// can be programmed) followed by the 32-bit code, high byte first.
    /// </summary>
    public class TransponderRemote : Remote
    {
        private bool isProgrammable = false;

        public TransponderRemote()
        {
            this.CodingType = CodingTypeEnum.MOM;
        }

        public bool IsProgrammable
        {
            get { return isProgrammable; }
        }

        public override void Decode(byte[] frame)
        {
            isProgrammable = (frame[0] & 0x01) != 0;
            Code = (uint)frame[1] * 256 * 256 * 256 + (uint)frame[2] * 256 * 256 + (uint)frame[3] * 256 + (uint)frame[4];
        }

        /// <summary>
        /// Writes code into the card frame in the layout Decode reads, leaving the flags byte and
        /// any further bytes as they are.
        /// </summary>
        public void Encode(uint code, ref byte[] cwBuffer)
        {
            cwBuffer[1] = (byte)(code >> 24);
            cwBuffer[2] = (byte)(code >> 16);
            cwBuffer[3] = (byte)(code >> 8);
            cwBuffer[4] = (byte)code;
        }
    }
}
