using System;
using System.IO;

namespace Nice.Common.Utils
{
	/// <summary>
	/// Paths of the files that ship beside the program.
	/// </summary>
	public class FileUtils
	{
		/// <summary>
		/// The folder the program runs from.
		/// </summary>
		public static string getApplicationPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>
		/// A path relative to the program's folder made absolute, with the separators of this
		/// system; a rooted path stays as it is.
		/// </summary>
		public static string getFilePath(string relativePath)
		{
			return Path.Combine(getApplicationPath(), relativePath.Replace('\\', Path.DirectorySeparatorChar));
		}
	}
}
