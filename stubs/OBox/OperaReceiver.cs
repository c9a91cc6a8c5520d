// Stand-in for the O-Box programming device: see Program.cs.
using System;

namespace OBox
{
	/// <summary>
	/// The Opera receiver the box reaches, over its radio (device 2) or on the DNP bus (device 8):
	/// identity, PIN, keys, configuration, certificates, description, the 1024 eight-byte memory
	/// records (an empty slot is all 0xFF) and, for the OX4 models, four outputs, two timers and
	/// two motors. Both devices work on the same receiver.
	/// </summary>
	public class OperaReceiver
	{
		public const int RECORDS = 1024;
		public const int RECORD_SIZE = 8;
		public const int TIMER_SECONDS = 60;

		// Output commands of the OX4 test, low nibble of the command byte (button in the high
		// nibble); the numbers are those of the program's OX4TestController.
		public const int CMD_RELEASE = 0;
		public const int CMD_TOGGLE = 1;
		public const int CMD_TIMER = 2;
		public const int CMD_OPEN = 3;
		public const int CMD_STOP = 4;
		public const int CMD_CLOSE = 5;
		public const int CMD_STEP_OPEN = 6;
		public const int CMD_STEP_STOP = 7;
		public const int CMD_STEP_CLOSE = 8;
		public const int CMD_OUTPUTS = 9;

		public bool Is868;
		public byte Type;
		public string Firmware;
		public int Certificate;
		public uint PIN;
		public uint MAC;
		/// <summary>Coding type byte, active-low bits; 0xFF = none set.</summary>
		public byte Coding = 0x5F;
		/// <summary>Key pairs: index 1 altera, distributor; index 2 installer, installation (LE).</summary>
		public byte[][] Keys = { null, new byte[] { 0xFF, 0xFF, 0, 0 }, new byte[4] };
		public byte[] Configuration = new byte[2];
		public int[] Certificates = new int[4];
		public byte[] Description = new byte[24];
		public byte[] Memory = new byte[RECORDS * RECORD_SIZE];

		private byte latched;
		private byte held;
		private byte stepped;
		private DateTime[] timerEnd = new DateTime[3];

		public OperaReceiver(bool is868, byte type, string firmware, int certificate, uint pin, uint mac)
		{
			Is868 = is868;
			Type = type;
			Firmware = firmware;
			Certificate = certificate;
			PIN = pin;
			MAC = mac;
			for (int i = 0; i < Description.Length; i++)
				Description[i] = 0xFF;
			Format();
		}

		public void Format()
		{
			for (int i = 0; i < Memory.Length; i++)
				Memory[i] = 0xFF;
		}

		public byte[] GetRecord(int index)
		{
			byte[] r = new byte[RECORD_SIZE];
			Array.Copy(Memory, index * RECORD_SIZE, r, 0, RECORD_SIZE);
			return r;
		}

		public void SetRecord(int index, byte[] record)
		{
			Array.Copy(record, 0, Memory, index * RECORD_SIZE, RECORD_SIZE);
		}

		public static bool IsEmpty(byte[] r)
		{
			return r[0] == 0xFF && r[1] == 0xFF && r[2] == 0xFF && r[3] == 0xFF;
		}

		/// <summary>
		/// Slot of the code of record r (28 bits); when r names buttons (high nibble of byte 0),
		/// the stored record must share one of them. -1 when there is none.
		/// </summary>
		public int Find(byte[] r)
		{
			int buttons = r[0] >> 4;
			for (int i = 0; i < RECORDS; i++)
			{
				byte[] s = GetRecord(i);
				if (IsEmpty(s))
					continue;
				if ((s[0] & 0x0F) == (r[0] & 0x0F) && s[1] == r[1] && s[2] == r[2] && s[3] == r[3] &&
					(buttons == 0 || ((s[0] >> 4) & buttons) != 0))
					return i;
			}
			return -1;
		}

		public int FirstEmpty()
		{
			for (int i = 0; i < RECORDS; i++)
				if (IsEmpty(GetRecord(i)))
					return i;
			return -1;
		}

		/// <summary>Outputs 1-4 as bits 0-3: latched, held while pressed, or driven by a motor.</summary>
		public byte Channels
		{
			get { return (byte)(latched | held | stepped); }
		}

		public int TimerLeft(int timer)
		{
			double left = (timerEnd[timer] - DateTime.Now).TotalSeconds;
			return left > 0 ? (int)Math.Ceiling(left) : 0;
		}

		/// <summary>
		/// Motor m runs on outputs 2m-1 (open) and 2m (close); the step commands of a venetian
		/// blind move it only until the button is released.
		/// </summary>
		public void OutputCommand(int button, int command)
		{
			int motor = button == 2 ? 0x0C : 0x03;
			int open = button == 2 ? 0x04 : 0x01;
			int close = button == 2 ? 0x08 : 0x02;
			switch (command)
			{
				case CMD_OUTPUTS:
					held = (byte)button;
					break;
				case CMD_TOGGLE:
					latched ^= (byte)(1 << (button - 1));
					break;
				case CMD_TIMER:
					timerEnd[button] = DateTime.Now.AddSeconds(TIMER_SECONDS);
					break;
				case CMD_OPEN:
					latched = (byte)((latched & ~motor) | open);
					break;
				case CMD_CLOSE:
					latched = (byte)((latched & ~motor) | close);
					break;
				case CMD_STOP:
				case CMD_STEP_STOP:
					latched = (byte)(latched & ~motor);
					stepped = (byte)(stepped & ~motor);
					break;
				case CMD_STEP_OPEN:
					stepped = (byte)((stepped & ~motor) | open);
					break;
				case CMD_STEP_CLOSE:
					stepped = (byte)((stepped & ~motor) | close);
					break;
				case CMD_RELEASE:
					stepped = (byte)(stepped & ~motor);
					break;
			}
		}
	}
}
