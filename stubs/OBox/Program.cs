// Stand-in for the O-Box programming device (the box the program reaches over serial, Bluetooth,
// USB or TCP). It listens on 127.0.0.1 and answers each request from its own state.
//
// Usage: mono OBox.exe PORT [--battery VOLTS] [--radio 433|868|none] [--memory TYPE:BYTES[,TYPE:BYTES...]]
//                           [--smx FIRMWARE|none] [--remote FAMILY[:CODE[:SLOTS[:RND]]]|none]
//                           [--card [p]CODE|none] [--rx 433|868|none] [--rx-fw FW] [--rx-type N]
//                           [--rx-cert N] [--rx-pin N] [--rx-mac N] [--opera MODEL[:868]:CODE|none]
//   --battery  battery voltage (default 6.9); below 5.658 V the box answers "battery low"
//   --radio    radio module: 433 MHz, 433/868 MHz (default), or none = a firmware that does not
//              know the radio type command
//   --memory   type byte and size of the plug-in memory in the memory socket (default 3:2048);
//              several, comma-separated, are the memories the user swaps in for the banks of a
//              receiver: type "insert N" (from 1) on the standard input to put memory N in the
//              socket
//   --smx      firmware of the SMX receiver on the cable, e.g. SM1A = 'S','M',1,'A' (default);
//              none = no receiver, the firmware reads as zeros
//   --remote   the remote on the programming slot: FLOR, MOTRX, BIO, FLO, SMILO or MOT, its
//              factory code, 1 or 2 code slots, the rolling counter (default none; code 0x12345,
//              1 slot, RND 1); numbers decimal or 0x hex
//   --card     the transponder card on the reader: its code, p in front for a programmable card
//              (default none = a blank card)
//   --rx       band of the Opera receiver in reach of the radio and on the DNP bus (default 433);
//              none = no receiver
//   --rx-fw    its firmware version, 4 characters (default OX40)
//   --rx-type  its type byte, the program's receiver type number (default 6, OX4)
//   --rx-cert  its certificate, the one the program must type to reach it by radio (default 1234567)
//   --rx-pin   its PIN, 0 = none (default 0)
//   --rx-mac   its MAC address, 0 = never programmed (default 0x00A1B2C3)
//   --opera    Opera (One) remote on the programming slot for the transmitter commands and the
//              frame reads in the Opera coding: model 1-7, band, original code in hex, e.g.
//              3:868:1234567; it starts with the box's default keys (default none)
//
// Devices: 0 the box, 1 the programming slot, 2 radio (frame reads, Opera remote and receiver
// commands), 3 optical reader, 4 SMX receiver, 5 transponder cards, 7 plug-in memory, 8 DNP bus
// (the receiver at address 1, endpoint 2), 9 listen mode. Other devices and commands answer
// result 100 (unknown command).
using System;
using System.Globalization;
using System.Threading;

namespace OBox
{
	public class Program
	{
		public const byte DEVICE_BOX = 0;
		public const byte DEVICE_REMOTE = 1;
		public const byte DEVICE_RADIO = 2;
		public const byte DEVICE_OPTICAL = 3;
		public const byte DEVICE_SMX = 4;
		public const byte DEVICE_TRANSPONDER = 5;
		public const byte DEVICE_MEMORY = 7;
		public const byte DEVICE_SNIFFER = 9;
		public const byte DEVICE_DNP = 8;

