using System;
using System.Text;

namespace Nice.Common.Utils
{
	public class StringUtils
	{
		public static string getArrayAsString(byte[] arr)
		{
			string s = "";

			for (int i = 0; i < arr.Length; i++)
				s = s + " " + arr[i].ToString("X2");
			return s;
		}

		public static string getArrayAsStringDecimal(byte[] arr)
		{
			string s = "";

			for (int i = 0; i < arr.Length; i++)
				s = s + " " + arr[i].ToString();
			return s;
		}

		/// <summary>
		/// Decodes with the system default code page up to the first zero byte.
		/// </summary>
		public static string GetZeroString(byte[] buffer)
		{
			int index = Array.IndexOf(buffer, (byte)0);

			if (index < 0)
			{
				// non ci sono terminatori
				if (buffer != null && buffer.Length > 0 && buffer[0] != 255 && buffer[buffer.Length - 1] != 255)
				{
					// caso vettore di byte usato per le scritture sulla seriale
					// (il primo e l'ultimo byte sono al valore 255)
					index = buffer.Length;
				}
				else
				{
					// caso vettore di byte usato per le letture sulla seriale 
					// o array vuoto
					index = 0;
				}
			}
			return Encoding.Default.GetString(buffer, 0, index);
		}

		/// <summary>
		/// Appends one terminating zero unless s already ends with one; null s throws.
		/// </summary>
		public static byte[] GetZeroString(string s)
		{
			if (!s.EndsWith("\0"))
				s = s + '\0';
			return Encoding.Default.GetBytes(s);
		}
	}
}
