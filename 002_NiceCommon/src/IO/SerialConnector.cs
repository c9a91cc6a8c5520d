using System;
using System.IO.Ports;

namespace Nice.Common.IO
{
	/// <summary>
	/// Connector over one serial port, or over two (one to read, one to write) as some
	/// Bluetooth links expose.
	/// </summary>
	public class SerialConnector : IConnector
	{
		private SerialPort inPort;
		private SerialPort outPort;

		public SerialConnector(string port, int baudRate)
		{
			inPort = new SerialPort(port, baudRate);
			outPort = inPort;
		}

		public SerialConnector(string inPort, string outPort, int baudRate)
		{
			this.inPort = new SerialPort(inPort, baudRate);
			this.outPort = new SerialPort(outPort, baudRate);
		}

		public int ReadTimeout
		{
			get { return inPort.ReadTimeout; }
			set { inPort.ReadTimeout = value; }
		}

		public int WriteTimeout
		{
			get { return outPort.WriteTimeout; }
			set { outPort.WriteTimeout = value; }
		}

		public void Connect()
		{
			if (!inPort.IsOpen)
				inPort.Open();
			if (!outPort.IsOpen)
				outPort.Open();
		}

		public void Disconnect()
		{
			if (inPort.IsOpen)
				inPort.Close();
			if (outPort.IsOpen)
				outPort.Close();
		}

		public bool IsOpen()
		{
			return inPort.IsOpen && outPort.IsOpen;
		}

		/// <summary>
		/// What is waiting in the input buffer is stale by now and is dropped before the write.
		/// </summary>
		public void WritePacket(byte[] buffer)
		{
			inPort.DiscardInBuffer();
			outPort.Write(buffer, 0, buffer.Length);
		}

		public byte[] ReadPacket(int count)
		{
			byte[] data = new byte[count];
			int read = 0;
			// SerialPort.Read throws TimeoutException when ReadTimeout passes with nothing read.
			while (read < count)
				read += inPort.Read(data, read, count - read);
			return data;
		}

		/// <summary>
		/// WritePacket already dropped what came before it, and what came after is the reply.
		/// </summary>
		public void ResetInputBuffer()
		{
		}
	}
}
