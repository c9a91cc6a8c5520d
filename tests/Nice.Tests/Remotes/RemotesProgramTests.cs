using System;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.BluePC.Remotes;
using Nice.BluePC.Remotes.Controls;
using Nice.BluePC.Remotes.Moon;
using Nice.BluePC.Remotes.Moon.Controls;
using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Systems.Utils;
using Nice.Tests.App;
using Nice.Tests.ControlUnits;
using Nice.Tests.Program;
using OBox;
using Xunit;
using static Nice.Tests.ControlUnits.DialogAnswerer;

namespace Nice.Tests.Remotes
{
	/// <summary>
	/// The remote screens and controllers of the program against the box stand-in of the test run
	/// (needs a display; the dialogs a job opens are answered by DialogAnswerer).
	/// </summary>
	public class RemotesProgramTests
	{
		private readonly ApplicationData data = TestApp.Data;

		/// <summary>
		/// The given remote on the programming slot and in reach of the box radio.
		/// </summary>
		private static void OnSlot(SimulatedRemote remote)
		{
			TestApp.Server.Add(1, new RemoteProgrammerDevice(remote));
			TestApp.Server.Add(2, new CompositeDevice(new RadioFrameDevice(remote)));
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		// The remote screen opens (no remote answers the detection, silently), the family and
		// model are chosen from the catalogue and Forward opens the panel of that model.
		[Fact]
		public void ChosenFamilyAndModelOpenTheirPanel()
		{
			OnSlot(null);
			BaseForm form = new BaseForm();
			SelectRemotePanel select = new SelectRemotePanel(form, data);
			form.PushPanel(select);
			Find<ComboBox>(select, "cbRemoteFamily").SelectedValue = "FLOR";
			Find<ComboBox>(select, "cbRemoteModel").SelectedValue = "FLOR2";
			select.toolBtnForward.PerformClick();

			RemotesPanel opened = Assert.IsType<RemotesPanel>(form.Controls[0]);
			Assert.Equal("Flor 2 codes", opened.Title);
			form.Dispose();
		}

		// The test panel polls the box radio and shows what the remote transmits.
		[Fact]
		public void TestPanelShowsTheReceivedCodeButtonAndRnd()
		{
			OnSlot(new SimulatedRemote("FLOR", 0x0123456, 1, 500));
			BaseForm form = new BaseForm();
			BasePanel owner = new BasePanel(form, data);
			TestRemotePanel test = new TestRemotePanel();
			owner.Controls.Add(test);
			form.Controls.Add(owner);
			form.CreateControl();
			IntPtr handle = test.Handle;
			FlorRemote received = null;
			test.RemoteReceivedUpdate = r => received = (FlorRemote)r;
			test.Init(owner, data, RemotesFactory.getRemoteFromDataRow(data.DataAccessManager.GetRemote("FLOR")));

			test.Open();
			ProgramFixture.Pump(() => received != null);
			test.Close();
			Assert.Equal(0x0123456u, received.VirtualCode);
			Assert.True(received.Buttons[0]);
			Assert.True(received.Rnd >= 500);
			Assert.Equal("" + 0x0123456, Find<Label>(test, "txtCode").Text);
			form.Dispose();
		}

		// The MOTRX panel reads the Moon radio remote in reach on opening; with none, the
		// user is told and the catalogue model stays shown.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void MotrxPanelReadsTheRemoteInReach(bool inReach)
		{
			OnSlot(inReach ? new SimulatedRemote("MOTRX", 0x0765432, 1, 3) : null);
			FlorRemote model = (FlorRemote)RemotesFactory.getRemoteFromDataRow(data.DataAccessManager.GetRemote("MOTRX"));
			BaseForm form = new BaseForm();
			DialogAnswerer answers = new DialogAnswerer(Ok);
			MOTRXRemotePanel panel;
			using (answers)
				panel = new MOTRXRemotePanel(form, data, model);
			Assert.Equal(inReach ? 0 : 1, answers.Seen.Count);
			Assert.Equal(inReach ? "" + 0x0765432 : "0", Find<Label>(panel, "lblRemoteCode").Text);
			form.Dispose();
		}

		// The sniffer form puts the box in listen mode for the chosen coding and takes it
		// out when closed.
		[Fact]
		public void SnifferListensUntilTheFormCloses()
		{
			SnifferDevice sniffer = new SnifferDevice();
			TestApp.Server.Add(9, sniffer);
			RemoteSnifferForm form = new RemoteSnifferForm();
			form.Show();
			Find<ComboBox>(form, "cbCodingType").SelectedIndex = 3;
			Find<Button>(form, "btnStart").PerformClick();
			// the box sends no reply: wait for it to take the request
			ProgramFixture.Pump(() => sniffer.Listening == (int)CodingTypeEnum.BIO);
			form.Close();
			ProgramFixture.Pump(() => sniffer.Listening == -1);
		}

		// Moon card codes in a sequence, as the card panel's OK runs it: the range 100..120
		// by 10 gives three codes; each card read gets the next one and the sequence ends after
		// the last.
		[Fact]
		public void TransponderSequenceWritesEachCardTheNextCode()
		{
			byte[] card = new byte[TransponderDevice.CARD_SIZE];
			card[0] = 1;
			TestApp.Server.Add(5, new TransponderDevice(card));
			TransponderRemoteController controller = new TransponderRemoteController(new BasePanel(), data, new TransponderRemoteSettings());
			controller.CurrentSettings.SequenceProgEnabled = true;
			controller.CurrentSettings.NewCode = 100;
			controller.CurrentSettings.ToCode = 120;
			controller.CurrentSettings.CodeStep = 10;

			Assert.True(controller.VerifyCodeChangeSettings() && controller.CheckCodeChangeSettings());
			Assert.Equal(3, controller.CurrentSettings.CodesAmount);

			uint[] written = new uint[3];
			bool more = true;
			for (int i = 0; i < 3; i++)
			{
				Assert.True(more);
				TransponderRemote r = controller.SearchRemote(false);
				Assert.True(r.IsProgrammable);
				controller.CurrentSettings.Remote = r;
				Assert.True(controller.ChangeCodeRND(1));
				written[i] = controller.SearchRemote(false).Code;
				more = controller.ContinueSequenceProgramming;
				controller.UpdateNewCode();
			}
			Assert.Equal(new uint[] { 100, 110, 120 }, written);
			Assert.False(more);
		}

		// Rule: with a step and a number of codes set, typing a new last code on the card page
		// clears the number of codes in the settings that verification and programming use.
		[Fact]
		public void TypingALastCodeClearsTheNumberOfCodes()
		{
			TransponderRemoteController controller = Sequence(100, 120, 10);
			controller.CurrentSettings.CodesAmount = 3;
			using (Form form = new Form())
			{
				TransponderCodesPanel page = new TransponderCodesPanel();
				form.Controls.Add(page);
				page.Init(new BasePanel(), data, controller);
				form.Show();
				ProgramFixture.Call(page, "txtToCode_KeyPress", null, new KeyPressEventArgs('5'));
			}
			Assert.Equal(0, controller.CurrentSettings.CodesAmount);
		}

		// Rule: the sequence fields fill in the one left out: the number of codes, the last code or
		// the step (3 codes from 6000000 to 6000020 go by 10); a single code gives no step.
		[Theory]
		[InlineData(100u, 120u, 5, 0, 120u, 5, 5)]
		[InlineData(100u, 0u, 5, 5, 120u, 5, 5)]
		[InlineData(6000000u, 6000020u, 0, 3, 6000020u, 10, 3)]
		[InlineData(100u, 120u, 0, 1, 120u, 0, 1)]
		public void SequenceFillsInTheMissingField(uint from, uint to, int step, int amount, uint lastCode, int codeStep, int codes)
		{
			TransponderRemoteController controller = Sequence(from, to, step);
			controller.CurrentSettings.CodesAmount = amount;
			Assert.True(controller.VerifyCodeChangeSettings());
			Assert.Equal(new object[] { lastCode, codeStep, codes },
				new object[] { controller.CurrentSettings.ToCode, controller.CurrentSettings.CodeStep, controller.CurrentSettings.CodesAmount });
		}

		// A sequence without a step, or ending below its first code, is refused before any card
		// is written.
		[Theory]
		[InlineData(100u, 120u, 0)]
		[InlineData(100u, 90u, 10)]
		public void IncoherentSequenceIsRefused(uint from, uint to, int step)
		{
			TransponderRemoteController controller = Sequence(from, to, step);
			controller.CurrentSettings.SequenceProgEnabled = true;
			Assert.False(controller.CheckCodeChangeSettings());
		}

		private static TransponderRemoteController Sequence(uint from, uint to, int step)
		{
			TransponderRemoteController controller = new TransponderRemoteController(new BasePanel(), null, new TransponderRemoteSettings());
			controller.CurrentSettings.NewCode = from;
			controller.CurrentSettings.ToCode = to;
			controller.CurrentSettings.CodeStep = step;
			return controller;
		}
	}
}