		public static int Main(string[] args)
		{
			if (args.Length < 1 || args.Length % 2 != 1)
			{
				Console.Error.WriteLine("usage: OBox PORT [--battery VOLTS] [--radio 433|868|none] [--memory TYPE:BYTES[,TYPE:BYTES...]] [--smx FIRMWARE|none] [--remote FAMILY[:CODE[:SLOTS[:RND]]]|none] [--card [p]CODE|none] [--rx 433|868|none] [--rx-fw FW] [--rx-type N] [--rx-cert N] [--rx-pin N] [--rx-mac N] [--opera MODEL[:868]:CODE|none]");
				return 2;
			}

			int port = int.Parse(args[0], CultureInfo.InvariantCulture);
			double battery = 6.9;
			int radioType = 1;
			byte[] memoryTypes = { 3 };
			int[] memorySizes = { 2048 };
			byte[] smxFirmware = { (byte)'S', (byte)'M', 1, (byte)'A' };
			SimulatedRemote remote = null;
			byte[] card = new byte[TransponderDevice.CARD_SIZE];
			string rxBand = "433";
			string rxFirmware = "OX40";
			byte rxType = 6;
			int rxCertificate = 1234567;
			uint rxPin = 0;
			uint rxMac = 0x00A1B2C3;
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
						string[] memories = value.Split(',');
						memoryTypes = new byte[memories.Length];
						memorySizes = new int[memories.Length];
						for (int m = 0; m < memories.Length; m++)
						{
							string[] parts = memories[m].Split(':');
							memoryTypes[m] = byte.Parse(parts[0], CultureInfo.InvariantCulture);
							memorySizes[m] = int.Parse(parts[1], CultureInfo.InvariantCulture);
						}
						break;
					case "--smx":
						smxFirmware = value == "none" ? new byte[4] : new byte[] {
							(byte)value[0], (byte)value[1],
							byte.Parse(value.Substring(2, value.Length - 3), CultureInfo.InvariantCulture),
							(byte)value[value.Length - 1] };
						break;
					case "--remote":
						remote = SimulatedRemote.Parse(value);
						break;
					case "--card":
						card = new byte[TransponderDevice.CARD_SIZE];
						if (value != "none")
						{
							bool programmable = value.StartsWith("p");
							uint code = uint.Parse(programmable ? value.Substring(1) : value, CultureInfo.InvariantCulture);
							card[0] = (byte)(programmable ? 1 : 0);
							card[1] = (byte)(code >> 24);
							card[2] = (byte)(code >> 16);
							card[3] = (byte)(code >> 8);
							card[4] = (byte)code;
						}
						break;
					case "--rx":
						rxBand = value;
						break;
					case "--rx-fw":
						rxFirmware = value;
						break;
					case "--rx-type":
						rxType = byte.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "--rx-cert":
						rxCertificate = int.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "--rx-pin":
						rxPin = uint.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "--rx-mac":
						rxMac = uint.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "--opera":
						opera = ParseOpera(value);
						break;
					default:
						Console.Error.WriteLine("unknown option " + args[i]);
						return 2;
				}
			}

			OperaReceiver receiver = rxBand == "none" ? null :
				new OperaReceiver(rxBand == "868", rxType, rxFirmware, rxCertificate, rxPin, rxMac);

			OBoxServer server = new OBoxServer(port);
			BoxDevice box = new BoxDevice(battery, radioType);
			server.Add(DEVICE_BOX, box);
			OperaTransmitterDevice operaTransmitter = new OperaTransmitterDevice(box);
			operaTransmitter.Remote = opera;
			server.Add(DEVICE_SMX, new SmxDevice(smxFirmware));
			server.Add(DEVICE_REMOTE, new RemoteProgrammerDevice(remote));
			server.Add(DEVICE_RADIO, new CompositeDevice(operaTransmitter, new RadioFrameDevice(remote), new ReceiverDevice(receiver)));
			server.Add(DEVICE_OPTICAL, new OpticalDevice(remote));
			server.Add(DEVICE_TRANSPONDER, new TransponderDevice(card));
			MemoryDevice memory = new MemoryDevice(memoryTypes, memorySizes);
			server.Add(DEVICE_MEMORY, memory);
			server.Add(DEVICE_SNIFFER, new SnifferDevice());
			server.Add(DEVICE_DNP, new DnpDevice(receiver, 1, 2));

			Console.WriteLine("O-Box stand-in listening on 127.0.0.1:" + port);
			Thread console = new Thread(() => ReadCommands(memory));
			console.IsBackground = true;
			console.Start();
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
			return new OperaRemote(byte.Parse(parts[0], CultureInfo.InvariantCulture), is868,
				uint.Parse(parts[parts.Length - 1], NumberStyles.HexNumber, CultureInfo.InvariantCulture), 0);
		}

		/// <summary>
		/// The user's hand on the box: "insert N" puts memory N (from 1) in the memory socket.
		/// </summary>
		private static void ReadCommands(MemoryDevice memory)
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(' ');
				int n;
				if (words.Length == 2 && words[0] == "insert" && int.TryParse(words[1], out n) && n >= 1 && n <= memory.Count)
				{
					memory.Insert(n - 1);
					Console.WriteLine("memory " + n + " inserted");
				}
				else if (line.Trim().Length > 0)
					Console.WriteLine("commands: insert N (1.." + memory.Count + ")");
			}
		}
	}
}
