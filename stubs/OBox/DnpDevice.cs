// Stand-in for the O-Box programming device: see Program.cs.
using System;
using System.Collections.Generic;
using System.Text;

namespace OBox
{
	/// <summary>
	/// Device 8, the DNP bus tunnel, with the Opera receiver on the bus. Command 2 (write-read)
	/// carries a timeout byte (units of 55 ms) and a physical packet (length, DNP packet, length):
	/// the box puts the packet on the bus and returns the first packet addressed to it as a
	/// physical packet; command 0 (read) returns the next one, or result 1 (communication error)
	/// when the bus stays silent.
	/// DNP packet: destination address and endpoint, source address and endpoint, type (8 = DMP),
	/// data length, header checksum (XOR of the six bytes before it), data. DMP packet: profile,
	/// command, flags, sequence, length (in a reply the error code, 0 = success), data, checksum
	/// (XOR of all bytes before it).
	/// The receiver answers the DMP requests the program sends: General (0x00) 0x04 find device
	/// (also when broadcast to 255/255), 0x0B firmware version and 0x08 description (zero-terminated
	/// text; data given write it) and 0x0E MAC address (four bytes, low first); Radio (0x0A) 0x26
	/// enable radio, 0x25 get code (record index, high byte first; reply data = the eight-byte
	/// record) and the receiver commands of the radio (device 2) under their numbers there, with a
	/// set flag byte and that command's parameters as data and its reply without the status; the
	/// coding type travels as the program's coding number (0xFF none). A refused or unknown
	/// request gets error code 1.
	/// </summary>
	public class DnpDevice : IDevice
	{
		public const byte CMD_READ = 0x00;
		public const byte CMD_WRITE_READ = 0x02;

		public const byte TYPE_DMP = 0x08;
		public const byte BROADCAST = 0xFF;

		public const byte PROFILE_GENERAL = 0x00;
		public const byte PROFILE_RADIO = 0x0A;
		public const byte GENERAL_FIND_DEVICE = 0x04;
		public const byte GENERAL_FIRMWARE = 0x0B;
		public const byte GENERAL_DESCRIPTION = 0x08;
		public const byte GENERAL_MAC = 0x0E;
		public const byte RADIO_GET_CODE = 0x25;
		public const byte RADIO_ENABLE = 0x26;

		public const byte DMP_SUCCESS = 0;
		public const byte DMP_ERROR = 1;

		private const byte RESULT_COMMUNICATION_ERROR = 1;

		private OperaReceiver rx;
		private byte address;
		private byte endpoint;
		private Queue<byte[]> bus = new Queue<byte[]>();

		/// <param name="rx">the receiver on the bus, or null for none</param>
		public DnpDevice(OperaReceiver rx, byte address, byte endpoint)
		{
			this.rx = rx;
			this.address = address;
			this.endpoint = endpoint;
		}

		public byte[] Execute(byte command, byte[] p)
		{
			if (command == CMD_WRITE_READ)
			{
				if (p.Length < 2 || p[1] + 3 > p.Length || p[p[1] + 2] != p[1])
					return Reply.Error(Reply.ERROR_BAD_PARAMETER);
				byte[] dnp = new byte[p[1]];
				Array.Copy(p, 2, dnp, 0, dnp.Length);
				Receive(dnp);
				return Next();
			}
			if (command == CMD_READ)
				return Next();
			return Reply.Unknown();
		}

		private byte[] Next()
		{
			if (bus.Count == 0)
				return Reply.Error(RESULT_COMMUNICATION_ERROR);
			byte[] dnp = bus.Dequeue();
			byte[] phy = new byte[dnp.Length + 2];
			phy[0] = (byte)dnp.Length;
			dnp.CopyTo(phy, 1);
			phy[phy.Length - 1] = (byte)dnp.Length;
			return Reply.Ok(phy);
		}

