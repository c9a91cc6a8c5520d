using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.BluePC.ControlUnits.Opera;
using Nice.Systems.ControlUnits;
using Nice.Tests.App;
using OBox;

namespace Nice.Tests.ControlUnitsOpera
{
	/// <summary>
	/// The program's shared data (TestApp) with an OX4 receiver (certificate 1234567, MAC 0xA1B2C3)
	/// on the stand-in's radio (device 2) and DNP bus (device 8). Each test gets a fresh receiver;
	/// Dispose takes it off the stand-in again.
	/// </summary>
	public class OperaReceiverFixture : IDisposable
	{
		public const int CERTIFICATE = 1234567;
		public const byte TYPE_OX4 = 6;

		public OperaReceiver Receiver;
		public ApplicationData Data;
		public BaseForm Form;
		public BasePanel Panel;
		private List<OperaCUPanel> panels = new List<OperaCUPanel>();

		public OperaReceiverFixture(uint pin = 0)
		{
			Receiver = new OperaReceiver(false, TYPE_OX4, "OX40", CERTIFICATE, pin, 0xA1B2C3);
			TestApp.Server.Add(2, new CompositeDevice(new ReceiverDevice(Receiver)));
			TestApp.Server.Add(8, new DnpDevice(Receiver, 1, 2));
			Data = TestApp.Data;
			Data.Client.Connect();
			Form = new BaseForm();
			Panel = new BasePanel(Form, Data);
		}

		/// <summary>
		/// A radio controller on the receiver as the selection panel joins it: search, then the
		/// receiver panel (advanced for the full editor, else the quick memory edit) takes it over.
		/// </summary>
		public OperaCURadioController Radio(bool advanced = true)
		{
			OperaCURadioController c = new OperaCURadioController(Panel, Data, new OperaCUSettings(), CERTIFICATE);
			OneXIControlUnit cu = c.SearchControlUnit();
			panels.Add(Answering(() => new OperaCUPanel(Form, Data, cu, c, advanced, !advanced, false)));
			return c;
		}

		/// <summary>
		/// A controller on the receiver reached directly on the DNP bus, joined as Radio() does.
		/// </summary>
		public OperaCUController Direct()
		{
			OperaCUController c = new OperaCUController(Panel, Data, new OperaCUSettings());
			OneXIControlUnit cu = c.SearchControlUnit();
			panels.Add(Answering(() => new OperaCUPanel(Form, Data, cu, c, true, false, false)));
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
			TestApp.Server.Add(2, new CompositeDevice());
			TestApp.Server.Add(8, new CompositeDevice());
			foreach (OperaCUPanel p in panels)
				p.Dispose();
			Panel.Dispose();
			Form.Dispose();
		}
	}
}
