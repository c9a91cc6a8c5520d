/*
 * Models the header of a BM memory module on top of the shared Memory byte buffer. Lock state, a
 * one-byte password checksum, a two-byte channel value and a timer live in fixed slots of data,
 * and their setters mark the header dirty so it can be written back. The Write methods each push
 * one header word, by index, through WriteWord. The timer is held both as a raw word and as cached
 * hour, minute and second fields, which SetTimer and GetTimer convert between using fixed tick
 * constants. Smart update is off, so LastCodeUsed always reads 0.
 */
using System;
using Nice.Systems.Configurations.IO;
using System.Xml;

namespace Nice.Systems.ControlUnits
{
    public abstract class BMMemory : Memory
    {
        /// <summary>
        /// Set to BM1000 by the constructor and turned into text by BMTypeDescription.
        /// </summary>
        private BMMemoryType memoryType;//Default on constructor
        public static byte VALUE_OFF = 0x53;//=ASCII 'S' Se locked
        public static byte VALUE_ON = 0x4D;//=ASCII 'M' Se unlocked
        /// <summary>Bank sizes of the BM60, BM250 and BM1000 modules.</summary>
        public const int DEFAULT_BUFFER_SIZE_128 = 128;
        public const int DEFAULT_BUFFER_SIZE_512 = 512;
        public const int DEFAULT_BUFFER_SIZE_2048 = 2048;

        //BM Devices don't need smart update
        public override byte LastCodeUsed
        {
            get
            {
                return 0;
            }
            // Writes are discarded, so ResetHeader and ReadXml setting it have no effect and
            // WriteXml always emits 0.
            set
            {
                //do nothing
            }
        }
        //BM Devices don't need smart update
        public override int CodesCount
        {
            get
            {
                return base.CodesCount;
            }
            set
            {
                base.CodesCount = value;
            }
        }
        /// <summary>
        /// Sends header word index 0 through WriteWord and returns its result.
        /// </summary>
        public bool WriteCodesCount() {
            return WriteWord(0);
        }

        /// <summary>
        /// Raw access to header byte 2, with no dirty flag or notification. Copy uses it, so any
        /// byte value is carried over, not just the two that Locked produces.
        /// </summary>
        public byte LockedValue
        {
            get {
                return this.data[2];
            }
            set {
                this.data[2] = value;
            }
        }

        public bool Locked
        {
            get
            {
                // Locked only when byte 2 equals VALUE_OFF; any other value, including 0xff and
                // VALUE_ON, reads as unlocked.
                return this.data[2] == VALUE_OFF;
            }
            set
            {
                // Unlocking writes 0xff rather than VALUE_ON. The header is marked dirty and
                // listeners are notified only if the byte actually changes.
                byte newValue = value ? VALUE_OFF  : (byte)0xff;

                if (newValue != this.data[2])
                {
                    this.data[2] = newValue;
                    this.IsHeaderDirty = true;
                    NotifyPropertyChanged("Locked");
                }
            }
        }
        public bool WriteLocked()
        {
            // Uses the same word index, 1, as WritePassword_HH.
            return WriteWord(1);
        }

        public byte Password_HH//Useful for compatibility methods, please use Password
        {
            get
            {
                return this.data[3];
            }
            set
            {
                // Skips dirty marking and notification when the byte is unchanged.
                if (value != this.data[3])
                {
                    this.data[3] = value;
                    this.IsHeaderDirty = true;
                    NotifyPropertyChanged("Password_HH");
                }
            }
        }

        public virtual int Password
        {
            get
            {
                // Returns only the single checksum byte stored in header byte 3, not the number
                // that was assigned.
                return this.Password_HH;
            }
            set
            {
                // The number is folded into one byte: its low byte, its second byte and everything
                // above are added and cut to 8 bits. For 70000 that is 112 + 17 + 1 = 130.
                byte MM = (byte)(value % 256);//La somma S dei 3 byte non può superare le due cifre di base 256
                value /= 256;
                byte MH = (byte)(value % 256);
                value /= 256;
                byte HH = (byte)(MM + MH + value);//=LH+MH+HH

                Password_HH = (byte)HH;

                // A password set through this property never leaves 0 or 0xff in the byte; both
                // become 1. ResetHeader writes 0xff directly instead.
                if (Password_HH == 0 || Password_HH == 0xff) {
                    Password_HH = 0x01;
                }
                this.IsHeaderDirty = true;
                NotifyPropertyChanged("Password");
                             }
        }
        //Non importa se la CU è bloccata, mi limito a confrontare la password
        public virtual bool CheckPassword(int password)
        {
            int pwd = this.Password;
            return (password == pwd);
        }

