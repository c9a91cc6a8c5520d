using System;
using Nice.Systems.Remotes;

namespace Nice.Systems.ControlUnits
{
	public class SMXIMemory : Memory
	{
		byte lastCodeUsed;

		//------------------------------------------------
		/// <summary>
		/// Inizializza tutti dei parametri della memoria usando
		/// il circuito tipico dell' SMXI
		/// </summary>
		//------------------------------------------------
		public SMXIMemory() : base(1, 2048)
		{
			// minWordsToRead is in words: 8 words are 16 bytes.
			minWordsToRead = 8;			// leggo almeno 16 byte
			headerSize = 0;				// dimensione byte intestazione
			recordSize = 8;				// dimensione byte di un record
			// AddMemoryRecord accepts only records whose remote has this coding type.
			CodingType = CodingTypeEnum.FLOR;
			UseSmartUpdate = true;
		}

		#region properties
		
		//------------------------------------------------
		/// <summary>
		/// Last code used: L'ultimo codice utilizzato
		/// </summary>
		//------------------------------------------------
		public override byte LastCodeUsed
		{
			get {return lastCodeUsed;}
			set {
				lastCodeUsed = value;
			}
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			SMXIMemoryRecord mr = new SMXIMemoryRecord(this);
			mr.Remote = RemotesFactory.getRemote(this.codingType);
			return mr;
		}

		#endregion properties

		#region public
		//------------------------------------------------
		/// <summary>
		/// Formattazione memoria SMXI
		/// </summary>
		//------------------------------------------------
		public override bool Format(bool writeHeader)
		{
			int i=0;
			ushort address = 0;
			try
			{
				OnProgress(0, 0);
				// Writes 0xFF over the whole memory block by block on the device; 2048 bytes in
				// 32-byte blocks is 64 writes.
				int maxBlocks = Data.Length/(this.ReadWriteBlockSize*2);
				byte[] buffer = new byte[this.ReadWriteBlockSize*2];
				for(i=0; i<buffer.Length; i++) 
				{
					buffer[i] = 0xFF;
				}
				for(i=0; i<maxBlocks; i++) 
				{
					MemoryManager.WriteMemoryBlock(address,buffer);
					address += this.ReadWriteBlockSize;
					OnProgress(i, maxBlocks);
				}
				// The local image is reset only after every device write has succeeded.
				LocalFormat();
				return true;
			}
			catch(Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}

		//------------------------------------------------
		/// <summary>
		/// Verifica validità SMXI
		/// </summary>
		/// <returns></returns>
		//------------------------------------------------
		public override bool IsValid()
		{
			// Valid only when the last load found at least one byte not 0xFF.
			return !IsVirgin;
		}
		#endregion public

	}
}
