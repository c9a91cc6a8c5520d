// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// Device 5, the transponder card reader/writer: a write stores the 10 card bytes, a read
	/// returns the bytes on the card. The card starts blank (zeros).
	/// </summary>
	public class TransponderDevice : IDevice
	{
		public const byte CMD_READ_CODE = 0x00;
		public const byte CMD_WRITE_CODE = 0x01;

		public const int CARD_SIZE = 10;

		private byte[] card = new byte[CARD_SIZE];

		public byte[] Execute(byte command, byte[] parameters)
		{
			switch (command)
			{
				case CMD_READ_CODE:
					return Reply.Ok(card);
				case CMD_WRITE_CODE:
					if (parameters.Length != CARD_SIZE)
						return Reply.Error(Reply.ERROR_BAD_PARAMETER);
					card = parameters;
					return Reply.Ok();
				default:
					return Reply.Unknown();
			}
		}
	}
}
