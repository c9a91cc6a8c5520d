using Nice.BluePC.IO;
using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Tests.App;
using OBox;
using Xunit;

namespace Nice.Tests.Remotes
{
	/// <summary>
	/// The remote jobs through the program's box client, its device managers and the remote
	/// programmer, as the remote panels join them, against the box stand-in of the test run.
	/// </summary>
	public class RemotesDeviceTests
	{
		/// <summary>
		/// The program's client, with the given remote on the box's programming slot.
		/// </summary>
		private static BluePCClient Box(SimulatedRemote remote)
		{
			TestApp.Server.Add(1, new RemoteProgrammerDevice(remote));
			TestApp.Server.Add(2, new CompositeDevice(new RadioFrameDevice(remote)));
			TestApp.Server.Add(3, new OpticalDevice(remote));
			return TestApp.Data.Client;
		}

		private static T Read<T>(BluePCClient client, CodingTypeEnum coding) where T : Remote
		{
			Remote r = RemotesFactory.getRemote(coding);
			r.Decode(client.RadioDeviceManager.ReadFrame(coding));
			return (T)r;
		}

		private static FlorRemote Flor(uint code, int rnd, int codesNumber)
		{
			FlorRemote r = new FlorRemote();
			r.CodesNumber = codesNumber;
			r.Code = code;
			r.Rnd = rnd;
			return r;
		}

		// Change code/RND (clone): the check finds the remote, the write goes to its slot, and the
		// next reception decodes the new code and RND.
		[Theory]
		[InlineData("FLOR", CodingTypeEnum.FLOR)]
		[InlineData("SMILO", CodingTypeEnum.HCS)]
		public void CloneChangesTheTransmittedCodeAndRnd(string family, CodingTypeEnum coding)
		{
			BluePCClient client = Box(new SimulatedRemote(family, 0x80123, 1, 7));
			RemoteProgrammer programmer = new RemoteProgrammer(client.RemoteConnectorManager);
			RollingCodeRemote clone = (RollingCodeRemote)RemotesFactory.getRemote(coding);
			clone.CodesNumber = 1;
			clone.Code = 0x85432;
			clone.Rnd = 321;

			byte slot = 0;
			Assert.True(programmer.CheckRemote(clone, ref slot));
			Assert.Equal(1, slot);
			Assert.True(programmer.WriteRemoteCode(clone, clone.CodesNumber));

			RollingCodeRemote read = Read<RollingCodeRemote>(client, coding);
			Assert.Equal(0x85432u, read.VirtualCode);
			Assert.Equal(321, read.Rnd);
		}

		[Theory]
		[InlineData("BIO", CodingTypeEnum.BIO)]
		[InlineData("FLO", CodingTypeEnum.FLO)]
		public void CloneOfAFixedCodeRemote(string family, CodingTypeEnum coding)
		{
			BluePCClient client = Box(new SimulatedRemote(family, 0x81111, 1, 0));
			RemoteProgrammer programmer = new RemoteProgrammer(client.RemoteConnectorManager);
			Remote clone = RemotesFactory.getRemote(coding);
			clone.CodesNumber = 1;
			clone.Code = 0x8ABCD;

			Assert.True(programmer.WriteRemoteCode(clone, 1));
			Assert.Equal(clone.Code, Read<Remote>(client, coding).Code);
		}

		// Two-slot remote: the clone goes to slot 2 and slot 1 is disabled; restoring the original
		// code disables slot 2 and the factory code comes back.
		[Fact]
		public void TwoSlotRemoteClonedThenRestored()
		{
			BluePCClient client = Box(new SimulatedRemote("FLOR", 0x0111111, 2, 1));
			RemoteProgrammer programmer = new RemoteProgrammer(client.RemoteConnectorManager);
			FlorRemote clone = Flor(0x0222222, 0, 2);

			Assert.True(programmer.WriteRemoteCode(clone, 2));
			Assert.True(programmer.DisableRemoteCode(clone, 1));
			FlorRemote read = Read<FlorRemote>(client, CodingTypeEnum.FLOR);
			Assert.Equal(0x0222222u, read.VirtualCode);
			Assert.False(read.IsOriginal());

			byte slot = 0;
			Assert.True(programmer.CheckRemote(clone, ref slot));
			Assert.Equal(2, slot);
			Assert.True(programmer.DisableRemoteCode(clone, 2));
			Assert.Equal(0x0111111u, Read<FlorRemote>(client, CodingTypeEnum.FLOR).Code);
		}

