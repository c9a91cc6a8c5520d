// Stand-in for the O-Box programming device: see Program.cs.
using System.Collections.Generic;

namespace OBox
{
	/// <summary>
	/// Device 2, transmitter part: the commands the box sends to the Opera (One) remote on its
	/// programming slot. The first parameter is the transmitter type, 4 for 433 MHz and 9 for
	/// 868 MHz; requests with another first parameter are left to the other parts of device 2.
	/// Every reply is result 0 followed by the remote's ACK (0x0A OK) and the data of the command.
	/// The remote obeys only a box holding the same four keys as the remote; a remote without keys
	/// answers "null keys" until the box sets them. Frame reads in the Opera coding (command 0,
	/// coding 5) receive what the remote on the slot transmits.
	/// </summary>
	public class OperaTransmitterDevice : IDevice
	{
		public const byte TX_433 = 4;
		public const byte TX_868 = 9;

		public const byte CMD_READ_FRAME = 0x00;
		/// <summary>Radio coding of the Opera remotes (the program's certified FLOR coding).</summary>
		public const byte CODING_OPERA = 5;

		public const byte CMD_SET_KEY = 0x01;
		public const byte CMD_SET_FRAME_NUMBER = 0x02;
		public const byte CMD_SET_REPETITIONS = 0x03;
		public const byte CMD_SET_RND = 0x04;
		public const byte CMD_CHANGE_CODE1 = 0x06;
		public const byte CMD_CHANGE_CODE2 = 0x07;
		public const byte CMD_RESET_KEYS = 0x11;
		public const byte CMD_REMOVE_CERTIFICATES = 0x18;
		public const byte CMD_ADD_CERTIFICATE = 0x1A;
		public const byte CMD_GET_MODEL = 0x1C;
		public const byte CMD_SET_PRIORITY = 0x1D;
		public const byte CMD_SET_RESET_FLAGS = 0x1E;
		public const byte CMD_GET_CONFIG = 0x22;
		public const byte CMD_SET_KEYS_FROM_NULL = 0x33;

		public const byte ACK_INVALID_KEYS = 0x08;
		public const byte ACK_NULL_KEYS = 0x09;
		public const byte ACK_OK = 0x0A;
		public const byte ACK_MAX_CERTIFICATES = 0x0B;
		public const byte ACK_CERTIFICATE_EXISTS = 0x0C;
		public const byte ACK_DUPLICATED_PAIR = 0x0E;

		private BoxDevice box;

		/// <summary>
		/// The remote on the programming slot; null when the slot is empty.
		/// </summary>
		public OperaRemote Remote { get; set; }

		public OperaTransmitterDevice(BoxDevice box)
		{
			this.box = box;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			// A frame read in the Opera coding hears the remote on the slot; with the slot empty
			// the frame reads of the other remotes answer.
			if (command == CMD_READ_FRAME && parameters.Length == 1 && parameters[0] == CODING_OPERA)
				return Remote != null ? Reply.Ok(Remote.RadioFrame()) : Reply.Unknown();
			if (parameters.Length < 1 || (parameters[0] != TX_433 && parameters[0] != TX_868))
				return Reply.Unknown();

			int length;
			switch (command)
			{
				case CMD_SET_KEY: length = 4; break;
				case CMD_SET_FRAME_NUMBER: length = 2; break;
				case CMD_SET_REPETITIONS: length = 5; break;
				case CMD_SET_RND: length = 3; break;
				case CMD_CHANGE_CODE1:
				case CMD_CHANGE_CODE2: length = 5; break;
				case CMD_RESET_KEYS:
				case CMD_REMOVE_CERTIFICATES:
				case CMD_GET_MODEL:
				case CMD_GET_CONFIG: length = 1; break;
				case CMD_ADD_CERTIFICATE: length = 9; break;
				case CMD_SET_PRIORITY: length = 2; break;
				case CMD_SET_RESET_FLAGS: length = 5; break;
				case CMD_SET_KEYS_FROM_NULL: length = 7; break;
				default: return Reply.Unknown();
			}
			if (parameters.Length != length)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			OperaRemote remote = Remote;
			// Nothing on the slot, or a remote of the other band: nobody answers the radio.
			if (remote == null || remote.Is868 != (parameters[0] == TX_868))
				return Reply.Error(Reply.ERROR_TIMEOUT);

			if (command == CMD_RESET_KEYS)
			{
				remote.ResetKeys();
				return Reply.Ok(ACK_OK);
			}
			if (command == CMD_SET_KEYS_FROM_NULL && remote.KeysNull)
			{
				// The box programs its own keys into the blank remote.
				for (byte k = BoxDevice.KEY_ALTERA; k <= BoxDevice.KEY_INSTALLATION; k++)
					remote.Keys[k] = box.Key(k);
				remote.KeysNull = false;
			}

			byte ack = CheckKeys(remote);
			if (command == CMD_GET_MODEL)
				return GetModel(remote, ack);
			if (ack != ACK_OK)
				return Reply.Ok(ack);

			switch (command)
			{
				case CMD_SET_KEY:
					if (parameters[1] < BoxDevice.KEY_ALTERA || parameters[1] > BoxDevice.KEY_INSTALLATION)
						return Reply.Error(Reply.ERROR_BAD_PARAMETER);
					// The key comes low byte first.
					remote.Keys[parameters[1]] = (ushort)(parameters[3] << 8 | parameters[2]);
					break;
				case CMD_SET_FRAME_NUMBER:
					remote.FrameNumber = parameters[1];
					break;
				case CMD_SET_REPETITIONS:
					remote.RepetitionButtonsMask = (ushort)(parameters[1] << 8 | parameters[2]);
					remote.RepetitionNumber = parameters[3];
					remote.RepetitionPause = parameters[4];
					break;
				case CMD_SET_RND:
					remote.Rnd = (ushort)(parameters[1] << 8 | parameters[2]);
					break;
				case CMD_CHANGE_CODE1:
					remote.Code1 = Int32BE(parameters, 1) & OperaRemote.NO_CODE;
					break;
				case CMD_CHANGE_CODE2:
					remote.Code2 = Int32BE(parameters, 1) & OperaRemote.NO_CODE;
					break;
				case CMD_REMOVE_CERTIFICATES:
					remote.Certificates.Clear();
					break;
				case CMD_ADD_CERTIFICATE:
					return AddCertificate(remote, parameters);
				case CMD_SET_PRIORITY:
					remote.Priority = parameters[1];
					break;
				case CMD_SET_RESET_FLAGS:
					// Reset mask first, then set mask, each high byte first.
					remote.Flags = (byte)((remote.Flags & ~parameters[2]) | parameters[4]);
					break;
				case CMD_GET_CONFIG:
					return Reply.Ok(ACK_OK, (byte)remote.Certificates.Count, remote.Flags, remote.FrameNumber, remote.Priority);
				case CMD_SET_KEYS_FROM_NULL:
					return Reply.Ok(Identity(remote, ACK_OK));
			}
			return Reply.Ok(ACK_OK);
		}

