// Stand-in for the O-Box programming device: see Program.cs.
namespace OBox
{
	/// <summary>
	/// One device behind the box, addressed by the first byte of a request. Execute gets the
	/// command byte and the parameters after it and returns the reply body (result byte, then
	/// data), or null when the device sends no reply.
	/// </summary>
	public interface IDevice
	{
		byte[] Execute(byte command, byte[] parameters);
	}

	/// <summary>
	/// Reply bodies: result byte first, data after it.
	/// </summary>
	public static class Reply
	{
		public const byte OK = 0;
		public const byte ERROR_BAD_PARAMETER = 5;
		public const byte ERROR_TIMEOUT = 88;
		public const byte ERROR_CRC = 99;
		public const byte ERROR_CMD_UNKNOWN = 100;
		public const byte ERROR_BATT_LOW = 155;

		public static byte[] Ok(params byte[] data)
		{
			byte[] body = new byte[1 + data.Length];
			body[0] = OK;
			data.CopyTo(body, 1);
			return body;
		}

		public static byte[] Error(byte result)
		{
			return new byte[] { result };
		}

		public static byte[] Unknown()
		{
			return Error(ERROR_CMD_UNKNOWN);
		}
	}
}
