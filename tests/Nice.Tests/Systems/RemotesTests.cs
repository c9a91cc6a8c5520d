/*
 * Checks that remotes are built and decoded correctly, and that control units are built from
 * catalogue rows and converted between models. RemotesTests gets remotes from RemotesFactory by
 * coding type, decodes raw frames and reads back the code, buttons and rolling counter.
 * ConvertersTests converts one FLOR BM unit with two records to SMXI, back to BM and to OneXI, and
 * checks that codes, counters, notes and flags survive each step.
 */
using System;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.ControlUnits.Converters;
using Nice.Systems.Remotes;
using Xunit;

namespace Nice.Tests.Systems
{
	public class RemotesTests
	{
		[Fact]
		public void FlorFrameDecodesButtonsCodeAndRnd()
		{
			Remote r = RemotesFactory.getRemote(CodingTypeEnum.FLOR);
			// The two expected codes differ only in the 0x08000000 bit, which VirtualCode lacks.
			// The first byte 0x05 is binary 0101, so buttons 0 and 2 are set, and the last two
			// bytes 0x01, 0x02 give Rnd 0x0102.
			r.Decode(new byte[] { 0x05, 0xF8, 0x12, 0x34, 0x56, 0x01, 0x02 });
			Assert.Equal(0x08123456u, r.Code);
			Assert.Equal(0x00123456u, r.VirtualCode);
			Assert.False(r.IsOriginal());
			Assert.Equal(new bool[] { true, false, true, false }, r.Buttons);
			Assert.Equal(0x0102, ((RollingCodeRemote)r).Rnd);
		}

		[Theory]
		[InlineData(CodingTypeEnum.FLOR, 0x00000000u, false)]
		[InlineData(CodingTypeEnum.FLOR, 0x08000000u, false)]
		[InlineData(CodingTypeEnum.FLOR, 0x00000123u, true)]
		[InlineData(CodingTypeEnum.BIO, 0x00000000u, false)]
		[InlineData(CodingTypeEnum.BIO, 0x00001234u, true)]
		public void CodeValidityThroughTheBaseType(CodingTypeEnum ct, uint code, bool valid)
		{
			Remote r = RemotesFactory.getRemote(ct);
			r.Code = code;
			Assert.Equal(valid, r.IsCodeValid());
		}

		[Fact]
		public void BioCodeCarriesTheClientMask()
		{
			Remote r = RemotesFactory.getRemote(CodingTypeEnum.BIO);
			// The expected Code 0x81234 is the last two bytes 0x1234 plus 0x80000, and the first
			// byte 0x03 has bit 1 set.
			r.Decode(new byte[] { 0x03, 0x00, 0x12, 0x34 });
			Assert.Equal(0x81234u, r.Code);
			Assert.True(r.Buttons[1]);
		}

		[Theory]
		[InlineData(CodingTypeEnum.HCS, typeof(HCSRemote))]
		[InlineData(CodingTypeEnum.FLO, typeof(FloRemote))]
		[InlineData(CodingTypeEnum.FLOR_CERT, typeof(OneRemote))]
		[InlineData(CodingTypeEnum.MOM, typeof(TransponderRemote))]
		[InlineData(CodingTypeEnum.OPERA, typeof(OneRemote))]
		[InlineData(CodingTypeEnum.MOON, typeof(TransponderRemote))]
		public void FactoryGivesTheRemoteOfEachCoding(CodingTypeEnum ct, Type expected)
		{
			Remote r = RemotesFactory.getRemote(ct);
			Assert.IsType(expected, r);
			// Passing the remote's own CodingType back to the factory must give a remote of the
			// same coding.
			Assert.Equal(r.CodingType, RemotesFactory.getRemote(r.CodingType).CodingType);
		}

		[Fact]
		public void TransponderCardEncodesAndDecodesTheSameFrame()
		{
			TransponderRemote t = new TransponderRemote();
			// Only byte 0 is set before Encode fills the frame by ref, and a second remote decodes
			// it, so the code and the programmable flag must survive the round trip.
			byte[] frame = new byte[10];
			frame[0] = 0x01;
			t.Encode(0xCAFEBABE, ref frame);
			TransponderRemote back = new TransponderRemote();
			back.Decode(frame);
			Assert.Equal(0xCAFEBABEu, back.Code);
			Assert.True(back.IsProgrammable);
		}

