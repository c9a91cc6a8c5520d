// Stand-in for the O-Box programming device: see Program.cs.
using System;
using System.Collections.Generic;
using System.Text;

namespace OBox
{
	/// <summary>
	/// Device 0, the box itself: versions, battery, the four keys, the 64-byte description, the
	/// MAC, the radio type and the firmware update.
	/// </summary>
	public class BoxDevice : IDevice
	{
		public const byte CMD_UPDATE_FW = 0x00;
		public const byte CMD_CHECK_BATTERY = 0x01;
		public const byte CMD_GET_BOOT_FW_VERSION = 0x04;
		public const byte CMD_GET_FW_VERSION = 0x05;
		public const byte CMD_SET_KEY = 0x06;
		public const byte CMD_GET_KEY = 0x08;
		public const byte CMD_SET_DESCRIPTION = 0x0C;
		public const byte CMD_GET_DESCRIPTION = 0x0D;
		public const byte CMD_SET_MAC = 0x0E;
		public const byte CMD_GET_MAC = 0x0F;
		public const byte CMD_GET_HW_VERSION = 0x10;
		public const byte CMD_GET_RADIOTYPE = 0x13;

		public const byte KEY_ALTERA = 1;
		public const byte KEY_DISTRIBUTOR = 2;
		public const byte KEY_INSTALLER = 3;
		public const byte KEY_INSTALLATION = 4;

		public const int DESCRIPTION_SIZE = 64;

		// Battery: the box reports vext, r and r1 with V = vext * ((r + r1) / r1) * 5 / 255. Below
		// 82% of 6.9 V it is too low to measure and answers ERROR_BATT_LOW.
		private const double REF_VOLTAGE = 5.0;
		private const double EMPTY_VOLTAGE = 0.82 * 6.9;

		private byte[] bootVersion = { 1, 4 };
		private string firmwareVersion = "1.0";
		private string hardwareVersion = "1.0";

		private double batteryVoltage;
		private int radioType;

		private ushort[] keys = new ushort[5];
		private byte[] description = new byte[DESCRIPTION_SIZE];
		private uint mac = 0x00010203;

		private bool firmwareErased = false;
		private List<byte[]> firmwareRows = new List<byte[]>();

		/// <param name="batteryVoltage">battery voltage in volts</param>
		/// <param name="radioType">0 = 433 MHz, 1 = 433/868 MHz, -1 = a firmware that does not
		/// know the radio type command</param>
		public BoxDevice(double batteryVoltage, int radioType)
		{
			this.batteryVoltage = batteryVoltage;
			this.radioType = radioType;

			keys[KEY_ALTERA] = 0xFFFF;
		}

		/// <summary>
		/// The firmware rows received since the last erase, in order.
		/// </summary>
		public IList<byte[]> FirmwareRows
		{
			get { return firmwareRows; }
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			switch (command)
			{
				case CMD_GET_BOOT_FW_VERSION:
					return Reply.Ok(bootVersion);
				case CMD_GET_FW_VERSION:
					return Reply.Ok(ZeroString(firmwareVersion));
				case CMD_GET_HW_VERSION:
					return Reply.Ok(ZeroString(hardwareVersion));
				case CMD_CHECK_BATTERY:
					return CheckBattery();
				case CMD_GET_KEY:
					return GetKey(parameters);
				case CMD_SET_KEY:
					return SetKey(parameters);
				case CMD_GET_DESCRIPTION:
					return GetDescription(parameters);
				case CMD_SET_DESCRIPTION:
					return SetDescription(parameters);
				case CMD_GET_MAC:
					return Reply.Ok((byte)(mac >> 24), (byte)(mac >> 16), (byte)(mac >> 8), (byte)mac);
				case CMD_SET_MAC:
					if (parameters.Length != 4)
						return Reply.Error(Reply.ERROR_BAD_PARAMETER);
					mac = (uint)(parameters[0] << 24 | parameters[1] << 16 | parameters[2] << 8 | parameters[3]);
					return Reply.Ok();
				case CMD_GET_RADIOTYPE:
					if (radioType < 0)
						return Reply.Unknown();
					return Reply.Ok((byte)radioType);
				case CMD_UPDATE_FW:
					return UpdateFirmware(parameters);
				default:
					return Reply.Unknown();
			}
		}

