/*
 * Writes control unit memories, units and installations, then reads them back and checks that the
 * values survive: BMFileReadWrite writes one file per coding, CUSerializer writes unit files and
 * XML documents, and OBoxInstallation writes an XML node. Each test runs in its own temporary
 * directory, created in the constructor and deleted in Dispose. The records come from
 * MemoryTests.Record.
 */
using System;
using System.IO;
using System.Xml;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.Configurations.Installations;
using Nice.Systems.Configurations.IO;
using Xunit;

namespace Nice.Tests.Systems
{
	public class FilesTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so with a new GUID every test gets its own
		/// directory.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "systests" + Guid.NewGuid().ToString("N"));

		public FilesTests() { Directory.CreateDirectory(dir); }
		/// <summary>
		/// The delete is recursive, so whatever files a test wrote go with the directory.
		/// </summary>
		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>
		/// Every file is called "unit", and only the extension given by each test differs.
		/// </summary>
		private string FileName(string ext) { return Path.Combine(dir, "unit" + ext); }

		[Fact]
		public void FlorFileRoundTrip()
		{
			FlorMemory m = (FlorMemory)ControlUnitsFactory.getBMMemory(CodingTypeEnum.FLOR, 4, 2048);
			m.Description = "Gate";
			m.Altera = 0x1234;
			m.RNDWindow = 5;
			m.AddMemoryRecord(MemoryTests.Record(m, 0x08000123, 77), false);
			m.GetMemoryRecord(0).Description = "Anna";
			BMFileReadWrite io = new BMFileReadWrite();
			Assert.True(io.WriteFlorMemory(m, FileName(".COR")));

			FlorMemory r = io.ReadFlorMemory(FileName(".COR"));
			Assert.Equal("Gate", r.Description);
			Assert.Equal(0x1234, r.Altera);
			Assert.Equal((byte)5, r.RNDWindow);
			Assert.Equal(1, r.CodesCount);
			Assert.Equal(0x08000123u, r.GetMemoryRecord(0).Code);
			Assert.Equal(77, ((FlorMemoryRecord)r.GetMemoryRecord(0)).Rnd);
			Assert.Equal("Anna", r.GetMemoryRecord(0).Description);
		}

		[Fact]
		public void BioFileRoundTrip()
		{
			BIOMemory m = (BIOMemory)ControlUnitsFactory.getBMMemory(CodingTypeEnum.BIO, 4, 2048);
			m.Description = "Bio";
			m.AddMemoryRecord(MemoryTests.Record(m, 0x4321, 0), false);
			BMFileReadWrite io = new BMFileReadWrite();
			io.WriteBIOMemory(m, FileName(".COD"));
			BIOMemory r = io.ReadBIOMemory(FileName(".COD"));
			// The code is written as 0x4321 and read back as 0x84321, so reading a BIO file adds
			// the 0x80000 bit to the stored code.
			Assert.Equal(0x84321u, r.GetMemoryRecord(0).Code);
			Assert.Equal(1, r.CodesCount);
		}

