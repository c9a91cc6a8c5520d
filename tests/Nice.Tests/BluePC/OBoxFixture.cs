using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Nice.BluePC.Common;
using Nice.BluePC.IO;

namespace Nice.Tests.BluePC
{
	/// <summary>
	/// Runs the O-Box stand-in (stubs/OBox) as processes on free ports: one with the default
	/// options for most tests, more on demand; all are stopped at the end.
	/// </summary>
	public class OBoxFixture : IDisposable
	{
		private Dictionary<int, Process> boxes = new Dictionary<int, Process>();

		public int Port { get; private set; }

		public OBoxFixture()
		{
			Port = Start("");
		}

		/// <summary>
		/// Starts a box with the given command-line options and returns its port once it listens.
		/// </summary>
		public int Start(string options)
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();

			ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", typeof(OBox.Program).Assembly.Location, port, options));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			ManualResetEvent listening = new ManualResetEvent(false);
			Process box = new Process();
			box.StartInfo = info;
			// the first line says the port is open; the request log after it is dropped
			box.OutputDataReceived += (s, e) => listening.Set();
			box.Start();
			boxes.Add(port, box);
			box.BeginOutputReadLine();
			listening.WaitOne(10000);
			return port;
		}

		/// <summary>
		/// Stops the box process (SIGSTOP): its connections stay open but nothing is answered.
		/// </summary>
		public void Pause(int port)
		{
			string stat = "/proc/" + boxes[port].Id + "/stat";
			Process.Start("kill", "-STOP " + boxes[port].Id).WaitForExit();
			for (int i = 0; i < 200 && !File.ReadAllText(stat).Contains(") T "); i++)
				Thread.Sleep(10);
		}

		/// <summary>
		/// A client whose profile uses the TCP connector at the port, connected and probed as the
		/// program does it. The connector is shared by all clients, so this replaces the last one.
		/// </summary>
		public BluePCClient Connect(int port, int timeout = 1000)
		{
			ApplicationProfile profile = new ApplicationProfile();
			profile.Connectors = new ConnectionsSettings();
			profile.Connectors.Current = ConnectionsSettings.TCPIP;
			profile.Connectors.TcpIp = new TCPIPConnectorSettings();
			profile.Connectors.TcpIp.Address = "127.0.0.1";
			profile.Connectors.TcpIp.Port = port;
			profile.Connectors.TcpIp.Timeout = timeout;

			BluePCClient client = new BluePCClient(profile);
			client.InitConnector(false);
			return client;
		}

		public void Dispose()
		{
			foreach (Process box in boxes.Values)
			{
				try { box.Kill(); }
				catch (InvalidOperationException) { }
			}
			// The connector is shared: the program's client of the other tests gets its own back.
			Nice.Tests.App.TestApp.Data.Client.InitConnector(false);
		}
	}
}
