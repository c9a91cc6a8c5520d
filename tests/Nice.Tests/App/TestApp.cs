using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nice.BluePC;
using Nice.BluePC.Common;
using Nice.BluePC.Data;
using Nice.BluePC.IO;
using OBox;

namespace Nice.Tests.App
{
	/// <summary>
	/// The program's data joined as Program.Main joins it (data folder, database migration,
	/// application data), once per test run since ApplicationData is one per process, on a new
	/// temporary data folder, with the O-Box stand-in on a free port as its connector. Tests put
	/// the devices they need into Server.
	/// </summary>
	public static class TestApp
	{
		private static readonly object gate = new object();
		private static ApplicationData data;
		private static OBoxServer server;
		private static string dataDirectory;
		private static int port;

		/// <summary>
		/// The profile's connector is pointed at the stand-in again on each use, since a test of
		/// the options may have saved other connection settings into it.
		/// </summary>
		public static ApplicationData Data
		{
			get
			{
				Start();
				data.CurrentProfile.Connectors.Current = ConnectionsSettings.TCPIP;
				data.CurrentProfile.Connectors.TcpIp.Address = "127.0.0.1";
				data.CurrentProfile.Connectors.TcpIp.Port = port;
				return data;
			}
		}

		public static OBoxServer Server
		{
			get { Start(); return server; }
		}

		public static string DataDirectory
		{
			get { Start(); return dataDirectory; }
		}

		public static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private static void Start()
		{
			lock (gate)
			{
				if (data != null)
					return;
				// Mono's file dialogs open on the desktop folder and stop with a message where it is missing.
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
				dataDirectory = Path.Combine(Path.GetTempPath(), "nicetests" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(Path.Combine(dataDirectory, "inst"));
				AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);
				DataDirectoryManager directory = new DataDirectoryManager();
				new DataMigration(directory).Start();

				port = FreePort();
				server = new OBoxServer(port);
				server.Add(0, new BoxDevice(6.9, 1));
				Thread thread = new Thread(server.Run);
				thread.IsBackground = true;
				thread.Start();

				data = ApplicationData.Initialize(directory);
				data.CurrentProfile.Connectors.TcpIp.Timeout = 1000;
				data.Client = new BluePCClient(data.CurrentProfile);
			}
		}
	}
}
