// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 7, the socket for the plug-in memory of BM and Moon receivers: read, write and
	/// format the inserted memory and tell its type. A receiver whose codes need more than one
	/// bank uses one memory per bank, and the user swaps them in the socket when the program asks;
	/// the box hears no command for the swap, so Insert stands for the user's hand.
	/// </summary>
	public class MemoryDevice : IDevice
	{
		public const byte CMD_READ_BLOCK = 0x00;
		public const byte CMD_WRITE_BLOCK = 0x01;
		public const byte CMD_FORMAT = 0x02;
		public const byte CMD_GET_TYPE = 0x03;

		private byte[] memoryTypes;
		private MemoryImage[] images;
		private int inserted;

		public MemoryDevice(byte memoryType, int size)
			: this(new byte[] { memoryType }, new int[] { size })
		{
		}

		/// <summary>
		/// One memory per entry, with its type byte and size; the first one is in the socket.
		/// </summary>
		public MemoryDevice(byte[] memoryTypes, int[] sizes)
		{
			this.memoryTypes = memoryTypes;
			this.images = new MemoryImage[sizes.Length];
			for (int i = 0; i < sizes.Length; i++)
				images[i] = new MemoryImage(sizes[i]);
		}

		/// <summary>
		/// Puts memory number index (from 0) in the socket.
		/// </summary>
		public void Insert(int index)
		{
			lock (this)
				inserted = index;
		}

		public int Count
		{
			get { return images.Length; }
		}

		public int Inserted
		{
			get { lock (this) return inserted; }
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			lock (this)
			{
				MemoryImage image = images[inserted];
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
						return Reply.Ok(memoryTypes[inserted]);
					default:
						return Reply.Unknown();
				}
			}
		}
	}
}
