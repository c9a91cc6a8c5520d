// Stand-in for the O-Box programming device: see Program.cs.
using System;

namespace OBox
{
	/// <summary>
	/// A memory read and written in two-byte words: addresses and lengths on the wire count words.
	/// An erased chip reads 0xFF.
	/// </summary>
	public class MemoryImage
	{
		private byte[] data;

		public MemoryImage(int size)
		{
			data = new byte[size];
			Erase();
		}

		public void Erase()
		{
			for (int i = 0; i < data.Length; i++)
				data[i] = 0xFF;
		}

		/// <summary>
		/// Parameters: address (u16 BE, words), length (words). Reply: 2 * length bytes.
		/// </summary>
		public byte[] Read(byte[] parameters)
		{
			if (parameters.Length < 3)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			int offset = Word(parameters) * 2;
			int count = parameters[2] * 2;
			if (offset + count > data.Length)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			byte[] block = new byte[count];
			Array.Copy(data, offset, block, 0, count);
			return Reply.Ok(block);
		}

		/// <summary>
		/// Parameters: address (u16 BE, words), count (words), then the bytes; 2 * count bytes are
		/// stored.
		/// </summary>
		public byte[] Write(byte[] parameters)
		{
			if (parameters.Length < 3)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			int offset = Word(parameters) * 2;
			int count = parameters[2] * 2;
			if (parameters.Length - 3 < count || offset + count > data.Length)
				return Reply.Error(Reply.ERROR_BAD_PARAMETER);

			Array.Copy(parameters, 3, data, offset, count);
			return Reply.Ok();
		}

		private static int Word(byte[] parameters)
		{
			return parameters[0] * 0x100 + parameters[1];
		}
	}
}
