using System;

namespace Nice.Common.Log
{
	/// <summary>
	/// The older logging entry points, kept for the classes that still call them; they write
	/// through CommonLogger.
	/// </summary>
	public class OldLogger
	{
		public enum Level
		{
			Debug,
			Info,
			Warning,
			Error
		}

		public static void Debug(string className, string method, string message)
		{
			CommonLogger.Debug(className, method, message);
		}

		public static void Error(string className, string method, string message, Exception ex)
		{
			CommonLogger.Error(ex, className, method, message);
		}
	}
}