		/// <summary>
		/// A packet on the bus: the receiver answers a well-formed DMP request for its address or
		/// the broadcast address.
		/// </summary>
		private void Receive(byte[] dnp)
		{
			if (rx == null || dnp.Length < 7 || dnp[4] != TYPE_DMP || dnp.Length < 7 + dnp[5])
				return;
			byte check = 0;
			for (int i = 0; i < 6; i++)
				check ^= dnp[i];
			if (check != dnp[6])
				return;
			bool broadcast = dnp[0] == BROADCAST && dnp[1] == BROADCAST;
			if (!broadcast && (dnp[0] != address || dnp[1] != endpoint))
				return;

			byte[] dmp = new byte[dnp[5]];
			Array.Copy(dnp, 7, dmp, 0, dmp.Length);
			if (dmp.Length < 6 || Xor(dmp, dmp.Length - 1) != dmp[dmp.Length - 1])
				return;
			byte[] data = new byte[dmp.Length - 6];
			Array.Copy(dmp, 5, data, 0, data.Length);

			byte error = DMP_SUCCESS;
			byte[] answer = Answer(dmp[0], dmp[1], data, ref error);
			if (broadcast && !(dmp[0] == PROFILE_GENERAL && dmp[1] == GENERAL_FIND_DEVICE))
				return;

			byte[] reply = new byte[answer.Length + 6];
			reply[0] = dmp[0];
			reply[1] = dmp[1];
			reply[2] = dmp[2];
			reply[3] = dmp[3];
			reply[4] = error;
			answer.CopyTo(reply, 5);
			reply[reply.Length - 1] = Xor(reply, reply.Length - 1);

			byte[] packet = new byte[reply.Length + 7];
			packet[0] = dnp[2];
			packet[1] = dnp[3];
			packet[2] = address;
			packet[3] = endpoint;
			packet[4] = TYPE_DMP;
			packet[5] = (byte)reply.Length;
			packet[6] = Xor(packet, 6);
			reply.CopyTo(packet, 7);
			bus.Enqueue(packet);
		}

		private byte[] Answer(byte profile, byte command, byte[] data, ref byte error)
		{
			if (profile == PROFILE_GENERAL && command == GENERAL_FIND_DEVICE)
				return new byte[0];
			if (profile == PROFILE_GENERAL && command == GENERAL_FIRMWARE)
				return Encoding.ASCII.GetBytes(rx.Firmware + "\0");
			if (profile == PROFILE_GENERAL && command == GENERAL_DESCRIPTION)
			{
				if (data.Length > 0)
					Array.Copy(data, rx.Description, Math.Min(data.Length, rx.Description.Length));
				int end = Array.FindIndex(rx.Description, b => b == 0 || b == 0xFF);
				return Encoding.ASCII.GetBytes(Encoding.ASCII.GetString(rx.Description, 0, end < 0 ? rx.Description.Length : end) + "\0");
			}
			if (profile == PROFILE_GENERAL && command == GENERAL_MAC)
				return new byte[] { (byte)rx.MAC, (byte)(rx.MAC >> 8), (byte)(rx.MAC >> 16), (byte)(rx.MAC >> 24) };
			if (profile == PROFILE_RADIO && command == RADIO_ENABLE && data.Length == 1)
				return new byte[0];
			if (profile == PROFILE_RADIO && command == RADIO_GET_CODE && data.Length == 2 &&
				(data[0] << 8 | data[1]) < OperaReceiver.RECORDS)
				return rx.GetRecord(data[0] << 8 | data[1]);
			if (profile == PROFILE_RADIO && data.Length > 0)
			{
				byte[] x = new byte[data.Length - 1];
				Array.Copy(data, 1, x, 0, x.Length);
				if (command == ReceiverDevice.CMD_CODING && data[0] != 0)
					x[0] = FlagsOf(x[0]);
				byte[] reply = ReceiverDevice.Run(rx, command, data[0] != 0, x, false);
				if (reply != null && reply[0] == ReceiverDevice.ST_OK)
				{
					if (command == ReceiverDevice.CMD_CODING)
						reply[1] = NumberOf(reply[1]);
					byte[] answer = new byte[reply.Length - 1];
					Array.Copy(reply, 1, answer, 0, answer.Length);
					return answer;
				}
			}
			error = DMP_ERROR;
			return new byte[0];
		}

		// The receiver keeps its coding as active-low bits (0x80 none set, 0x40 HCS, 0x20 FLOR,
		// 0x10 FLO); the program's numbers are HCS 2, FLOR certified 5, FLO 1 and 0xFF for none.
		private static byte NumberOf(byte flags)
		{
			if ((flags & 0x80) != 0) return 0xFF;
			if ((flags & 0x40) == 0) return 2;
			if ((flags & 0x20) == 0) return 5;
			if ((flags & 0x10) == 0) return 1;
			return 0xFF;
		}

		private static byte FlagsOf(byte number)
		{
			switch (number)
			{
				case 2: return 0x3F;
				case 0: case 5: case 11: case 12: return 0x5F;
				case 1: return 0x6F;
				default: return 0xFF;
			}
		}

		private static byte Xor(byte[] b, int count)
		{
			byte x = 0;
			for (int i = 0; i < count; i++)
				x ^= b[i];
			return x;
		}
	}
}
