/*
 * Tests that drive the radio and the direct DNP controllers against an OperaReceiver object and
 * then check the receiver's own records, configuration, description, PIN and outputs. Each test
 * builds a fresh OperaReceiverFixture in a using block and gets a controller from Radio() or
 * Direct(), which searches and attaches a panel. Only then does it read or write. Calls that can
 * open prompts go through Answering, so modal dialogs are closed with OK instead of blocking the
 * test thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Nice.BluePC.Controls;
using Nice.BluePC.Library;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Protocols.DNP;
using Nice.Systems.Protocols.DNP.Profiles;
using Nice.Systems.Remotes;
using OBox;
using Xunit;

namespace Nice.Tests.ControlUnitsOpera
{
	public class OperaControllerTests
	{
		// Code 0x123456 on button 1, Rnd 0, function 2, priority 1.
		private static readonly byte[] RECORD = { 0x10, 0x12, 0x34, 0x56, 0x00, 0x00, 0x12, 0x00 };

		/// <summary>
		/// Only the code is set, so the same remote serves both as the value to add and as the
		/// probe used to look a record up.
		/// </summary>
		private static Remote Code(uint code)
		{
			Remote r = RemotesFactory.getRemote(CodingTypeEnum.Era64k);
			r.Code = code;
			return r;
		}

		[Fact]
		public void RadioReadFindsTheReceiverAndReadsCodesAndSettings()
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture())
			{
				// The record and configuration are put on the receiver before the controller is
				// created, so the search and the read both see them.
				fx.Receiver.SetRecord(0, RECORD);
				fx.Receiver.Configuration = new byte[] { 0x00, 0x11 };
				var c = fx.Radio();
				OneXIControlUnit cu = (OneXIControlUnit)c.CurrentSettings.SelectedCU;
				Assert.Equal(RadioTypeEnum.OX4, cu.Type);
				// The type and MAC come from the receiver built by the fixture's constructor.
				Assert.Equal(0xA1B2C3u, cu.MACAddress);

				Assert.True(OperaReceiverFixture.Answering(() => c.ReadMemory()));
				MemoryRecord rec = c.CurrentSettings.InternalMemory.GetMemoryRecord(0);
				Assert.Equal(0x123456u, rec.Remote.Code);
				OneXIControlUnit read = (OneXIControlUnit)c.CurrentSettings.InternalCU;
				// These flags are what the test expects the configuration set two lines earlier to
				// read back as.
				Assert.True(read.LockMemory && read.OnlyOriginals && !read.DisableRnd);
			}
		}

		[Fact]
		public void QuickEditInsertsFindsAndDeletesOnTheReceiver()
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture())
			{
				// With Radio(false) the panel uses the quick memory edit, and there AddRemote
				// reaches the receiver with no Save: Find sees RECORD at slot 0. The button mask,
				// function and priority passed here match RECORD's comment, so the stored bytes
				// equal RECORD.
				var c = fx.Radio(false);
				Assert.True(c.AddRemote(Code(0x123456), null, 0, "Gate", "", new bool[] { true, false, false, false }, 2, 0, 1, new bool[4]));
				Assert.Equal(0, fx.Receiver.Find(RECORD));

				OneXIMemoryRecord probe = (OneXIMemoryRecord)c.GetMemoryRecord(Code(0x123456));
				Assert.Single(c.FindRemote(probe, false));

				// After removal Find returns -1, meaning no slot on the receiver still holds
				// RECORD.
				Assert.True(OperaReceiverFixture.Answering(() => c.RemoveRemotes(new MemoryRecord[] { probe })));
				Assert.Equal(-1, fx.Receiver.Find(RECORD));
			}
		}

		[Fact]
		public void WrittenConfigurationReadsBackAndFormatEmptiesTheReceiver()
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture())
			{
				var c = fx.Radio();
				// An empty configuration, so Save writes only the one added record together with
				// the unit settings.
				c.NewMemory(false);
				Assert.True(c.AddRemote(Code(0x123456), null, 0, "Gate", "", new bool[] { true, false, false, false }, 2, 0, 1, new bool[4]));
				OneXIControlUnit cu = (OneXIControlUnit)c.CurrentSettings.InternalCU;
				cu.DisableRnd = true;
				cu.Description = "Garage";
				Assert.True(OperaReceiverFixture.Answering(() => c.Save()));

				Assert.Equal(RECORD, fx.Receiver.GetRecord(0));
				// DisableRnd, set before Save, is expected to appear as 0x02 in the second
				// configuration byte.
				Assert.Equal(0x02, fx.Receiver.Configuration[1]);
				Assert.Equal("Garage", Encoding.ASCII.GetString(fx.Receiver.Description, 0, 6));

				// A second controller searches the receiver again, so the read-back comes from the
				// receiver's state and not from the first controller's memory.
				var back = fx.Radio();
				Assert.True(OperaReceiverFixture.Answering(() => back.ReadMemory()));
				Assert.Equal(0x123456u, back.CurrentSettings.InternalMemory.GetMemoryRecord(0).Remote.Code);
				Assert.True(((OneXIControlUnit)back.CurrentSettings.InternalCU).DisableRnd);

				Assert.True(OperaReceiverFixture.Answering(() => back.FormatMemory()));
				Assert.True(OperaReceiver.IsEmpty(fx.Receiver.GetRecord(0)));
			}
		}

		/// <summary>
		/// The receiver's PIN is 4321. ChangePIN succeeds only when the old PIN matches, so with
		/// 1111 the receiver keeps 4321.
		/// </summary>
		[Theory]
		[InlineData(1111u, false)]
		[InlineData(4321u, true)]
		public void PinChangeNeedsTheReceiverPin(uint oldPin, bool changed)
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture(4321))
			{
				var c = fx.Radio();
				OneXIControlUnit cu = (OneXIControlUnit)c.CurrentSettings.SelectedCU;
				Assert.NotNull(cu);
				Assert.True(cu.LoadSettings());
				Assert.Equal(changed, cu.ChangePIN(oldPin, 99));
				Assert.Equal(changed ? 99u : 4321u, fx.Receiver.PIN);
			}
		}

		[Fact]
		public void DirectDnpPathReadsEditsAndWritesTheReceiver()
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture())
			{
				fx.Receiver.SetRecord(0, RECORD);
				fx.Receiver.Configuration = new byte[] { 0x00, 0x11 };
				// The same receiver is reached over the DNP bus device instead of the radio, and
				// the certificate and coding type are checked as well.
				var c = fx.Direct();
				OneXIControlUnit cu = (OneXIControlUnit)c.CurrentSettings.SelectedCU;
				Assert.Equal(RadioTypeEnum.OX4, cu.Type);
				Assert.Equal(0xA1B2C3u, cu.MACAddress);
				Assert.Equal(CodingTypeEnum.Era64k, cu.CodingType);

				Assert.True(OperaReceiverFixture.Answering(() => c.ReadMemory()));
				Assert.Equal(0x123456u, c.CurrentSettings.InternalMemory.GetMemoryRecord(0).Remote.Code);
				OneXIControlUnit read = (OneXIControlUnit)c.CurrentSettings.InternalCU;
				Assert.True(read.LockMemory && read.OnlyOriginals && !read.DisableRnd);
				Assert.Equal(OperaReceiverFixture.CERTIFICATE, read.Certificate0);

				read.DisableRnd = true;
				read.Description = "Garage";
				Assert.True(c.AddRemote(Code(0x654321), null, 0, "Door", "", new bool[] { false, true, false, false }, 2, 0, 1, new bool[4]));
				Assert.True(OperaReceiverFixture.Answering(() => c.Save()));
				Assert.Equal(0x654321u, c.CurrentSettings.InternalMemory.GetMemoryRecord(1).Remote.Code);
				// The new code goes to slot 1, after the RECORD already stored at slot 0.
				Assert.Equal(1, fx.Receiver.Find(new byte[] { 0x20, 0x65, 0x43, 0x21, 0, 0, 0, 0 }));
				// The mask checks only the DisableRnd bit, so the other bits of the configuration
				// that was read back do not affect the result.
				Assert.Equal(0x02, fx.Receiver.Configuration[1] & 0x02);
				Assert.Equal("Garage", Encoding.ASCII.GetString(fx.Receiver.Description, 0, 6));
			}
		}

		[Fact]
		public void ExcelImportAddsOneRecordPerButtonFunctionPair()
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture())
			{
				string xls = Path.Combine(Path.GetTempPath(), "opera_import_" + Guid.NewGuid().ToString("N") + ".xls");
				// The workbook is written by a python3 script using xlwt, so the test needs that
				// interpreter and library. The row's code 1193046 is 0x123456, and its F1..F4
				// marks 'X','','x','' are expected to give the timetable true,false,true,false.
				string script = "import xlwt\nw=xlwt.Workbook()\ns=w.add_sheet('Codes')\n" +
					"for r,row in enumerate([['Code','Name','Notes','Buttons','Group','Priority','F1','F2','F3','F4'],\n" +
					"  ['1193046','Gate','north','1,2;3,4','5','2','X','','x','']]):\n" +
					" for c,v in enumerate(row): s.write(r,c,v)\n" +
					"w.save('" + xls + "')\n";
				string py = xls + ".py";
				File.WriteAllText(py, script);
				// The wait is at most 30 seconds. If the script fails, no workbook exists and the
				// asserts on the import fail.
				Process.Start(new ProcessStartInfo("/usr/bin/python3", py) { UseShellExecute = false }).WaitForExit(30000);
				File.Delete(py);

				var c = fx.Radio();
				c.NewMemory(false);
				// LoadFromExcel returns nothing, so the lambda returns true to fit Answering's
				// Func<T>.
				OperaReceiverFixture.Answering(() => { c.LoadFromExcel(xls); return true; });
				Memory m = c.CurrentSettings.InternalMemory;
				// The Buttons cell "1,2;3,4" holds two button-function pairs, so one row gives two
				// records. The second record has button 3 and function 4.
				Assert.Equal(2, m.CodesCount);
				OneXIMemoryRecord r = (OneXIMemoryRecord)m.GetMemoryRecord(1);
				Assert.Equal(0x123456u, r.Remote.Code);
				Assert.Equal(new bool[] { false, false, true, false }, r.Buttons);
				Assert.Equal(4, r.Function);
				Assert.Equal(5, r.T4Group);
				Assert.Equal(2, r.Priority);
				Assert.Equal(new bool[] { true, false, true, false }, r.Timetable);
				File.Delete(xls);
			}
		}

		[Fact]
		public void OX4TestCommandsDriveTheReceiverOutputs()
		{
			using (OperaReceiverFixture fx = new OperaReceiverFixture())
			{
				var c = fx.Radio();
				OX4TestController ox = new OX4TestController(c, null);
				Assert.True(ox.ISOX4OrGreater());
				byte channels;
				int t1, t2;

				ox.Toggle(1);
				ox.OpenTubolarMotor(2);
				// Each GetOutputStatus reads the state left by every command so far (toggling
				// output 1 twice, for example), so the expected values depend on the order of the
				// calls.
				c.GetOutputStatus(out channels, out t1, out t2);
				Assert.Equal(0x05, channels);

				ox.CloseTubolarMotor(2);
				ox.Toggle(1);
				c.GetOutputStatus(out channels, out t1, out t2);
				Assert.Equal(0x08, channels);

				ox.StopTubolarMotor(2);
				ox.SendOutputCommand(2);
				ox.StartTimer(1);
				c.GetOutputStatus(out channels, out t1, out t2);
				Assert.Equal(0x02, channels);
				// Only the timer started by StartTimer(1) is expected to be running.
				Assert.True(t1 > 0 && t2 == 0);
			}
		}
	}
}
