// Stand-in for the O-Box programming device: see Program.cs.
using System;

namespace OBox
{
	/// <summary>
	/// The remote placed on the box's programming slot. It holds one or two code slots (slot 1
	/// starts with the factory code, slot 2 takes a cloned code), a rolling counter (RND) that
	/// advances with every transmission, the RND option and the Altera key. The programming
	/// commands of device 1 change it; device 2 (radio) and device 3 (optical) read what it
	/// transmits. Families with other commands or frames extend this class.
	/// </summary>
	public class SimulatedRemote
	{
		// Radio codings (one byte on the wire, the program's coding type numbers)
		public const byte CODING_FLOR = 0;
		public const byte CODING_FLO = 1;
		public const byte CODING_HCS = 2;
		public const byte CODING_BIO = 3;
		public const byte CODING_MOT = 8;

		// Remote type in the high bits of a programming command byte, command in the low two bits
		public const byte TYPE_HCS = 0x00;
		public const byte TYPE_FLOR = 0x64;
		public const byte TYPE_BIO = 0x4C;

		public const byte CMD_CODE1 = 0x00;
		public const byte CMD_COMMAND = 0x01;
		public const byte CMD_NULL = 0x02;
		public const byte CMD_CODE2 = 0x03;

		public const byte CTRL_DISABLE = 0x80;
		public const byte CTRL_EEPROM = 0x30;
		public const byte CTRL_RESET = 0xF0;
		public const byte CTRL_ALTERA = 0x20;
		public const byte CTRL_ENABLE_RND = 0x90;
		public const byte CTRL_DISABLE_RND = 0x80;

		public const byte EEPROM_RND = 0x19;

		/// <summary>RND transmitted while the RND option is off.</summary>
		public const int RND_OFF = 0xFFFF;

		// Measures the box takes on the slot (reply bytes a and b, full scale 200): a tells the
		// active code slot (below 9 = slot 1, 9..14 = slot 2, 15 and above = no remote), b at 30 or
		// above tells that the remote took a write.
		public const byte SCALE = 200;
		public const byte MEASURE_SLOT1 = 4;
		public const byte MEASURE_SLOT2 = 12;
		public const byte MEASURE_NONE = 200;
		public const byte MEASURE_ACCEPTED = 40;
		public const byte MEASURE_REFUSED = 0;

		private string family;
		private byte coding;
		private uint factoryCode;
		protected uint[] codes = new uint[2];
		protected bool[] enabled = new bool[2];
		private int codesNumber;
		private int rnd;
		private bool rndEnabled = true;
		private ushort altera = 0xFFFF;
		private byte buttons = 0x01;

		/// <param name="family">FLOR, MOTRX (Moon radio), BIO, FLO, SMILO or MOT (Moon optical)</param>
		/// <param name="factoryCode">code of slot 1 as it leaves the factory</param>
		/// <param name="codesNumber">1 or 2 code slots</param>
		/// <param name="rnd">starting value of the rolling counter</param>
		public SimulatedRemote(string family, uint factoryCode, int codesNumber, int rnd)
		{
			this.family = family.ToUpperInvariant();
			this.coding = CodingOf(this.family);
			this.factoryCode = factoryCode;
			this.codesNumber = codesNumber;
			this.rnd = rnd;
			codes[0] = factoryCode;
			enabled[0] = true;
		}

		public string Family
		{
			get { return family; }
		}

		/// <summary>Radio coding the remote transmits in.</summary>
		public byte Coding
		{
			get { return coding; }
		}

		/// <summary>Slot that transmits: 2 while slot 2 holds an enabled code, else 1.</summary>
		public int ActiveSlot
		{
			get { return enabled[1] ? 2 : 1; }
		}

		/// <summary>Code the remote transmits now.</summary>
		public uint Code
		{
			get { return codes[ActiveSlot - 1]; }
		}

		public int Rnd
		{
			get { return rnd; }
		}

		public bool RndEnabled
		{
			get { return rndEnabled; }
		}

		public ushort Altera
		{
			get { return altera; }
		}

		/// <summary>Button bits pressed while the remote transmits (bit 0 = button 1).</summary>
		public byte Buttons
		{
			get { return buttons; }
			set { buttons = value; }
		}

		private static byte CodingOf(string family)
		{
			switch (family)
			{
				case "FLOR":
				case "MOTRX":
					return CODING_FLOR;
				case "FLO":
					return CODING_FLO;
				case "SMILO":
					return CODING_HCS;
				case "BIO":
					return CODING_BIO;
				case "MOT":
					return CODING_MOT;
				default:
					throw new ArgumentException("unknown remote family " + family);
			}
		}

		/// <summary>
		/// Programming type the remote answers to.
		/// </summary>
		protected virtual byte ProgrammingType
		{
			get
			{
				switch (coding)
				{
					case CODING_FLOR:
						return TYPE_FLOR;
					case CODING_BIO:
						return TYPE_BIO;
					default:
						return TYPE_HCS;
				}
			}
		}

