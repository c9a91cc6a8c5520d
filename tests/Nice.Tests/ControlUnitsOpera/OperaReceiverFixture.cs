using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.BluePC.Common;
using Nice.BluePC.ControlUnits.Opera;
using Nice.BluePC.Data;
using Nice.BluePC.IO;
using OBox;

namespace Nice.Tests.ControlUnitsOpera
{
	/// <summary>
	/// The program joined to the O-Box stand-in on a free port, with an OX4 receiver (certificate
	/// 1234567, MAC 0xA1B2C3) on its radio and on its DNP bus. Each test gets a fresh receiver.
	/// </summary>
	public class OperaReceiverFixture : IDisposable
	{
		public const int CERTIFICATE = 1234567;
		public const byte TYPE_OX4 = 6;

		public OperaReceiver Receiver;
		public ApplicationData Data;
		public BaseForm Form;
		public BasePanel Panel;
		private OBoxServer server;

		public OperaReceiverFixture(uint pin = 0)
		{
			Receiver = new OperaReceiver(false, TYPE_OX4, "OX40", CERTIFICATE, pin, 0xA1B2C3);
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = new OBoxServer(port);
			server.Add(0, new BoxDevice(6.9, 1));
			server.Add(2, new CompositeDevice(new ReceiverDevice(Receiver)));
			server.Add(8, new DnpDevice(Receiver, 1, 2));
			Thread t = new Thread(server.Run);
			t.IsBackground = true;
			t.Start();

			Data = ApplicationData.Initialize(new DataDirectoryManager());
			Data.CurrentProfile.Connectors.Current = ConnectionsSettings.TCPIP;
			Data.CurrentProfile.Connectors.TcpIp = new TCPIPConnectorSettings();
			Data.CurrentProfile.Connectors.TcpIp.Address = "127.0.0.1";
			Data.CurrentProfile.Connectors.TcpIp.Port = port;
			Data.CurrentProfile.Connectors.TcpIp.Timeout = 1000;
			Data.Client = new BluePCClient(Data.CurrentProfile);
			Data.Client.Connect();
			Form = new BaseForm();
			Panel = new BasePanel(Form, Data);
		}

		public OperaCURadioController Radio()
		{
			OperaCURadioController c = new OperaCURadioController(Panel, Data, new OperaCUSettings(), CERTIFICATE);
			c.CurrentSettings.SelectedCU = c.SearchControlUnit();
			c.InitMemory();
			return c;
		}

		/// <summary>
		/// Closes the dialogs the next call opens with OK (or the given answer), as the user would.
		/// </summary>
		public static T Answering<T>(Func<T> call, DialogResult answer = DialogResult.OK)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
					{
						f.DialogResult = answer;
						break;
					}
			};
			timer.Start();
			try { return call(); }
			finally { timer.Stop(); timer.Dispose(); }
		}

		public void Dispose()
		{
			Data.Client.Disconnect();
		}
	}
}