        protected bool  CheckPassword_HH(int password)
        {
            // Folds the candidate exactly as the Password setter does, including the 0/0xff-to-1
            // rule, then compares the result with the stored byte.
            byte MM = (byte)(password % 256);
            password /= 256;
            byte MH = (byte)(password % 256);
            password /= 256;
            byte HH = (byte)(MM + MH + password);

            if (HH == 0xff || HH == 0x00) {
                HH = 1;
            }
            return HH == Password_HH;
        }
        public bool WritePassword_HH()
        {
            return WriteWord(1);
        }

        public int ChannelsXXX
        {
            get
            {
                // Big-endian: byte 4 is the high byte and byte 5 the low, so 300 is stored as 1
                // and 44.
                return (this.data[4] * 256 + this.data[5]);
            }
            set
            {
                // Values above 65535 keep only their low 16 bits, and no change notification is
                // raised.
                this.data[5] = (byte)(value % 256);
                value /=  256;
                this.data[4] = (byte)(value % 256);
                value /=  256;
                this.IsHeaderDirty = true;
            }
        }

		/// <summary>
		/// Ticks per unit, used by SetTimer and GetTimer to convert between the raw word and hours,
		/// minutes and seconds. Tens of minutes and tens of seconds have their own constants rather
		/// than ten times the single unit.
		/// </summary>
		private int ONE_HOUR = 27466;
		private int TEN_MINUTES = 4578;
		private int ONE_MINUTE = 0x01ca; //458;
		private int TEN_SECONDS = 0x004C; //76;
		private int ONE_SECOND = 0x0007; //7;

        public int Timer
        {
            get
            {
                // Apart from the 0xFFFF marker, byte 6 is stored one higher than the real high
                // byte, and a stored low byte of 1 stands for 0.
                byte B1 = this.data[6];
                byte B2 = this.data[7];

                //Valore significa 3 secondi!
                if (B1 == 0xff && B2 == 0xff) {
                    return 3;
                }

                // For example, bytes 2 and 202 give (2 - 1) * 256 + 202 = 458.
                B1--;
                
                if (B2 == 1)
                {
                    B2 = 0;
                }
                
                int TimerInt=B1 * 256 + B2;

                return TimerInt;
            }
            set
            {
                // 3 is stored as the 0xFFFF marker. Any other value is split into high and low
                // bytes; a low byte of 0 is stored as 1 and the high byte is stored one higher, so
                // 256 becomes bytes 2 and 1.
                if (value == 3) {
                    this.data[7] = 0xff;
                    this.data[6] = 0xff;
                } else {
                    data[7] = (byte)(value % 256);
                    value /= 256;
                    data[6] = (byte)(value % 256);
                    
                    if (data[7] == 0)
                        data[7] += 1;
                    data[6] += 1;
                }
                // GetTimer re-reads the stored word, so the hour, minute and second fields and
                // their notifications follow every Timer change.
                GetTimer();
                this.IsHeaderDirty = true;
                NotifyPropertyChanged("Timer");
            }
        }

        /// <summary>
        /// These are -1 until GetTimer first fills them. TimerMinutes and TimerSeconds return the
        /// cached values without refreshing, while TimerHour's getter refreshes first.
        /// </summary>
        private int hour = -1;
        private int minutes = -1;
        private int seconds = -1;

        public int TimerHour
        {
            get
            {
                GetTimer();
                return hour;
            }
            set
            {
                hour = value;
            }
        }

        public int TimerMinutes
        {
            get
            {
                return minutes;
            }
            set
            {
                // Setting minutes or seconds rebuilds the raw Timer from all three cached fields,
                // so the cached hour should already be filled, either by TimerHour's getter or by
                // a Timer change.
                minutes = value;
                SetTimer();
            }
        }

        public int TimerSeconds
        {
            get
            {
                return seconds;
            }
            set
            {
                seconds = value;
                SetTimer();
            }
        }

        private void SetTimer()
        {
            // For example, 0 h, 1 min and 5 s give 458 + 5 * 7 = 493 ticks.
            int time = 0;
            time += (this.hour) * ONE_HOUR;
            time += (this.minutes / 10) * TEN_MINUTES + (this.minutes % 10) * ONE_MINUTE;
            time += (this.seconds / 10) * TEN_SECONDS + (this.seconds % 10) * ONE_SECOND;

            // Caps the raw value: 65274 has high byte 254, which the Timer setter raises to 255
            // without wrapping.
            if (time > 65274)
            {
                time = 65274;
            }
            // Goes through the Timer setter, which encodes the bytes, marks the header dirty and
            // calls GetTimer to re-derive the fields.
            Timer = time;
        }

