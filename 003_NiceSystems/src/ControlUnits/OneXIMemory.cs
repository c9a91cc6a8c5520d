using System;
using Nice.Systems.Remotes;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// Memory of the OneXI (Opera) receivers, reached one record at a time: no header, 8-byte
	/// records, and each read or write block is one record (4 words).
	/// </summary>
	public partial class OneXIMemory : Memory
	{
		public const int RECORDS_NUMBER = 1024;
		private const int RECORD_SIZE = 8;
		private byte lastCodeUsed;

		public OneXIMemory()
			: base(1, RECORDS_NUMBER * RECORD_SIZE)
		{
			this.headerSize = 0;
			this.recordSize = RECORD_SIZE;
			this.minWordsToRead = RECORD_SIZE / 2;
			this.ReadWriteBlockSize = RECORD_SIZE / 2;
			this.CodingType = CodingTypeEnum.FLOR_CERT;
			this.UseSmartUpdate = true;
		}

		public override byte LastCodeUsed
		{
			get { return lastCodeUsed; }
			set { lastCodeUsed = value; }
		}

		/// <summary>
		/// The receiver is read through its own record interface, so whatever it returns is its
		/// memory; there is no header to check.
		/// </summary>
		public override bool IsValid()
		{
			return true;
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			OneXIMemoryRecord record = new OneXIMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(this.CodingType);
			return record;
		}
	}
}