		/// <summary>
		/// One 5-byte programming command [type|cmd, ctrl, d1, d2, d3]; returns the measures a and b
		/// the box takes. A command for another remote type is not answered (no remote seen).
		/// </summary>
		public virtual byte[] Program(byte[] command)
		{
			byte type = (byte)(command[0] & 0xFC);
			byte cmd = (byte)(command[0] & 0x03);
			if (type != ProgrammingType)
				return new byte[] { MEASURE_NONE, MEASURE_REFUSED };

			bool accepted;
			switch (cmd)
			{
				case CMD_NULL:
					accepted = true;
					break;
				case CMD_CODE1:
					accepted = WriteSlot(0, command);
					break;
				case CMD_CODE2:
					accepted = codesNumber > 1 && WriteSlot(1, command);
					break;
				default:
					accepted = Command(command[1], command[2], command[3], command[4]);
					break;
			}
			return new byte[] { ActiveSlot == 1 ? MEASURE_SLOT1 : MEASURE_SLOT2, accepted ? MEASURE_ACCEPTED : MEASURE_REFUSED };
		}

		/// <summary>
		/// Writes or disables a code slot. HCS codes come as three bytes, the others as four with
		/// bit 27 set (a code that is not the factory one); BIO and FLO keep 24 bits.
		/// </summary>
		private bool WriteSlot(int slot, byte[] command)
		{
			if (command[1] == CTRL_DISABLE)
			{
				enabled[slot] = false;
				// Without its second code the remote goes back to the first one.
				if (slot == 1)
					enabled[0] = true;
				return true;
			}

			uint code;
			if (coding == CODING_HCS)
				code = (uint)(command[1] << 16 | command[2] << 8 | command[3]);
			else
				code = (uint)(command[1] << 24 | command[2] << 16 | command[3] << 8 | command[4]);
			if (coding == CODING_BIO || coding == CODING_FLO)
				code &= 0x00FFFFFF;
			codes[slot] = code;
			enabled[slot] = true;
			return true;
		}

		/// <summary>
		/// Commands: EEPROM write of the RND, factory reset, and for FLOR the Altera key and the
		/// RND option.
		/// </summary>
		protected virtual bool Command(byte ctrl, byte d1, byte d2, byte d3)
		{
			switch (ctrl)
			{
				case CTRL_EEPROM:
					if (d1 != EEPROM_RND)
						return false;
					rnd = d2 << 8 | d3;
					return true;
				case CTRL_RESET:
					codes[0] = factoryCode;
					enabled[0] = true;
					enabled[1] = false;
					rndEnabled = true;
					return true;
				case CTRL_ALTERA:
					if (coding != CODING_FLOR)
						return false;
					altera = (ushort)(d2 << 8 | d3);
					return true;
				case CTRL_ENABLE_RND:
				case CTRL_DISABLE_RND:
					if (coding != CODING_FLOR)
						return false;
					rndEnabled = ctrl == CTRL_ENABLE_RND;
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// The frame the remote transmits in the requested radio coding, or null when it does not
		/// transmit in that coding. FLOR and HCS: [buttons, code 28 bits (4 bytes, high first), RND
		/// (2 bytes)]; BIO and FLO: [buttons, code 24 bits]. Each frame advances the rolling counter.
		/// </summary>
		public virtual byte[] RadioFrame(byte codingType)
		{
			if (codingType != coding || coding == CODING_MOT)
				return null;

			uint code = Code;
			switch (coding)
			{
				case CODING_FLOR:
				case CODING_HCS:
					int sent = NextRnd();
					return new byte[] { buttons, (byte)((code >> 24) & 0x0F), (byte)(code >> 16), (byte)(code >> 8), (byte)code,
						(byte)(sent >> 8), (byte)sent };
				default:
					return new byte[] { buttons, (byte)(code >> 16), (byte)(code >> 8), (byte)code };
			}
		}

		/// <summary>
		/// The frame an optical (MOT) remote shows the reader: [buttons, code (4 bytes, high
		/// first)]; null for the other families or codings.
		/// </summary>
		public virtual byte[] OpticalFrame(byte codingType)
		{
			if (codingType != coding || coding != CODING_MOT)
				return null;

			uint code = Code;
			return new byte[] { buttons, (byte)(code >> 24), (byte)(code >> 16), (byte)(code >> 8), (byte)code };
		}

		/// <summary>
		/// RND to transmit: OFF while the option is off (FLOR), else the counter, which then moves
		/// on (skipping the OFF value).
		/// </summary>
		protected int NextRnd()
		{
			if (!rndEnabled)
				return RND_OFF;
			int sent = rnd;
			rnd = (rnd + 1) % RND_OFF;
			return sent;
		}

		/// <summary>
		/// Command-line form FAMILY[:CODE[:SLOTS[:RND]]], numbers decimal or 0x hex; "none" = no
		/// remote (null).
		/// </summary>
		public static SimulatedRemote Parse(string value)
		{
			if (value == "none")
				return null;
			string[] parts = value.Split(':');
			uint code = parts.Length > 1 ? (uint)ParseNumber(parts[1]) : 0x0012345u;
			int slots = parts.Length > 2 ? (int)ParseNumber(parts[2]) : 1;
			int rnd = parts.Length > 3 ? (int)ParseNumber(parts[3]) : 1;
			return new SimulatedRemote(parts[0], code, slots, rnd);
		}

		private static long ParseNumber(string s)
		{
			if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				return Convert.ToInt64(s.Substring(2), 16);
			return long.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
