// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 5, the transponder card reader/writer: a write stores the 10 card bytes, a read
	/// returns the bytes on the card. The card starts blank (zeros) unless given. Byte 0 holds the
	/// card's flags (bit 0: programmable), which belong to the card and are not written.
	/// </summary>
	public class TransponderDevice : IDevice
	{
		public const byte CMD_READ_CODE = 0x00;
		public const byte CMD_WRITE_CODE = 0x01;

		public const int CARD_SIZE = 10;

		private byte[] card = new byte[CARD_SIZE];

		public TransponderDevice()
		{
		}

		/// <param name="card">the card on the reader at start</param>
		public TransponderDevice(byte[] card)
		{
			this.card = card;
		}

		public byte[] Execute(byte command, byte[] parameters)
		{
			switch (command)
			{
				case CMD_READ_CODE:
					return Reply.Ok(card);
				case CMD_WRITE_CODE:
					if (parameters.Length != CARD_SIZE)
						return Reply.Error(Reply.ERROR_BAD_PARAMETER);
					parameters[0] = card[0];
					card = parameters;
					return Reply.Ok();
				default:
					return Reply.Unknown();
			}
		}
	}
}
