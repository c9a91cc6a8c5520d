/*
 * Tests TCPIPConnector against a TcpListener on a free loopback port that plays the device, and
 * checks how FileUtils.getFilePath maps relative and absolute paths.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nice.Common.IO;
using Nice.Common.Utils;
using Xunit;

namespace Nice.Tests.Common
{
	public class ConnectorTests
	{
		[Fact]
		public void ResetInputBufferDropsOnlyWhatCameBeforeTheWrite()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			IConnector connector = new TCPIPConnector("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			connector.ReadTimeout = 2000;
			connector.Connect();
			using (TcpClient device = listener.AcceptTcpClient())
			{
				NetworkStream stream = device.GetStream();
				stream.Write(new byte[] { 0xEE, 0xEE }, 0, 2);     // stale bytes of an earlier exchange
				// Each pause lets the written bytes reach the connector's socket before the next
				// step.
				Thread.Sleep(100);

				connector.WritePacket(new byte[] { 0xFF, 1, 0, 0 });
				byte[] request = new byte[4];
				stream.Read(request, 0, 4);
				stream.Write(new byte[] { 0xFF, 1, 0x00, 0x00 }, 0, 4); // the reply, before the reset
				Thread.Sleep(100);

				// The reply already arrived before the reset, yet it is still read afterwards.
				// Only the two 0xEE bytes that came before the write are dropped.
				connector.ResetInputBuffer();
				Assert.Equal(new byte[] { 0xFF, 1 }, connector.ReadPacket(2));
				// Two reads of 2 bytes return the 4-byte reply in order.
				Assert.Equal(new byte[] { 0, 0 }, connector.ReadPacket(2));
			}
			connector.Disconnect();
			listener.Stop();
		}

		[Fact]
		public void ReadPacketTimesOutWhenTheDeviceIsSilent()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			IConnector connector = new TCPIPConnector("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			connector.ReadTimeout = 200;
			connector.Connect();
			// The device is accepted but never writes, so the read must throw after the 200 ms
			// timeout rather than block.
			using (TcpClient device = listener.AcceptTcpClient())
				Assert.Throws<TimeoutException>(() => connector.ReadPacket(1));
			connector.Disconnect();
			listener.Stop();
		}

		[Fact]
		public void FilePathsAreUnderTheProgramFolder()
		{
			string path = FileUtils.getFilePath("images\\splash.jpg");
			// Backslash separators become the platform's separators under the program folder.
			Assert.Equal(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", "splash.jpg"), path);
			// A rooted path is returned unchanged.
			Assert.Equal("/abs/file", FileUtils.getFilePath("/abs/file"));
		}
	}
}
