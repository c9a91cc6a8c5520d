/*
 * Tests the program's code memories against ImageMemoryManager, which stands in for a receiver. It
 * holds a byte image filled with 0xFF, reads and writes blocks addressed in two-byte words, and
 * answers the record operations with the slot address, high byte first, followed by the record.
 * Record builds a typed record with its remote for whichever memory family a test uses. The tests
 * then check the byte layout of each family, adding, finding and removing codes, merging codes,
 * the device record operations, and a save and load through the image. They also check the header
 * flags, the MOT and transponder rules, and how Moon memories are told apart.
 */
using System;
using System.Collections.Generic;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Xunit;

namespace Nice.Tests.Systems
{
	/// <summary>
	/// Memory manager over a byte image, with the record operations answering
	/// [addrHi][addrLo][record] like the receivers do.
	/// </summary>
	public class ImageMemoryManager : IMemoryManager
	{
		/// <summary>
		/// Raw memory image in bytes; block addresses index it in words, so block address n starts
		/// at byte n*2.
		/// </summary>
		public byte[] Image;
		/// <summary>
		/// The address that InsertCode and FindCode report; SetMemoryCode reports the address it is
		/// given instead.
		/// </summary>
		public int SlotAddress;
		/// <summary>
		/// Counts every WriteMemoryBlock call, including calls refused by RefuseWrites, because the
		/// count goes up before the check.
		/// </summary>
		public int Writes;
		/// <summary>
		/// When set, writes return false and leave Image unchanged; this is how a failed header
		/// write is simulated.
		/// </summary>
		public bool RefuseWrites;

		public ImageMemoryManager(int size)
		{
			Image = new byte[size];
			// A new image reads as all 0xFF, the same state that FormatMemory restores.
			for (int i = 0; i < size; i++) Image[i] = 0xFF;
		}

		public byte[] ReadMemoryBlock(ushort address, byte length)
		{
			// Length is in words, so reading 4 at address 10 copies 8 bytes starting at byte 20;
			// Array.Copy throws if this runs past the image.
			byte[] b = new byte[length * 2];
			Array.Copy(Image, address * 2, b, 0, b.Length);
			return b;
		}

		public bool WriteMemoryBlock(ushort address, byte[] buffer)
		{
			Writes++;
			if (RefuseWrites) return false;
			Array.Copy(buffer, 0, Image, address * 2, buffer.Length);
			return true;
		}

		public bool FormatMemory()
		{
			for (int i = 0; i < Image.Length; i++) Image[i] = 0xFF;
			return true;
		}

		/// <summary>
		/// Frames a record as the device does: address 0x0100 gives 0x01, 0x00, then the record
		/// bytes.
		/// </summary>
		private byte[] Reply(int address, byte[] rec)
		{
			byte[] r = new byte[rec.Length + 2];
			r[0] = (byte)(address >> 8);
			r[1] = (byte)address;
			Array.Copy(rec, 0, r, 2, rec.Length);
			return r;
		}

		public byte[] InsertCode(byte[] buf) { return Reply(SlotAddress, buf); }
		public byte[] FindCode(byte[] buf) { return Reply(SlotAddress, buf); }
		public byte[] SetMemoryCode(int address, byte[] buf) { return Reply(address, buf); }
	}

	public class MemoryTests
	{
		/// <summary>
		/// The record class follows the memory type, and any memory not listed gets a
		/// MOTMemoryRecord; Rnd is set only on rolling-code remotes, so rnd is ignored for the
		/// others.
		/// </summary>
		internal static MemoryRecord Record(Memory m, uint code, int rnd)
		{
			MemoryRecord r;
			if (m is FlorMemory) r = new FlorMemoryRecord(m);
			else if (m is BIOMemory) r = new BIOMemoryRecord(m);
			else if (m is SMXIMemory) r = new SMXIMemoryRecord(m);
			else if (m is OneXIMemory) r = new OneXIMemoryRecord(m);
			else if (m is TransponderMemory) r = new TransponderMemoryRecord(m);
			else r = new MOTMemoryRecord(m);
			r.Remote = RemotesFactory.getRemote(m.CodingType);
			r.Remote.Code = code;
			if (r.Remote is RollingCodeRemote) ((RollingCodeRemote)r.Remote).Rnd = rnd;
			return r;
		}

		/// <summary>
		/// Flor stores 0x08123456 high byte first and then rnd 0x1234 as 0x12, 0x34; SMXI stores
		/// the code low byte first (0x78, 0x56, 0x34, 0x02) and rnd 0x0102 as 0x02, 0x01.
		/// </summary>
		public static IEnumerable<object[]> Layouts()
		{
			// memory, code, rnd, expected slot bytes (header skipped)
			yield return new object[] { new FlorMemory(1, 2048), 0x08123456u, 0x1234, new byte[] { 0x08, 0x12, 0x34, 0x56, 0x12, 0x34 } };
			yield return new object[] { new BIOMemory(1, 128), 0x1234u, 0, new byte[] { 0x12, 0x34 } };
			yield return new object[] { new SMXIMemory(), 0x02345678u, 0x0102, new byte[] { 0x78, 0x56, 0x34, 0x02, 0x02, 0x01 } };
			yield return new object[] { new OneXIMemory(), 0x08123456u, 0xABCD, new byte[] { 0x08, 0x12, 0x34, 0x56, 0xAB, 0xCD } };
			yield return new object[] { new TransponderMemory(1, 2048), 0x12345678u, 0, new byte[] { 0x12, 0x34, 0x56, 0x78 } };
		}

