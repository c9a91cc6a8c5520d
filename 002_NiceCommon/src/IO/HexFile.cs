using System;
using System.IO;

namespace Nice.Common.IO
{
	/// <summary>
	/// Firmware file of hex text rows: each row is read as the bytes its hex digit pairs spell
	/// (a leading ':' record mark is skipped), one row at a time.
	/// </summary>
	public class HexFile
	{
		private StreamReader reader;
		private long fileSize;

		public HexFile(string fileName)
		{
			fileSize = new FileInfo(fileName).Length;
			reader = new StreamReader(fileName);
		}

		/// <summary>
		/// Size of the file on disk in bytes, i.e. about twice the data it holds.
		/// </summary>
		public long FileSize
		{
			get { return fileSize; }
		}

		/// <summary>
		/// The next row as bytes; blank rows are skipped; null at the end of the file.
		/// </summary>
		public byte[] ReadLine()
		{
			string line;
			do
			{
				line = reader.ReadLine();
				if (line == null)
					return null;
				line = line.Trim().TrimStart(':');
			} while (line.Length == 0);

			byte[] row = new byte[line.Length / 2];
			for (int i = 0; i < row.Length; i++)
				row[i] = Convert.ToByte(line.Substring(i * 2, 2), 16);
			return row;
		}

		public void Close()
		{
			reader.Close();
		}
	}
}
