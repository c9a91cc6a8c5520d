// Stand-in for the O-Box programming device: see Program.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OBox
{
	/// <summary>
	/// Listens on 127.0.0.1 from construction and answers frames FF LEN BODY CK, CK = (FF + LEN + sum of BODY) mod
	/// 256, in both directions. A request body is device, command, parameters; the reply body is
	/// what the device returns (result, data). Every connection talks to the same devices.
	/// </summary>
	public class OBoxServer
	{
		private const byte MARKER = 0xFF;

		private Dictionary<byte, IDevice> devices = new Dictionary<byte, IDevice>();
		private TcpListener listener;

		public OBoxServer(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
		}

		public void Add(byte device, IDevice handler)
		{
			devices[device] = handler;
		}

		/// <summary>
		/// Accepts connections until the process ends; each connection gets its own thread.
		/// </summary>
		public void Run()
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(Serve);
				thread.IsBackground = true;
				thread.Start(client);
			}
		}

		private void Serve(object state)
		{
			using (TcpClient client = (TcpClient)state)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					byte[] body;
					while ((body = ReadFrame(stream)) != null)
					{
						byte[] reply = Execute(body);
						if (reply != null)
							WriteFrame(stream, reply);
					}
				}
				catch (IOException)
				{
					// the client went away
				}
			}
		}

		/// <summary>
		/// Returns the body of the next frame, an empty body for a frame whose checksum is wrong,
		/// or null when the connection is closed. Bytes before the FF marker are skipped.
		/// </summary>
		private static byte[] ReadFrame(Stream stream)
		{
			int b;
			do
			{
				b = stream.ReadByte();
				if (b < 0)
					return null;
			} while (b != MARKER);

			byte[] length = ReadBytes(stream, 1);
			if (length == null)
				return null;
			byte[] body = ReadBytes(stream, length[0]);
			if (body == null)
				return null;
			byte[] checkSum = ReadBytes(stream, 1);
			if (checkSum == null)
				return null;

			if (checkSum[0] != Sum(length[0], body))
				return new byte[0];
			return body;
		}

		private static byte[] ReadBytes(Stream stream, int count)
		{
			byte[] bytes = new byte[count];
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(bytes, read, count - read);
				if (n <= 0)
					return null;
				read += n;
			}
			return bytes;
		}

		private static void WriteFrame(Stream stream, byte[] body)
		{
			byte[] frame = new byte[body.Length + 3];
			frame[0] = MARKER;
			frame[1] = (byte)body.Length;
			body.CopyTo(frame, 2);
			frame[frame.Length - 1] = Sum((byte)body.Length, body);
			stream.Write(frame, 0, frame.Length);
			stream.Flush();
		}

		private static byte Sum(byte length, byte[] body)
		{
			byte sum = (byte)(MARKER + length);
			foreach (byte b in body)
				sum += b;
			return sum;
		}

		private byte[] Execute(byte[] body)
		{
			if (body.Length == 0)
				return Reply.Error(Reply.ERROR_CRC);
			if (body.Length < 2)
				return Reply.Unknown();

			byte[] parameters = new byte[body.Length - 2];
			Array.Copy(body, 2, parameters, 0, parameters.Length);

			byte[] reply;
			lock (devices)
			{
				IDevice device;
				if (devices.TryGetValue(body[0], out device))
					reply = device.Execute(body[1], parameters);
				else
					reply = Reply.Unknown();
			}

			Console.WriteLine("{0} -> {1}", BitConverter.ToString(body), reply == null ? "(no reply)" : BitConverter.ToString(reply));
			return reply;
		}
	}
}
