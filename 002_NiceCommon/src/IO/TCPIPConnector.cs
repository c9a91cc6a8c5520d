using System;
using System.IO;
using System.Net.Sockets;

namespace Nice.Common.IO
{
	/// <summary>
	/// Connector over a TCP socket to address:port.
	/// </summary>
	public class TCPIPConnector : IConnector
	{
		private string address;
		private int port;
		private TcpClient client;
		private NetworkStream stream;
		private int readTimeout = 1000;
		private int writeTimeout = 1000;

		public TCPIPConnector(string address, int port)
		{
			this.address = address;
			this.port = port;
		}

		public int ReadTimeout
		{
			get { return readTimeout; }
			set { readTimeout = value; if (client != null) client.ReceiveTimeout = value; }
		}

		public int WriteTimeout
		{
			get { return writeTimeout; }
			set { writeTimeout = value; if (client != null) client.SendTimeout = value; }
		}

		public void Connect()
		{
			Disconnect();
			client = new TcpClient();
			client.NoDelay = true;
			client.Connect(address, port);
			client.ReceiveTimeout = readTimeout;
			client.SendTimeout = writeTimeout;
			stream = client.GetStream();
		}

		public void Disconnect()
		{
			if (client != null)
				client.Close();
			client = null;
			stream = null;
		}

		/// <summary>
		/// False also for a link the device has closed: its socket reads as readable with nothing
		/// to read.
		/// </summary>
		public bool IsOpen()
		{
			if (client == null || !client.Connected)
				return false;
			return !(client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0);
		}

		/// <summary>
		/// Whatever is waiting on the socket is stale by now, so it is dropped before the write;
		/// after the write only the answer to it can arrive.
		/// </summary>
		public void WritePacket(byte[] buffer)
		{
			byte[] stale = new byte[256];
			while (client.Available > 0)
				stream.Read(stale, 0, Math.Min(stale.Length, client.Available));
			stream.Write(buffer, 0, buffer.Length);
		}

		public byte[] ReadPacket(int count)
		{
			byte[] data = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n;
				try
				{
					n = stream.Read(data, read, count - read);
				}
				catch (IOException ex)
				{
					throw new TimeoutException(String.Format("Read timeout: {0} of {1} bytes", read, count), ex);
				}
				if (n == 0)
					throw new IOException("Connection closed by the device");
				read += n;
			}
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
