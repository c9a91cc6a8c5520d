/*
 * Encodes one SMXI memory slot holding a rolling-code remote, its button mask and a function
 * number. The 8-byte slot stores the code little-endian in 28 bits, the button mask in the top
 * nibble of byte 3, Rnd little-endian in bytes 4-5, and a one-hot function value in the top nibble
 * of byte 6. Button packing depends on the record's own coding type: FLOR keeps one bit per
 * button, HCS one code per button, and any other type throws.
 */
using System;
using System.Text;
using Nice.Systems.Remotes;
using System.Xml;

namespace Nice.Systems.ControlUnits
{
    public class SMXIMemoryRecord : RollingCodeMemoryRecord
    {

        private CodingTypeEnum codingType;
        /// <summary>
        /// Chains to the memory constructor with null, which leaves the coding type unset there,
        /// and then stores the given type.
        /// </summary>
        public SMXIMemoryRecord(CodingTypeEnum codingType)
            : this(null)
        {
            this.codingType = codingType;
        }

        private bool[] buttons=new bool[4] ;
        private byte function;

        public SMXIMemoryRecord(Memory memory)
			: base(memory)
        {
            // With a memory, the coding type is taken from it. With null, it stays at the enum
            // default until the other constructor or ReadXml sets it.
            if (memory != null)
            {
                this.codingType = memory.CodingType;
            }
            this.function = 0;
            this.buttons = new bool[4];
        }//SMXIMemoryRecord

        public bool[] Buttons
        {
            get {
                return buttons;
            }
            set
            {
                buttons = value;
            }
        }
        private byte BtnMask
        {
            get
            {
                byte mask = 0;

                // FLOR: button i sets bit i, so buttons 1 and 3 give 0x0A. HCS: only the first
                // pressed button counts, checked in order 0 to 3, giving 2, 4, 9 or 13; no pressed
                // button gives 0.
                switch (codingType)
                {
                    case CodingTypeEnum.FLOR:
                        for (int i = 0; i < this.buttons.Length; i++)
                        {
                            if (buttons[i]) {
                                mask = (byte)(mask | (1 << (i)));
                            }
						}
						break;
                    case CodingTypeEnum.HCS:
                        if (this.buttons[0])
                        {
                            mask = 2;
                        }
                        else if (this.buttons[1])
                        {
                            mask = 4;
                        }
                        else if (this.buttons[2])
                        {
                            mask = 9;
                        }
                        else if (this.buttons[3])
                        {
                            mask = 13;
                        }
                        break;
                    default:
                        throw new NotSupportedException(String.Format("Coding type not implemented [{0}]", this.codingType));
                }
                return mask;
            }
            set {
                byte mask = value;
                
                switch (codingType)
                {
                    case CodingTypeEnum.FLOR:
                        buttons[0] = ((mask & 0x01) > 0);
                        buttons[1] = ((mask & 0x02) > 0);
                        buttons[2] = ((mask & 0x04) > 0);
                        buttons[3] = ((mask & 0x08) > 0);
					    break;
                    case CodingTypeEnum.HCS:
                        // Any HCS value other than 2, 4, 9 or 13 clears all four buttons.
                        buttons[0] = mask == 2;
                        buttons[1] = mask == 4;
                        buttons[2] = mask == 9;
                        buttons[3] = mask == 13;
                        break;
                    default:
                        throw new NotSupportedException(String.Format("Coding type not implemented [{0}]", this.codingType));
                }                
            }
        }

        public byte Function
        {
            get {
                return function;
            }
            set {
                 function = value;
            }
        }

        #region Encoding/Decoding
        
        public override void Decode(byte[] data, int start)
        {
            if (data[start] == 0xff &&
                data[start + 1] == 0xff &&
                data[start + 2] == 0xff &&
                data[start + 3] == 0xff)
            {
                this.Remote = null;
            }
            else
            {
                // The remote type follows the memory's coding type, while the button decoding
                // below follows the record's own codingType.
                this.Remote = (RollingCodeRemote)RemotesFactory.getRemote(memory.CodingType);
            }

            // Little-endian over 28 bits: bytes 78 56 34 A2 give code 0x02345678 and button nibble
            // 0xA.
            uint code = (uint) data[start    ] + 
                        (uint) data[start + 1] * 256+
                        (uint) data[start + 2] * 256 * 256+
                        (uint)(data[start + 3] & 0x0f) * 256 * 256 * 256;
            
            int rnd = data[start + 4] + data[start + 5] * 256;
            
            if (Remote != null)
            {
                Remote.Code = code;
                ((RollingCodeRemote)Remote).Rnd = rnd;
                
                // Buttons and function are decoded only when a remote exists, so an empty slot
                // keeps the previous values.
                this.BtnMask = (byte)((data[start + 3] & 0xf0) >> 4);
            
                this.function = (byte)((data[start + 6] & 0xf0) >> 4);
                // The stored nibble is one-hot: 1 and 2 stay as they are, 4 maps to 3 and 8 maps
                // to 4. Encode reverses this with 1 << (function - 1).
                if (this.function == 4) {
                    this.function = 3;

                } else if (this.function == 8) {
                    this.function = 4;
                }
            }
        }//Decode

        public override void Encode(byte[] data, int start)
        {
            uint code = 0;
            int rnd = 0;

            if (Remote != null)
            {
                code = Remote.Code;
                rnd =((RollingCodeRemote) Remote).Rnd;
            }

            for (int i = 0; i < 4; i++)
            {
                data[start + i] = (byte)(code % 256);

                code = (uint)(code / 256);
            }
            // The button nibble is ORed into the top of byte 3, over the code's upper bits.
            data[start + 3] = (byte)(data[start + 3] | (BtnMask << 4));

            for (int i = 0; i < 2; i++)
            {
                data[start + i + 4] = (byte)(rnd % 256);

                rnd = (int)(rnd / 256);
            }

            byte func = 0;
            if (this.function > 0)
            {
                func = (byte)(1 << (this.function - 1));
            }
            // The low nibble of byte 6 is cleared, and byte 7 is not written.
            data[start + 6] = (byte)(func << 4);
        }//Encode

        #endregion
        
        public override bool Equals(MemoryRecord rec)
        {
            // Adds a button-mask match to base equality. The cast assumes the other record is also
            // an SMXIMemoryRecord.
            return (base.Equals(rec) &&
                ((SMXIMemoryRecord)rec).BtnMask == BtnMask);
        }
        public override void WriteXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            XmlElement rec = (XmlElement)node.LastChild;
            // Saved as the packed mask number for the current coding type, so its meaning depends
            // on the CodingType attribute written next to it.
            rec.SetAttribute("Buttons", this.BtnMask.ToString());
            rec.SetAttribute("Function", this.Function.ToString());
            rec.SetAttribute("CodingType", this.codingType.ToString());
        }

        public override void ReadXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            this.BtnMask = byte.Parse(node.GetAttribute("Buttons"));
            this.Function = byte.Parse(node.GetAttribute("Function"));
            // A missing CodingType attribute falls back to FLOR; otherwise the name is parsed
            // ignoring case.
            string type = node.GetAttribute("CodingType");
            if (String.IsNullOrEmpty(type)) 
            {
                this.codingType = CodingTypeEnum.FLOR;
            }
            else
            {
                this.codingType = (CodingTypeEnum) Enum.Parse(typeof(CodingTypeEnum), type, true);
            }
        }
    }//SMXIMemoryRecord
}//namespace
