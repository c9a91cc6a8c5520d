// Stand-in for the O-Box programming device: see Program.cs.
using System;
using System.Text;

namespace OBox
{
	/// <summary>
	/// Device 2, receiver commands: the box relays them by radio to the Opera receiver whose
	/// certificate they carry. A request starts with the receiver type (7 = 433 MHz, 10 = 868 MHz)
	/// and the certificate, each byte encoded (x ^ 0x44, ^ 0x05 when bit 1 is set, ^ 0x50 when
	/// bit 5 is set; the top byte keeps its low nibble only); all commands but 1 (firmware) and
	/// 17 (PIN unlock) then carry a set flag and the crypt flag. The reply data start with the
	/// receiver status (0 ok, 49 index out of bound, 50 memory full, 51 code not found, 58 PIN
	/// set, 63 error). When no receiver of that band and certificate answers the box replies
	/// result 1 (communication error). Requests of other types (transmitters) are not known here.
	/// </summary>
	public class ReceiverDevice : IDevice
	{
		public const byte RX_433 = 7;
		public const byte RX_868 = 10;

		public const byte CMD_TYPE = 0;
		public const byte CMD_FIRMWARE = 1;
		public const byte CMD_PIN = 3;
		public const byte CMD_CONFIGURATION = 4;
		public const byte CMD_CODING = 5;
		public const byte CMD_KEYS = 6;
		public const byte CMD_CERTIFICATE = 7;
		public const byte CMD_DESCRIPTION = 8;
		public const byte CMD_OUTPUTS = 9;
		public const byte CMD_MEMORY = 10;
		public const byte CMD_MAC = 14;
		public const byte CMD_FORMAT = 15;
		public const byte CMD_UNLOCK = 17;

		public const byte ST_OK = 0;
		public const byte ST_INDEX_OUT_OF_BOUND = 49;
		public const byte ST_MEMORY_FULL = 50;
		public const byte ST_CODE_NOT_FOUND = 51;
		public const byte ST_PIN_SET = 58;
		public const byte ST_ERROR = 63;

		private const byte RESULT_COMMUNICATION_ERROR = 1;
		private const int ADDRESS_INSERT = 0xFFFF;

		private OperaReceiver rx;
		private bool unlocked;

		/// <param name="rx">the receiver in reach of the radio, or null for none</param>
		public ReceiverDevice(OperaReceiver rx)
		{
			this.rx = rx;
		}

		public static byte Encode(byte x)
		{
			byte r = (byte)(x ^ 0x44);
			if ((x & 0x02) != 0) r ^= 0x05;
			if ((x & 0x20) != 0) r ^= 0x50;
			return r;
		}

		private static int DecodeCertificate(byte[] p, int at)
		{
			return ((Encode(p[at]) & 0x0F) << 24) | (Encode(p[at + 1]) << 16) | (Encode(p[at + 2]) << 8) | Encode(p[at + 3]);
		}

		private static byte[] Status(byte status, params byte[] data)
		{
			byte[] d = new byte[data.Length + 1];
			d[0] = status;
			data.CopyTo(d, 1);
			return d;
		}

		public byte[] Execute(byte command, byte[] p)
		{
			if (p.Length < 5 || (p[0] != RX_433 && p[0] != RX_868))
				return Reply.Unknown();
			if (command == CMD_UNLOCK)
			{
				if (rx == null || p[0] != (rx.Is868 ? RX_868 : RX_433))
					return Reply.Error(RESULT_COMMUNICATION_ERROR);
				uint pin = (uint)(p[1] << 24 | p[2] << 16 | p[3] << 8 | p[4]);
				unlocked = pin == rx.PIN;
				return Reply.Ok(Status(unlocked ? ST_OK : ST_ERROR));
			}
			if (rx == null || p[0] != (rx.Is868 ? RX_868 : RX_433) || DecodeCertificate(p, 1) != (rx.Certificate & 0x0FFFFFFF))
				return Reply.Error(RESULT_COMMUNICATION_ERROR);
			if (command == CMD_FIRMWARE)
			{
				unlocked = false;
				return Reply.Ok(Status(rx.PIN != 0 ? ST_PIN_SET : ST_OK, Encoding.ASCII.GetBytes(rx.Firmware)));
			}
			if (p.Length < 7)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);
			bool set = p[5] != 0;
			bool crypt = p[6] != 0;
			byte[] x = new byte[p.Length - 7];
			Array.Copy(p, 7, x, 0, x.Length);

			// With a PIN set only the firmware and the PIN itself can be read until the PIN is
			// sent back (command 17) and requests carry the crypt flag.
			if (rx.PIN != 0 && !(command == CMD_PIN && !set) && !(unlocked && crypt))
				return Reply.Ok(Status(ST_ERROR));

			byte[] data = Run(rx, command, set, x, true);
			return data != null ? Reply.Ok(data) : Reply.Unknown();
		}

