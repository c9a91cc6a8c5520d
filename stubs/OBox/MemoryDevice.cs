// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 7, the socket for the plug-in memory of BM and Moon receivers: read, write and
	/// format the inserted memory and tell its type.
	/// </summary>
	public class MemoryDevice : IDevice
	{
		public const byte CMD_READ_BLOCK = 0x00;
		public const byte CMD_WRITE_BLOCK = 0x01;
		public const byte CMD_FORMAT = 0x02;
		public const byte CMD_GET_TYPE = 0x03;

		private byte memoryType;
		private MemoryImage image;

		public MemoryDevice(byte memoryType, int size)
		{
			this.memoryType = memoryType;
			this.image = new MemoryImage(size);
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			switch (command)
			{
				case CMD_READ_BLOCK:
					return image.Read(parameters);
				case CMD_WRITE_BLOCK:
					return image.Write(parameters);
				case CMD_FORMAT:
					image.Erase();
					return Reply.Ok();
				case CMD_GET_TYPE:
					return Reply.Ok(memoryType);
				default:
					return Reply.Unknown();
			}
		}
	}
}