        private void GetTimer()
        {
            int time = Timer;

            // Reverses SetTimer by repeated division: 493 gives 0 h, then 493 / 458 = 1 minute,
            // and the remainder 35 / 7 = 5 seconds.
            hour = time / ONE_HOUR;
            
            time = time % ONE_HOUR;
            
            minutes = (time / TEN_MINUTES) * 10;
            time = time % TEN_MINUTES;
            minutes += time / ONE_MINUTE;

            time = time % ONE_MINUTE;
            seconds = (time / TEN_SECONDS) * 10;
            time = time % TEN_SECONDS;
            seconds += time / ONE_SECOND;

            NotifyPropertyChanged("TimerHour");
            NotifyPropertyChanged("TimerMinutes");
            NotifyPropertyChanged("TimerSeconds");

        }

        public bool WriteTimer()
        {
            return WriteWord(3);
        }

		public BMMemoryType MemoryType {
            get {
				return memoryType;
			}
            set {
				memoryType = value;
			}
        }

        /// <summary>
        /// Any value outside the three BM types, such as SMART, yields "?".
        /// </summary>
        public string BMTypeDescription
        {
            get
            {
                switch (memoryType) {
                    case BMMemoryType.BM60:
                        return "BM60";
                    case BMMemoryType.BM250:return "BM250";
                    case BMMemoryType.BM1000:return "BM1000";
                    default:
                        return "?";
                }
            }
        }
        
        public BMMemory(int banksNumber, int size)
            : base(banksNumber, size) 
        {
            // Smart update is switched off here, in line with LastCodeUsed's fixed 0.
            this.UseSmartUpdate = false;
            this.MemoryType= BMMemoryType.BM1000;
        }

        public override void ResetHeader()
        {
            // The base reset runs first. The header is then set to unlocked, password byte 0xff
            // and a timer of 3 * ONE_SECOND = 21 ticks; 21 is not the special value 3, so it is
            // stored as real bytes 1 and 21.
            base.ResetHeader();
            this.CodesCount = 0;
            this.LastCodeUsed = 0;
            this.Locked = false;
            this.Password_HH = 0xff;
            this.Timer = 3*ONE_SECOND; 
            
        }

        #region IDevice Members

        public override void Copy(Device device)
        {
            // Copies nothing, not even base fields, unless the source is a BMMemory. The header
            // values are set before base.Copy runs.
            if (device is BMMemory)
            {
                BMMemory mem = (BMMemory)device;
                this.LockedValue = mem.LockedValue;
                this.Password_HH = mem.Password_HH;
                this.ChannelsXXX = mem.ChannelsXXX;
                // Copied through the setter, so the decoded value is re-encoded. A source holding
                // the 0xFFFF marker reads as 3 and is written back as the marker.
                this.Timer = mem.Timer;
                base.Copy(device);
            }
        }

        #endregion

        #region implementation for BaseXMLSerializable

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            // Expects the Parameters child that WriteXml creates; a missing attribute makes its
            // Parse call throw. Locked is restored through its setter, so an unlocked header comes
            // back as 0xff.
            XmlElement pa = serializer.GetElementByTagName(node, "Parameters");
            this.LastCodeUsed = byte.Parse(pa.GetAttribute("LastCodeUsed"));
            this.CodesCount = int.Parse(pa.GetAttribute("CodesCount"));
            this.Locked = bool.Parse(pa.GetAttribute("Locked"));
            this.Password_HH = byte.Parse(pa.GetAttribute("Password_HH"));
            this.ChannelsXXX = int.Parse(pa.GetAttribute("ChannelsXXX"));
            this.Timer = int.Parse(pa.GetAttribute("Timer"));
        }

        
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
			// Attributes hold the decoded property values, not raw bytes, so the timer marker is
			// saved as 3.
			XmlElement pa = serializer.AppendChildElement(node, "Parameters", null);
			pa.SetAttribute("LastCodeUsed", this.LastCodeUsed.ToString());
			pa.SetAttribute("CodesCount", this.CodesCount.ToString());
            pa.SetAttribute("Locked", this.Locked.ToString());
            pa.SetAttribute("Password_HH", this.Password_HH.ToString());
            pa.SetAttribute("ChannelsXXX", this.ChannelsXXX.ToString());
            pa.SetAttribute("Timer", this.Timer.ToString());
        }

        #endregion
    }//BMMemory
}//namespace