		[Fact]
		public void MotFileRoundTrip()
		{
			MOTMemory m = (MOTMemory)ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOT, 4, 2048, false);
			m.Description = "Moon";
			m.Timer1 = 300;
			m.ProgrammingPassword = 123456;
			MOTMemoryRecord rec = (MOTMemoryRecord)MemoryTests.Record(m, 4711, 0);
			rec.Channel2 = true;
			rec.Counter = 12;
			rec.DigitNumber = 6;
			m.AddMemoryRecord(rec, false);
			BMFileReadWrite io = new BMFileReadWrite();
			io.WriteMOTMemory(m, FileName(".MOT"));
			MOTMemory r = io.ReadMOTMemory(FileName(".MOT"));
			Assert.Equal(300, r.Timer1);
			// 123456 is compared as a uint because that is how the password comes back from the
			// file.
			Assert.Equal(123456u, r.ProgrammingPassword);
			MOTMemoryRecord back = (MOTMemoryRecord)r.GetMemoryRecord(0);
			Assert.Equal(4711u, back.Code);
			Assert.True(back.Channel2);
			Assert.Equal(12, back.Counter);
		}

		[Fact]
		public void MomFileRoundTrip()
		{
			TransponderMemory m = (TransponderMemory)ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOM, 4, 2048, false);
			m.Description = "Cards";
			m.CardTypeAsInt = 2;
			m.Functions = 0x10;
			// 3000000000 is above int.MaxValue (2147483647), so this checks that the code stays
			// unsigned through the file.
			m.AddMemoryRecord(MemoryTests.Record(m, 3000000000u, 0), false);
			BMFileReadWrite io = new BMFileReadWrite();
			io.WriteMOMMemory(m, FileName(".MOM"));
			TransponderMemory r = (TransponderMemory)io.ReadMOMMemory(FileName(".MOM"));
			// The card type is written through CardTypeAsInt and read back through CardType.
			Assert.Equal(2, r.CardType);
			Assert.Equal(0x10, r.Functions);
			Assert.Equal(3000000000u, r.GetMemoryRecord(0).Code);
		}

		[Fact]
		public void UnitFileRoundTripRebuildsClassAndMemory()
		{
			BMControlUnit cu = new BMControlUnit { Id = "BM1", Description = "Garage", Family = "BM" };
			cu.CodingType = CodingTypeEnum.FLOR;
			// The cast relies on the FLOR coding set above giving the unit a FlorMemory.
			FlorMemory m = (FlorMemory)cu.InternalMemory;
			m.Altera = 99;
			m.Locked = true;
			m.AddMemoryRecord(MemoryTests.Record(m, 555, 12), true);

			CUSerializer s = new CUSerializer();
			s.WriteToFile(FileName(".bm"), cu);
			// ReadFromFile returns the base ControlUnit, so the IsType below checks that the
			// concrete class was rebuilt.
			ControlUnit read = s.ReadFromFile(FileName(".bm"));

			Assert.IsType<BMControlUnit>(read);
			Assert.Equal("Garage", read.Description);
			Assert.Equal(CodingTypeEnum.FLOR, read.CodingType);
			FlorMemory rm = Assert.IsType<FlorMemory>(read.InternalMemory);
			Assert.Equal(99, rm.Altera);
			Assert.True(rm.Locked);
			Assert.Equal(12, ((FlorMemoryRecord)rm.GetMemoryRecord(0)).Rnd);
		}

		[Fact]
		public void OxiUnitKeepsKeysAndSettingsThroughXml()
		{
			OneXIControlUnit cu = new OneXIControlUnit();
			cu.CodingType = CodingTypeEnum.HCS;
			cu.SetDefaultKeys(1, 2, 3, 4);
			cu.DisableRnd = true;
			cu.PIN = 1234;
			OneXIMemoryRecord rec = (OneXIMemoryRecord)MemoryTests.Record(cu.InternalMemory, 77, 8);
			rec.Priority = 3;
			rec.Timetable = new bool[] { true, false, false, true };
			cu.InternalMemory.AddMemoryRecord(rec, true);

			CUSerializer s = new CUSerializer();
			// The unit goes to an XmlDocument and back without touching a file.
			OneXIControlUnit read = (OneXIControlUnit)s.GetControlUnit(s.GetXMLDocument(cu));
			Assert.Equal(CodingTypeEnum.HCS, read.InternalMemory.CodingType);
			// The installation key 3 is the third value passed to SetDefaultKeys(1, 2, 3, 4).
			Assert.Equal(3, read.InstallationKey);
			Assert.True(read.DisableRnd);
			// OnlyOriginals was never set, so it has to come back false.
			Assert.False(read.OnlyOriginals);
			Assert.Equal(1234u, read.PIN);
			OneXIMemoryRecord back = (OneXIMemoryRecord)read.InternalMemory.GetMemoryRecord(0);
			Assert.Equal(3, back.Priority);
			Assert.Equal(new bool[] { true, false, false, true }, back.Timetable);
		}

		[Fact]
		public void InstallationSaveAndRead()
		{
			OBoxInstallation inst = new OBoxInstallation { Id = 7, DeviceId = "D1", Description = "Villa", Customer = new Customer { Id = 3, DeviceId = "D1" } };
			inst.AlteraKey = 0x0123;
			SMXIControlUnit cu = new SMXIControlUnit { Description = "Entrance" };
			cu.CodingType = CodingTypeEnum.FLOR;
			cu.InternalMemory.AddMemoryRecord(MemoryTests.Record(cu.InternalMemory, 31, 1), true);
			inst.AddControlUnit(cu);

			XmlDocument doc = new XmlDocument();
			XmlElement node = doc.CreateElement("Installation");
			doc.AppendChild(node);
			inst.WriteXml(new BaseXMLSerializer(), node);

			OBoxInstallation read = new OBoxInstallation();
			read.ReadXml(new BaseXMLSerializer(), node);
			// This compares the installation as a whole through OBoxInstallation's own equality.
			Assert.Equal(inst, read);
			// The key was written as 0x0123 and comes back as 0xF123, with its top four bits set.
			Assert.Equal(0xF123, read.AlteraKey);
			Assert.Equal(3, read.Customer.Id);
			// The lookup finds unit index 0 even though the spaces and the case differ from
			// "Entrance".
			Assert.Equal(0, read.FindCUByDescription(" entrance "));
			// A record with RND 0 still finds the remote stored with RND 1.
			Assert.Single(read.FindRemote(MemoryTests.Record(cu.InternalMemory, 31, 0), false));
		}
	}
}