		[Fact]
		public void ControlUnitFromCatalogueRow()
		{
			System.Data.DataTable t = new System.Data.DataTable();
			foreach (string c in new[] { "Id", "Description", "Family", "FirmwareVersion", "ImageFile", "TypeInfo" })
				t.Columns.Add(c, typeof(string));
			// TypeInfo holds the full class name the factory is expected to create, and the row's
			// typed CodingType must reach the unit's internal memory.
			t.Columns.Add("CodingType", typeof(CodingTypeEnum));
			t.Rows.Add("SMX1", "SMXI", "SMX", "1.0", "smxi.jpg", "Nice.Systems.ControlUnits.SMXIControlUnit", CodingTypeEnum.HCS);
			ControlUnit cu = ControlUnitsFactory.getControlUnit(t.Rows[0]);
			Assert.IsType<SMXIControlUnit>(cu);
			Assert.Equal(CodingTypeEnum.HCS, cu.InternalMemory.CodingType);
		}
	}

	public class ConvertersTests
	{
		/// <summary>
		/// Builds a FLOR BM unit with Altera key 0x0456, rolling-code value 0xFF, only-originals
		/// value 0x00 and two records: code 0x111 with Rnd 21 and notes "n1", and code 0x222 with
		/// Rnd 22.
		/// </summary>
		private static BMControlUnit FlorUnit()
		{
			BMControlUnit bm = new BMControlUnit();
			bm.CodingType = CodingTypeEnum.FLOR;
			FlorMemory m = (FlorMemory)bm.InternalMemory;
			m.Altera = 0x0456;
			m.RollingCodeEnabledValue = 0xFF;
			m.OnlyOriginalCodesEnabledValue = 0x00;
			MemoryRecord r = MemoryTests.Record(m, 0x111, 21);
			r.Notes = "n1";
			m.AddMemoryRecord(r, true);
			m.AddMemoryRecord(MemoryTests.Record(m, 0x222, 22), true);
			return bm;
		}

		[Fact]
		public void BmToSmxiAndBack()
		{
			SMXIControlUnit smxi = SMXIConverter.Convert(FlorUnit(), "2.1");
			Assert.Equal("2.1", smxi.FirmwareVersion);
			Assert.Equal(2, smxi.InternalMemory.CodesCount);
			// Record 1 keeps Rnd 22 in SMXI, and converting back must restore the code, Rnd and
			// notes of record 0.
			Assert.Equal(22, ((SMXIMemoryRecord)smxi.InternalMemory.GetMemoryRecord(1)).Rnd);

			BMControlUnit bm = BMConverter.Convert(smxi);
			FlorMemoryRecord r = (FlorMemoryRecord)bm.InternalMemory.GetMemoryRecord(0);
			Assert.Equal(0x111u, r.Code);
			Assert.Equal(21, r.Rnd);
			Assert.Equal("n1", r.Notes);
		}

		[Fact]
		public void BmAndSmxiToOxi()
		{
			OneXIControlUnit fromBm = OXIConverter.Convert(FlorUnit());
			Assert.Equal(CodingTypeEnum.FLOR_CERT, fromBm.CodingType);
			Assert.Equal(0x0456, fromBm.AlteraKey);
			// From rolling-code value 0xFF and only-originals value 0x00, the OneXI unit is
			// expected to report both DisableRnd and OnlyOriginals as true.
			Assert.True(fromBm.DisableRnd);
			Assert.True(fromBm.OnlyOriginals);
			Assert.Equal(21, ((OneXIMemoryRecord)fromBm.InternalMemory.GetMemoryRecord(0)).Rnd);

			SMXIControlUnit hcs = new SMXIControlUnit();
			hcs.CodingType = CodingTypeEnum.HCS;
			SMXIMemoryRecord rec = (SMXIMemoryRecord)MemoryTests.Record(hcs.InternalMemory, 0x999, 4);
			rec.Buttons = new bool[] { false, true, false, false };
			rec.Function = 2;
			hcs.InternalMemory.AddMemoryRecord(rec, true);
			OneXIControlUnit fromSmxi = OXIConverter.Convert(hcs);
			OneXIMemoryRecord o = (OneXIMemoryRecord)fromSmxi.InternalMemory.GetMemoryRecord(0);
			Assert.Equal(CodingTypeEnum.HCS, fromSmxi.CodingType);
			Assert.Equal(0x999u, o.Code);
			Assert.True(o.Buttons[1]);
			Assert.Equal(2, o.Function);
		}

		[Fact]
		public void OnlyFlorUnitsConvert()
		{
			BMControlUnit bio = new BMControlUnit();
			bio.CodingType = CodingTypeEnum.BIO;
			// A BIO unit is refused by both converters with MemoryFormatException.
			Assert.Throws<MemoryFormatException>(() => OXIConverter.Convert(bio));
			Assert.Throws<MemoryFormatException>(() => SMXIConverter.Convert(bio, "1"));
		}
	}
}
