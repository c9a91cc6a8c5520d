/*
 * Drives BluePCClient over TCP against box processes run by OBoxFixture: probing, battery, keys,
 * description, MAC, radio type, plug-in and SMX memory, and error results. The fixture is created
 * once for the class, so the tests on box.Port share one box and whatever they write to it. Tests
 * that need other options, or that would leave keys changed, start their own box with box.Start.
 * Connect replaces the connector that all clients share, so each test connects before it uses its
 * client.
 */
using System;
using System.Diagnostics;
using Nice.BluePC.IO;
using Nice.Systems.ControlUnits;
using Xunit;

namespace Nice.Tests.BluePC
{
	/// <summary>
	/// The box client over the TCP connector against the O-Box stand-in.
	/// </summary>
	public class BluePCClientTests : IClassFixture<OBoxFixture>
	{
		private OBoxFixture box;

		public BluePCClientTests(OBoxFixture box)
		{
			this.box = box;
		}

		[Fact]
		public void ConnectsAndProbesTheBox()
		{
			// The versions expected are those the default box answers.
			BluePCClient client = box.Connect(box.Port);

			Assert.True(client.IsConnectionValid());
			Assert.Equal("1.4", client.GetBootFirmwareVersion());
			Assert.Equal("1.0", client.GetFirmwareVersion());
		}

		/// <summary>
		/// The box's answer for 5.0 V is expected to map to 0 percent, not to a negative value.
		/// </summary>
		[Theory]
		[InlineData("6.9", 100)]
		[InlineData("6.279", 49)]
		[InlineData("5.0", 0)]     // too low to measure: the box answers 0x9B
		public void BatteryIsAPercentageOfTheUsableBand(string volts, int percent)
		{
			BluePCClient client = box.Connect(box.Start("--battery " + volts));

			Assert.Equal(percent, client.CheckBatteryStatus());
		}

		[Fact]
		public void KeysAreWrittenAndReadBack()
		{
			// This test uses its own box because the keys it writes would stay on the shared one.
			BluePCClient client = box.Connect(box.Start(""));

			client.ReadOperaKeys();
			Assert.False(client.IsLocked());

			client.SetAlteraKey(0x0123);
			client.SetInstallerKey(0x1234);
			client.SetDistributorKey(0, 0x0042);
			// The client's key fields are zeroed so that the asserts below show values read from
			// the box, not values left over from the setters.
			client.DistributorKey = client.InstallerKey = client.AlteraKey = 0;
			client.ReadOperaKeys();

			// 0x0123 was written, but the Altera key reads back with its top nibble set, as
			// 0xF123.
			Assert.Equal(0xF123, client.AlteraKey);
			Assert.Equal(0xF123, client.GetOperaKey(BluePCClient.ALTERA_KEY));
			Assert.Equal(0x1234, client.InstallerKey);
			Assert.Equal(0x0042, client.DistributorKey);
			Assert.True(client.IsLocked());

			client.ResetKeys();
			// The first argument is the current distributor key, given as proof, and 0 is the new
			// key; after the reset the box reads unlocked again.
			client.SetDistributorKey(0x0042, 0);
			client.ReadOperaKeys();
			Assert.Equal(0xFFFF, client.AlteraKey);
			Assert.False(client.IsLocked());
		}

		[Fact]
		public void DescriptionIsWrittenAndReadBackAcrossTwoChunks()
		{
			BluePCClient client = box.Connect(box.Port);
			// This text is 49 characters long. Writing "Short" after it also checks that no tail
			// of the longer text is read back.
			string longText = "Installer of the north district, gate service 24h";

			client.SetOBoxDescription(longText);
			Assert.Equal(longText, client.GetOBoxDescription());

			client.SetOBoxDescription("Short");
			Assert.Equal("Short", client.GetOBoxDescription());
		}

		[Fact]
		public void MacIsWrittenAndReadBack()
		{
			BluePCClient client = box.Connect(box.Port);

			Assert.True(client.SetMAC(0x12345678));
			// The MAC reads back as an unsigned value.
			Assert.Equal(0x12345678u, client.GetMAC());
		}