		/// <summary>
		/// Carries out receiver command (set = write) with parameters x, as the receiver does
		/// whichever way the command came: the reply data (status first), or null for a command
		/// not known. Certificates travel encoded on the radio, plain on the DNP bus, where index 0
		/// is the receiver's own certificate.
		/// </summary>
		public static byte[] Run(OperaReceiver rx, byte command, bool set, byte[] x, bool radio)
		{
			switch (command)
			{
				case CMD_TYPE:
					if (set) rx.Type = x[0];
					return Status(ST_OK, rx.Type);
				case CMD_MAC:
					return Status(ST_OK, (byte)rx.MAC, (byte)(rx.MAC >> 8), (byte)(rx.MAC >> 16), (byte)(rx.MAC >> 24));
				case CMD_CODING:
					if (set) rx.Coding = x[0];
					return Status(ST_OK, rx.Coding);
				case CMD_PIN:
					if (set) rx.PIN = (uint)(x[0] << 24 | x[1] << 16 | x[2] << 8 | x[3]);
					return Status(ST_OK, (byte)(rx.PIN >> 24), (byte)(rx.PIN >> 16), (byte)(rx.PIN >> 8), (byte)rx.PIN);
				case CMD_CONFIGURATION:
					if (set) Array.Copy(x, rx.Configuration, 2);
					return Status(ST_OK, rx.Configuration[0], rx.Configuration[1]);
				case CMD_KEYS:
				{
					int index = x[4];
					if (index < 1 || index > 2)
						return Status(ST_INDEX_OUT_OF_BOUND);
					if (set) Array.Copy(x, rx.Keys[index], 4);
					return Status(ST_OK, rx.Keys[index]);
				}
				case CMD_CERTIFICATE:
				{
					int index = x[0];
					if (index < (radio ? 1 : 0) || index > 3 || (set && index == 0))
						return Status(ST_INDEX_OUT_OF_BOUND);
					if (set) rx.Certificates[index] = radio ? DecodeCertificate(x, 1) : x[1] << 24 | x[2] << 16 | x[3] << 8 | x[4];
					int c = index == 0 ? rx.Certificate : rx.Certificates[index];
					if (!radio)
						return Status(ST_OK, (byte)(c >> 24), (byte)(c >> 16), (byte)(c >> 8), (byte)c);
					return Status(ST_OK, (byte)(Encode((byte)(c >> 24)) & 0x0F), Encode((byte)(c >> 16)), Encode((byte)(c >> 8)), Encode((byte)c));
				}
				case CMD_DESCRIPTION:
				{
					int at = x[0] * 4;
					if (at + 4 > rx.Description.Length)
						return Status(ST_INDEX_OUT_OF_BOUND);
					if (set) Array.Copy(x, 1, rx.Description, at, x.Length - 1);
					byte[] chunk = new byte[4];
					Array.Copy(rx.Description, at, chunk, 0, 4);
					return Status(ST_OK, chunk);
				}
				case CMD_MEMORY:
					return Memory(rx, set, x[0] << 8 | x[1], x);
				case CMD_FORMAT:
					rx.Format();
					return Status(ST_OK);
				case CMD_OUTPUTS:
					if (x[4] == 16)
						return Status(ST_OK, rx.Channels);
					if (x[4] == 17)
					{
						int t1 = rx.TimerLeft(1), t2 = rx.TimerLeft(2);
						return Status(ST_OK, (byte)(t1 >> 8), (byte)t1, (byte)(t2 >> 8), (byte)t2);
					}
					if (x[4] == 3)
					{
						rx.OutputCommand(x[0] >> 4, x[0] & 0x0F);
						return Status(ST_OK);
					}
					return Status(ST_ERROR);
			}
			return null;
		}

		/// <summary>
		/// Address 65535 finds (get) or inserts (set) the record sent; other addresses read or
		/// write that slot. Replies carry the slot address, high byte first, then the record.
		/// </summary>
		private static byte[] Memory(OperaReceiver rx, bool set, int address, byte[] x)
		{
			byte[] record = null;
			if (x.Length >= 2 + OperaReceiver.RECORD_SIZE)
			{
				record = new byte[OperaReceiver.RECORD_SIZE];
				Array.Copy(x, 2, record, 0, record.Length);
			}
			if (address == ADDRESS_INSERT)
			{
				if (record == null)
					return Status(ST_ERROR);
				if (set)
				{
					if (rx.Find(record) >= 0)
						return Status(ST_ERROR);
					address = rx.FirstEmpty();
					if (address < 0)
						return Status(ST_MEMORY_FULL);
					rx.SetRecord(address, record);
				}
				else
				{
					address = rx.Find(record);
					if (address < 0)
						return Status(ST_CODE_NOT_FOUND);
				}
			}
			else
			{
				if (address >= OperaReceiver.RECORDS)
					return Status(ST_INDEX_OUT_OF_BOUND);
				if (set)
				{
					if (record == null)
						return Status(ST_ERROR);
					rx.SetRecord(address, record);
				}
			}
			byte[] reply = new byte[2 + OperaReceiver.RECORD_SIZE];
			reply[0] = (byte)(address >> 8);
			reply[1] = (byte)address;
			rx.GetRecord(address).CopyTo(reply, 2);
			return Status(ST_OK, reply);
		}
	}
}
