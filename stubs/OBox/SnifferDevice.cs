// Stand-in for the O-Box programming device: see Program.cs.
using System;

namespace OBox
{
	/// <summary>
	/// Device 9, listen mode: command 1 starts listening to the radio coding given, command 0
	/// stops it. The box sends no reply to either.
	/// </summary>
	public class SnifferDevice : IDevice
	{
		public const byte CMD_OFF = 0x00;
		public const byte CMD_ON = 0x01;

		private int listening = -1;

		/// <summary>Coding the box listens to, -1 when it does not listen.</summary>
		public int Listening
		{
			get { return listening; }
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			if ((command != CMD_ON && command != CMD_OFF) || parameters.Length != 1)
				return Reply.Unknown();

			if (command == CMD_ON)
				listening = parameters[0];
			else if (listening == parameters[0])
				listening = -1;
			Console.WriteLine(listening < 0 ? "listen mode off" : "listening to coding " + listening);
			return null;
		}
	}
}
