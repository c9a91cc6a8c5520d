namespace Nice.Common.IO
{
	/// <summary>
	/// A byte link to a device (serial port, TCP socket...). Timeouts are in milliseconds.
	/// </summary>
	public interface IConnector
	{
		int ReadTimeout { get; set; }
		int WriteTimeout { get; set; }

		void Connect();
		void Disconnect();
		bool IsOpen();

		void WritePacket(byte[] buffer);
		/// <summary>
		/// Blocks until count bytes have arrived; a TimeoutException when ReadTimeout passes first.
		/// </summary>
		byte[] ReadPacket(int count);
		/// <summary>
		/// Throws away what arrived before the last WritePacket; a reply to that write stays.
		/// </summary>
		void ResetInputBuffer();
	}
}
