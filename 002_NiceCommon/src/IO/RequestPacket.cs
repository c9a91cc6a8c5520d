/*
 * Request packet whose byte 0 is the device and byte 1 the command; the default constructor
 * allocates exactly these two bytes.
 */
namespace Nice.Common.IO
{
	public class RequestPacket : BasePacket
	{
		public byte Device
		{
			get { return getByteParam(0); }
			set { setByteParam(value, 0); }
		}
		public byte Command
		{
			get { return getByteParam(1); }
			set { setByteParam(value, 1); }
		}

		public RequestPacket()
			: base(2)
		{
		}
		public RequestPacket(int packetSize): base(packetSize)
		{
		}
	}
}
