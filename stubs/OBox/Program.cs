// Stand-in for the O-Box programming device (the box the program reaches over serial, Bluetooth,
// USB or TCP). It listens on 127.0.0.1 and answers each request from its own state.
//
// Usage: mono OBox.exe PORT [--battery VOLTS] [--radio 433|868|none] [--memory TYPE:BYTES]
//                           [--smx FIRMWARE|none] [--opera MODEL[:868]:CODE|none]
//   --battery  battery voltage (default 6.9); below 5.658 V the box answers "battery low"
//   --radio    radio module: 433 MHz, 433/868 MHz (default), or none = a firmware that does not
//              know the radio type command
//   --memory   type byte and size of the plug-in memory in the memory socket (default 3:2048)
//   --smx      firmware of the SMX receiver on the cable, e.g. SM1A = 'S','M',1,'A' (default);
//              none = no receiver, the firmware reads as zeros
//   --opera    Opera (One) remote on the programming slot: model 1-7, band, original code in hex,
//              e.g. 3:868:1234567; it starts with the box's default keys (default none)
//
// Devices: 0 the box, 2 radio (Opera remote commands), 4 SMX receiver, 5 transponder cards,
// 7 plug-in memory. Other devices and commands answer result 100 (unknown command).
using System;
using System.Globalization;

namespace OBox
{
	public class Program
	{
		public const byte DEVICE_BOX = 0;
		public const byte DEVICE_RADIO = 2;
		public const byte DEVICE_SMX = 4;
		public const byte DEVICE_TRANSPONDER = 5;
		public const byte DEVICE_MEMORY = 7;

		public static int Main(string[] args)
		{
			if (args.Length < 1 || args.Length % 2 != 1)
			{
				Console.Error.WriteLine("usage: OBox PORT [--battery VOLTS] [--radio 433|868|none] [--memory TYPE:BYTES] [--smx FIRMWARE|none] [--opera MODEL[:868]:CODE|none]");
				return 2;
			}

			int port = int.Parse(args[0], CultureInfo.InvariantCulture);
			double battery = 6.9;
			int radioType = 1;
			byte memoryType = 3;
			int memorySize = 2048;
			byte[] smxFirmware = { (byte)'S', (byte)'M', 1, (byte)'A' };
			OperaRemote opera = null;

			for (int i = 1; i < args.Length; i += 2)
			{
				string value = args[i + 1];
				switch (args[i])
				{
					case "--battery":
						battery = double.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "--radio":
						radioType = value == "433" ? 0 : value == "868" ? 1 : -1;
						break;
					case "--memory":
						string[] parts = value.Split(':');
						memoryType = byte.Parse(parts[0], CultureInfo.InvariantCulture);
						memorySize = int.Parse(parts[1], CultureInfo.InvariantCulture);
						break;
					case "--smx":
						smxFirmware = value == "none" ? new byte[4] : new byte[] {
							(byte)value[0], (byte)value[1],
							byte.Parse(value.Substring(2, value.Length - 3), CultureInfo.InvariantCulture),
							(byte)value[value.Length - 1] };
						break;
					case "--opera":
						opera = ParseOpera(value);
						break;
					default:
						Console.Error.WriteLine("unknown option " + args[i]);
						return 2;
				}
			}

			OBoxServer server = new OBoxServer(port);
			BoxDevice box = new BoxDevice(battery, radioType);
			server.Add(DEVICE_BOX, box);
			OperaTransmitterDevice operaTransmitter = new OperaTransmitterDevice(box);
			operaTransmitter.Remote = opera;
			server.Add(DEVICE_RADIO, new CompositeDevice(operaTransmitter));
			server.Add(DEVICE_SMX, new SmxDevice(smxFirmware));
			server.Add(DEVICE_TRANSPONDER, new TransponderDevice());
			server.Add(DEVICE_MEMORY, new MemoryDevice(memoryType, memorySize));

			Console.WriteLine("O-Box stand-in listening on 127.0.0.1:" + port);
			server.Run();
			return 0;
		}

		/// <summary>
		/// MODEL[:868]:CODE (code in hex) or none. The remote holds the default keys, so a box with
		/// default keys may program it.
		/// </summary>
		private static OperaRemote ParseOpera(string value)
		{
			if (value == "none")
				return null;
			string[] parts = value.Split(':');
			bool is868 = parts.Length == 3 && parts[1] == "868";
			OperaRemote remote = new OperaRemote(byte.Parse(parts[0], CultureInfo.InvariantCulture), is868,
				uint.Parse(parts[parts.Length - 1], NumberStyles.HexNumber, CultureInfo.InvariantCulture), 0);
			return remote;
		}
	}
}
