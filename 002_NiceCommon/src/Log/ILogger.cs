namespace Nice.Common.Log
{
	public enum LogMessageType
	{
		Debug,
		Info,
		Warning,
		Error
	}

	/// <summary>
	/// A sink that takes one message at a level.
	/// </summary>
	public interface ILogger
	{
		void log(LogMessageType msgType, string message);
	}
}