		// Flor options: RND off is transmitted as OFF, the factory reset turns it back on and gives
		// back the factory code; the Altera key is written with its high nibble forced to F.
		[Fact]
		public void FlorRndOptionAlteraAndFactoryReset()
		{
			SimulatedRemote slotRemote = new SimulatedRemote("FLOR", 0x0333333, 1, 40);
			BluePCClient client = Box(slotRemote);
			RemoteProgrammer programmer = new RemoteProgrammer(client.RemoteConnectorManager);
			FlorRemote r = Flor(0x0444444, 0, 1);

			Assert.True(programmer.WriteRemoteCode(r, 1));
			Assert.True(programmer.EnableRND(r, false));
			Assert.Equal("OFF", Read<FlorRemote>(client, CodingTypeEnum.FLOR).RndAsText);

			Assert.True(programmer.SetAltera(r, 0x0123));
			Assert.Equal(0xF123, slotRemote.Altera);

			Assert.True(programmer.ResetAll(r));
			Assert.True(programmer.SetAltera(r, 0xFFFF));
			FlorRemote read = Read<FlorRemote>(client, CodingTypeEnum.FLOR);
			Assert.Equal(0x0333333u, read.Code);
			Assert.NotEqual("OFF", read.RndAsText);
			Assert.Equal(0xFFFF, slotRemote.Altera);
		}

		// Factory reset of a BIO remote succeeds; the Altera key is a Flor command only.
		[Fact]
		public void BioResetHasNoAlteraKey()
		{
			BluePCClient client = Box(new SimulatedRemote("BIO", 0x81234, 1, 0));
			RemoteProgrammer programmer = new RemoteProgrammer(client.RemoteConnectorManager);
			BIORemote bio = new BIORemote();
			Assert.True(programmer.ResetAll(bio));
			Assert.Equal(0x81234u, Read<Remote>(client, CodingTypeEnum.BIO).Code);
		}

		// A remote of another family on the slot, or none, does not answer: the check and the
		// writes fail and the radio receives nothing.
		[Theory]
		[InlineData("BIO")]
		[InlineData("none")]
		public void RemoteThatDoesNotAnswer(string onSlot)
		{
			BluePCClient client = Box(SimulatedRemote.Parse(onSlot));
			RemoteProgrammer programmer = new RemoteProgrammer(client.RemoteConnectorManager);
			FlorRemote r = Flor(0x0555555, 0, 1);

			byte slot = 0;
			Assert.False(programmer.CheckRemote(r, ref slot));
			Assert.False(programmer.WriteRemoteCode(r, 1));
			BluePCException e = Assert.Throws<BluePCException>(() => client.RadioDeviceManager.ReadFrame(CodingTypeEnum.FLOR));
			Assert.NotEqual(1, e.ErrorCode);
		}

		// Receptions of one rolling-code remote repeat the code with the RND one higher each time
		// (what the double-read confirmation and the RND window of the code capture accept).
		[Fact]
		public void ConsecutiveReceptionsRepeatTheCodeWithTheNextRnd()
		{
			BluePCClient client = Box(new SimulatedRemote("FLOR", 0x0666666, 1, 10));
			FlorRemote first = Read<FlorRemote>(client, CodingTypeEnum.FLOR);
			FlorRemote second = Read<FlorRemote>(client, CodingTypeEnum.FLOR);
			Assert.Equal(first.Code, second.Code);
			Assert.Equal(first.Rnd + 1, second.Rnd);
		}
	}
}