		/// <summary>
		/// OK when the box holds the remote's four keys, null keys for a blank remote, otherwise
		/// invalid keys.
		/// </summary>
		private byte CheckKeys(OperaRemote remote)
		{
			if (remote.KeysNull)
				return ACK_NULL_KEYS;
			for (byte k = BoxDevice.KEY_ALTERA; k <= BoxDevice.KEY_INSTALLATION; k++)
			{
				if (remote.Keys[k] != box.Key(k))
					return ACK_INVALID_KEYS;
			}
			return ACK_OK;
		}

		/// <summary>
		/// ACK, code (4 bytes, 28 bits), RND, model, firmware major and minor: the reply of the
		/// model read and of setting the keys from null.
		/// </summary>
		private static byte[] Identity(OperaRemote remote, byte ack)
		{
			uint code = remote.Code;
			return new byte[] { ack, (byte)(code >> 24 & 0x0F), (byte)(code >> 16), (byte)(code >> 8), (byte)code,
				(byte)(remote.Rnd >> 8), (byte)remote.Rnd, remote.Model, remote.FirmwareMajor, remote.FirmwareMinor };
		}

		/// <summary>
		/// A blank remote answers only its ACK. Otherwise the identity follows, then brand, radio
		/// model and, per key (distributor, installer, installation, altera), 1 when the box holds
		/// the same key, encoded as the box encodes key and certificate bytes.
		/// </summary>
		private byte[] GetModel(OperaRemote remote, byte ack)
		{
			if (ack == ACK_NULL_KEYS)
				return Reply.Ok(ack);

			List<byte> data = new List<byte>(Identity(remote, ack));
			data.Add(remote.Brand);
			data.Add((byte)(remote.RadioModel >> 8));
			data.Add((byte)remote.RadioModel);
			byte[] order = { BoxDevice.KEY_DISTRIBUTOR, BoxDevice.KEY_INSTALLER, BoxDevice.KEY_INSTALLATION, BoxDevice.KEY_ALTERA };
			foreach (byte k in order)
				data.Add(EncodeDecode((byte)(remote.Keys[k] == box.Key(k) ? 1 : 0)));
			return Reply.Ok(data.ToArray());
		}

		/// <summary>
		/// A certificate number is stored once; a button may carry a function for one certificate
		/// only; the remote holds at most MaxCertificates.
		/// </summary>
		private static byte[] AddCertificate(OperaRemote remote, byte[] parameters)
		{
			OperaRemote.Certificate cert = new OperaRemote.Certificate();
			cert.Number = Int32BE(parameters, 1) & OperaRemote.NO_CODE;
			cert.ButtonsMask = (ushort)(parameters[5] << 8 | parameters[6]);
			cert.Function = parameters[7];

			foreach (OperaRemote.Certificate stored in remote.Certificates)
			{
				if (stored.Number == cert.Number)
					return Reply.Ok(ACK_CERTIFICATE_EXISTS);
				if (stored.Function == cert.Function && (stored.ButtonsMask & cert.ButtonsMask) != 0)
					return Reply.Ok(ACK_DUPLICATED_PAIR);
			}
			if (remote.Certificates.Count >= remote.MaxCertificates)
				return Reply.Ok(ACK_MAX_CERTIFICATES);

			remote.Certificates.Add(cert);
			return Reply.Ok(ACK_OK);
		}

		private static uint Int32BE(byte[] data, int offset)
		{
			return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
		}

		/// <summary>
		/// The byte scrambling of the box (its own inverse): bits 1 and 5 stay and choose the
		/// extra bits flipped.
		/// </summary>
		private static byte EncodeDecode(byte data)
		{
			byte result = (byte)(data ^ 0x44);
			if ((data & 2) != 0)
				result = (byte)(result ^ 5);
			if ((data & 0x20) != 0)
				result = (byte)(result ^ 0x50);
			return result;
		}
	}
}
