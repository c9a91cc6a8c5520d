/*
 * Response packet whose byte 0 holds a result code, matched against the RESULT_ constants. The
 * default constructor allocates only that byte, and a larger size leaves room for data after it.
 */
namespace Nice.Common.IO
{
	public class ResponsePacket : BasePacket
	{
		public const byte RESULT_OK = 0;
		public const byte RESULT_ERROR_COMMUNICATION = 1;
		public const byte RESULT_ERROR_HARDWARE = 2;
		public const byte RESULT_ERROR_OTHER = 4;

		public const byte RESULT_ERROR_CMD_UNKNOWN = 100;
		public const byte RESULT_ERROR_CRC = 99;
		public const byte RESULT_ERROR_TIMEOUT = 88;
		public const byte RESULT_ERROR_BATT_LOW = 155;
		public const byte RESULT_ERROR_SHUTDOWN = 177;


		public ResponsePacket()
			: base(1)
		{
		}
		public ResponsePacket(int packetSize): base(packetSize)
		{
		}

		public byte Result
		{
			get { return getByteParam(0); }
			set { setByteParam(value, 0); }
		}
	}
}