		[Theory]
		[MemberData(nameof(Layouts))]
		public void RecordIsStoredInTheFamilyLayoutAndDecodesBack(Memory m, uint code, int rnd, byte[] expected)
		{
			Assert.True(m.AddMemoryRecord(Record(m, code, rnd), false));
			// The records fill the end of Data after the header, so the first slot starts
			// MaxCodesNumber*RecordSize bytes before the end.
			int start = m.Data.Length - m.MaxCodesNumber * m.RecordSize;
			byte[] slot = new byte[expected.Length];
			Array.Copy(m.Data, start, slot, 0, slot.Length);
			Assert.Equal(expected, slot);

			MemoryRecord back = Record(m, 0, 0);
			back.Decode(m.Data, start);
			// A BIO record decodes with bit 0x80000 set, so 0x1234 reads back as 0x81234.
			Assert.Equal(m is BIOMemory ? (code | 0x80000) : code, back.Code);
			if (back is RollingCodeMemoryRecord)
				Assert.Equal(rnd, ((RollingCodeMemoryRecord)back).Rnd);
		}

		[Fact]
		public void SmxiRecordKeepsButtonsAndFunction()
		{
			SMXIMemory m = new SMXIMemory();
			SMXIMemoryRecord r = (SMXIMemoryRecord)Record(m, 0x123, 5);
			r.Buttons = new bool[] { true, false, true, false };
			r.Function = 3;
			byte[] buf = new byte[8];
			r.Encode(buf, 0);
			// With the first and third buttons set, the high nibble of byte 3 is 0x50, which is
			// bits 4 and 6.
			Assert.Equal(0x50, buf[3] & 0xF0);
			Assert.Equal(0x40, buf[6]);
			SMXIMemoryRecord back = new SMXIMemoryRecord(m);
			back.Decode(buf, 0);
			Assert.Equal(new bool[] { true, false, true, false }, back.Buttons);
			Assert.Equal(3, back.Function);
		}

		[Fact]
		public void AddFindRemoveAndCount()
		{
			FlorMemory m = new FlorMemory(1, 2048);
			Assert.True(m.AddMemoryRecord(Record(m, 100, 1), true));
			Assert.True(m.AddMemoryRecord(Record(m, 200, 2), true));
			Assert.True(m.AddMemoryRecord(Record(m, 100, 9), true));   // duplicate: success, nothing added
			Assert.Equal(2, m.CodesCount);
			// LastCodeIndex is the index of the last used slot, which is 1 with two codes stored.
			Assert.Equal(1, m.LastCodeIndex);
			Assert.Equal(1, m.FindMemoryRecord(200u));

			Assert.True(m.RemoveMemoryRecord(Record(m, 100, 0)));
			Assert.True(m.IsRecordNullOrEmpty(0));
			Assert.Equal(1, m.CodesCount);
			// The slot freed at index 0 is filled before a new slot is appended.
			Assert.True(m.AddMemoryRecord(Record(m, 300, 3), true));   // reuses the freed slot
			Assert.Equal(0, m.FindMemoryRecord(300u));
			// A record whose coding differs from the memory's coding is refused.
			Assert.False(m.AddMemoryRecord(Record(new BIOMemory(1, 128), 5, 0), true)); // other coding
		}

		[Fact]
		public void CodesOfAnotherMemoryReplaceOrMerge()
		{
			FlorMemory a = new FlorMemory(1, 2048);
			a.AddMemoryRecord(Record(a, 1, 0), true);
			FlorMemory b = new FlorMemory(1, 2048);
			MemoryRecord same = Record(b, 1, 0);
			same.Notes = "new notes";
			b.AddMemoryRecord(same, true);
			b.AddMemoryRecord(Record(b, 2, 0), true);

			// With true, the record with the matching code takes the other memory's notes and
			// missing codes are added; the merge that follows leaves the count at 2 because both
			// codes are already present.
			a.CopyCodes(b, true);
			Assert.Equal("new notes", a.GetMemoryRecord(0).Notes);
			Assert.Equal(1, a.FindMemoryRecord(2u));

			a.CopyCodes(b, false);
			Assert.Equal(2, a.CodesCount);
		}

