/*
 * Tests DNPDeviceManager over a loopback TCP socket in place of the serial bus. TcpBusConnector
 * frames each packet as a header byte followed by the physical packet. StartDevice runs a
 * background thread that echoes every frame and then writes the replies built by the test's reply
 * function. The tests check a firmware read past the echo, an error reply with no retry, a read
 * timeout and a broadcast search. The device thread counts received frames in a field that the
 * test thread reads afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nice.Common.Net;
using Nice.Systems.Protocols.DNP;
using Nice.Systems.Protocols.DNP.Profiles;
using Xunit;

namespace Nice.Tests.DNP
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets its own listener, thread and
	/// manager, and Dispose closes them.
	/// </summary>
	public class DNPDeviceManagerTests : IDisposable
	{
		/// <summary>
		/// Bus link over TCP: each frame is the header byte and the physical packet.
		/// </summary>
		private class TcpBusConnector : BaseDNPBusConnectorManager
		{
			private DirectTcpIpConnection connection;
			private TcpClient client;
			private NetworkStreamWrapper stream;
			/// <summary>
			/// The same value serves as both connect timeouts and as the socket's receive timeout.
			/// </summary>
			private int timeout = 300;

			public TcpBusConnector(int port) : base(0)
			{
				connection = new DirectTcpIpConnection("127.0.0.1", port, timeout, timeout);
			}

			public override int Timeout
			{
				get { return timeout; }
				// The setter writes to client, so Timeout can be set only after Open.
				set { timeout = value; client.ReceiveTimeout = value; }
			}

			public override void Open()
			{
				client = connection.Connect(0, new NetworkHelper());
				client.ReceiveTimeout = timeout;
				stream = new NetworkStreamWrapper(client.GetStream());
			}

			public override void Close()
			{
				connection.Disconnect();
			}

			public override int BytesToRead
			{
				get { return stream.BytesToRead; }
			}

			public override bool Write(byte[] command)
			{
				byte[] phy = PHYPacket.CreatePhysicalPacket(command);
				// The device thread stops on any first byte other than 0x55, so HeaderByte must
				// have that value for the link to carry frames.
				stream.WriteByte(HeaderByte);
				stream.Write(phy, 0, phy.Length);
				return true;
			}

			public override byte[] WriteAndRead(byte[] command)
			{
				Write(command);
				return Read();
			}

			public override byte[] Read()
			{
				try
				{
					// Read returns whatever frame comes next, the bus echo included. The first
					// test expects the firmware reply to be found past that echo.
					while (stream.ReadByte() != HeaderByte) { }
					int size = stream.ReadByte();
					// The size byte counts the bytes after it minus one: for size 10 the array
					// holds 12 bytes and 11 more are read.
					byte[] frame = new byte[size + 2];
					frame[0] = (byte)size;
					for (int i = 1; i < frame.Length; i++)
						frame[i] = (byte)stream.ReadByte();
					return PHYPacket.ParsePhysicalPacket(frame);
				}
				catch (IOException e)
				{
					// A receive timeout on the socket surfaces as IOException, which becomes the
					// ReadTimeout that SilentDeviceGivesAReadTimeout expects.
					throw new DNPException("TCP " + e.Message, DNPException.ErrorEnum.ReadTimeout);
				}
			}
		}

		private static readonly DNPAddress PC = new DNPAddress(0x00, 0x0F);

		private TcpListener listener;
		private Thread device;
		private int requests;
		private DNPDeviceManager manager;

		/// <summary>
		/// Starts a device at 127.0.0.1 that echoes every frame back, as the half-duplex bus
		/// does, then answers each DMP request with the replies reply() builds for it.
		/// </summary>
		private void StartDevice(Func<DNPPacket, DMPPacket, IEnumerable<DNPPacket>> reply)
		{
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint when
			// the connector is made.
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			device = new Thread(delegate()
			{
				try
				{
					using (TcpClient c = listener.AcceptTcpClient())
					{
						NetworkStream s = c.GetStream();
						while (true)
						{
							// A byte other than 0x55, or -1 at end of stream, ends the loop and
							// the thread.
							if (s.ReadByte() != 0x55) return;
							int size = s.ReadByte();
							byte[] frame = new byte[size + 2];
							frame[0] = (byte)size;
							for (int i = 1; i < frame.Length; i++) frame[i] = (byte)s.ReadByte();
							// The echo goes out before any reply, as on a half-duplex bus where
							// the sender hears its own frame.
							s.WriteByte(0x55);
							s.Write(frame, 0, frame.Length);
							// This counts frames received and not replies sent, so one request
							// with retries would raise it more than once.
							requests++;

							DNPPacket request = new DNPPacket(PHYPacket.ParsePhysicalPacket(frame));
							// The reply function may return no packets, one packet or several, and
							// each is sent as its own frame.
							foreach (DNPPacket answer in reply(request, new DMPPacket(request.Data)))
							{
								byte[] phy = PHYPacket.CreatePhysicalPacket(answer.GetBytes());
								s.WriteByte(0x55);
								s.Write(phy, 0, phy.Length);
							}
						}
					}
				}
				catch (Exception) { }
			});
			// As a background thread it cannot keep the test process alive while blocked in Accept
			// or ReadByte.
			device.IsBackground = true;
			device.Start();

			manager = new DNPDeviceManager(new TcpBusConnector(((IPEndPoint)listener.LocalEndpoint).Port), PC);
			manager.Open();
			manager.DMPClient.ReadTimeout = 1000;
			T4Device t4 = new T4Device();
			t4.Address = new DNPAddress(1, 2);
			// Replies in the tests come from this same address.
			manager.DMPClient.Open(t4);
		}

		private static DNPPacket Reply(DNPPacket request, DNPAddress from, DMPPacket cmd, DMPErrorCodesEnum error, byte[] data)
		{
			// Profile, command, flags and sequence are copied from the request so the reply
			// matches it. The reply goes to the request's source.
			DMPPacket dmp = new DMPPacket(cmd.Profile, cmd.Command, cmd.Flags, cmd.Sequence, data);
			return new DNPPacket(request.SrcAddress, from, DNPPacket.TYPE_DMP, Rebuild(dmp.GetBytes(), (byte)error));
		}

		// A reply carries its error code, 0 on success, in place of the length; the checksum is redone.
		private static byte[] Rebuild(byte[] dmp, byte error)
		{
			dmp[4] = error;
			byte ck = 0;
			// The checksum is the XOR of every byte but the last: with 0x01, 0x02, 0x04 before it,
			// it becomes 0x07.
			for (int i = 0; i < dmp.Length - 1; i++) ck ^= dmp[i];
			dmp[dmp.Length - 1] = ck;
			return dmp;
		}

		public void Dispose()
		{
			// The null checks cover a test that fails before StartDevice has set these fields.
			if (manager != null) manager.Close();
			if (listener != null) listener.Stop();
		}

		[Fact]
		public void FirmwareVersionIsReadPastTheBusEcho()
		{
			// The payload ends with a zero byte, which is not part of the expected "XU02".
			StartDevice((req, cmd) => new[] { Reply(req, req.DestAddress, cmd, DMPErrorCodesEnum.Success,
				new byte[] { (byte)'X', (byte)'U', (byte)'0', (byte)'2', 0 }) });

			Assert.Equal("XU02", new StandardProfileProxy(manager).FirmwareVersion);
		}

		[Fact]
		public void ReplyWithAnErrorCodeThrowsItWithoutRetrying()
		{
			StartDevice((req, cmd) => new[] { Reply(req, req.DestAddress, cmd, DMPErrorCodesEnum.Generic, new byte[0]) });
			// DefaultRetry is static and shared by all tests, so it is reset in finally. A
			// requests count of 1 shows that no retry was sent despite the setting of 2.
			BaseProfileProxy.DefaultRetry = 2;
			try
			{
				DMPException ex = Assert.Throws<DMPException>(() => new StandardProfileProxy(manager).FirmwareVersion);
				Assert.Equal(DMPErrorCodesEnum.Generic, ex.ErrorCode);
				Assert.Equal(1, requests);
			}
			finally
			{
				BaseProfileProxy.DefaultRetry = 0;
			}
		}

		[Fact]
		public void SilentDeviceGivesAReadTimeout()
		{
			StartDevice((req, cmd) => new DNPPacket[0]);
			manager.DMPClient.ReadTimeout = 500;

			// The device sends back only the echo, so no reply ever arrives and Read runs into the
			// 500 ms timeout.
			manager.DMPClient.Write(new DMPPacket(ProfileTypeEnum.General, 0x0B, DMPFlagsEnum.Mask, 0, new byte[0]));
			DNPException ex = Assert.Throws<DNPException>(() => manager.DMPClient.Read());

			Assert.Equal(DNPException.ErrorEnum.ReadTimeout, ex.ErrorCode);
		}

		[Fact]
		public void FindDeviceCollectsEveryDeviceAnsweringTheBroadcast()
		{
			// Two replies answer the one broadcast, and the devices are expected in the order the
			// replies were sent.
			StartDevice((req, cmd) => new[] {
				Reply(req, new DNPAddress(1, 2), cmd, DMPErrorCodesEnum.Success, new byte[0]),
				Reply(req, new DNPAddress(3, 1), cmd, DMPErrorCodesEnum.Success, new byte[0]) });

			T4Device[] devices = new StandardProfileProxy(manager).FindDevice(800, 5);

			Assert.Equal(new[] { new DNPAddress(1, 2), new DNPAddress(3, 1) }, Array.ConvertAll(devices, d => d.Address));
		}
	}
}
