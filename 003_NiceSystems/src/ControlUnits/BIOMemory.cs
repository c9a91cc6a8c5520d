using System;
using Nice.Systems.Remotes;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// BM memory of BIO codes: the 8-byte BM header followed by 2-byte records.
	/// </summary>
	public class BIOMemory : BMMemory
	{
		public BIOMemory(int banksNumber, int bankSize)
			: base(banksNumber, bankSize)
		{
			this.headerSize = 8;
			this.recordSize = 2;
			this.minWordsToRead = 4;
			this.CodingType = CodingTypeEnum.BIO;
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			BIOMemoryRecord record = new BIOMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(CodingTypeEnum.BIO);
			return record;
		}

		/// <summary>
		/// A BM memory is recognised by its lock byte, which holds one of the three values the
		/// BM header uses.
		/// </summary>
		public override bool IsValid()
		{
			return !IsVirgin && (LockedValue == VALUE_OFF || LockedValue == VALUE_ON || LockedValue == 0xFF);
		}
	}
}
