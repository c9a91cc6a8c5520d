/*
 * Base for log sinks: Log and Dispose are virtual no-ops, and overrides can use the protected
 * helpers to read an exception's message and stack trace.
 */
using System;

namespace Nice.Common.Log
{
	public class LogAdapter
	{
		public LogAdapter()
		{
		}

		public virtual void Log(OldLogger.Level logLevel, string className, string methodName, string message, Exception ex)
		{
		}

		protected string GetExceptionMessage(Exception ex)
		{
			return ex.Message;
		}
		protected string GetStackTrace(Exception ex)
		{
			return ex.StackTrace;
		}

		public virtual void Dispose()
		{
		}
	}
}
