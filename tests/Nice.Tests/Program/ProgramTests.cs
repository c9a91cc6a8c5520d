using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Nice.BluePC;
using Nice.BluePC.Activation;
using Nice.BluePC.Common;
using Nice.BluePC.ControlUnits;
using Nice.BluePC.Installations;
using Nice.BluePC.Opera.Controls;
using Nice.BluePC.Session;
using Nice.Common.Activation;
using Nice.Common.Utils;
using Nice.Systems.Configurations.Installations;
using Nice.Tests.App;
using Nice.Windows.Controls;
using OBox;
using Xunit;

namespace Nice.Tests.Program
{
	/// <summary>
	/// Tests in one xUnit collection run one after another, never in parallel, so they can share
	/// the ProgramFixture, its AppData and its box.
	/// </summary>
	[Collection("Program")]
	public class ProgramTests
	{
		private ProgramFixture fixture;

		public ProgramTests(ProgramFixture fixture)
		{
			this.fixture = fixture;
		}

		[Fact]
		public void StartOffersTheLastInstallationAndWorksOnIt()
		{
			// The installation is saved first so that the start form has a last installation to
			// offer.
			OBoxInstController controller = new OBoxInstController(null, fixture.AppData);
			OBoxInstallation last = new OBoxInstallation { Id = 41, DeviceId = "P", Description = "Last site", Customer = new Customer { DeviceId = "P", Id = 41 } };
			Assert.True(controller.Save(last));
			fixture.AppData.CurrentProfile.CurrentInstallationDeviceId = "P";
			fixture.AppData.CurrentProfile.CurrentInstallationId = 41;
			try
			{
				// The callback runs on the start form before the main form is shown. It picks the
				// last installation and continues.
				MainForm main = fixture.ShowMainForm(form =>
				{
					ProgramFixture.Get<RadioButton>(form, "rbLastSelected").Checked = true;
					ProgramFixture.Call(form, "btnContinue_Click", null, EventArgs.Empty);
				});

				Assert.Equal("Last site", fixture.AppData.CurrentInstallation.Description);
				Label label = ProgramFixture.Get<Label>(main, "lblInstallation");
				// Pump waits until the label is visible. Only the end of its text is checked, so
				// its prefix can change.
				main.Refresh();
				ProgramFixture.Pump(() => label.Visible);
				Assert.EndsWith(": Last site", label.Text);
				fixture.Dispose(main);
			}
			finally
			{
				// Deleting the installation and clearing the current one keeps later tests in the
				// shared collection from starting on it.
				controller.Delete(last);
				fixture.AppData.CurrentInstallation = null;
			}
		}

		[Fact]
		public void StartConnectsAndShowsTheBoxBatteryAndDescription()
		{
			// The payload is two header bytes, with the text length in byte 1, followed by the
			// ASCII text. For "Gate shop" that is 11 bytes, with set[1] = 9.
			byte[] text = Encoding.ASCII.GetBytes("Gate shop");
			byte[] set = new byte[2 + text.Length];
			set[1] = (byte)text.Length;
			text.CopyTo(set, 2);
			fixture.Box.Execute(BoxDevice.CMD_SET_DESCRIPTION, set);

			MainForm main = fixture.ShowMainForm();

			Assert.True(fixture.AppData.Client.IsConnectionValid());
			Assert.Equal("Gate shop", ProgramFixture.Get<Label>(main, "lblOBoxDescription").Text);
			ToolTip toolTip = ProgramFixture.Get<ToolTip>(main, "toolTip");
			// The battery tooltip ends with the charge in percent.
			Assert.EndsWith(" - 100%", toolTip.GetToolTip(ProgramFixture.Get<PictureBox>(main, "batteryBar")));
			Assert.StartsWith("Nice O-Box v.", main.Text);
			fixture.Dispose(main);
		}

