// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 4, the cable to an SMX receiver: read and write its 2048-byte memory and read its
	/// firmware (char, char, number, char). With no receiver attached the firmware reads as zeros.
	/// </summary>
	public class SmxDevice : IDevice
	{
		public const byte CMD_READ_BLOCK = 0x00;
		public const byte CMD_WRITE_BLOCK = 0x01;
		public const byte CMD_GET_FIRMWARE = 0x02;

		public const int MEMORY_SIZE = 2048;

		private byte[] firmware;
		private MemoryImage image = new MemoryImage(MEMORY_SIZE);

		public SmxDevice(byte[] firmware)
		{
			this.firmware = firmware;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			switch (command)
			{
				case CMD_READ_BLOCK:
					return image.Read(parameters);
				case CMD_WRITE_BLOCK:
					return image.Write(parameters);
				case CMD_GET_FIRMWARE:
					return Reply.Ok(firmware);
				default:
					return Reply.Unknown();
			}
		}
	}
}
