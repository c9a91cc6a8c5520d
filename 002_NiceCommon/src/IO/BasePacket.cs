/*
 * Models a packet as a byte buffer with offset-based accessors. Integers are stored most
 * significant byte first, and strings as raw UTF-16 chars. The Append methods grow the buffer by
 * allocating a larger array, copying the old bytes, writing the value at the new tail and
 * returning its offset. Subclasses name fixed offsets on top of these accessors, and Timestamp
 * records the construction time in ticks.
 */
using System;

namespace Nice.Common.IO
{
	public class BasePacket: IPacket
	{
		protected byte[] buffer;
		private long timestamp;

		public long Timestamp {
			get { return timestamp; }
			set { timestamp = value; }
		}

		public BasePacket()
		{
			// With no size given, the buffer stays null, so every accessor and Append method
			// throws until SetBytes supplies an array.
			buffer = null;
			this.timestamp = DateTime.Now.Ticks;
		}
		public BasePacket(int packetSize): this()
		{
			buffer = new byte[packetSize];
		}

		#region IPacket Members

		public virtual byte[] GetBytes()
		{
			return buffer;
		}

		public virtual void SetBytes(byte[] data)
		{
			// Keeps the caller's array itself, so later writes through the setters also change
			// that array.
			buffer = data;
		}
		public void setByteParam(byte value, int offset)
		{
			buffer[offset] = value;
		}

		public byte getByteParam(int offset)
		{
			return buffer[offset];
		}

		public void setInt16Param(UInt16 value, int offset)
		{
			// Low byte goes last: 0x1234 puts 0x12 at offset and 0x34 at offset + 1.
			buffer[offset + 1] = (byte)(value % 0x100);
			value /= 0x100;
			buffer[offset] = (byte)(value % 0x100);	
		}

		public UInt16 getInt16Param(int offset)
		{
			return (UInt16)(buffer[offset] * 0x100 + buffer[offset + 1]);
		}

		public void setInt32Param(UInt32 value, int offset)
		{
			// Big-endian as well: 0x01020304 writes 01 02 03 04 at offset to offset + 3.
			buffer[offset + 3] = (byte)(value % 0x100);
			value /= 0x100;
			buffer[offset + 2] = (byte)(value % 0x100);
			value /= 0x100;
			buffer[offset + 1] = (byte)(value % 0x100);
			value /= 0x100;
			buffer[offset] = (byte)(value % 0x100);	
		}

		public UInt32 getInt32Param(int offset)
		{
			// Inverse of setInt32Param: bytes 01 02 03 04 read back as 0x01020304.
			return (UInt32)(
				(UInt32)buffer[offset] * 0x100 * 0x100 * 0x100 +
				(UInt32)buffer[offset + 1] * 0x100 * 0x100 +
				(UInt32)buffer[offset + 2] * 0x100 +
				(UInt32)buffer[offset + 3]);
		}

		public void setArrayParam(byte[] value, int offset)
		{
			// Array.Copy throws if value runs past the end of the buffer.
			Array.Copy(value, 0, buffer, offset, value.Length);
		}

		public byte[] getArrayParam(int offset, int length)
		{
			byte[] x = new byte[length];
			Array.Copy(buffer, offset, x, 0, length);
			return x;
		}

		/// <summary>
		/// BlockCopy counts bytes, while a char is two bytes, so length bytes fill length/2
		/// chars. Each char is built from two little-endian buffer bytes.
		/// </summary>
		public string getStringParam(int offset, int length)
		{
			char[] value = new char[length / 2];
			Buffer.BlockCopy(buffer, offset, value, 0, value.Length * 2);
			return new String(value);
		}

		/// <summary>
		/// Copies all the UTF-16 chars of value, two bytes each.
		/// </summary>
		public void setStringParam(string value, int offset)
		{
			Buffer.BlockCopy(value.ToCharArray(), 0, buffer, offset, value.Length * 2);
		}

		public int AppendByteParam(byte value)
		{
			byte[] newBuffer = new byte[buffer.Length + 1];
			Array.Copy(buffer, newBuffer, buffer.Length);
			SetBytes(newBuffer);
			// SetBytes has already swapped in the longer array, so Length - 1 is the new slot: a
			// 2-byte buffer grows to 3, the value lands at index 2, and 2 is returned.
			setByteParam(value, buffer.Length - 1);
			return buffer.Length - 1;
		}

		public int AppendInt16Param(ushort value)
		{
			byte[] newBuffer = new byte[buffer.Length + 2];
			Array.Copy(buffer, newBuffer, buffer.Length);
			SetBytes(newBuffer);
			setInt16Param(value, buffer.Length - 2);
			return buffer.Length - 2;
		}

		public int AppendInt32Param(uint value)
		{
			byte[] newBuffer = new byte[buffer.Length + 4];
			Array.Copy(buffer, newBuffer, buffer.Length);
			SetBytes(newBuffer);
			setInt32Param(value, buffer.Length - 4);
			return buffer.Length - 4;
		}

		public int AppendArrayParam(byte[] value)
		{
			byte[] newBuffer = new byte[buffer.Length + value.Length];
			Array.Copy(buffer, newBuffer, buffer.Length);
			// The appended bytes fill the tail, and the returned offset is where they begin.
			Array.Copy(value, 0, newBuffer, newBuffer.Length - value.Length, value.Length);
			SetBytes(newBuffer);
			return buffer.Length - value.Length;
		}
		#endregion
	}
}