		/// <summary>
		/// Reports the voltage as vext with r = r1 = 1, so V = vext * 2 * 5 / 255.
		/// </summary>
		private byte[] CheckBattery()
		{
			if (batteryVoltage < EMPTY_VOLTAGE)
				return Reply.Error(Reply.ERROR_BATT_LOW);

			int vext = (int)Math.Round(batteryVoltage * 0xFF / (2 * REF_VOLTAGE));
			return Reply.Ok((byte)Math.Min(vext, 0xFF), 1, 1);
		}

		private byte[] GetKey(byte[] parameters)
		{
			if (parameters.Length != 1 || !IsKey(parameters[0]))
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			ushort key = keys[parameters[0]];
			return Reply.Ok((byte)(key >> 8), (byte)key);
		}

		/// <summary>
		/// Parameters: key number, old key (u16 BE), new key (u16 BE). Only the distributor key
		/// asks for the current key as proof; the other keys take any old value.
		/// </summary>
		private byte[] SetKey(byte[] parameters)
		{
			if (parameters.Length != 5 || !IsKey(parameters[0]))
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			byte number = parameters[0];
			ushort oldKey = (ushort)(parameters[1] << 8 | parameters[2]);
			ushort newKey = (ushort)(parameters[3] << 8 | parameters[4]);

			if (number == KEY_DISTRIBUTOR && oldKey != keys[KEY_DISTRIBUTOR])
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			keys[number] = newKey;
			return Reply.Ok();
		}

		/// <summary>
		/// The key the box holds under the given number (1 altera ... 4 installation).
		/// </summary>
		public ushort Key(byte number)
		{
			return keys[number];
		}

		private static bool IsKey(byte number)
		{
			return number >= KEY_ALTERA && number <= KEY_INSTALLATION;
		}

		/// <summary>
		/// Parameters: offset, length. Reply: the description bytes from offset, at most length.
		/// </summary>
		private byte[] GetDescription(byte[] parameters)
		{
			if (parameters.Length != 2 || parameters[0] >= DESCRIPTION_SIZE)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			int offset = parameters[0];
			byte[] chunk = new byte[Math.Min(parameters[1], DESCRIPTION_SIZE - offset)];
			Array.Copy(description, offset, chunk, 0, chunk.Length);
			return Reply.Ok(chunk);
		}

		/// <summary>
		/// Parameters: offset, length, then the bytes.
		/// </summary>
		private byte[] SetDescription(byte[] parameters)
		{
			if (parameters.Length < 2)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			int offset = parameters[0];
			int length = parameters[1];
			if (parameters.Length - 2 != length || offset + length > DESCRIPTION_SIZE)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			Array.Copy(parameters, 2, description, offset, length);
			return Reply.Ok();
		}

		/// <summary>
		/// With no parameters the firmware is erased; after that each request carries one Intel
		/// HEX record (count, address, type, data, checksum) whose bytes must sum to zero. The
		/// end-of-file record (type 1) closes the update.
		/// </summary>
		private byte[] UpdateFirmware(byte[] parameters)
		{
			if (parameters.Length == 0)
			{
				firmwareRows.Clear();
				firmwareErased = true;
				return Reply.Ok();
			}

			if (!firmwareErased || parameters.Length < 5 || parameters.Length != parameters[0] + 5)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			byte sum = 0;
			foreach (byte b in parameters)
				sum += b;
			if (sum != 0)
				return Reply.Error(Reply.ERROR_CRC);

			firmwareRows.Add(parameters);
			if (parameters[3] == 0x01)
				firmwareErased = false;

			return Reply.Ok();
		}

		private static byte[] ZeroString(string text)
		{
			byte[] bytes = new byte[text.Length + 1];
			Encoding.ASCII.GetBytes(text, 0, text.Length, bytes, 0);
			return bytes;
		}
	}
}
