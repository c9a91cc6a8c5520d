/*
 * Models a FLOR rolling-code remote. It decodes received frames either into buttons, code and Rnd,
 * or into a 6-byte info block, and maps its raw code to a displayed virtual code, which is used
 * for validity checks and CodeBase.
 */
using System;
using System.Text;

namespace Nice.Systems.Remotes
{
    public class FlorRemote : RollingCodeRemote
    {
        private byte[] info = null;
        private int group = 1;//Default 1

        public FlorRemote()
			: base()
		{
            this.CodingType=CodingTypeEnum.FLOR;
		}

        public byte[] Info {
            get {
                return info;
            }
        }

        public int Group {
            get {
                return group;
            }
            set {
                group = value;
            }
        }

        public uint CodeBase {
            get {
                // Subtracts the group offset and codeStart from the virtual code; group 1 adds no
                // offset, and group 3 subtracts 2 more.
                return (uint)(VirtualCode - (group - 1) - codeStart);
            }
        }

        #region Encoding/decoding

        public override void Decode(byte[] frame)
        {
            // A zero button nibble marks an info frame: bytes 1-6 are kept in Info, and buttons,
            // code and Rnd are left untouched.
            if ((frame[0] & 0x0f) == 0)
            {
                this.info = new byte[6];
                Array.Copy(frame, 1, info, 0, 6);
				return;
			}

            this.buttons = new bool[4];

            ButtonMask = frame[0];

            buttons[0] = ((frame[0] & 0x01) > 0);
            buttons[1] = ((frame[0] & 0x02) > 0);
            buttons[2] = ((frame[0] & 0x04) > 0);
            buttons[3] = ((frame[0] & 0x08) > 0);

            // Info is dropped unless button 4 is pressed. With more than one channel, button 4 is
            // then cleared after that check.
            if (!buttons[3])
            {
                this.info = null;
            }

            if (this.ChannelsNumber > 1)
            {
                buttons[3] = false;
            }
            // Code is 28 bits big-endian, from the low nibble of byte 1 and bytes 2-4. Rnd is
            // big-endian in bytes 5-6, so a frame needs at least 7 bytes.
            Code = ((uint)frame[1] & 0x0f) * 256 * 256 * 256 + (uint)frame[2] * 256 * 256 + (uint)frame[3] * 256 + (uint)frame[4];

            Rnd = frame[5] * 256 + frame[6];
        }//Decode

        protected bool EncodeFrame(int code, int rnd, ref byte[] frame)
        {
            return true;            
        }

        #endregion

        #region ICodedRemote Members

        public override bool IsCodeValid()
        {
            bool valid = false;

            try
            {
                // These four raw codes are rejected outright. Otherwise the virtual code must lie
                // between 1 and 99999998, and any exception counts as invalid.
                if (Code == 0x00000000 || Code == 0x08000000 || Code == 0x0FFFFFFF || Code == 0x07ffffff)
                {
                    return false;
                }

                uint virtualcode = this.VirtualCode;

                if (virtualcode > 0 && virtualcode < 99999999)
                {
                    valid = true;
                }
            }
            catch
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Visualized/masked code 
        /// original code bit 27 removed
        /// </summary>
        public override uint VirtualCode
        {
            get
            {
                // When bits 24-26 exceed 5, 6 is removed from them: raw 0x0E000001 masks to
                // 0x06000001 and then becomes 1.
                uint result = code & 0x07ffffff;
                if ((result >> 24) > 5)
                {
                    result = result - (6 << 24);
                }
                return result;
            }
            set
            {
                // The setter assigns the value straight to Code.
                Code = value;
            }
        }

        public override bool IsOriginal()
        {
            return (code & 0x08000000) == 0;
        }

        #endregion
    }
}
