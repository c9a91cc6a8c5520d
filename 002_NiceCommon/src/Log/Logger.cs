using log4net;
using log4net.Config;

namespace Nice.Common.Log
{
	/// <summary>
	/// Starts and stops logging for the program: the log4net section of the program's
	/// configuration file says where and what is written.
	/// </summary>
	public class Logger
	{
		public static void Startup()
		{
			XmlConfigurator.Configure();
		}

		public static void Shutdown()
		{
			LogManager.Shutdown();
		}
	}
}
