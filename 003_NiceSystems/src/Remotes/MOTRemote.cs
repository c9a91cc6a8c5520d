/*
 * A remote using MOT coding whose code can be set from, and shown as, a decimal string that keeps
 * its leading zeros.
 */
using System;

namespace Nice.Systems.Remotes
{
    public class MOTRemote : Remote
    {
        public MOTRemote()
        {
            CodingType = CodingTypeEnum.MOT;
        }

        #region IPhysicalDevice Members

        /// <summary>
        /// The width the code is padded to when shown, taken from the length of the last string
        /// given to CodeAsString.
        /// </summary>
        private int digitNumber = 0;
        #region IDevice Members

        public override void Decode(byte[] frame)
        {
        }

        public bool Encode(uint code, ref byte[] frame)
        {
            return true;
        }

        #endregion
        
        #endregion

        public string CodeAsString
        {
            get
            {
                return VirtualCode.ToString().PadLeft(digitNumber, '0');
            }
            // "00123" stores 123 with width 5, so the getter returns "00123" again; null,
            // non-digit or too-large text stores 0 with width 1. The value goes through
            // VirtualCode, so no PropertyChanged is raised.
            set
            {
                if(value != null)
                {
                    digitNumber = value.Length;
                }
                else
                {
                    digitNumber = 0;
                }

                try
                {
                    VirtualCode = uint.Parse(value);
                }
                catch(Exception)
                {
                    VirtualCode = 0;
                    digitNumber = 1;
                }
            }
        }
    }
}
