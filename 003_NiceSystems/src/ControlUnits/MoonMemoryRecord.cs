/*
 * Maps one Moon memory slot to a remote plus a use counter and two channel flags. Bytes 0-3 hold
 * the code big-endian. Bytes 4-5 hold a 16-bit word with the counter in its low 10 bits and
 * Channel1 and Channel2 in bits 14 and 15. RecordType exists only in XML and never touches the
 * bytes. MOTMemoryRecord reuses this layout and packs more fields into it.
 */
using System;
using System.Text;
using Nice.Systems.Remotes;
using System.Xml;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
    public class MoonMemoryRecord : MemoryRecord
    {
        /// <summary>
        /// Counts above MAX_COUNTER mean unlimited. UNLIMITED_COUNTER is the value stored for that
        /// case, and it fits in the 10-bit counter field.
        /// </summary>
        public const int MAX_COUNTER = 999;
        public const int UNLIMITED_COUNTER = 1022;

        public enum MoonRecordType {
            Normal=0,
            Easy1=1,
            Easy2=2,
            Master1=3,
            Master2=4
        }

        private MoonRecordType recordType;
        //0 => Normal
        //1,2 => RIO Easy 1&2
        //3,4 => RIO Master 1&2

        private int counter;
        
        private bool channel1;
        private bool channel2;

        public MoonRecordType RecordType {
            get {
                return recordType;
            }
            set {
                this.recordType = value;
            }
        }

        public int Counter {
            get {
                return counter;
            }
            set {
                this.counter = value;
            }
        }

        public bool IsUnlimited {
            get {
                return (counter > MAX_COUNTER);
            }
            set {
                // Only true has an effect; assigning false leaves the counter unchanged.
                if (value)
                {
                    counter = UNLIMITED_COUNTER;
                }
            }
        }

        public bool Channel1 {
            get {
                return channel1;
            }
            set {
                channel1 = value;
            }
        }

        public bool Channel2 {
            get {
                return channel2;
            }
            set {
                channel2 = value;
            }
        }

        public MoonMemoryRecord(Memory memory)
            : base(memory)
        {
            // Counter is set to 0 and then overwritten by IsUnlimited, so a new record starts at
            // 1022, which counts as unlimited.
            this.Counter = 0;
            this.IsUnlimited = true;
            this.Channel1 = false;
            this.Channel2 = false;
        }

        #region Encoding/Decoding
        public override void Decode(byte[] data, int start)
        {
            // All-0xFF code bytes clear the remote, but the counter and channel bits are still
            // decoded from bytes 4-5.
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
                // Big-endian: bytes 00 12 34 56 give 0x00123456.
                code = (uint)(code * 256 + data[start + i]);
            }

            int counterFlags = 0;

            for (int i = 0; i < 2; i++)
            {
                counterFlags = 256 * counterFlags + data[start + 4 + i];
            }

            this.Counter = counterFlags & (0x3FF); //Primi 10 bit del 3 e 4 byte

            this.Channel1 = (counterFlags & (0x4000)) != 0;

            this.Channel2 = (counterFlags & (0x8000)) != 0;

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

            // Big-endian, with the low byte written last; a null remote writes a zero code.
            for (int i = 3; i >= 0; i--)
            {
                data[start + i] = (byte)(code % 256);

                code = (uint)(code / 256);
            }

            // The counter fills bytes 4-5 big-endian before the channel bits are ORed into the
            // high byte. A counter of 1022 gives 03 FE, and Channel2 then makes byte 4 equal to
            // 0x83.
            for (int i = 1; i >= 0; i--)
            {
                data[start + i + 4] = (byte)(counterFlags % 256);

                counterFlags = (int)(counterFlags / 256);
            }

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
            // Attributes go onto the element that the base WriteXml just appended as the node's
            // last child.
            XmlElement rec = (XmlElement)node.LastChild;
            rec.SetAttribute("Counter", this.Counter.ToString());
            rec.SetAttribute("Channel1", this.Channel1.ToString());
            rec.SetAttribute("Channel2", this.Channel2.ToString());
            rec.SetAttribute("RecordType",  this.RecordType.ToString());
        }

        public override void ReadXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            this.Counter = Int32.Parse(node.GetAttribute("Counter"));
            this.Channel1 = Boolean.Parse(node.GetAttribute("Channel1"));
            this.Channel2 = Boolean.Parse(node.GetAttribute("Channel2"));
            // A missing RecordType falls back to Normal; otherwise the name is parsed ignoring
            // case. Counter, Channel1 and Channel2 are required, since their Parse calls throw
            // when the attribute is missing.
            string type = node.GetAttribute("RecordType");
            if (String.IsNullOrEmpty(type)) 
            {
                this.RecordType = MoonRecordType.Normal;
            }
            else
            {
                this.RecordType = (MoonRecordType) Enum.Parse(typeof(MoonRecordType), type, true);
            }
        }
    }//MoonMemoryRecord
}//namespace
