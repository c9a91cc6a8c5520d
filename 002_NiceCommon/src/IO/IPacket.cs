namespace Nice.Common.IO
{
	/// <summary>
	/// A packet that travels as raw bytes: the sender takes its bytes, the receiver fills it from
	/// the bytes it read.
	/// </summary>
	public interface IPacket
	{
		byte[] GetBytes();
		void SetBytes(byte[] bytes);
	}
}
