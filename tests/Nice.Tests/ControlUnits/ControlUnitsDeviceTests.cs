using Nice.BluePC.IO;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Tests.App;
using OBox;
using Xunit;

namespace Nice.Tests.ControlUnits
{
	/// <summary>
	/// The plug-in memory socket of the box stand-in (device 7) through the program's client
	/// memory manager and the receiver memories, as the BM and Moon controllers drive them.
	/// </summary>
	public class ControlUnitsDeviceTests
	{
		private static MemoryRecord Flor(Memory m, uint code, int rnd)
		{
			MemoryRecord r = new FlorMemoryRecord(m);
			r.Remote = RemotesFactory.getRemote(m.CodingType);
			r.Remote.Code = code;
			((RollingCodeRemote)r.Remote).Rnd = rnd;
			return r;
		}

		// A BM memory of two 128-byte banks goes on two plug-in memories: the write asks for the
		// second one, the read asks again, and each bank comes back from its own memory.
		[Fact]
		public void BanksAreWrittenAndReadOnTheMemoriesSwappedIn()
		{
			MemoryDevice socket = new MemoryDevice(new byte[] { 1, 1 }, new int[] { 128, 128 });
			TestApp.Server.Add(7, socket);
			BluePCClient client = TestApp.Data.Client;
			Assert.Equal(BMMemoryType.Eeprom, ((BluePCMemoryManager)(object)client.MemoryManager).GetMemoryType());

			Memory written = ControlUnitsFactory.getBMMemory(CodingTypeEnum.Smart4Qube, 2, BMMemory.DEFAULT_BUFFER_SIZE_128);
			written.MemoryManager = client.MemoryManager;
			int count = written.MaxCodesNumber / 2 + 2;
			for (uint i = 0; i < count; i++)
				Assert.True(written.AddMemoryRecord(Flor(written, 0x1000 + i, (int)i), true));
			int swaps = 0;
			written.SelectBank += delegate (ref bool result, int nextBank, Memory.MemoryOperationType op) { socket.Insert(nextBank); swaps++; result = true; };
			Assert.True(written.Save());

			socket.Insert(0);
			Memory read = ControlUnitsFactory.getBMMemory(CodingTypeEnum.Smart4Qube, 2, BMMemory.DEFAULT_BUFFER_SIZE_128);
			read.MemoryManager = client.MemoryManager;
			read.SelectBank += delegate (ref bool result, int nextBank, Memory.MemoryOperationType op) { socket.Insert(nextBank); swaps++; result = true; };
			Assert.True(read.Load());

			Assert.Equal(count, read.CodesCount);
			Assert.Equal(written.FindMemoryRecord(0x1000u + (uint)count - 1), read.FindMemoryRecord(0x1000u + (uint)count - 1));
			Assert.True(swaps >= 3);
		}
	}
}
