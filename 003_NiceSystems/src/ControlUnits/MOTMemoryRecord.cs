/*
 * Extends the Moon record with a two-bit Id packed into the top of the code and a four-bit
 * DigitNumber packed into the counter word. Decode repeats the base reads of code and counter and
 * then splits these fields out of the 8-byte slot. Encode writes the plain values first and then
 * ORs the packed fields back in. XML adds Id and DigitNumber as attributes.
 */
using System;
using System.Text;
using System.Xml;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
    public class MOTMemoryRecord : MoonMemoryRecord
    {
        private int id;
        private int digitNumber;

        public int Id {
            get {
                return id;
            }
            set {
                // When the owning memory is a Bluebus version, every assignment stores 1. The cast
                // requires the record's memory to be a MOTMemory, including during construction.
                if (((MOTMemory)this.memory).IsBluebusVersion)
                {
                    this.id = 1;
                }
                else
                {
                    this.id = value;
                }
            }
        }

        public int DigitNumber {
            get {
                return digitNumber;
            }
            set {
                digitNumber = value;
            }
        }

        public MOTMemoryRecord(Memory memory)
            : base(memory)
        {
            this.Id = 0;
            this.DigitNumber = 0;
            this.Counter = 0;
        }//MOTMemoryRecord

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
                this.Remote = Nice.Systems.Remotes.RemotesFactory.getRemote(memory.CodingType);
            }

            uint code = 0;

            for (int i = 0; i < 4; i++)
            {
                code = (uint)(code * 256 + data[start + i]);
            }

            // The top two bits of the code give Id 1-3. An Id of 0 is kept only for an all-zero
            // slot; otherwise it becomes 4. Decode writes the field directly, so the setter's
            // Bluebus rule is not applied here.
            id = (int)((code & (0x3u << 30)) >> 30);

            if (id == 0)
            {
                if (code == 0x00000000)
                {
                    id = 0; //free;
                }
                else
                {
                    id = 4; //invalid
                }
            }

            // Only the low 30 bits remain as the remote's code.
            code = code & (0x3fffffff);

            int counterFlags = 0;

            for (int i = 0; i < 2; i++)
            {
                counterFlags = 256 * counterFlags + data[start + 4 + i];
            }

            // For example, bytes 5C 2A give Counter 42, DigitNumber 7, Channel1 set and Channel2
            // clear.
            this.Counter = counterFlags & (0x3FF); //Primi 10 bit del 3 e 4 byte

            this.Channel1 = (counterFlags & (0x4000)) != 0;

            this.Channel2 = (counterFlags & (0x8000)) != 0;

            this.DigitNumber = (counterFlags & (0xF << 10)) >> 10;

            if (Remote != null)
            {
                Remote.Code = code;
            }
        }//Decode

        public override void Encode(byte[] data, int start)
        {
            uint code = 0;
            int counterFlags = this.Counter;

            if (Remote != null)
            {
                code = Remote.Code;
            }

            for (int i = 3; i >= 0; i--)
            {
                data[start + i] = (byte)(code % 256);

                code = (uint)(code / 256);
            }

            // Id goes into bits 6-7 of byte 0, ORed over the code's high byte. An Id of 4 shifts
            // to 256, which the byte cast reduces to 0.
            data[start] |= (byte)(id << 6);

            for (int i = 1; i >= 0; i--)
            {
                data[start + i + 4] = (byte)(counterFlags % 256);

                counterFlags = (int)(counterFlags / 256);
            }

            // DigitNumber lands in bits 2-5 of byte 4, which are bits 10-13 of the counter word,
            // matching Decode.
            data[start + 4] |= (byte)(DigitNumber << 2);

            if (this.Channel1)
            {
                data[start + 4] |= 0x40;
            }

            if (this.Channel2)
            {
                data[start + 4] |= 0x80;
            }
        }//Encode

        #endregion

        public override void WriteXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            // Attributes are added to the record element that the base just appended as the node's
            // last child.
            XmlElement rec = (XmlElement)node.LastChild;
            rec.SetAttribute("Id", this.Id.ToString());
            rec.SetAttribute("DigitNumber", this.DigitNumber.ToString());
            rec.SetAttribute("Channel2", this.Channel2.ToString());
        }

        public override void ReadXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            // Goes through the setter, so a Bluebus memory forces 1 regardless of the stored
            // value.
            this.Id = Int32.Parse(node.GetAttribute("Id"));
            this.DigitNumber = Int32.Parse(node.GetAttribute("DigitNumber"));
        }
    }//MOTMemoryRecord
}//namespace
