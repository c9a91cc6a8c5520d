using System;

namespace Nice.Systems.Remotes
{
    /// <summary>
    /// HCS rolling-code remote, decoded from the same seven-byte frame as FLOR: a button nibble,
    /// a 28-bit serial code and a 16-bit Rnd.
    /// </summary>
    public class HCSRemote : RollingCodeRemote
    {
        public HCSRemote()
            : base()
        {
            this.CodingType = CodingTypeEnum.HCS;
        }

        public override void Decode(byte[] frame)
        {
            this.buttons = new bool[4];
            ButtonMask = (byte)(frame[0] & 0x0f);
            buttons[0] = ((frame[0] & 0x01) > 0);
            buttons[1] = ((frame[0] & 0x02) > 0);
            buttons[2] = ((frame[0] & 0x04) > 0);
            buttons[3] = ((frame[0] & 0x08) > 0);

            Code = ((uint)frame[1] & 0x0f) * 256 * 256 * 256 + (uint)frame[2] * 256 * 256 + (uint)frame[3] * 256 + (uint)frame[4];
            Rnd = frame[5] * 256 + frame[6];
        }
    }
}
