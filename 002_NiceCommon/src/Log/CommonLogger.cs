/*
 * Writes each message through log4net under a logger named after the caller's class, prefixed with
 * the method name. Each level method fetches that named logger and checks its level before
 * building the text. The two level queries instead ask the logger named for CommonLogger itself,
 * which the log4net configuration may set apart from the class loggers.
 */
using System;
using log4net;

namespace Nice.Common.Log
{
	/// <summary>
	/// The logger of every part: one log4net logger per class name; the message is a format
	/// string with {0}-style arguments. Nothing is written until Logger.Startup configures log4net.
	/// </summary>
	public class CommonLogger
	{
		/// <summary>
		/// Only the two level queries below consult this logger; the message methods use the
		/// caller's class name.
		/// </summary>
		private static readonly ILog root = LogManager.GetLogger(typeof(CommonLogger));

		public static bool IsDebugEnabled
		{
			get { return root.IsDebugEnabled; }
		}

		public static bool IsErrorEnabled
		{
			get { return root.IsErrorEnabled; }
		}

		public static void Debug(string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			// The level check comes before Message, so no formatting is done when the level is
			// off.
			if (log.IsDebugEnabled)
				log.Debug(Message(method, format, args));
		}

		public static void Info(string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			if (log.IsInfoEnabled)
				log.Info(Message(method, format, args));
		}

		public static void Warn(string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			if (log.IsWarnEnabled)
				log.Warn(Message(method, format, args));
		}

		public static void Warn(Exception ex, string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			if (log.IsWarnEnabled)
				log.Warn(Message(method, format, args), ex);
		}

		public static void Error(string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			if (log.IsErrorEnabled)
				log.Error(Message(method, format, args));
		}

		public static void Error(Exception ex, string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			if (log.IsErrorEnabled)
				log.Error(Message(method, format, args), ex);
		}

		public static void Fatal(Exception ex, string className, string method, string format, params object[] args)
		{
			ILog log = LogManager.GetLogger(className);
			if (log.IsFatalEnabled)
				log.Fatal(Message(method, format, args), ex);
		}

		/// <summary>
		/// A message whose arguments do not fit its format is logged as it is.
		/// </summary>
		private static string Message(string method, string format, object[] args)
		{
			string text = format;
			// Without arguments the format is kept as it is, so braces in a plain message are not
			// read as placeholders: "{x}" with no arguments logs as "{x}".
			if (args != null && args.Length > 0)
			{
				// A FormatException, as for "{1}" with only one argument, leaves the raw format as
				// the text.
				try { text = String.Format(format, args); }
				catch (FormatException) { }
			}
			// Example: method "Open", format "port {0}" and argument "COM3" give "Open - port
			// COM3".
			return method + " - " + text;
		}
	}
}