		[Fact]
		public void MainMenuOpensTheAreasAndTheBoxAreasOnlyWhenConnected()
		{
			MainForm main = fixture.ShowMainForm();
			NiceButtonMenuControl menu = ProgramFixture.Get<NiceButtonMenuControl>(main, "MainMenu");
			Func<string, NiceMenuItem> item = id => menu.Items.First(i => i.Id == id);

			// While disconnected, the ControlUnits item only shows one dialog, which the closer
			// answers, and pushes no panel.
			fixture.AppData.Client.Disconnect();
			using (DialogCloser closer = new DialogCloser())
			{
				ProgramFixture.Call(main, "MainMenuControl_ClickItem", item("ControlUnits"));
				Assert.Equal(1, closer.Closed);
			}
			Assert.False(main.Controls[0] is BasePanel);

			// A click on the O-Box picture connects again.
			ProgramFixture.Call(main, "pbOboxConn_Click", null, EventArgs.Empty);
			ProgramFixture.Call(main, "MainMenuControl_ClickItem", item("ControlUnits"));
			SelectControlUnitsPanel units = Assert.IsType<SelectControlUnitsPanel>(main.Controls[0]);
			// The page opens on the selection view; the first Forward shows the function list.
			ProgramFixture.Call(units, "OnButtonForwardClick");
			Assert.True(ProgramFixture.Get<TableLayoutPanel>(units, "FunctionsPanel").Visible);
			Assert.False(ProgramFixture.Get<Control>(units, "STDPanel").Visible);
			// PopAll returns to the menu, so the next item's panel becomes Controls[0].
			main.PopAll();
			ProgramFixture.Call(main, "MainMenuControl_ClickItem", item("Installations"));
			Assert.IsType<CustomerListPanel>(main.Controls[0]);
			fixture.Dispose(main);
		}

		[Fact]
		public void OptionsGoToTheProfileAndToConfigXmlAtExit()
		{
			ApplicationProfile profile = fixture.AppData.CurrentProfile;
			string port = profile.Connectors.Serial.Port;
			bool sounds = profile.SoundsEffects;
			// config.xml and its .bak are kept as bytes (null when absent). The finally block
			// restores them, or deletes them if they did not exist.
			string[] files = { FileUtils.getFilePath("config.xml"), Path.ChangeExtension(FileUtils.getFilePath("config.xml"), ".bak") };
			byte[][] before = files.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
			try
			{
				MainForm main = fixture.ShowMainForm();
				OptionsPanel options = new OptionsPanel(main, fixture.AppData, null);
				main.PushPanel(options);
				ProgramFixture.Get<ComboBox>(options, "cbSerialPort").Text = "COM7";
				ProgramFixture.Get<ComboBox>(options, "cmbSoundEffects").SelectedValue = true;

				ProgramFixture.Call(options, "btnOptionsSave_Click", null, EventArgs.Empty);
				Assert.Equal("COM7", profile.Connectors.Serial.Port);
				Assert.True(profile.SoundsEffects);
				// The connection type the list does not offer (TcpIp) is kept.
				Assert.Equal("TcpIp", profile.Connectors.Current);

				// Closing the main form is what writes config.xml. A fresh
				// ApplicationSettingsManager reads it back from disk.
				main.Close();
				ApplicationSettingsManager saved = new ApplicationSettingsManager(files[0]);
				saved.Load();
				Assert.Equal("COM7", saved.GetApplicationSettings().GetCurrentProfile().Connectors.Serial.Port);
				main.Dispose();
			}
			finally
			{
				// The profile is shared through the fixture, so its in-memory values are put back
				// as well.
				profile.Connectors.Serial.Port = port;
				profile.SoundsEffects = sounds;
				for (int i = 0; i < files.Length; i++)
				{
					if (before[i] != null)
						File.WriteAllBytes(files[i], before[i]);
					else
						File.Delete(files[i]);
				}
			}
		}

		[Fact]
		public void KeysAreWrittenToTheBox()
		{
			MainForm main = fixture.ShowMainForm();
			OBoxKeysPanel keys = new OBoxKeysPanel(main, fixture.AppData);
			ProgramFixture.Get<OperaKeyControl>(keys, "txtInstallerKey").IntValue = 12345;
			ProgramFixture.Get<OperaKeyControl>(keys, "txtInstallationKey").IntValue = 54321;
			ProgramFixture.Get<OperaKeyControl>(keys, "txtAlteraKey").IntValue = 4321;

			ProgramFixture.Call(keys, "btnOK_Click", null, EventArgs.Empty);

			// The box returns each key high byte first, e.g. 12345 = 0x3039 gives 0x30, 0x39.
			Assert.Equal(Reply.Ok(12345 >> 8, 12345 & 0xFF), fixture.Box.Execute(BoxDevice.CMD_GET_KEY, new byte[] { BoxDevice.KEY_INSTALLER }));
			Assert.Equal(Reply.Ok(54321 >> 8, 54321 & 0xFF), fixture.Box.Execute(BoxDevice.CMD_GET_KEY, new byte[] { BoxDevice.KEY_INSTALLATION }));
			// The Altera key is held with its top four bits set: 4321 = 0x10E1 is stored as
			// 0xF0E1, giving 0xF0, 0xE1.
			Assert.Equal(Reply.Ok((4321 | 0xF000) >> 8, 4321 & 0xFF), fixture.Box.Execute(BoxDevice.CMD_GET_KEY, new byte[] { BoxDevice.KEY_ALTERA }));
			fixture.Dispose(main);
		}

