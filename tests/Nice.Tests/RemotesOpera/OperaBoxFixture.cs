using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.BluePC.Remotes.Opera;
using Nice.Tests.App;
using OBox;

namespace Nice.Tests.RemotesOpera
{
	/// <summary>
	/// The program's shared application data with its O-Box stand-in given a box and a radio whose
	/// transmitter part holds the Opera remote on the slot, and a bare panel on a form for the
	/// controllers.
	/// </summary>
	public class OperaBoxFixture : IDisposable
	{
		public BoxDevice Box { get; private set; }
		public OperaTransmitterDevice Transmitter { get; private set; }
		public ApplicationData AppData { get; private set; }
		public BaseForm OwnerForm { get; private set; }
		public BasePanel Panel { get; private set; }

		private bool askTXKeyProg;

		public OperaBoxFixture()
		{
			AppData = TestApp.Data;
			askTXKeyProg = AppData.AskTXKeyProg;
			Box = new BoxDevice(6.9, 1);
			Transmitter = new OperaTransmitterDevice(Box);
			TestApp.Server.Add(OBox.Program.DEVICE_BOX, Box);
			TestApp.Server.Add(OBox.Program.DEVICE_RADIO, new CompositeDevice(Transmitter, new RadioFrameDevice(null)));

			OwnerForm = new BaseForm();
			Panel = new BasePanel(OwnerForm, AppData);
		}

		/// <summary>
		/// Box back to its default keys and a new Opera remote (default keys) on the slot.
		/// </summary>
		public OperaRemote PutRemote(byte model, uint code)
		{
			AppData.Client.ResetKeys();
			AppData.AskTXKeyProg = false;
			OperaRemote remote = new OperaRemote(model, false, code, 1000);
			Transmitter.Remote = remote;
			return remote;
		}

		/// <summary>
		/// A controller with the remote on the slot read and set as its current remote.
		/// </summary>
		public OperaRemoteController Controller()
		{
			OperaRemoteController controller = new OperaRemoteController(Panel, AppData);
			controller.Is868 = false;
			controller.CurrentSettings.Remote = controller.SearchRemote(false);
			return controller;
		}

		/// <summary>
		/// Runs action on this thread and closes every modal dialog it opens (messages, key forms)
		/// with the given answers in turn, the last one repeating. Returns the number of dialogs.
		/// </summary>
		public static int Answer(Action action, params DialogResult[] answers)
		{
			int count = 0;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				List<Form> open = new List<Form>();
				foreach (Form f in Application.OpenForms)
					open.Add(f);
				foreach (Form f in open)
				{
					if (f.Modal && f.Visible)
					{
						f.DialogResult = answers[Math.Min(count, answers.Length - 1)];
						count++;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return count;
		}

		public void Dispose()
		{
			OwnerForm.Dispose();
			TestApp.Server.Add(OBox.Program.DEVICE_BOX, new BoxDevice(6.9, 1));
			AppData.AskTXKeyProg = askTXKeyProg;
		}
	}
}
