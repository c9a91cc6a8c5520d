/*
 * Builds a log prefix from the message type, followed by the current local time.
 */
using System;

namespace Nice.Common.Log
{
	public class STDLogger: ILogger
    {
        public void log(LogMessageType msgType, string message)
        {
            string prefix = "";
            // A type outside the four cases leaves the prefix empty before the timestamp.
            switch (msgType)
            {
			case LogMessageType.Debug:
				prefix = "Debug: ";
				break;
			case LogMessageType.Info:
				prefix = "Info: ";
				break;
			case LogMessageType.Warning:
				prefix = "Warning: ";
				break;
			case LogMessageType.Error:
				prefix = "Error: ";
				break;
			}
            DateTime now = DateTime.Now;
            // Month and day are padded to two digits and the year is not padded, so the date reads
            // yyyyMMdd; the time part reads HHmmssfff, for example 09:07:03.045 gives "090703045".
            prefix = prefix + now.Year + now.Month.ToString().PadLeft(2, '0') + now.Day.ToString().PadLeft(2, '0');
            prefix = prefix + "/" + now.Hour.ToString().PadLeft(2, '0') + now.Minute.ToString().PadLeft(2, '0') + now.Second.ToString().PadLeft(2, '0') + now.Millisecond.ToString().PadLeft(3, '0');
        
        }
	}
}
