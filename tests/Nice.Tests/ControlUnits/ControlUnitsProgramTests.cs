using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.BluePC.Common;
using Nice.BluePC.ControlUnits;
using Nice.BluePC.ControlUnits.BM;
using Nice.BluePC.ControlUnits.Moon;
using Nice.BluePC.ControlUnits.Reports;
using Nice.BluePC.ControlUnits.SMXI;
using Nice.BluePC.Data;
using Nice.BluePC.IO;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;
using OBox;
using Xunit;
using static Nice.Tests.ControlUnits.DialogAnswerer;

using Nice.Tests.App;

namespace Nice.Tests.ControlUnits
{
	/// <summary>
	/// The receiver jobs through the program's controllers, as the receiver panels join them,
	/// against the box stand-in and the program's data store (needs the program project and a
	/// display: the jobs ask through dialogs, answered in order by DialogAnswerer).
	/// </summary>
	public class ControlUnitsProgramTests : IDisposable
	{
		private MemoryDevice socket = new MemoryDevice(new byte[] { 3, 3, 3, 3 }, new int[] { 2048, 2048, 2048, 2048 });
		private ApplicationData data;
		private BasePanel panel;
		private DialogAnswerer unexpected = new DialogAnswerer();

		public ControlUnitsProgramTests()
		{
			// The socket holds the chip of a Smart4Qube receiver: a FLOR header with the
			// receiver's FLOR version (byte 10), no codes.
			socket.Execute(MemoryDevice.CMD_WRITE_BLOCK, new byte[] { 0, 0, 8,
				0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01, 0x15, 0xFF, 0xFF, 0x01, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
			TestApp.Server.Add(7, socket);
			TestApp.Server.Add(0, new BoxDevice(6.9, 1));
			data = TestApp.Data;
			// The box's keys are read on connecting, as the main window does.
			data.Client.ReadOperaKeys();
			panel = new BasePanel(new BaseForm(), data);
		}

		public void Dispose()
		{
			unexpected.Dispose();
		}

		private ControlUnit Model(string id)
		{
			return ControlUnitsFactory.getControlUnit(data.DataAccessManager.GetControlUnit(id));
		}

		/// <summary>
		/// A BM controller on a new Smart4Qube memory (the catalogue model, the chip in the socket).
		/// </summary>
		private BMController NewBM()
		{
			BMCUSettings settings = new BMCUSettings();
			settings.SelectedCU = Model("Smart4Qube");
			BMController c = new BMController(panel, data, settings);
			c.InitMemory();
			Assert.True(c.NewMemory());
			return c;
		}

		private static Remote Code(CodingTypeEnum coding, uint code)
		{
			Remote r = RemotesFactory.getRemote(coding);
			r.Code = code;
			if (r is RollingCodeRemote) ((RollingCodeRemote)r).Rnd = 1;
			return r;
		}

		/// <summary>
		/// Writes the BM memory of c: password (prefilled), "insert memory", and the format
		/// prompt for the chip that is not empty.
		/// </summary>
		private static bool WriteBM(BMController c)
		{
			using (new DialogAnswerer(Ok, Ok, Ok))
				return c.Save();
		}

		/// <summary>
		/// Detects the unit and reads its memory: password, then "insert memory n° 2" answered
		/// with Cancel (the codes end in the first bank).
		/// </summary>
		private BMController ReadBM()
		{
			BMCUSettings settings = new BMCUSettings();
			settings.SelectedCU = Model("Smart4Qube");
			BMController c = new BMController(panel, data, settings);
			c.InitMemory();
			BMControlUnit cu = c.SearchControlUnit(CUController.SearchModeEnum.Read);
			Assert.NotNull(cu);
			Assert.True(c.UpdateControlUnit(cu, true));
			using (new DialogAnswerer(Ok, Reply(DialogResult.Cancel)))
				Assert.True(c.ReadMemory());
			return c;
		}

		// Jobs 2, 3, 5: the receiver's memory is read, a range of codes added and written; the
		// read-back holds the range; one code edited and written again, and the next read shows
		// the edit.
		[Fact]
		public void BmReadEditWriteReadBack()
		{
			BMController c = ReadBM();
			Assert.Equal(0, c.CurrentSettings.InternalMemory.CodesCount);
			Assert.True(c.AddRemote(Code(CodingTypeEnum.Flor, 100), Code(CodingTypeEnum.Flor, 104), 2, "gate", "n"));
			Assert.True(WriteBM(c));

			c = ReadBM();
			Assert.Equal(3, c.CurrentSettings.InternalMemory.CodesCount);
			MemoryRecord rec = c.CurrentSettings.InternalMemory.GetMemoryRecord(c.CurrentSettings.InternalMemory.FindMemoryRecord(102u));
			rec.Remote.Code = 777;
			Assert.True(c.UpdateRemote(rec));
			Assert.True(WriteBM(c));

			c = ReadBM();
			Assert.True(c.CurrentSettings.InternalMemory.FindMemoryRecord(777u) >= 0);
			Assert.True(c.CurrentSettings.InternalMemory.FindMemoryRecord(102u) < 0);
		}

		// Each file format written and loaded back into a new configuration of the same
		// model: BM unit file and .COR, Moon unit file and .MOT (codes added as the insert panels
		// add them; loading asks what to paste, then the loaded unit's password as the read
		// dialog shows it).
		[Theory]
		[InlineData("Smart4Qube", ".bm")]
		[InlineData("Smart4Qube", ".COR")]
		[InlineData("MOT", ".moo")]
		[InlineData("MOT", ".MOT")]
		public void FileIsWrittenAndLoadedBack(string model, string extension)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			CUController writer = New(model);
			writer.CurrentSettings.InternalCU.Description = "site";
			Remote code = Code(writer.CurrentSettings.SelectedCU.CodingType, 1234);
			Assert.True(writer is MoonController
				? (bool)typeof(MoonController).GetMethod("AddRemote", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(writer, new object[] { code, null, 0, "front, gate", "", 0, true, true, false, 0, 0 })
				: writer.AddRemote(code, null, 0, "front, gate", ""));
			Assert.True(writer.WriteFile(file));

			CUController reader = New(model);
			string password = writer.CurrentSettings.InternalMemory is BMMemory ? ((BMMemory)writer.CurrentSettings.InternalMemory).Password.ToString() : "";
			using (new DialogAnswerer(Ok, f =>
			{
				if (f is InputPasswordForm)
				{
					((InputPasswordForm)f).Password = password;
					f.AcceptButton.PerformClick();
				}
				else
					f.DialogResult = DialogResult.OK;
			}))
				Assert.True(reader is BMController ? ((BMController)reader).ReadFile(file) : ((MoonController)reader).ReadFile(file));
			int index = reader.CurrentSettings.InternalMemory.FindMemoryRecord(1234u);
			Assert.Equal("front, gate", reader.CurrentSettings.InternalMemory.GetMemoryRecord(index).Description);
		}

		private CUController New(string model)
		{
			if (model == "Smart4Qube")
				return NewBM();
			MoonCUSettings settings = new MoonCUSettings();
			settings.SelectedCU = Model(model);
			MoonController c = new MoonController(panel, data, settings);
			c.InitMemory();
			Assert.True(c.NewMemory());
			return c;
		}

		/// <summary>
		/// A new MOT configuration holding code, added as the insert panel adds it, with the given
		/// password, written to the socket (answers: "insert memory", then the format prompt).
		/// </summary>
		private void WriteMoon(uint code, int password)
		{
			MoonController c = (MoonController)New("MOT");
			typeof(MoonController).GetMethod("AddRemote", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { Code(CodingTypeEnum.MOT, code), null, 0, "front", "", 0, true, true, false, 0, 0 });
			((MoonMemory)c.CurrentSettings.InternalMemory).Password = password;
			using (new DialogAnswerer(Ok, Ok))
				Assert.True(c.Save());
		}

		/// <summary>
		/// A MOT controller on the unit in the socket, as the Moon page joins it after its search.
		/// </summary>
		private MoonController ReadMoon()
		{
			MoonCUSettings settings = new MoonCUSettings();
			settings.SelectedCU = Model("MOT");
			MoonController c = new MoonController(panel, data, settings);
			c.InitMemory();
			Assert.True(c.UpdateControlUnit(c.SearchControlUnit(CUController.SearchModeEnum.Read)));
			return c;
		}

		// On a Moon unit, the memory page read from the unit shows each code in its grid.
		[Fact]
		public void MoonReadShowsTheCodesInTheMemoryGrid()
		{
			WriteMoon(4321, 0xFFFF);
			BaseForm form = new BaseForm();
			MoonCUPanel page = new MoonCUPanel(form, data, (MoonControlUnit)Model("MOT"), true);
			form.Controls.Add(page);
			form.Show();
			using (new DialogAnswerer())
				page.Read();
			DataGridView grid = (DataGridView)page.Controls.Find("dgMemory", true)[0];
			Assert.Equal("4321", grid.Rows[0].Cells["Code"].FormattedValue);
			form.Dispose();
		}

		// The Moon page's wizard OK starts the current page's operation, which first asks for the
		// unit to write to.
		[Fact]
		public void MoonWizardOkStartsTheOperation()
		{
			BaseForm form = new BaseForm();
			MoonCUPanel page = new MoonCUPanel(form, data, (MoonControlUnit)Model("MOT"), true);
			form.Controls.Add(page);
			form.Show();
			using (DialogAnswerer a = new DialogAnswerer(Reply(DialogResult.Cancel)))
			{
				((Nice.Windows.Controls.NiceButton)page.Controls.Find("btnOK", true)[0]).PerformClick();
				Assert.Equal(0, a.Left);
			}
			form.Dispose();
		}

		// Rule: an erased Moon password (0xFFFF) reads without the dialog; a set one is asked for,
		// accepts what was set and refuses another.
		[Fact]
		public void MoonPasswordIsAskedOnlyWhenSetAndChecked()
		{
			WriteMoon(1, 0xFFFF);
			using (DialogAnswerer a = new DialogAnswerer(Ok, Ok))
			{
				Assert.True(ReadMoon().ReadMemory());
				Assert.DoesNotContain("InputPasswordForm", a.Seen);
			}

			WriteMoon(1, 1234);
			foreach (string typed in new[] { "65535", "1234" })
			{
				bool stillOpen = false;
				string shown = null;
				using (new DialogAnswerer(f =>
				{
					shown = ((InputPasswordForm)f).Password;
					((InputPasswordForm)f).Password = typed;
					f.AcceptButton.PerformClick();
					stillOpen = f.Visible;
					if (stillOpen) f.DialogResult = DialogResult.Cancel;
				}, Ok, Ok))
					Assert.Equal(typed == "1234", ReadMoon().ReadMemory());
				Assert.Equal(typed != "1234", stillOpen);
				// The dialog opens empty: the stored password is not shown.
				Assert.Equal("", shown);
			}
		}

		// A group edit of Moon codes that changes only the description keeps each code's own
		// counter.
		[Fact]
		public void MoonGroupEditKeepsEachCodesOwnCounter()
		{
			BaseForm form = new BaseForm();
			MoonCUPanel page = new MoonCUPanel(form, data, (MoonControlUnit)Model("MOT"), true);
			form.Controls.Add(page);
			form.Show();
			MoonController c = (MoonController)typeof(CUPanel).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
			MethodInfo add = typeof(MoonController).GetMethod("AddRemote", BindingFlags.NonPublic | BindingFlags.Instance);
			add.Invoke(c, new object[] { Code(CodingTypeEnum.MOT, 10), null, 0, "", "", 5, false, true, false, 0, 0 });
			add.Invoke(c, new object[] { Code(CodingTypeEnum.MOT, 11), null, 0, "", "", 7, false, true, false, 0, 0 });
			Memory memory = c.CurrentSettings.InternalMemory;
			MoonMemoryRecord first = (MoonMemoryRecord)memory.GetMemoryRecord(0), second = (MoonMemoryRecord)memory.GetMemoryRecord(1);

			page.EditRecords(new MemoryRecord[] { first, second });
			Control insert = page.Controls.Find("InsertCodePanel", true)[0];
			((CheckBox)insert.Controls.Find("NameCheck", true)[0]).Checked = true;
			insert.Controls.Find("txtDescription", true)[0].Text = "gate";
			using (new DialogAnswerer())
				((Nice.Windows.Controls.NiceButton)insert.Controls.Find("btnUpdate", true)[0]).PerformClick();

			Assert.Equal("gate", second.Description);
			Assert.Equal(5, first.Counter);
			Assert.Equal(7, second.Counter);
			form.Dispose();
		}

		// Rule: a unit whose memory is too small for the codes of the current configuration is
		// refused; codes needing four and a half of its banks do not fit in four.
		[Theory]
		[InlineData("Smart4Qube")]
		[InlineData("MOT")]
		public void UnitWithTooSmallAMemoryIsRefused(string model)
		{
			CUController c = New(model);
			ControlUnit small = c is MoonController ? (ControlUnit)new MoonControlUnit() : new BMControlUnit();
			small.Copy(c.CurrentSettings.SelectedCU);
			small.InternalMemory = c is MoonController ? (Memory)new MOTMemory(4, 128) : new FlorMemory(4, 128);
			MethodInfo add = typeof(MoonController).GetMethod("AddRemote", BindingFlags.NonPublic | BindingFlags.Instance);
			for (uint code = 1; c.CurrentSettings.InternalMemory.GetRequiredSize() <= 4 * 128 + 64; code++)
			{
				Remote r = Code(c.CurrentSettings.SelectedCU.CodingType, code);
				if (c is MoonController)
					add.Invoke(c, new object[] { r, null, 0, "", "", 0, true, true, false, 0, 0 });
				else
					c.AddRemote(r, null, 0, "", "");
			}

			using (DialogAnswerer a = new DialogAnswerer(Ok))
			{
				Assert.False(c is MoonController ? ((MoonController)c).UpdateControlUnit((MoonControlUnit)small) : ((BMController)c).UpdateControlUnit((BMControlUnit)small, false));
				Assert.Equal(0, a.Left);
			}
		}

		// A BM Flor configuration copied to the program's clipboard and pasted into an
		// SMXI receiver is converted with its codes (paste type: codes, replace; then the pasted
		// unit's password).
		[Fact]
		public void BmConfigurationPastesIntoSmxi()
		{
			BMController bm = NewBM();
			bm.AddRemote(Code(CodingTypeEnum.Flor, 4321), null, 0, "", "");
			Assert.True(bm.Copy());

			SMXISettings settings = new SMXISettings();
			settings.SelectedCU = Model("SMXI");
			SMXIController smxi = new SMXIController(panel, data, settings);
			smxi.InitMemory();
			Assert.True(smxi.UpdateControlUnit((SMXIControlUnit)settings.SelectedCU));
			Assert.True(smxi.IsPasteEnabled());
			using (new DialogAnswerer(Ok, Ok))
				Assert.True(smxi.Paste());
			Assert.True(smxi.CurrentSettings.InternalMemory.FindMemoryRecord(4321u) >= 0);
		}

		// The report of a read memory lists each slot up to the last code.
		[Fact]
		public void ReportOfReadMemoryListsItsCodes()
		{
			BMController c = ReadBM();
			c.AddRemote(Code(CodingTypeEnum.Flor, 10), Code(CodingTypeEnum.Flor, 12), 1, "", "");
			Assert.True(WriteBM(c));
			c = ReadBM();

			int rows = -1;
			using (new DialogAnswerer(f =>
			{
				Microsoft.Reporting.WinForms.ReportViewer viewer = (Microsoft.Reporting.WinForms.ReportViewer)f.Controls.Find("reportViewer1", true)[0];
				foreach (Microsoft.Reporting.WinForms.ReportDataSource s in viewer.LocalReport.DataSources)
					if (s.Name == "CUDataset_MemoryRecord")
						rows = ((BindingSource)s.Value).Count;
				f.DialogResult = DialogResult.OK;
			}))
				new ViewReportForm().ViewCUReport(c.CurrentSettings.InternalCU);
			Assert.Equal(3, rows);
		}

		// Rule: a range stops at its end code; a code already stored is not stored twice.
		[Fact]
		public void RangeEndsAtItsLastCodeAndDuplicatesAreNotStoredTwice()
		{
			BMController c = NewBM();
			Assert.True(c.AddRemote(Code(CodingTypeEnum.Flor, 50), Code(CodingTypeEnum.Flor, 59), 5, "", ""));
			Assert.True(c.AddRemote(Code(CodingTypeEnum.Flor, 55), null, 0, "", ""));
			Assert.Equal(2, c.CurrentSettings.InternalMemory.CodesCount);
			Assert.True(c.CurrentSettings.InternalMemory.FindMemoryRecord(60u) < 0);
		}

		// Rule: a full memory refuses the next code with the error message.
		[Fact]
		public void FullMemoryRefusesTheNextCode()
		{
			BMController c = NewBM();
			int max = c.CurrentSettings.InternalMemory.MaxCodesNumber;
			Assert.True(c.AddRemote(Code(CodingTypeEnum.Flor, 1), Code(CodingTypeEnum.Flor, (uint)max), 1, "", ""));
			using (DialogAnswerer a = new DialogAnswerer(Ok))
			{
				Assert.False(c.AddRemote(Code(CodingTypeEnum.Flor, 100000), null, 0, "", ""));
				Assert.Equal(0, a.Left);
			}
		}

		// Rule: a wrong password keeps the dialog open; giving up leaves the memory unread.
		[Fact]
		public void WrongPasswordIsRefused()
		{
			BMController c = ReadBM();
			c.AddRemote(Code(CodingTypeEnum.Flor, 9), null, 0, "", "");
			Assert.True(WriteBM(c));

			BMCUSettings settings = new BMCUSettings();
			settings.SelectedCU = Model("Smart4Qube");
			BMController reader = new BMController(panel, data, settings);
			reader.InitMemory();
			Assert.True(reader.UpdateControlUnit(reader.SearchControlUnit(CUController.SearchModeEnum.Read), true));
			bool stillOpen = false;
			using (new DialogAnswerer(f =>
			{
				((InputPasswordForm)f).Password = "999999";
				f.AcceptButton.PerformClick();
				stillOpen = f.Visible;
				f.DialogResult = DialogResult.Cancel;
			}))
				Assert.False(reader.ReadMemory());
			Assert.True(stillOpen);
			Assert.Equal(0, reader.CurrentSettings.InternalMemory.CodesCount);
		}
	}
}
