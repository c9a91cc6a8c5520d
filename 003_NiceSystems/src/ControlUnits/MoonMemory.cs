/*
 * Keeps a MOON receiver's settings as views over the byte image data: properties read or write
 * big-endian words or single bytes at fixed offsets through GetWord and SetWord, and the setters
 * that change data also mark the header dirty. Timers are stored as tick counts that the hour,
 * minute and second properties split and rebuild with the tick constants. Programming mode and
 * memory type live only in fields, so they move through Copy and the XML Parameters element but
 * not through the byte image. ReadXml must set the password before its check byte, since setting
 * the password recomputes it.
 */
using System;
using System.Xml;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Memory of the MOON receivers: an 8-byte header and 8-byte slots holding 6-byte records.
	/// The settings live in the header and in the two spare bytes of the first slots:
	/// data[0..1] version word (each bank carries its own at offset 0), data[2] lock, data[3]
	/// password check byte, data[4..5] channels, data[6..7] timer 1, data[14..15] timer 2,
	/// data[22] channel functions (channel 1 low nibble, channel 2 high nibble; 0xFF = not set),
	/// data[23] Bluebus mark ('B'), data[30..31] password.
	/// </summary>
	public abstract class MoonMemory : Memory
	{
		/// <summary>
		/// Several names are aliases that share one value (EASY and Normal equal Easy; Advanced and
		/// Petra equal Professional), so a Mode saved by name in XML parses back to the same value
		/// whichever name is printed.
		/// </summary>
		public enum ProgrammingModeEnum
		{
			Unknown = 0,
			Easy = 1,
			Professional = 2,
			EASY = Easy,
			Normal = Easy,
			Advanced = Professional,
			Petra = Professional
		}

		/// <summary>
		/// Only the value 0 is named; a nibble holding anything else, such as 0xF from an unset
		/// byte, casts to an unnamed member.
		/// </summary>
		public enum ChannelFunction
		{
			Monostable = 0
		}

		public enum ChannelFunctionBlueBus
		{
			PP = 0,
			PartialOpen = 1
		}

		private const byte BLUEBUS_MARK = 0x42;//'B'
		/// <summary>
		/// Held outside data, as is memoryType below (default BM1000), so only Copy and the XML
		/// Parameters carry them between memories and files.
		/// </summary>
		private ProgrammingModeEnum mode = ProgrammingModeEnum.Unknown;
		private BMMemoryType memoryType = BMMemoryType.BM1000;

		/// <summary>
		/// Timer ticks per unit, as in BMMemory: tens and units are scaled separately.
		/// </summary>
		private const int ONE_HOUR = 27466;
		private const int TEN_MINUTES = 4578;
		private const int ONE_MINUTE = 458;
		private const int TEN_SECONDS = 76;
		private const int ONE_SECOND = 7;

		public MoonMemory(int banksNumber, int size) : base(banksNumber, size)
		{
			this.UseSmartUpdate = false;
		}

		#region header words
		private int GetWord(int offset)
		{
			// Big-endian: data[6] = 0x01 and data[7] = 0x2C give 300.
			return data[offset] * 256 + data[offset + 1];
		}

		private void SetWord(int offset, int value)
		{
			// Only the low 16 bits survive: 0x12345 stores 0x23 and 0x45.
			data[offset] = (byte)((value / 256) % 256);
			data[offset + 1] = (byte)(value % 256);
			IsHeaderDirty = true;
		}

		private int GetBankVersion(int bank)
		{
			return GetWord(bank * BankSize);
		}

		private void SetBankVersion(int bank, int value)
		{
			// A memory with fewer banks than the one asked for ignores the write, so setting
			// VersionBlock4 on a one-bank memory changes nothing.
			if (bank * BankSize + 1 < data.Length)
				SetWord(bank * BankSize, value);
		}

		public int Version
		{
			get { return GetBankVersion(0); }
			set { SetBankVersion(0, value); }
		}

		public int VersionBlock2
		{
			get { return GetBankVersion(1); }
			set { SetBankVersion(1, value); }
		}

		public int VersionBlock3
		{
			get { return GetBankVersion(2); }
			set { SetBankVersion(2, value); }
		}

		public int VersionBlock4
		{
			get { return GetBankVersion(3); }
			set { SetBankVersion(3, value); }
		}
		#endregion

		public bool IsBluebusVersion
		{
			get { return data[23] == BLUEBUS_MARK; }
			set
			{
				// Clearing writes the erased value 0xFF rather than 0, so any byte other than the
				// mark reads as not Bluebus.
				data[23] = value ? BLUEBUS_MARK : (byte)0xFF;
				IsHeaderDirty = true;
				NotifyPropertyChanged("IsBluebusVersion");
			}
		}

		/// <summary>
		/// A Bluebus receiver takes a single bank, so only a memory whose codes fit one bank can
		/// move to it.
		/// </summary>
		public bool IsBlueBusUpgradable
		{
			get { return !IsBluebusVersion && GetRequiredBanks() <= 1; }
		}

		public virtual ProgrammingModeEnum Mode
		{
			get { return mode; }
			set
			{
				mode = value;
				NotifyPropertyChanged("Mode");
			}
		}

		#region lock and password
		public byte LockedValue
		{
			get { return data[2]; }
			set { data[2] = value; IsHeaderDirty = true; }
		}

		public bool Locked
		{
			// Only VALUE_OFF counts as locked; unlocking writes 0xFF, and any other value also
			// reads as unlocked.
			get { return data[2] == BMMemory.VALUE_OFF; }
			set
			{
				LockedValue = value ? BMMemory.VALUE_OFF : (byte)0xFF;
				NotifyPropertyChanged("Locked");
			}
		}

		public byte Password_HH
		{
			get { return data[3]; }
			set { data[3] = value; IsHeaderDirty = true; }
		}

		/// <summary>
		/// The password is kept in data[30..31]; data[3] holds its check byte (the base-256 digits
		/// added modulo 256, 0 and 0xFF becoming 1), as in BMMemory.
		/// </summary>
		public int Password
		{
			get { return GetWord(30); }
			set
			{
				SetWord(30, value);
				// The check byte is recomputed on every set, so a Password_HH written earlier is
				// overwritten.
				Password_HH = CheckByte(value);
				NotifyPropertyChanged("Password");
			}
		}

		private static byte CheckByte(int value)
		{
			// Example: 0x1234 gives 0x34 + 0x12 + 0 = 0x46; 0xFFFF gives 0xFF + 0xFF = 0x1FE, kept
			// as 0xFE by the byte cast; 0 gives 0, which becomes 1.
			byte b = (byte)(value % 256 + (value / 256) % 256 + value / 65536);
			return (b == 0 || b == 0xFF) ? (byte)1 : b;
		}

		/// <summary>
		/// The password as the user sees it: an erased password (0xFFFF) shows as 0.
		/// </summary>
		public int VirtualPassword
		{
			get { return (Password == 0xFFFF) ? 0 : Password; }
			set { Password = (value == 0) ? 0xFFFF : value; }
		}

		public bool CheckPassword(int value)
		{
			// Compares with the stored word, so an erased password matches 0xFFFF rather than the
			// 0 that VirtualPassword shows.
			return value == Password;
		}
		#endregion

		public int ChannelsXXX
		{
			get { return GetWord(4); }
			set { SetWord(4, value); }
		}

		#region functions
		public int Functions
		{
			get { return data[22]; }
			set
			{
				// The byte cast keeps the low 8 bits, so both channel nibbles are replaced at
				// once.
				data[22] = (byte)value;
				IsHeaderDirty = true;
				NotifyPropertyChanged("Functions");
			}
		}

		public ChannelFunction Channel1Function
		{
			get { return (ChannelFunction)(Functions & 0x0F); }
			// Setting keeps the other nibble: Functions 0x21 with channel 1 set to 0 becomes 0x20.
			// An unset byte 0xFF reads as 15 on both channels.
			set { Functions = (Functions & 0xF0) | ((int)value & 0x0F); }
		}

		public ChannelFunction Channel2Function
		{
			get { return (ChannelFunction)((Functions >> 4) & 0x0F); }
			// Channel 2 sits in the high nibble: Functions 0x21 with channel 2 set to 0 becomes
			// 0x01.
			set { Functions = (Functions & 0x0F) | (((int)value & 0x0F) << 4); }
		}

		public int Channel1FunctionAsInt
		{
			get { return (int)Channel1Function; }
			set { Channel1Function = (ChannelFunction)value; }
		}

		public int Channel2FunctionAsInt
		{
			get { return (int)Channel2Function; }
			set { Channel2Function = (ChannelFunction)value; }
		}

		public ChannelFunctionBlueBus Channel1FunctionBB
		{
			// The same nibbles of data[22] as Channel1Function, read through the Bluebus enum, so
			// the two views change together.
			get { return (ChannelFunctionBlueBus)(Functions & 0x0F); }
			set { Functions = (Functions & 0xF0) | ((int)value & 0x0F); }
		}

		public ChannelFunctionBlueBus Channel2FunctionBB
		{
			get { return (ChannelFunctionBlueBus)((Functions >> 4) & 0x0F); }
			set { Functions = (Functions & 0x0F) | (((int)value & 0x0F) << 4); }
		}

		public int Channel1FunctionBBAsInt
		{
			get { return (int)Channel1FunctionBB; }
			set { Channel1FunctionBB = (ChannelFunctionBlueBus)value; }
		}

		public int Channel2FunctionBBAsInt
		{
			get { return (int)Channel2FunctionBB; }
			set { Channel2FunctionBB = (ChannelFunctionBlueBus)value; }
		}
		#endregion

		#region timers
		/// <summary>
		/// Timer words are stored with 256 added, as the .MOT files show them.
		/// </summary>
		public int Timer1
		{
			// Example: a stored word of 0x0164 (356) reads as 100; a stored 0 reads as -256.
			get { return GetWord(6) - 256; }
			set { SetWord(6, value + 256); NotifyTimers(); }
		}

		public int Timer2
		{
			get { return GetWord(14) - 256; }
			set { SetWord(14, value + 256); NotifyTimers(); }
		}

		private void NotifyTimers()
		{
			NotifyPropertyChanged("Timer1");
			NotifyPropertyChanged("Timer2");
		}

		private static int Hours(int t) { return t / ONE_HOUR; }
		private static int Minutes(int t)
		{
			t %= ONE_HOUR;
			// Tens and units are scaled separately: 39182 ticks leave 11716 after the hour, which
			// is 2 x 4578 plus 2560, and 2560 / 458 = 5, giving 25 minutes.
			return (t / TEN_MINUTES) * 10 + (t % TEN_MINUTES) / ONE_MINUTE;
		}
		private static int Seconds(int t)
		{
			t = (t % ONE_HOUR) % TEN_MINUTES % ONE_MINUTE;
			// Same trace: 11716 % 4578 = 2560, then % 458 = 270; 270 is 3 x 76 plus 42, and 42 / 7
			// = 6, giving 36 seconds.
			return (t / TEN_SECONDS) * 10 + (t % TEN_SECONDS) / ONE_SECOND;
		}
		private static int Ticks(int h, int m, int s)
		{
			// Example: 1 h 25 min 36 s gives 27466 + 2 x 4578 + 5 x 458 + 3 x 76 + 6 x 7 = 39182.
			int time = h * ONE_HOUR + (m / 10) * TEN_MINUTES + (m % 10) * ONE_MINUTE
				+ (s / 10) * TEN_SECONDS + (s % 10) * ONE_SECOND;
			// Capped at 0xFFFF - 256 so the stored word, which adds 256, still fits in 16 bits.
			return Math.Min(time, 0xFFFF - 256);
		}

		public int TimerHour1
		{
			get { return Hours(Timer1); }
			// Each part setter reads the other two parts from the current timer and rebuilds the
			// whole tick count, so changing the hours keeps minutes and seconds.
			set { Timer1 = Ticks(value, TimerMinutes1, TimerSeconds1); }
		}
		public int TimerMinutes1
		{
			get { return Minutes(Timer1); }
			set { Timer1 = Ticks(TimerHour1, value, TimerSeconds1); }
		}
		public int TimerSeconds1
		{
			get { return Seconds(Timer1); }
			set { Timer1 = Ticks(TimerHour1, TimerMinutes1, value); }
		}
		public int TimerHour2
		{
			get { return Hours(Timer2); }
			set { Timer2 = Ticks(value, TimerMinutes2, TimerSeconds2); }
		}
		public int TimerMinutes2
		{
			get { return Minutes(Timer2); }
			set { Timer2 = Ticks(TimerHour2, value, TimerSeconds2); }
		}
		public int TimerSeconds2
		{
			get { return Seconds(Timer2); }
			set { Timer2 = Ticks(TimerHour2, TimerMinutes2, value); }
		}

		/// <summary>
		/// Timer 1 is header word 3 (bytes 6-7), timer 2 word 7 (bytes 14-15).
		/// </summary>
		public bool WriteTimer1()
		{
			return WriteWord(3);
		}

		public bool WriteTimer2()
		{
			return WriteWord(7);
		}
		#endregion

		public BMMemoryType MemoryType
		{
			get { return memoryType; }
			set { memoryType = value; }
		}

		public string BMTypeDescription
		{
			get
			{
				// Any value other than the three listed shows as "?".
				switch (memoryType)
				{
					case BMMemoryType.BM60: return "BM60";
					case BMMemoryType.BM250: return "BM250";
					case BMMemoryType.BM1000: return "BM1000";
					default: return "?";
				}
			}
		}

		public override void ResetHeader()
		{
			base.ResetHeader();
			// Lock byte and check byte both go to the erased 0xFF, so a reset memory reads as
			// unlocked.
			this.LockedValue = 0xFF;
			this.Password_HH = 0xFF;
		}

		/// <summary>
		/// Whether the module inserted as bank bankNumber carries the version word of that bank.
		/// </summary>
		public virtual bool IsVersionValid(int bankNumber)
		{
			// This base test ignores bankNumber and answers for the whole memory.
			return IsValid();
		}

		public override void Copy(Device device)
		{
			// Nothing happens when device is not a MoonMemory; base.Copy is reached only inside
			// this branch.
			if (device is MoonMemory)
			{
				MoonMemory mem = (MoonMemory)device;
				this.LockedValue = mem.LockedValue;
				this.Password_HH = mem.Password_HH;
				this.ChannelsXXX = mem.ChannelsXXX;
				// Raw words are copied so the 256 timer offset is not applied twice, and the
				// password word bypasses Password so the source's check byte, copied above, is
				// kept.
				SetWord(6, mem.GetWord(6));
				SetWord(14, mem.GetWord(14));
				SetWord(30, mem.GetWord(30));
				this.Functions = mem.Functions;
				this.data[23] = mem.data[23];
				this.mode = mem.mode;
				base.Copy(device);
			}
		}

		protected override void ExecuteCopySettings(byte[] fromData)
		{
			base.ExecuteCopySettings(fromData);
			// Adds timer 2, the channel functions, the Bluebus mark and the password to what the
			// base copies; these writes go straight to data and set no dirty flag.
			data[14] = fromData[14];
			data[15] = fromData[15];
			data[22] = fromData[22];
			data[23] = fromData[23];
			data[30] = fromData[30];
			data[31] = fromData[31];
		}

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			XmlElement pa = serializer.AppendChildElement(node, "Parameters", null);
			pa.SetAttribute("CodesCount", this.CodesCount.ToString());
			pa.SetAttribute("LockedValue", this.LockedValue.ToString());
			pa.SetAttribute("Password_HH", this.Password_HH.ToString());
			pa.SetAttribute("Password", this.Password.ToString());
			pa.SetAttribute("ChannelsXXX", this.ChannelsXXX.ToString());
			// Timers are written without the 256 offset, and the Bluebus mark as True or False.
			pa.SetAttribute("Timer1", this.Timer1.ToString());
			pa.SetAttribute("Timer2", this.Timer2.ToString());
			pa.SetAttribute("Functions", this.Functions.ToString());
			pa.SetAttribute("Bluebus", this.IsBluebusVersion.ToString());
			pa.SetAttribute("Mode", this.mode.ToString());
			pa.SetAttribute("MemoryType", this.MemoryType.ToString());
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement pa = serializer.GetElementByTagName(node, "Parameters");
			this.CodesCount = int.Parse(pa.GetAttribute("CodesCount"));
			this.LockedValue = byte.Parse(pa.GetAttribute("LockedValue"));
			// Password must come before Password_HH: its setter recomputes the check byte, which
			// the saved value then replaces.
			this.Password = int.Parse(pa.GetAttribute("Password"));
			this.Password_HH = byte.Parse(pa.GetAttribute("Password_HH"));
			this.ChannelsXXX = int.Parse(pa.GetAttribute("ChannelsXXX"));
			// The timer setters add the 256 offset back, so the stored words match those that were
			// written out.
			this.Timer1 = int.Parse(pa.GetAttribute("Timer1"));
			this.Timer2 = int.Parse(pa.GetAttribute("Timer2"));
			this.Functions = int.Parse(pa.GetAttribute("Functions"));
			this.IsBluebusVersion = bool.Parse(pa.GetAttribute("Bluebus"));
			// A missing attribute is read as an empty string, which each Parse here rejects with
			// an exception.
			this.mode = (ProgrammingModeEnum)Enum.Parse(typeof(ProgrammingModeEnum), pa.GetAttribute("Mode"));
			this.MemoryType = (BMMemoryType)Enum.Parse(typeof(BMMemoryType), pa.GetAttribute("MemoryType"));
		}
	}
}