		[Theory]
		[InlineData(0x0001, 1)]
		[InlineData(0x0100, 256)]
		[InlineData(0x03E7, 999)]
		public void DeviceRecordOperationsTakeTheSlotAddressHighByteFirst(int slot, int expected)
		{
			// The two reply bytes are read as high*256+low, so 0x03E7 gives 3*256+231 = 999.
			FlorMemory m = new FlorMemory(1, 2048);
			ImageMemoryManager mm = new ImageMemoryManager(2048) { SlotAddress = slot };
			m.MemoryManager = mm;
			MemoryRecord r = Record(m, 0x1234, 7);
			Assert.Equal(expected, m.InsertRecord(r).Address);
			Assert.Equal(expected, m.FindRecord(r).Address);
			MemoryRecord deleted = m.DeleteRecord(r);
			Assert.Equal(expected, deleted.Address);
			Assert.Equal(0u, deleted.Code);
		}

		[Fact]
		public void SaveThenLoadGivesTheSameCodes()
		{
			ImageMemoryManager mm = new ImageMemoryManager(2048);
			SMXIMemory m = new SMXIMemory { MemoryManager = mm };
			for (uint c = 1; c <= 10; c++)
				m.AddMemoryRecord(Record(m, c, (int)c), true);
			// Ten codes, 1 to 10, each with rnd equal to its code, so slot 6 must read back rnd 7
			// after loading into a second memory over the same image.
			Assert.True(m.Save());

			SMXIMemory read = new SMXIMemory { MemoryManager = mm };
			Assert.True(read.Load());
			Assert.Equal(10, read.CodesCount);
			Assert.Equal(9, read.LastCodeIndex);
			Assert.Equal(7, ((RollingCodeMemoryRecord)read.GetMemoryRecord(6)).Rnd);
			Assert.True(read.IsValid());
		}

		// Rule: settings copied from another memory mark the header for the next save, and a
		// header that the device does not take fails the format.
		[Fact]
		public void CopiedSettingsMarkTheHeaderAndAFailedHeaderWriteFails()
		{
			ImageMemoryManager mm = new ImageMemoryManager(128);
			MOTMemory m = new MOTMemory(1, 128) { MemoryManager = mm };
			// Save then Load leaves the header clean, so the dirty flag asserted below comes from
			// CopySettings alone.
			Assert.True(m.Save());
			Assert.True(m.Load());
			MOTMemory other = new MOTMemory(1, 128);
			other.Timer1 = 686;
			m.CopySettings(other);
			Assert.True(m.IsHeaderDirty);

			mm.RefuseWrites = true;
			// Formatting with the header write refused makes Format fail.
			Assert.False(m.Format(true));
		}

		[Fact]
		public void MotHeaderAndModes()
		{
			MOTMemory m = new MOTMemory(4, 128);
			Assert.True(m.IsValid());
			Assert.Equal(333333u, m.ProgrammingPassword);
			// A zero password value switches the memory to easy programming mode.
			m.ProgrammingPasswordValue = 0;
			Assert.Equal(MoonMemory.ProgrammingModeEnum.Easy, m.Mode);
			Assert.Equal(MoonMemory.ProgrammingModeEnum.EASY, m.Mode);
			m.Disable3 = true;
			Assert.True(m.Disable3);
			Assert.False(m.Disable2);
			m.Timer1 = 686;
			// The test expects Timer1 = 686 to read as 1 minute 30 seconds.
			Assert.Equal(1, m.TimerMinutes1);
			Assert.Equal(30, m.TimerSeconds1);
			Assert.True(new BBMOTMemory(1, 128).IsBluebusVersion);
			Assert.False(m.IsBluebusVersion);
		}

		[Fact]
		public void TransponderMastersAndVersions()
		{
			TransponderMemory m = new TransponderMemory(4, 128);
			Assert.True(m.IsValid());
			// A new transponder memory reports a missing master until codes 11 and 12 are added.
			Assert.True(m.MissingMaster());
			m.AddMemoryRecord(Record(m, 11, 0), true);
			m.AddMemoryRecord(Record(m, 12, 0), true);
			Assert.False(m.MissingMaster());
		}

		[Fact]
		public void MoonProbeTellsMotFromTransponderMemory()
		{
			ImageMemoryManager mm = new ImageMemoryManager(128);
			MOTMemory mot = new MOTMemory(1, 128) { MemoryManager = mm };
			mot.AddMemoryRecord(Record(mot, 42, 0), true);
			Assert.True(mot.Save());

			// The same image loads as either kind, but only the MOT reading passes IsValid and
			// finds code 42 in slot 0.
			MoonMemory asMom = ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOM, 1, 128, false);
			asMom.MemoryManager = mm;
			Assert.True(asMom.Load());
			Assert.False(asMom.IsValid());
			MoonMemory asMot = ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOT, 1, 128, false);
			asMot.MemoryManager = mm;
			Assert.True(asMot.Load());
			Assert.True(asMot.IsValid());
			Assert.Equal(42u, asMot.GetMemoryRecord(0).Code);
		}
	}
}