		[Theory]
		[InlineData("433", BluePCClient.RadioTypeEnum.Freq_433)]
		[InlineData("868", BluePCClient.RadioTypeEnum.Freq_433_868)]
		[InlineData("none", BluePCClient.RadioTypeEnum.Unknown)]   // the box answers 0x64
		public void RadioTypeOfTheBox(string radio, BluePCClient.RadioTypeEnum expected)
		{
			BluePCClient client = box.Connect(box.Start("--radio " + radio));

			Assert.Equal(expected, client.GetRadioType());
		}

		[Fact]
		public void PlugInMemoryIsWrittenReadAndFormatted()
		{
			BluePCClient client = box.Connect(box.Port);
			IMemoryManager memory = client.MemoryManager;
			byte[] block = new byte[32];
			for (int i = 0; i < block.Length; i++)
				block[i] = (byte)(i + 1);

			// The memory type is compared as the raw value 3.
			Assert.Equal((BMMemoryType)3, ((BluePCMemoryManager)memory).GetMemoryType());
			Assert.True(memory.WriteMemoryBlock(16, block));
			// A read of (16, 16) returns all 32 bytes that were written, so its second argument is
			// not a byte count.
			Assert.Equal(block, memory.ReadMemoryBlock(16, 16));

			Assert.True(memory.FormatMemory());
			// After formatting, every byte of the block reads 0xFF.
			Assert.All(memory.ReadMemoryBlock(16, 16), b => Assert.Equal(0xFF, b));
		}

		[Fact]
		public void SmxMemoryIsWrittenAndReadBack()
		{
			BluePCClient client = box.Connect(box.Port);
			byte[] block = { 1, 2, 3, 4, 5, 6 };

			Assert.Equal("SM1A", client.SMXManager.GetFirmware());
			Assert.True(client.SMXManager.WriteMemoryBlock(100, block));
			// In the same way, reading 3 here returns the 6 bytes that were written.
			Assert.Equal(block, client.SMXManager.ReadMemoryBlock(100, 3));
		}

		[Fact]
		public void SmxWithoutReceiverIsAHardwareError()
		{
			BluePCClient client = box.Connect(box.Start("--smx none"));

			BluePCException e = Assert.Throws<BluePCException>(() => client.SMXManager.GetFirmware());
			Assert.Equal((byte)BluePCErrorEnum.HardwareError, e.ErrorCode);
		}

		[Fact]
		public void ABoxThatDoesNotAnswerFailsAfterTheRetries()
		{
			// The test pauses its own box so the shared box keeps answering. With SIGSTOP the
			// socket stays open, so each attempt waits out the 300 ms timeout instead of failing
			// at once.
			int port = box.Start("");
			BluePCClient client = box.Connect(port, 300);
			box.Pause(port);

			Stopwatch watch = Stopwatch.StartNew();
			BluePCException e = Assert.Throws<BluePCException>(() => client.GetBootFirmwareVersion());

			Assert.Equal((byte)BluePCErrorEnum.CommunicaionError, e.ErrorCode);
			// Three attempts of 300 ms each give at least 900 ms.
			Assert.True(watch.ElapsedMilliseconds >= 3 * 300, "three attempts, each waiting for the timeout");
		}

		[Fact]
		public void AResultCodeFromTheBoxSurfacesAsBluePCException()
		{
			BluePCClient client = box.Connect(box.Port);
			client.ReadOperaKeys();

			// the distributor key changes only with the current key as proof
			BluePCException e = Assert.Throws<BluePCException>(() => client.SetDistributorKey((ushort)(client.DistributorKey + 1), 0x0099));

			// The box refuses the wrong proof, and its result code 5 comes back unchanged as
			// ErrorCode. Nothing is changed on the shared box.
			Assert.Equal(5, e.ErrorCode);
		}
	}
}
