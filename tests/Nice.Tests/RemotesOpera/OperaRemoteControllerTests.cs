/*
 * Runs the Opera remote jobs of OperaRemoteController, and of OperaRemotesPanel for the test page,
 * the wizard and the sequence loop, against the shared OperaBoxFixture, then checks the simulated
 * OperaRemote on the slot to see what was actually written. xUnit builds one fixture for the whole
 * class, so the box keys and the slot remote carry over from one test to the next. For that reason
 * every test starts with fx.PutRemote, which resets the box keys and puts a fresh remote on the
 * slot. Private panel members are reached through the reflection helpers Field and Call at the
 * end. Any test that opens modal dialogs runs its job inside OperaBoxFixture.Answer, and most also
 * check how many dialogs were answered.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nice.BluePC.Remotes;
using Nice.BluePC.Remotes.Opera;
using Nice.Systems.Remotes;
using Nice.Tests.Program;
using OBox;
using Xunit;

namespace Nice.Tests.RemotesOpera
{
	/// <summary>
	/// The Opera remote jobs through OperaRemoteController (and the Opera remotes panel for the
	/// programming loop) against the O-Box stand-in with a simulated Opera remote on its slot.
	/// </summary>
	public class OperaRemoteControllerTests : IClassFixture<OperaBoxFixture>
	{
		/// <summary>
		/// Every code 2 the tests expect carries this bit over the code typed, so 5000 (0x1388) is
		/// expected back as 0x08001388.
		/// </summary>
		private const uint CODE2_FLAG = 0x08000000;

		/// <summary>
		/// This is the single class-wide fixture, shared by every test in the class.
		/// </summary>
		private OperaBoxFixture fx;

		public OperaRemoteControllerTests(OperaBoxFixture fx)
		{
			this.fx = fx;
		}

		[Fact]
		public void ChangeCodeAndRndWritesCode2AndReadsItBack()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemoteController controller = fx.Controller();
			controller.CurrentSettings.NewCode = 5000;
			controller.CurrentSettings.NewRnd = 77;

			// The settings check has to pass before ChangeCodeRND is called, or the write below
			// would be tested on settings the controller refuses.
			Assert.True(controller.CheckCodeChangeSettings());
			Assert.True(controller.ChangeCodeRND(2));

			Assert.Equal(5000 | CODE2_FLAG, remote.Code2);
			Assert.Equal(77, remote.Rnd);
			// The controller's current remote is expected to report the new code 2 as its code,
			// not the factory code 0x123456.
			Assert.Equal(5000 | CODE2_FLAG, controller.CurrentSettings.Remote.Code);
		}

		[Fact]
		public void RestoreOriginalCodeClearsCode2()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			// Code 2 is set straight on the simulated remote, so the restore has something to
			// clear.
			remote.Code2 = 5000 | CODE2_FLAG;
			OperaRemoteController controller = fx.Controller();

			Assert.True(controller.RestoreOriginalCode(false));

			Assert.Equal(OperaRemote.NO_CODE, remote.Code2);
			Assert.Equal(0x123456u, controller.CurrentSettings.Remote.Code);
		}

		[Fact]
		public void CertificateIsWrittenAndCleared()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemoteController controller = fx.Controller();

			// The certificate number and buttons mask written here are read back from the remote's
			// first certificate below.
			Assert.True(controller.WriteCertificate((OneRemote)controller.CurrentSettings.Remote, Certificate(1234567, 0x3, 0), true));

			Assert.Equal(1234567u, remote.Certificates[0].Number);
			Assert.Equal(0x3, remote.Certificates[0].ButtonsMask);

			Assert.True(controller.RemoveCertificates(false));
			Assert.Empty(remote.Certificates);
		}

		[Fact]
		public void InfoPopupReadsTheCertificatesOfTheRemote()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemotesPanel panel = new OperaRemotesPanel(fx.OwnerForm, fx.AppData, (OneRemote)fx.Controller().CurrentSettings.Remote);
			OperaRemoteController controller = (OperaRemoteController)Field(panel, "controller");
			// The certificates are added after the panel is built, so the controller only learns
			// of them through the info popup.
			remote.Certificates.Add(new OperaRemote.Certificate { Number = 1, ButtonsMask = 1 });
			remote.Certificates.Add(new OperaRemote.Certificate { Number = 2, ButtonsMask = 2 });

			// The info popup is the only dialog; answering it OK leaves the controller with the
			// count it read from the remote.
			int dialogs = OperaBoxFixture.Answer(() => ProgramFixture.Call(panel, "imageBox_Click", null, System.EventArgs.Empty), DialogResult.OK);

			Assert.Equal(1, dialogs);
			Assert.Equal(2, controller.OneCurrentSettings.CertificatesNumber);
		}

		/// <summary>
		/// The remote test of the Opera panel shows what the remote on the slot transmits: its
		/// code now and the certificate of button 1.
		/// </summary>
		[Fact]
		public void TestRemoteReceivesTheFramesOfTheRemote()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemotesPanel panel = new OperaRemotesPanel(fx.OwnerForm, fx.AppData, (OneRemote)fx.Controller().CurrentSettings.Remote);
			OneRemote shown = (OneRemote)((OperaRemoteController)Field(panel, "controller")).CurrentSettings.Remote;
			remote.Code2 = 5000 | CODE2_FLAG;
			remote.Certificates.Add(new OperaRemote.Certificate { Number = 1234567, ButtonsMask = 1 });
			// Reading Handle creates the test panel's window before the test function is selected.
			IntPtr handle = ((Control)Field(panel, "testRemotePanel")).Handle;

			Call(panel, "SelectFunctionPanel", "TestRemote");
			// The wait ends once a certificate has been received; switching to the Empty page then
			// stops the test function.
			ProgramFixture.Pump(() => shown.Certificate != 0);
			Call(panel, "SelectFunctionPanel", "Empty");

			Assert.Equal(5000 | CODE2_FLAG, shown.Code);
			Assert.Equal(1234567, shown.Certificate);
		}

		/// <summary>
		/// The remote selection page reads the remote on the slot at once and selects its model.
		/// </summary>
		[Fact]
		public void SelectRemotePageDetectsTheRemoteOnTheSlot()
		{
			fx.PutRemote(5, 0x123456);

			// The private field is read right after construction, so the detection must happen
			// while the page is being built.
			Remote selected = (Remote)Field(new SelectRemotePanel(fx.OwnerForm, fx.AppData), "remote");

			Assert.Equal("ONE5", selected.Id);
			Assert.Equal(0x123456u, selected.Code);
		}

		[Fact]
		public void KeysWrittenIntoTheRemoteAreAdoptedByTheBox()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemoteController controller = fx.Controller();
			controller.ResetKeySettings();
			controller.OneCurrentSettings.NewInstallerKey = 12345;
			controller.OneCurrentSettings.NewInstallationKey = 23456;

			controller.BackupOBoxKeys();
			Assert.True(controller.SetRemoteKeys());
			controller.RestoreOBoxKeys();

			Assert.Equal(12345, remote.Keys[BoxDevice.KEY_INSTALLER]);
			Assert.Equal(23456, remote.Keys[BoxDevice.KEY_INSTALLATION]);
			Assert.Equal(0, fx.Box.Key(BoxDevice.KEY_INSTALLER));

			// Only this call copies into the box the keys that the remote now holds.
			controller.SynchronizeOboxKeys();

			Assert.Equal(12345, fx.Box.Key(BoxDevice.KEY_INSTALLER));
			Assert.Equal(23456, fx.Box.Key(BoxDevice.KEY_INSTALLATION));
			// After the synchronisation, a fresh search is still expected to report the remote as
			// locked.
			Assert.True(((OneRemote)controller.SearchRemote(false)).Locked);
		}

		[Fact]
		public void LockedRemoteIsReadAgainAfterItsKeysAreReset()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			// The installer key 4321 differs from the box's default key 0, so the remote is read
			// as locked, as asserted below.
			remote.Keys[BoxDevice.KEY_INSTALLER] = 4321;
			OperaRemoteController controller = fx.Controller();
			Assert.True(((OneRemote)controller.CurrentSettings.Remote).Locked);

			controller.ResetKeys();
			OneRemote read = controller.SearchRemote(false);

			Assert.NotNull(read);
			Assert.Equal(0, remote.Keys[BoxDevice.KEY_INSTALLER]);
			// The reset leaves the remote with zero keys rather than null ones.
			Assert.False(remote.KeysNull);
		}

		[Fact]
		public void AdvancedParametersAreWrittenAndReadBack()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemoteController controller = fx.Controller();
			OneRemoteSettings settings = controller.OneCurrentSettings;
			controller.ResetAdvancedSettings(false);
			settings.FrameNumber = 3;
			settings.RepetitionNumber = 2;
			settings.RepetitionPause = 4;
			settings.Priority = 2;
			settings.CloneCertEnabled = 2;
			settings.RepeaterEnabled = 1;
			settings.RndEnabled = 2;

			// The remote stores one less than each repetition setting: a number of 2 is stored as
			// 1 and a pause of 4 as 3.
			Assert.True(controller.SetAdvancedParameters());
			Assert.Equal(1, remote.RepetitionNumber);
			Assert.Equal(3, remote.RepetitionPause);

			// The settings are cleared before the read, so the values checked below can only come
			// from the remote.
			controller.ResetAdvancedSettings(false);
			controller.ReadTXSettings();

			Assert.Equal(3, settings.FrameNumber);
			Assert.Equal(2, settings.Priority);
			Assert.Equal(2, settings.CloneCertEnabled);
			Assert.Equal(1, settings.RepeaterEnabled);
			Assert.Equal(2, settings.RndEnabled);
			// This field is never set above, so its value comes from the read alone.
			Assert.Equal(1, settings.CloneCertEnabledOnlySameModel);
		}

		[Fact]
		public void FactoryResetRestoresCodeCertificatesAndParameters()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			remote.Code2 = 5000 | CODE2_FLAG;
			remote.Certificates.Add(new OperaRemote.Certificate { Number = 1, ButtonsMask = 1 });
			remote.FrameNumber = 2;
			// The frame number 2 and flags 0x05 are non-default values, so the reset visibly
			// brings back 5 and 0x0A.
			remote.Flags = 0x05;
			OperaRemoteController controller = fx.Controller();

			bool done = false;
			OperaBoxFixture.Answer(() => done = controller.RestoreFactoryValues(), DialogResult.OK);

			Assert.True(done);
			Assert.Equal(OperaRemote.NO_CODE, remote.Code2);
			Assert.Empty(remote.Certificates);
			Assert.Equal(5, remote.FrameNumber);
			Assert.Equal(0x0A, remote.Flags);
		}

		[Fact]
		public void ProgramRemoteWritesCode2Rnd90AndRaisedPriority()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			// No remote is searched or set as current beforehand; ProgramRemote works with the
			// controller as it is built.
			OperaRemoteController controller = new OperaRemoteController(fx.Panel, fx.AppData);
			controller.Is868 = false;

			bool done = false;
			OperaBoxFixture.Answer(() => done = controller.ProgramRemote(0x2345, 1, true), DialogResult.OK);

			Assert.True(done);
			Assert.Equal(0x2345 | CODE2_FLAG, remote.Code2);
			Assert.Equal(90, remote.Rnd);
			// Alongside the code, the programming writes RND 90 and priority 2 into the remote.
			Assert.Equal(2, remote.Priority);
		}

		/// <summary>
		/// ACK of a certificate write and the answer to the question it raises: a full remote is
		/// cleared and written again on Yes; an existing certificate or a button already holding
		/// the function is skipped on OK, the others are still written, the result is a failure.
		/// </summary>
		[Theory]
		[InlineData("full", DialogResult.Yes, true, 2)]
		[InlineData("full", DialogResult.No, false, 2)]
		[InlineData("exists", DialogResult.OK, false, 2)]
		[InlineData("pair", DialogResult.OK, false, 2)]
		[InlineData("pair", DialogResult.Cancel, false, 1)]
		public void CertificateAckAnswers(string state, DialogResult answer, bool result, int stored)
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			// With room for two certificates, the "full" case fills the remote with the two stored
			// below, while the other cases leave one slot free.
			remote.MaxCertificates = 2;
			// "exists" stores number 1000, the same number as the first new certificate. "pair"
			// stores a certificate on button mask 1 with function 0, which is the button and
			// function of that new certificate. Any other state uses 9000 on mask 4, which
			// conflicts with neither.
			remote.Certificates.Add(new OperaRemote.Certificate { Number = state == "exists" ? 1000u : 9000u, ButtonsMask = (ushort)(state == "pair" ? 1 : 4), Function = 0 });
			if (state == "full")
				remote.Certificates.Add(new OperaRemote.Certificate { Number = 9001, ButtonsMask = 8, Function = 0 });
			OperaRemoteController controller = fx.Controller();
			// The list is cleared, so only these two certificates, 1000 on mask 1 and 2000 on mask
			// 2, are written.
			controller.OneCurrentSettings.Certificates.Clear();
			controller.OneCurrentSettings.Certificates.Add(Certificate(1000, 1, 0));
			controller.OneCurrentSettings.Certificates.Add(Certificate(2000, 2, 0));

			bool done = true;
			int dialogs = OperaBoxFixture.Answer(() => done = controller.WriteCertificates(false), answer);

			// Each case raises exactly one question. For "pair", OK skips 1000 and writes 2000,
			// leaving 2 stored and returning false, while Cancel writes nothing more, leaving 1
			// stored. For "full", Yes clears the remote and writes both new certificates.
			Assert.Equal(1, dialogs);
			Assert.Equal(result, done);
			Assert.Equal(stored, remote.Certificates.Count);
		}

		/// <summary>
		/// What the model read tells: the box keys (not locked), other keys (locked, the remote is
		/// still read), no keys (the box keys are set from null, then the remote is locked).
		/// </summary>
		[Theory]
		[InlineData("same", false)]
		[InlineData("other", true)]
		[InlineData("null", true)]
		public void ModelReadAckGivesTheLockedState(string keys, bool locked)
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			// Changing a single key is enough to make the remote's keys differ from the box's.
			if (keys == "other")
				remote.Keys[BoxDevice.KEY_ALTERA] = 0xF123;
			if (keys == "null")
				remote.ResetKeys();

			// A fresh controller is used instead of fx.Controller(), so this search is the one
			// under test.
			OneRemote read = new OperaRemoteController(fx.Panel, fx.AppData).SearchRemote(false);

			Assert.Equal(0x123456u, read.Code);
			Assert.Equal(locked, read.Locked);
			// In every case, including "null", the remote ends up with keys after the read.
			Assert.False(remote.KeysNull);
		}

		[Fact]
		public void SequenceLoopStopsWhenARemoteFails()
		{
			OperaRemote remote = fx.PutRemote(3, 0x123456);
			OperaRemotesPanel panel = new OperaRemotesPanel(fx.OwnerForm, fx.AppData, (OneRemote)fx.Controller().CurrentSettings.Remote);
			OperaRemoteController controller = (OperaRemoteController)Field(panel, "controller");
			Call(panel, "SelectFunctionPanel", "ManageCodesRND");
			controller.CurrentSettings.SequenceProgEnabled = true;
			controller.CurrentSettings.NewCode = 100;
			controller.CurrentSettings.ToCode = 300;
			// A range of 100..300 by 100 would give three codes, 100, 200 and 300.
			controller.CurrentSettings.CodeStep = 100;
			// The remote refuses the box keys, so the code write fails.
			remote.Keys[BoxDevice.KEY_INSTALLER] = 4321;
			// Left on the slot, the remote ends the loop only through the failure; it is taken
			// away after 5 s in any case.
			using (new System.Threading.Timer(_ => fx.Transmitter.Remote = null, null, 5000, Timeout.Infinite))
			{
				Stopwatch watch = Stopwatch.StartNew();
				OperaBoxFixture.Answer(() => Call(panel, "Perform"), DialogResult.OK);

				// Finishing under 4 s shows the loop ended through the failed write, not through
				// the 5 s timer taking the remote away.
				Assert.True(watch.ElapsedMilliseconds < 4000);
			}
			// The refused keys left code 2 of the remote unwritten.
			Assert.Equal(OperaRemote.NO_CODE, remote.Code2);
		}

		[Fact]
		public void WizardProgramsRemotesPutOneAfterAnother()
		{
			OperaRemote first = fx.PutRemote(3, 0x111111);
			OperaRemote second = new OperaRemote(3, false, 0x222222, 1000);
			OperaRemotesPanel panel = new OperaRemotesPanel(fx.OwnerForm, fx.AppData, (OneRemote)fx.Controller().CurrentSettings.Remote);
			OperaRemoteController controller = (OperaRemoteController)Field(panel, "controller");
			// The wizard status and the selected page are both set to the advanced parameters step
			// before Perform runs.
			controller.WizardStatus = WizardStatusEnum.AdvancedParameters;
			Call(panel, "SelectFunctionPanel", "AdvancedParameters");
			OneRemoteSettings settings = controller.OneCurrentSettings;
			settings.SequenceProgEnabled = true;
			settings.NewCode = 100;
			// A range of 100..110 by 10 gives two codes, one for each remote, in the order the
			// remotes are put on the slot.
			settings.ToCode = 110;
			settings.CodeStep = 10;
			settings.Certificates.Add(Certificate(5000, 1, 0));
			settings.FrameNumber = 3;
			// The key step is skipped, so each remote is only given the code, the certificate and
			// the frame number.
			settings.SkipKeySettings = true;
			// The second remote goes on the slot once the first got its last step.
			using (new System.Threading.Timer(_ => { if (first.FrameNumber == 3) fx.Transmitter.Remote = second; }, null, 100, 100))
			{
				// Perform returns once the second remote has been programmed as well. The timer
				// swaps the remotes only after the first one reaches frame number 3.
				OperaBoxFixture.Answer(() => Call(panel, "Perform"), DialogResult.OK);
			}

			Assert.Equal(100 | CODE2_FLAG, first.Code2);
			Assert.Equal(110 | CODE2_FLAG, second.Code2);
			Assert.Single(first.Certificates);
			Assert.Single(second.Certificates);
			Assert.Equal(3, second.FrameNumber);
		}

		/// <summary>
		/// Builds a certificate on the settings side, as OneRemoteCertificate, rather than as the
		/// simulated remote's OperaRemote.Certificate.
		/// </summary>
		private static OneRemoteCertificate Certificate(int number, int buttonsMask, byte function)
		{
			OneRemoteCertificate cert = new OneRemoteCertificate();
			cert.Certificate = number;
			cert.ButtonsMask = buttonsMask;
			cert.Function = function;
			return cert;
		}

		private static object Field(object target, string name)
		{
			// GetField returns null for an unknown name, so a wrong name fails here with a
			// NullReferenceException instead of returning a value.
			return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		private static void Call(object target, string name, params object[] args)
		{
			// The overload is chosen from the runtime types of the arguments, so no argument may
			// be null, because GetType would throw on it.
			System.Type[] types = new System.Type[args.Length];
			for (int i = 0; i < args.Length; i++)
				types[i] = args[i].GetType();
			target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, types, null).Invoke(target, args);
		}
	}
}
