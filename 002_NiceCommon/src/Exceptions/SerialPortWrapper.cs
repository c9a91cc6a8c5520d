using System.Collections.Generic;
using System.IO.Ports;

namespace Nice.Common.Exceptions
{
	/// <summary>
	/// Serial port with a look-ahead queue: PeekByte reads the next byte without consuming it
	/// (each call moves a peek cursor one further), DequeueByte consumes from the front and
	/// ResetPeek moves the cursor back to the front. Reads block up to the port's timeout.
	/// </summary>
	public class SerialPortWrapper
	{
		private SerialPort serialPort;
		private List<byte> queue = new List<byte>();
		private int peekIndex = 0;

		public SerialPortWrapper(SerialPort serialPort)
		{
			this.serialPort = serialPort;
		}

		public int Timeout
		{
			set { serialPort.ReadTimeout = value; }
		}

		/// <summary>
		/// Bytes not consumed yet: those in the queue and those still in the port.
		/// </summary>
		public int BytesToRead
		{
			get { return queue.Count + serialPort.BytesToRead; }
		}

		public void Open()
		{
			serialPort.Open();
		}

		public void Close()
		{
			serialPort.Close();
		}

		public void DiscardInBuffer()
		{
			queue.Clear();
			peekIndex = 0;
			serialPort.DiscardInBuffer();
		}

		public void DiscardOutBuffer()
		{
			serialPort.DiscardOutBuffer();
		}

		/// <summary>
		/// Holds the line in the break state for a moment, which marks the start of a frame.
		/// </summary>
		public void SendBreak()
		{
			serialPort.BreakState = true;
			System.Threading.Thread.Sleep(1);
			serialPort.BreakState = false;
		}

		public void Write(byte[] data, int offset, int count)
		{
			serialPort.Write(data, offset, count);
		}

		public int ReadByte()
		{
			if (queue.Count == 0)
				return serialPort.ReadByte();
			int b = queue[0];
			DequeueByte(1);
			return b;
		}

		public int PeekByte()
		{
			while (queue.Count <= peekIndex)
				queue.Add((byte)serialPort.ReadByte());
			return queue[peekIndex++];
		}

		public void DequeueByte(int count)
		{
			while (queue.Count < count)
				queue.Add((byte)serialPort.ReadByte());
			queue.RemoveRange(0, count);
			peekIndex = peekIndex > count ? peekIndex - count : 0;
		}

		public void ResetPeek()
		{
			peekIndex = 0;
		}
	}
}
