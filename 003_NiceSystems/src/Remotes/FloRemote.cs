using System;

namespace Nice.Systems.Remotes
{
    /// <summary>
    /// FLO fixed-code remote: a button byte followed by a 24-bit code, high byte first.
    /// </summary>
    public class FloRemote : Remote
    {
        public FloRemote()
        {
            this.CodingType = CodingTypeEnum.FLO;
        }

        public override void Decode(byte[] frame)
        {
            buttons = new bool[4];
            ButtonMask = (byte)(frame[0] & 0x0f);
            buttons[0] = ((frame[0] & 1) > 0);
            buttons[1] = ((frame[0] & 2) > 0);
            buttons[2] = ((frame[0] & 4) > 0);
            buttons[3] = ((frame[0] & 8) > 0);

            Code = (uint)(frame[1] * 256 * 256 + frame[2] * 256 + frame[3]);
        }
    }
}
