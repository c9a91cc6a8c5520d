using System.Diagnostics;
using System.Threading;

namespace Nice.Common.IO
{
	/// <summary>
	/// Waits a given number of milliseconds, measured on the high-resolution clock so that short
	/// waits between frames are not stretched to the scheduler tick.
	/// </summary>
	public class Timer32
	{
		private readonly Stopwatch clock = new Stopwatch();

		public void Wait(int milliseconds)
		{
			clock.Restart();
			if (milliseconds > 1)
				Thread.Sleep(milliseconds - 1);
			while (clock.ElapsedMilliseconds < milliseconds)
				Thread.Yield();
		}
	}
}