		[Fact]
		public void PassportIsWrittenAndAFileThatIsNoKeyIsRefused()
		{
			MainForm main = fixture.ShowMainForm();
			string file = Path.GetTempFileName();
			using (Stream stream = File.OpenWrite(file))
				ActivationUtils.WritePassport(OBoxActivationUtils.GeneratePassport(fixture.AppData), stream);
			XmlDocument passport = new XmlDocument();
			passport.Load(file);
			// The passport holds the box MAC as a decimal int.
			Assert.Contains(((int)fixture.AppData.Client.GetMAC()).ToString(), passport.OuterXml);

			OBoxActivationKey before = fixture.AppData.ActivationKey;
			using (DialogCloser closer = new DialogCloser())
				ProgramFixture.Call(main, "ImportActivationKey", file);
			// The passport is no activation key. Importing it shows one dialog and leaves the same
			// key instance in place.
			Assert.Same(before, fixture.AppData.ActivationKey);
			Assert.False(fixture.AppData.ActivationKey.OBoxTest);
			File.Delete(file);
			fixture.Dispose(main);
		}

		[Fact]
		public void FirmwareUpdateSendsEveryRow()
		{
			string file = Path.GetTempFileName();
			// These are Intel HEX records. Each is sent as the bytes of its hex pairs without the
			// colon, checksum included. For example, 02+00+04+00+AA+BB = 0x16B, whose low byte
			// 0x6B gives the checksum 0x95.
			File.WriteAllLines(file, new string[] {
				":0400000001020304F2",
				":02000400AABB95",
				":00000001FF" });
			MainForm main = fixture.ShowMainForm();

			using (DialogCloser closer = new DialogCloser())
				new UpdateFWForm(fixture.AppData.Client, file).ShowDialog(main);

			// The end-of-file record is sent too, so three rows arrive.
			Assert.Equal(3, fixture.Box.FirmwareRows.Count);
			Assert.Equal(new byte[] { 0x02, 0x00, 0x04, 0x00, 0xAA, 0xBB, 0x95 }, fixture.Box.FirmwareRows[1]);
			File.Delete(file);
			fixture.Dispose(main);
		}

		[Fact]
		public void DmpRequestIsAnsweredThroughTheTunnel()
		{
			// The device answers on addresses 1 and 2, which the console targets below. Its model
			// name "OX40" comes back with a terminating zero.
			TestApp.Server.Add(8, new DnpDevice(new OperaReceiver(false, 6, "OX40", 1234567, 0, 0x00A1B2C3), 1, 2));
			MainForm main = fixture.ShowMainForm();
			DMPTestForm console = new DMPTestForm(fixture.AppData);

			// The console starts with General 0x0B (firmware version); it is sent to the receiver's
			// address, which the device is opened on when the address boxes are left.
			ProgramFixture.Get<TextBox>(console, "txtDest").Text = "1";
			ProgramFixture.Get<TextBox>(console, "txtDestInterface").Text = "2";
			ProgramFixture.Call(console, "txtSrc_Validated", null, EventArgs.Empty);
			ProgramFixture.Call(console, "btnSend_Click", null, EventArgs.Empty);

			Assert.Equal("", ProgramFixture.Get<TextBox>(console, "textBox1").Text);
			DMPCommandPanel response = ProgramFixture.Get<DMPCommandPanel>(console, "responsePanel");
			Assert.Equal(0x0B, response.Command);
			Assert.Equal(Encoding.ASCII.GetBytes("OX40\0"), response.Data);
			console.Dispose();
			fixture.Dispose(main);
		}
	}
}
