using System;

namespace Nice.Common.IO
{
	/// <summary>
	/// Response whose data after the result byte is read as a whole array.
	/// </summary>
	public class ByteArrayResponsePacket : ResponsePacket
	{
		public ByteArrayResponsePacket(int packetSize) : base(packetSize)
		{
		}

		/// <summary>
		/// The body after the result byte; empty when the reply holds the result alone.
		/// </summary>
		public byte[] Buffer
		{
			get
			{
				byte[] data = new byte[Math.Max(0, buffer.Length - 1)];
				Array.Copy(buffer, 1, data, 0, data.Length);
				return data;
			}
		}
	}
}
