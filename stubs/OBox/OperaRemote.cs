// Stand-in for the O-Box programming device: see Program.cs.
using System.Collections.Generic;

namespace OBox
{
	/// <summary>
	/// An Opera (One) remote put on the box: model, firmware, two codes, RND, the four access keys,
	/// certificates, flags and transmission parameters. The transmitter commands of device 2 read
	/// and change this state (OperaTransmitterDevice).
	/// </summary>
	public class OperaRemote
	{
		/// <summary>Code 2 holding this value is empty: the remote sends code 1, its original code.</summary>
		public const uint NO_CODE = 0x0FFFFFFF;

		public const ushort ALTERA_DEFAULT = 0xFFFF;

		/// <summary>
		/// A certificate stored in the remote: 28-bit number, the buttons it applies to and their
		/// function.
		/// </summary>
		public class Certificate
		{
			public uint Number;
			public ushort ButtonsMask;
			public byte Function;
		}

		public bool Is868;
		/// <summary>1-6 for One 1..One 6, 7 for a remote described by brand and radio model.</summary>
		public byte Model;
		public byte Brand = 0xFF;
		public ushort RadioModel = 0xFFFF;
		public byte FirmwareMajor = 1;
		public byte FirmwareMinor = 0;

		/// <summary>Original code, 28 bits.</summary>
		public uint Code1;
		/// <summary>Second code as written (bit 27 set by the program), NO_CODE when empty.</summary>
		public uint Code2 = NO_CODE;
		public ushort Rnd;

		/// <summary>A remote straight from the factory has no keys at all until the box sets them.</summary>
		public bool KeysNull;
		/// <summary>Indexed by key number: 1 altera, 2 distributor, 3 installer, 4 installation.</summary>
		public ushort[] Keys = new ushort[5];

		public List<Certificate> Certificates = new List<Certificate>();
		public int MaxCertificates = 10;

		/// <summary>Bit 0 RND disabled, bit 1 repeater disabled, bit 2 cloning disabled, bit 3 cloning model.</summary>
		public byte Flags;
		public byte FrameNumber = 5;
		public byte Priority;
		public ushort RepetitionButtonsMask;
		public byte RepetitionNumber;
		public byte RepetitionPause;

		public OperaRemote(byte model, bool is868, uint code1, ushort rnd)
		{
			Model = model;
			Is868 = is868;
			Code1 = code1 & NO_CODE;
			Rnd = rnd;
			ResetKeys();
			KeysNull = false;
		}

		/// <summary>
		/// The code the remote transmits: code 2 when one is written, else the original code.
		/// </summary>
		public uint Code
		{
			get { return Code2 != NO_CODE ? Code2 : Code1; }
		}

		/// <summary>
		/// The frame the remote transmits while button 1 is pressed, as the box's radio receives it
		/// in the Opera coding: [buttons, code 28 bits (4 bytes, high first), RND (2 bytes, FFFF
		/// while RND is disabled), certificate type and number (4 bytes, 28 bits), message,
		/// priority | certificate priority &lt;&lt; 4 | repeater enabled &lt;&lt; 7]. The certificate
		/// is the first one stored for button 1, its function the message. Each frame advances the
		/// RND.
		/// </summary>
		public byte[] RadioFrame()
		{
			const ushort BUTTON = 0x01;
			Certificate cert = Certificates.Find(c => (c.ButtonsMask & BUTTON) != 0);
			uint number = cert != null ? cert.Number : 0;
			ushort rnd = (Flags & 0x01) != 0 ? (ushort)0xFFFF : Rnd;
			if ((Flags & 0x01) == 0)
				Rnd = (ushort)((Rnd + 1) % 0xFFFF);
			uint code = Code;
			return new byte[] { (byte)BUTTON, (byte)(code >> 24 & 0x0F), (byte)(code >> 16), (byte)(code >> 8), (byte)code,
				(byte)(rnd >> 8), (byte)rnd, (byte)(number >> 24 & 0x0F), (byte)(number >> 16), (byte)(number >> 8), (byte)number,
				cert != null ? cert.Function : (byte)0, (byte)((Priority & 0x0F) | ((Flags & 0x02) == 0 ? 0x80 : 0)) };
		}

		/// <summary>
		/// Keys back to "none": the remote then needs its keys set from null before it obeys.
		/// </summary>
		public void ResetKeys()
		{
			KeysNull = true;
			Keys[1] = ALTERA_DEFAULT;
			Keys[2] = Keys[3] = Keys[4] = 0;
		}
	}
}
