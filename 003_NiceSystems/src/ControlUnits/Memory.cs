/*
 * Keeps a byte image of a device memory split into banks: an optional header at the start, then
 * fixed-size records, mirrored by a list of decoded MemoryRecord objects indexed by slot.
 * Subclasses supply the header and record sizes, the empty record and the last-code byte. Load
 * reads the device block by block through IMemoryManager until it has passed the last non-empty
 * record, and it asks the SelectBank event before each change of bank. Save writes either the
 * whole used range or only the header and dirty records. Add, remove and set keep the list, the
 * image, CodesCount and LastCodeIndex in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Nice.Systems.Remotes;
using Nice.Common.Utils;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
	public abstract class Memory : Device, INotifyPropertyChanged
	{
		#region properties


		//----------------------------------------------------------------
		// INotifyPropertyChanged
		//----------------------------------------------------------------
		public event PropertyChangedEventHandler PropertyChanged;
		protected void NotifyPropertyChanged(String info)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		//----------------------------------------------------------------
		// ErrorDetail
		//----------------------------------------------------------------
		private string errorDetail;
		/// <summary>
		/// Holds the message of the last exception caught during load, save, format or write. Load
		/// and SaveAll clear it first, while the other paths leave an older message in place until
		/// they fail.
		/// </summary>
		public string ErrorDetail
		{
			get { return errorDetail; }
			set { errorDetail = value; }
		}
		

		//-------------------------------------------------------
		// ReadWriteBlockSize
		//-------------------------------------------------------
		private byte readWriteBlockSize;
		/// <summary>
		/// Counted in 16-bit words, not bytes. Each read or write moves ReadWriteBlockSize*2 bytes,
		/// and block addresses advance by this value. The constructor sets it to 16, which gives
		/// 32-byte blocks.
		/// </summary>
		public byte ReadWriteBlockSize
		{
			get { return readWriteBlockSize; }
			set { readWriteBlockSize = value; }
		}
		
		//-------------------------------------------------------
		// MinWordToRead
		//-------------------------------------------------------
		protected byte minWordsToRead;
		
		//----------------------------------------------------------------
		// Data
		//----------------------------------------------------------------
		protected byte[] data;
		/// <summary>
		/// The whole image, header included. Unused bytes hold 0xFF. Replacing the array changes
		/// MaxCodesNumber and the bounds of every encode and decode.
		/// </summary>
		public byte[] Data
		{
			get { return data; }
			set { data = value; }
		}

		
		
		//----------------------------------------------------------------
		// RecordList
		//----------------------------------------------------------------
		protected List<MemoryRecord> recordList;
		/// <summary>
		/// List entry i corresponds to the bytes at headerSize + i*recordSize in data. Entries are
		/// added only as slots come into use, so Count can be lower than MaxCodesNumber.
		/// </summary>
		public List<MemoryRecord> RecordList
		{
			get { return this.recordList; }
		}

		//----------------------------------------------------------------
		// MemoryManager
		//----------------------------------------------------------------
		IMemoryManager memoryManager;
		/// <summary>
		/// The device link used by Load, WriteBlock, Format and the direct record calls. Those
		/// calls catch the exception raised when it is unset and return false or null instead.
		/// </summary>
		public IMemoryManager MemoryManager
		{
			get { return this.memoryManager; }
			set { memoryManager = value; }
		}



		//----------------------------------------------------------------
		// dimensione intestazione (in byte)
		//----------------------------------------------------------------
		protected int headerSize;

		//----------------------------------------------------------------
		// dimensione record (in byte)
		//----------------------------------------------------------------
		protected int recordSize;
		public int RecordSize
		{
			get { return this.recordSize; }
		}

		//----------------------------------------------------------------
		// Massimo numero di codici contenibili in memoria
		//----------------------------------------------------------------
		public int MaxCodesNumber
		{
			get
			{
				// Counts the whole records that fit after the header. With one 2048-byte bank, no
				// header and 8-byte records, this gives 2048 / 8 = 256.
				return (data.Length - headerSize) / recordSize;
			}
		}


		//-------------------------------------------------------
		// BanksNumber
		//-------------------------------------------------------
		private int banksNumber;
		/// <summary>
		/// BanksNumber and BankSize fix the image length in the constructor. Changing either one
		/// later does not resize data.
		/// </summary>
		public int BanksNumber
		{
			get { return banksNumber; }
			set { banksNumber = value; }
		}

		//-------------------------------------------------------
		// BankSize
		//-------------------------------------------------------
		private int bankSize;
		public int BankSize
		{
			get { return bankSize; }
			set { bankSize = value; }
		}

		//-------------------------------------------------------
		// CurrentBank
		//-------------------------------------------------------
		protected int currentBank;
		/// <summary>
		/// The bank the device is assumed to be switched to. WriteBlock compares against it to
		/// decide whether to raise SelectBank, and Load steps it once per bank.
		/// </summary>
		public int CurrentBank
		{
			get { return this.currentBank;}			
		}
	

		//-------------------------------------------------------
		// CurrentBlock
		//-------------------------------------------------------
		protected int currentBlock;
		/// <summary>
		/// Blocco corrente. Calcolato come offset reale in byte diviso per il 
		/// numero di byte letti al volta ovverosia { readWriteBlockSize * 2 }
		/// </summary>
		public int CurrentBlock
		{
			// Within this class it is only reset and incremented, by Load, SaveAll and SaveDirty,
			// as a running block count.
			get { return this.currentBlock; }
		}
		

		//-----------------------------------------------------------
		// BlockRecordsNumber
		//-----------------------------------------------------------
		public int BlockRecordsNumber
		{
			// Records per read/write block: 16 words * 2 = 32 bytes over 8-byte records gives 4.
			// Integer division drops a partial record.
			get { return readWriteBlockSize * 2 / recordSize; } // 2 perche lean legge word (2 byte)
		}



		//-----------------------------------------------------------
		// LastCodeIndex
		//-----------------------------------------------------------
		private int lastCodeIndex;
		/// <summary>
		/// Is -1 when no slot is used, otherwise the highest slot index taken. AddMemoryRecord
		/// raises it and FindLastValidCode advances it during load. RemoveMemoryRecord leaves it
		/// unchanged, so emptied slots stay inside the range.
		/// </summary>
		public int LastCodeIndex
		{
			get { return lastCodeIndex; }
			set { lastCodeIndex = value; }
		}

		//-----------------------------------------------------------
		// FirstCodeInsert
		//-----------------------------------------------------------
		private int firstCodeInsert;
		/// <summary>
		/// The slot where AddMemoryRecord starts its duplicate and free-slot search. Slots below it
		/// are never chosen or compared by that search.
		/// </summary>
		public int FirstCodeInsert
		{
			get { return firstCodeInsert; }
			set { firstCodeInsert = value; }
		}

		//-----------------------------------------------------------
		// CodesCount
		//-----------------------------------------------------------
		private int codesCount;
		/// <summary>
		/// Number of stored records whose code is not 0. Add, remove and Load keep it up to date
		/// incrementally instead of recounting it.
		/// </summary>
		public virtual int CodesCount
		{
			get { return codesCount; }
			set { codesCount = value; }
		}
		

		//-----------------------------------------------------------
		// SelectBankEventHandler
		//-----------------------------------------------------------
		public delegate void SelectBankEventHandler(ref bool result, int nextBank, MemoryOperationType opType);
		/// <summary>
		/// Tells a SelectBank handler which operation needs the bank change.
		/// </summary>
		public enum MemoryOperationType
		{
			Read=0,
			Write=1,
			Format=2
		};

		private event SelectBankEventHandler SelectBankEvent;
		/// <summary>
		/// Raised before the device has to switch to another bank. A handler sets result to false
		/// to cancel the switch.
		/// </summary>
		public event SelectBankEventHandler SelectBank
		{
			add    { this.SelectBankEvent += value; }
			remove { this.SelectBankEvent -= value; }
		}
		/// <summary>
		/// With no handler attached, the switch is approved by setting result to true. With a
		/// handler, result keeps the caller's value unless the handler changes it.
		/// </summary>
		protected void OnSelectBank(ref bool result, int nextBank, MemoryOperationType opType)
		{
			if(SelectBankEvent != null)
				SelectBankEvent(ref result, nextBank, opType);
			else
				result = true;
		}

		
		//-----------------------------------------------------------
		// ProgressEventHandler
		//-----------------------------------------------------------
		public delegate void ProgressEventHandler(int value, int total);
		private event ProgressEventHandler ProgressEvent;
		/// <summary>
		/// Every call in this class passes 0 as the total, so only the step count advances.
		/// </summary>
		public event ProgressEventHandler Progress
		{
			add    { this.ProgressEvent += value; }
			remove { this.ProgressEvent -= value; }
		}
		protected void OnProgress(int value, int total)
		{
			if(ProgressEvent != null) 
				ProgressEvent(value, total);
		}



		//-----------------------------------------------------------
		// IsDirty
		//-----------------------------------------------------------
		protected bool isDirty;
		/// <summary>
		/// Setting it always raises DirtyUpdated, even when the value does not change. IsDirty
		/// itself is raised only on a real change.
		/// </summary>
		public bool IsDirty
		{
			get {return isDirty;}
			set 
			{
				if (value != isDirty)
				{
					this.isDirty = value;
					NotifyPropertyChanged("IsDirty");
				}
				NotifyPropertyChanged("DirtyUpdated");
			}
		}

		//-----------------------------------------------------------
		// isHeaderDirty
		//-----------------------------------------------------------
		private bool isHeaderDirty;
		/// <summary>
		/// Setting it to true also marks the whole memory dirty, while setting it to false leaves
		/// IsDirty alone. SaveHeader writes the header only while this is true.
		/// </summary>
		public bool IsHeaderDirty
		{
			get {return isHeaderDirty;}
			set 
			{
				isHeaderDirty = value;
				if (IsHeaderDirty)
					IsDirty = true;
			}
		}

		//-----------------------------------------------------------
		// isNew
		//-----------------------------------------------------------
		protected bool isNew;
		/// <summary>
		/// True after LocalFormat, and after a Load without smart update. In that state Save writes
		/// the whole used range instead of only dirty records.
		/// </summary>
		public bool IsNew
		{
			get { return isNew; }
			set { isNew = value; }
		}


		//-----------------------------------------------------------
		// useSmartUpdate
		//-----------------------------------------------------------
		bool useSmartUpdate;
		public bool UseSmartUpdate
		{
			get { return useSmartUpdate; }
			set { useSmartUpdate = value; }
		}

		#endregion properties

		#region public

		//----------------------------------------------------------------
		// Memory
		//----------------------------------------------------------------
		public Memory(int banksNumber, int bankSize)
		{
			// The image is sized banksNumber*bankSize and filled with 0xFF by LocalFormat, which
			// needs recordList to exist first. Because LocalFormat runs here, the subclass's
			// ResetHeader and LastCodeUsed overrides run before the subclass constructor body sets
			// headerSize and recordSize.
			this.BanksNumber = banksNumber;
			this.BankSize   = bankSize;
			data = new byte[BanksNumber*BankSize];
			recordList = new List<MemoryRecord>();
			ReadWriteBlockSize = 16;
			this.LocalFormat();
			this.firstCodeInsert = 0;
		}

		/// <summary>
		/// Prints the image to the console eight bytes per line, each line prefixed by its byte
		/// offset padded to four characters. Bytes after the last full group of eight are not
		/// printed.
		/// </summary>
		public void DumpMemory() 
		{
			int eightMultiples = 8;
			int total = data.Length / eightMultiples;

			byte[] buffer = new byte[eightMultiples];
			for(int i=0; i<total; i++) 
			{
				for(int j=0; j<eightMultiples; j++) 
					buffer[j] = 0x0;
				Array.Copy(data, i * eightMultiples, buffer, 0, eightMultiples);
				String s = "" + (eightMultiples * i);
				Console.WriteLine(s.PadLeft(4) + " " + StringUtils.getArrayAsString(buffer));
			}
		}

		public virtual void ResetHeader()
		{
			// Virtual, so a subclass can reset more header fields. The header bytes in data are
			// not rewritten here.
			this.LastCodeUsed = 0x00;
			this.CodesCount = 0;
		}
		
		

		//----------------------------------------------------------------
		/// <summary>
		/// Formatta logicamente la memoria
		/// </summary>
		//------------------------------------
		protected virtual void LocalFormat()
		{
			// Resets only the local state, and nothing is sent to the device. The 0xFF fill makes
			// every slot read as empty to IsDataEmpty. IsHeaderDirty is set last, and its setter
			// turns IsDirty back to true right after the line before cleared it.
			recordList.Clear();
			for(int i=0; i<data.Length; i++)
				data[i]=0xFF;
			
			this.LastCodeIndex = -1;
			this.ResetHeader();

			currentBank = 0;
			currentBlock = 0;

			isNew = true;			// nuova memoria
			IsDirty = false;		// non ancora salvata
			IsHeaderDirty = true;	// header dirty
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Formatta fisicamente la memoria
		/// </summary>
		//------------------------------------
		public virtual bool Format(bool writeHeader)
		{
			try
			{
				// Erases the device through the manager and then writes the header if asked.
				// IsDirty is cleared only on full success, and the local image is not reset here.
				if (!memoryManager.FormatMemory())
					return false;
				if(!writeHeader)
				{
					IsDirty = false;
					return true;
				}
				if(SaveHeader()) 
				{
					IsDirty = false;
					return true;
				}
				return false;
			}
			catch(Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}


		//----------------------------------------------------------------
		// GetMemoryRecord
		//----------------------------------------------------------------
		public virtual MemoryRecord GetMemoryRecord(int index)
		{
			// Returns null for any index outside the list, including free slots past the last used
			// one. Callers that scan up to MaxCodesNumber must therefore accept null.
			if ((index < 0) || (index >= recordList.Count)) return null;

			return recordList[index];
		}



		//----------------------------------------------------------------
		// SetMemoryRecord
		//----------------------------------------------------------------
		public virtual bool SetMemoryRecord(int index, MemoryRecord record)
		{
			// Only replaces an existing list entry and never grows the list, which is why
			// AddMemoryRecord inserts a placeholder first for a new slot. The record is encoded
			// straight into data at its slot. It takes the slot index as Address only if it had
			// none, and it is marked dirty so SaveDirty will write it.
			if ((index < 0) || (index >= recordList.Count)) return false;

			recordList[index] = record;
			record.Encode(data, (headerSize + index * recordSize));
			if (record.Address == -1)
				record.Address = index;
			record.IsDirty = true;
			IsDirty = true;
			return true;
		}
		

		//------------------------------------------------------
		/// <summary>
		/// Verifica L'esistenza di un codice in memoria
		/// </summary>
		/// <param name="record"></param>
		/// <returns></returns>
		//------------------------------------------------------
		public int FindMemoryRecord(MemoryRecord record)
		{
			MemoryRecord r;
			for (int i = 0; i < this.MaxCodesNumber; i++)
			{
				r = this.GetMemoryRecord(i);
				// Compares by Equals, which compares the remotes, and returns the first matching
				// slot or -1.
				if (r != null && r.Equals(record))
					return i;
			}
			return -1;
		}

		//------------------------------------------------------
		/// <summary>
		/// Verifica l'esistenza del codice in memoria
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		//-------------------------------------------------------
		public int FindMemoryRecord(uint code)
		{
			MemoryRecord mr;
			for (int i = 0; i < this.MaxCodesNumber; i++)
			{
				mr = this.GetMemoryRecord(i);
				// A slot matches if either its code or its virtual code equals the given value.
				if (mr != null && (mr.Code.Equals(code) || mr.VirtualCode.Equals(code)))
					return i;
			}
			return -1;
		}



		//------------------------------------------------------
		/// <summary>
		/// Restituisce l'elenco degli indici dei codici validi
		/// secondo un dato filtro
		/// </summary>
		/// <param name="cu">la centrale</param>
		/// <param name="filter">il filtro per validare il record</param>
		/// <returns></returns>
		//------------------------------------------------------
		public int[] FindMemoryRecords(ControlUnit cu, IMemoryRecordFilter filter)
		{
			MemoryRecord mr;
			List<int> indexes = new List<int>();
			for (int i = 0; i < this.MaxCodesNumber; i++)
			{
				mr = this.GetMemoryRecord(i);
				// Null slots are skipped before the filter sees them.
				if (mr != null && filter.IsValid(cu, mr))
					indexes.Add(i);
			}
			return indexes.ToArray();
		}


		//------------------------------------------------------
		/// <summary>
		///  Aggiunta un codice (se non gia' presente) alla memoria virtuale.
		///  NB: vengono considerati validi anche codici che sono flaggati come cancellati.
		///  poiche l algoritmo ricerca anche tra i codici che non hanno alcun record associato
		/// </summary>
		/// <param name="record">record da inserire</param>
		/// <param name="fillEmptyRecords">true se deve riempire 
		/// gli eventuali 'buchi' di record creatasi in precedenza  dopo cancellazione codici
		/// </param>
		/// <returns>true se ha avuto esisto positivo</returns>
		//------------------------------------------------------
		public virtual bool AddMemoryRecord(MemoryRecord record, bool fillEmptyRecords)
		{
			// Rejects null and any record whose remote coding type differs from this memory's. A
			// non-null record must carry a Remote for this check to run.
			if (record == null || record.Remote.CodingType != this.CodingType)
				return false;
			int existingRecordIndex = -1;
			int freeRecordIndex = -1;
			// A non-empty record is searched for from FirstCodeInsert. An equal record stops the
			// search as a duplicate, and an empty slot stops it when fillEmptyRecords is true.
			// Otherwise the first index past the list becomes the free slot. Example: with slots
			// 0..2 used and slot 1 emptied, a new code goes into slot 1 when the flag is true and
			// into slot 3 when it is false.
			if (!record.IsEmpty())
			{
				//-----------------------------------------------------------------------
				//SCORRO L'INTERO ELENCO DEI CODICI PER VERIFICARE L'ESISTENZA DEL CODICE 
				//-----------------------------------------------------------------------
				MemoryRecord cur;
                for (int i = firstCodeInsert; i < MaxCodesNumber; i++)
				{
					cur = this.GetMemoryRecord(i);
					if (cur != null)
					{
						if (cur.Equals(record))// Codice Esistente!
						{
							existingRecordIndex = i;
							break;
						}
						else if (cur.IsEmpty() && fillEmptyRecords)
						{
							freeRecordIndex = i;
							break;
						}
						else
						{
							continue;
						}	// altrimenti prosegue la ricerca
					}
					else
					{
						if (freeRecordIndex == -1)
						{
							freeRecordIndex = i;
							break;
						}
						else
						{
							break;
						}
					}
				}
				//---------------------------------------
			}
			else
			{
				// An empty record skips the search and always goes into the slot after the last
				// used one, so it is never matched as a duplicate.
				freeRecordIndex = lastCodeIndex + 1;
			}
			bool ret = true;
			if (existingRecordIndex >= 0)//Codice Esistente!
			{
				// A duplicate counts as success without any change.
				ret = true;
			}
			else if (freeRecordIndex >= 0)
			{
				if (freeRecordIndex > lastCodeIndex)
				{
					// A slot past LastCodeIndex first gets a placeholder decoded from the bytes at
					// that slot, so that SetMemoryRecord has an entry to replace. List.Insert
					// requires freeRecordIndex to be at most the list count.
					recordList.Insert(freeRecordIndex, this.CreateMemoryRecord(freeRecordIndex));
					ret &= this.SetMemoryRecord(freeRecordIndex, record);
				}
				else
				{
					ret &= this.SetMemoryRecord(freeRecordIndex, record);
				}
				if (ret)
				{
					// Only non-zero codes are counted, so an appended empty record raises
					// LastCodeIndex but not CodesCount.
					if (record.Code != 0)
						this.CodesCount++;
					if (freeRecordIndex > this.lastCodeIndex)
						this.LastCodeIndex = freeRecordIndex;
				}
			}
			else
			{
				ret = false;
			}
			return ret;
		}


		//------------------------------------------------------
		/// <summary>
		/// Si occupa di cancellare il record in memoria.
		/// </summary>
		/// <param name="record">record da inserire</param>
		/// <returns>true se ha avuto esisto positivo</returns>
		//------------------------------------------------------
		public virtual bool RemoveMemoryRecord(MemoryRecord record)
		{
			if (record.IsEmpty())
				return true;// non importa che sia presente, considero rimosso per eventuale unificazione di codici dove 0x00000000 non e' da considerarsi

			int existingRecordIndex = -1;
			MemoryRecord cur;
			// The search runs from slot 0 up to LastCodeIndex and ignores FirstCodeInsert.
			for (int i = 0; i <= this.LastCodeIndex; i++)
			{
				cur = GetMemoryRecord(i);
				if (cur != null && cur.Equals(record))
				{
					existingRecordIndex = i;
					break;
				}
			}
			bool ret = true;
			if (existingRecordIndex >= 0)//Codice Esistente!
			{
				// The slot is not taken out of the list. It is overwritten with an empty record,
				// so later slot indexes and LastCodeIndex stay where they are. The hole can later
				// be refilled by AddMemoryRecord with fillEmptyRecords set.
				ret &= SetMemoryRecord(existingRecordIndex, CreateEmptyMemoryRecord());
				if (ret && record.Code != 0)
					this.CodesCount--;
				return ret;
			}
			else // non importa che sia presente, considero rimosso per eventuale unificazione di codici
				return true;
		}


		#region find, add, update record

		/// <summary>
		/// Restituisce l'indirizzo del banco in cui vive il record (indirizzo)
		/// </summary>
		/// <param name="r">il record</param>
		/// <returns></returns>
		protected int GetMemoryRecordBank(MemoryRecord r)
		{
			// Gives the bank that holds the record's first byte. With no header, 8-byte records
			// and 2048-byte banks, Address 300 starts at byte 2400, which is in bank 1.
			return (this.headerSize + this.recordSize * r.Address) / this.BankSize;
		}
		
		
		/// <summary>
		/// Scrive il record nell'indirizzo specificato
		/// </summary>
		/// <param name="r">il record da scrivere</param>
		/// <returns>true se scrittura Ok</returns>
		//------------------------------------------------------
		protected virtual bool WriteMemoryRecord(MemoryRecord r)
		{
			try
			{
				// The slot's byte offset is halved into a word address for WriteBlock, and only
				// recordSize bytes are written. The ushort cast limits offsets to 65535 bytes.
				ushort address = (ushort)(headerSize + r.Address * this.recordSize);
				return WriteBlock((ushort)(address/2) , recordSize);
			}
			catch (Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}

		//------------------------------------------------------
		/// <summary>
		/// Scrive un blocco di byte a indirizzo specificato
		/// </summary>
		/// <param name="address">indirizzo di partenza</param>
		/// <param name="count">il numero di byte </param>
		/// <returns>true se scrittura Ok</returns>
		//------------------------------------------------------
		protected virtual bool WriteBlock (ushort address, int count)
		{
			try
			{
				// address is a word address across the whole image, so byte offset address*2 picks
				// both the bank and the source bytes. Example with 2048-byte banks: word 1100 is
				// byte 2200, which is bank 1, and the device receives word 1100 - 1*2048/2 = 76
				// within that bank.
				int nextBank = (address*2)/BankSize;
				bool proceed = true;
				if(nextBank != currentBank) // memory bank change
					OnSelectBank(ref proceed, nextBank, MemoryOperationType.Write);
				// A refused bank switch returns false without writing. currentBank changes only
				// after the switch is approved.
				if(!proceed)
					return false;
				else
					currentBank = nextBank;

				byte[] blockBuf = new byte[count];
				Array.Copy(data, address*2, blockBuf, 0, blockBuf.Length);
				return memoryManager.WriteMemoryBlock((ushort)(address-currentBank*bankSize/2), blockBuf);
			}
			catch (Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}

		//------------------------------------------------------
		/// <summary>
		/// Scrive una word a indirizzo specificato
		/// </summary>
		/// <param name="address">indirizzo</param>
		/// <returns>true se scrittura Ok</returns>
		//------------------------------------------------------
		protected virtual bool WriteWord(ushort address)
		{
			// Writes one word, two bytes, at a word address.
			return WriteBlock(address, 2);
		}


		/// <summary>
		/// Inserisce il record direttamente in memoria
		/// </summary>
		/// <param name="record"></param>
		/// <returns>il record inserito, null se operazione fallita</returns>
		//------------------------------------------------
		public virtual MemoryRecord InsertRecord(MemoryRecord record)
		{
			try
			{
				// The device places the encoded record itself. In its reply, the first two bytes
				// are the slot address, high byte first, and the record bytes follow from offset
				// 2. Neither data nor recordList is updated, and any exception gives null.
				byte[] buffer = new byte[recordSize];
				record.Encode(buffer, 0);
				byte[] retBuff = memoryManager.InsertCode(buffer);
				if(retBuff != null)
				{
					MemoryRecord rec = CreateEmptyMemoryRecord();
					rec.Decode(retBuff, 2);
					rec.Address = (int)(retBuff[0]*256 + retBuff[1]);
					return rec;
				}
				else
				{
					return null;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}


		/// <summary>
		/// Verifica l'esistenza del codice in memoria
		/// </summary>
		/// <param name="record">il record da cercare</param>
		/// <returns>record trovato, null altrimenti</returns>
		//------------------------------------------------
		public virtual MemoryRecord FindRecord(MemoryRecord record)
		{
			try
			{
				// The reply has the same layout as in InsertRecord. A null result means either not
				// found or failure, and callers cannot tell which.
				byte[] buffer = new byte[recordSize];
				record.Encode(buffer, 0);
				byte[] retBuff = memoryManager.FindCode(buffer);
				if(retBuff != null)
				{
					MemoryRecord rec = CreateEmptyMemoryRecord();
					rec.Decode(retBuff, 2);
					rec.Address = (int)(retBuff[0]*256 + retBuff[1]);
					return rec;
				}
				else
				{
					return null;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		//------------------------------------------------
		/// <summary>
		/// Aggiorna una memory unit esistente in memoria per indirizzo
		/// </summary>
		/// <param name="record"></param>
		/// <returns></returns>
		//------------------------------------------------
		public virtual MemoryRecord UpdateRecord(MemoryRecord record)
		{
			try
			{
				// Writes at the record's own Address, which must already hold the device slot, for
				// example as set by FindRecord. The returned record is rebuilt from the device
				// reply.
				byte[] buffer = new byte[recordSize];
				record.Encode(buffer, 0);
				byte[] retBuff = memoryManager.SetMemoryCode(record.Address, buffer);
				MemoryRecord rec = CreateEmptyMemoryRecord();
				rec.Decode(retBuff, 2);
				rec.Address = (int)(retBuff[0]*256 + retBuff[1]);
				return rec;
			}
			catch (Exception)
			{
				return null;
			}
		}

		//------------------------------------------------
		/// <summary>
		/// Cancella il record
		/// </summary>
		/// <param name="record">il record da inserire</param>
		/// <returns>il record cancellato, null altrimenti</returns>
		//------------------------------------------------
		public virtual MemoryRecord DeleteRecord(MemoryRecord record)
		{
			try
			{
				// Deletes by finding the record and then overwriting its device slot with an empty
				// record at the same address. The slot stays in place and becomes empty.
				MemoryRecord r = FindRecord(record);
				if(r != null)
				{
					MemoryRecord emptyRec = this.CreateEmptyMemoryRecord();
					emptyRec.Address = r.Address;
					return UpdateRecord(emptyRec);
				}
				else
				{
					return null;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
		#endregion find, add, update record

		//----------------------------------------------------------------
		// CreateMemoryRecord
		//----------------------------------------------------------------
		private MemoryRecord CreateMemoryRecord(int index)
		{
			// Builds the list entry for a slot from the bytes now in data, not from a caller's
			// record.
			MemoryRecord r = this.CreateEmptyMemoryRecord();
			r.Decode(data,(headerSize + index*recordSize));
			r.Address = index;
			return r;
		}



		//----------------------------------------------------------------
		// IsDataEmpty
		//----------------------------------------------------------------
		protected virtual bool IsDataEmpty(int index)
		{
			// A slot counts as unused when its first four bytes are all 0xFF, the value
			// LocalFormat fills with. A record whose code is 0 but whose bytes are not 0xFF still
			// counts as used.
			return ( ( data[headerSize + recordSize*index] == 0xFF) 
				&& ( data[headerSize + recordSize*index + 1] == 0xFF) 
				&& ( data[headerSize + recordSize*index + 2] == 0xFF) 
				&& ( data[headerSize + recordSize*index + 3] == 0xFF) );
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Calcola l'indice dell'ultimo codice presente in memoria
		/// partendo dall'ultimo indice cercato
		/// </summary>
		/// <returns></returns>
		//------------------------------------
		protected int FindLastValidCode(ref int codesCount)
		{
			// Continues from LastCodeIndex+1, so repeated calls during Load decode only the slots
			// added by the latest block. Slots beyond the bytes read so far still hold 0xFF from
			// LocalFormat, so the walk stops where the loaded data ends. The result is
			// LastCodeIndex, which is -1 when no slot is used.
			int nextIndex = LastCodeIndex + 1;
			while(IsDataEmpty(nextIndex) == false)
			{
				MemoryRecord r = CreateMemoryRecord(nextIndex);
				if (r == null || r.Remote == null)
					return -1;
				r.IsDirty = false;
				// Loaded entries are marked clean because they match the device.
				recordList.Add(r);

				if (r.Remote.Code != 0)
					codesCount++;

				LastCodeIndex = nextIndex;
				nextIndex++;
				// Checking after advancing stops IsDataEmpty from reading past data. A memory
				// filled to its last slot therefore also gives -1.
				if((headerSize + recordSize*nextIndex) >= data.Length)
					return -1;
			}
			return LastCodeIndex;
		}




		//----------------------------------------------------------------
		/// <summary>
		/// New: formatta la memoria (non al primo utilizzo)
		/// </summary>
		//--------------------------------------------
		public virtual bool New()
		{
			// Resets the same way as LocalFormat, then forces IsDirty back to false after the
			// header flag set it. IsHeaderDirty stays true, so the next save writes the header.
			LocalFormat();
			isNew = true;
			IsDirty = false;
			return true;
		}


		public virtual bool IsRecordNullOrEmpty(int index)
		{
			MemoryRecord record = GetMemoryRecord(index);
			return (record == null || record.IsEmpty());
		}

		public virtual bool IsEmpty()
		{
			if (CodesCount != 0)
				return false;

			// Apart from CodesCount, only the first 15 slots are checked for a non-empty record.
			for (int i = 0; i < 15; i++)
			{
				MemoryRecord record = GetMemoryRecord(i);
				if (record != null && !record.IsEmpty())
					return false;
			}
			
			return true;
		}


		//----------------------------------------------------------------
		/// <summary>
		/// Carica l'intera memoria del dispositivo
		/// </summary>
		/// <returns></returns>
		//-------------------------------
		public virtual bool Load()
		{
			// Reads up to the full image size.
			return Load(banksNumber*bankSize);
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Rileva anche il numero di banchi utilizzati
		/// esegue la rilevazione fino ad indice massimo letto consentito
		/// </summary>
		/// <returns></returns>
		//-------------------------------
		public bool Load(int maxByteToRead)
		{
			ErrorDetail = null;
			try
			{
				// Starts from an all-0xFF image and an empty list, because the scan below depends
				// on unread slots looking empty.
				LocalFormat();
				ushort address;
				int nextIndex = 0;
				int codesCount = 0;
				currentBank = 0;
				currentBlock = 0;
				bool stop = true;

				int i = 0;
				OnProgress(i++, 0);
				while(stop)
				{
					address = 0x0000;
					// Within each bank, blocks are read from word 0 while the header words are not
					// all read yet, or while the last block ended with records still running on.
					// Reading is bounded by the bank size and by maxByteToRead.
					while(((address < minWordsToRead) || (nextIndex > 0))
						&& (address < (bankSize/2) && address < (maxByteToRead/2)))
					{
						byte[] blockBuf = memoryManager.ReadMemoryBlock(address, this.ReadWriteBlockSize);
						currentBlock ++;
						// The block is copied to its absolute place in the image: the bank base
						// plus the word address times two.
						Array.Copy(blockBuf, 0, data, address*2 + currentBank*bankSize, blockBuf.Length);
						
						nextIndex = FindLastValidCode(ref codesCount);
						if(nextIndex >= 0)
						{
							// Ends the whole load once past the header, if the last record ends
							// before the last record-sized span of this block, meaning an empty
							// slot was read. Example with minWordsToRead 8, no header and 8-byte
							// records: at words 16..31 with the last record in slot 5, 8*5 = 40 <
							// (16+16)*2 - 8 = 56, so the empty slot 6 was read and loading stops.
							if ( ( address >= this.minWordsToRead) && 
								((this.headerSize + this.recordSize* nextIndex) < ((currentBank * this.bankSize) + (address + this.ReadWriteBlockSize) * 2 - this.recordSize)) )
							{
								stop = false;
								break;
							}
							else
							{
								// Otherwise records may continue into the next block, so nextIndex
								// is made positive to keep the inner loop running.
								nextIndex++;
							}
						}
						
						address += this.ReadWriteBlockSize;
						OnProgress(i++, 0);
					}
					OnProgress(i++, 0);


					// codesCount is shared by every FindLastValidCode call, so CodesCount adds up
					// across banks.
					CodesCount = codesCount;
					currentBank++;
					// Moves to the next bank only if the inner loop did not stop, banks remain and
					// at least one record was found. A SelectBank handler can still refuse, which
					// ends the load as a success.
					stop &= ((currentBank < BanksNumber) && (LastCodeIndex >= 0));
					if (stop) 
						OnSelectBank(ref stop, currentBank, MemoryOperationType.Read);
				}
				// currentBank was incremented after the last bank read, so it is stepped back to
				// the bank actually selected.
				if(currentBank > 0)
					currentBank--;
				// With smart update on, the loaded image counts as already on the device, so Save
				// later writes only dirty records.
				isNew = !useSmartUpdate;
				IsDirty = false;
				IsHeaderDirty = false;
				// IsVirgin stays true only if every byte is still 0xFF after reading.
				this.isVirgin = true;
				for (int j=0; j<data.Length; j++)
				{
					if (data[j] != 0xFF)
					{
						isVirgin = false;
						break;
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}


		//----------------------------------------------------------------
		/// <summary>
		/// Salva l'intestazione della memoria
		/// </summary>
		/// <returns></returns>
		//-------------------------------
		protected bool SaveHeader()
		{
			// The header covers words 0 up to minWordsToRead and is written in whole blocks. With
			// minWordsToRead 8 and 16-word blocks, a single block covers it.
			if(!IsHeaderDirty)
				return true;
			// Writes all blocks that cover the header words; a failed block leaves the header
			// dirty and fails the save.
			for(ushort address = 0; address < minWordsToRead; address+=ReadWriteBlockSize)
			{
				if (!WriteBlock(address, ReadWriteBlockSize*2))
					return false;
			}
			IsHeaderDirty = false;
			return true;
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Salva l'intera memoria sul dispositivo
		/// </summary>
		//-----------------------------
		private bool SaveAll()
		{
			ErrorDetail = null;
			try
			{
				int i = 0;
				OnProgress(i++, 0);

				if(SaveHeader())
				{
					ushort address = 0x0000;
					int count = 0;
					int maxBlocks = Data.Length/(this.ReadWriteBlockSize*2);
					currentBlock = 0;
					// Writes whole blocks from word 0 until the word address reaches the end of
					// the last used slot, capped at the number of blocks in the image. Example
					// with no header, 8-byte records and LastCodeIndex 5: the end is (8*6)/2 = 24
					// words, so the blocks at words 0 and 16 are written, 64 bytes in all.
					for(int nextIndex = (headerSize+recordSize*(LastCodeIndex+1))/2;
						(count < maxBlocks) && (address < nextIndex);
						count++)
					{
						// A failed block is rethrown with its message, so the catch below records
						// it and returns false.
						if(WriteBlock(address, this.ReadWriteBlockSize*2))
						{
							address += this.ReadWriteBlockSize;
						}
						else
						{
							// errore
							throw new Exception(ErrorDetail);
						}
						currentBlock ++;
						OnProgress(i++, 0);						
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Salva i dirty
		/// </summary>
		//-----------------------------
		private bool SaveDirty()
		{
			try
			{
				int i = 0;
				currentBlock = 0;
				OnProgress(i++, 0);

				if(SaveHeader())
				{
					// Writes each dirty record on its own at its Address and clears its flag right
					// after. If a write fails, the earlier records stay clean and the later ones
					// stay dirty.
					foreach(MemoryRecord record in recordList)
					{
						currentBlock ++;
						if(record.IsDirty)
						{
							if(!WriteMemoryRecord(record))
							{
								// errore
								throw new Exception(ErrorDetail);
							};
							record.IsDirty = false;
						}
						OnProgress(i++, 0);						
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ex)
			{
				ErrorDetail = ex.Message;
				return false;
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Salva la memoria sul dispositivo
		/// </summary>
		//-----------------------------
		public virtual bool Save()
		{
			bool ret = true;
			// A new memory, or one without smart update, is written in full once SelectBank
			// approves bank 0. A refusal records op_cancel as the error. Otherwise only the header
			// and dirty records are written.
			if (isNew || !useSmartUpdate)
			{
				OnSelectBank(ref ret, 0, MemoryOperationType.Write);
				if(ret)
				{
					ret = SaveAll();
				}
				else
				{
					this.ErrorDetail = "op_cancel";
				}
			}
			else
			{
				ret = SaveDirty();
			}
			if (ret)
			{
				// Success clears isNew so the next Save can write only dirty records, and it
				// clears IsVirgin because the device now holds this image.
				isNew = false;
				IsDirty = false;
				isVirgin = false;
			}
			return ret;
		}


		#region size: getters


		//------------------------------------------------
		/// <summary>
		/// Ritorna la dimensione richiesta per l'allocazione
		/// dei codici + l'header
		/// </summary>
		/// <returns></returns>
		//------------------------------------------------
		public int GetRequiredSize()
		{
			// Counts every list slot, emptied ones included: with no header and 10 slots of 8
			// bytes, this gives 80.
			return this.headerSize + this.recordList.Count * this.recordSize;
		}

		//------------------------------------------------
		/// <summary>
		/// Ritorna il numero di banchi richiesti
		/// </summary>
		/// <returns></returns>
		//------------------------------------------------
		public int GetRequiredBanks()
		{
			// Rounds up: 2100 bytes over 2048-byte banks needs 2 banks.
			return (int) Math.Ceiling((double)this.GetRequiredSize() / (double)this.BankSize);
		}


		#endregion size: getters

		//----------------------------------------------------------------
		// Copy: clona il device
		//----------------------------------------------------------------
		public override void Copy(Device device)
		{
			base.Copy(device);
			if(device is Memory)
			{
				Memory memory = (Memory) device;
				// Re-adds the source's records through AddMemoryRecord without filling holes.
				// Duplicates and records of another coding type are not added. The same record
				// objects are placed in this list.
				for(int i = 0; i <= memory.LastCodeIndex; i++)
				{
					MemoryRecord record = memory.GetMemoryRecord(i);
					AddMemoryRecord(record, false);
				}
			}
		}


		//----------------------------------------------------------------
		// ReadXml: legge i parametri di configurazione del device
		//----------------------------------------------------------------
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement recordListElement = serializer.GetElementByTagName(node, "RecordList");
			XmlNodeList xmlNL = recordListElement.GetElementsByTagName("MemoryRecord");
			if(xmlNL != null)
			{
				MemoryRecord record;
				foreach(XmlElement element in xmlNL)
				{
					// Each element becomes a new empty record, is filled from its attributes and
					// is added without refilling holes. File order decides slot order, apart from
					// duplicates that are not added again.
					record = CreateEmptyMemoryRecord();
					record.ReadXml(serializer, element);
					AddMemoryRecord(record, false);
				}
			}
		}


		//----------------------------------------------------------------
		// WriteXml: scrive i parametri di configurazione della centrale
		//----------------------------------------------------------------
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);			
			XmlElement recordListElement = serializer.AppendChildElement(node, "RecordList", null);
			// Writes every list entry, emptied slots included.
			foreach(MemoryRecord record in recordList)
			{
				record.WriteXml(serializer, recordListElement);
			}
		}

		#region copy settings&codes


		//------------------------------------------------
		/// <summary>
		/// Copia le configurazioni da memoria data
		/// </summary>
		//------------------------------------------------
		public void CopySettings(Memory fromMemory) 
		{
			// Copies only the header bytes. Marking the header dirty makes the next save write it,
			// and it also sets IsDirty.
			ExecuteCopySettings(fromMemory.data);
			IsHeaderDirty = true;
			NotifyPropertyChanged("MemorySettings");
		}

		//------------------------------------------------
		/// <summary>
		/// copia le configurazioni
		/// </summary>
		//------------------------------------------------
		protected virtual void ExecuteCopySettings(byte[] fromData)
		{
			for(int i = 0; i < headerSize; i++)
				data[i] = fromData[i];
		}


		//------------------------------------------------
		/// <summary>
		/// Copia i codici da memoria data
		/// </summary>
		//------------------------------------------------
		public void CopyCodes(Memory fromMemory, bool mergeCodes) 
		{
			if (mergeCodes)
				ExecuteMergeCodes(fromMemory);
			else
			{
				// Replace mode empties every slot, which lowers CodesCount. It then drops the list
				// and resets both indexes, so the source's records are laid out again from slot 0.
				for (int i=0; i<this.recordList.Count; i++)
				{
					this.RemoveMemoryRecord(this.recordList[i]);
				}
				this.recordList.Clear();
				this.FirstCodeInsert = 0;
				this.LastCodeIndex = -1;
				ExecuteReplaceCodes(fromMemory);
			}
			NotifyPropertyChanged("MemoryCodes");			
		}
		
		//------------------------------------------------
		/// <summary>
		/// Unisce i codici della memoria dati alla memoria corrente
		/// </summary>
		//------------------------------------------------
		protected virtual void ExecuteMergeCodes(Memory fromMemory)
		{
			int codeIndex = -1;
			foreach (MemoryRecord r in fromMemory.RecordList)
			{
				MemoryRecord r2;
				// A record that is already present keeps its slot and takes only the source's
				// description and notes. A new one has Address reset to -1 so that SetMemoryRecord
				// gives it this memory's slot. The source record object itself is changed and
				// stored here.
				if ((codeIndex = FindMemoryRecord(r)) != -1)
				{
					r2 = this.GetMemoryRecord(codeIndex);
					r2.Remote.Description = r.Description;
					r2.Notes = r.Notes;
				}
				else
				{
					r.Address = -1;
					AddMemoryRecord(r, true);
				}
			}
		}
		//------------------------------------------------
		/// <summary>
		/// Sostituisce i codici con quelli della memoria dati
		/// </summary>
		//------------------------------------------------
		protected virtual void ExecuteReplaceCodes(Memory fromMemory)
		{
			foreach (MemoryRecord r in fromMemory.RecordList)
			{
				r.Address = -1;
				AddMemoryRecord(r, true);
			}
		}


		
		#endregion copy settings&codes

		private bool isVirgin = false;
		public bool IsVirgin
		{
			get { return isVirgin; }
		}



		//------------------------------------------------
		/// <summary>
		/// IMemoryRecordFilter
		/// </summary>
		//------------------------------------------------
		public interface IMemoryRecordFilter
		{
			bool IsValid(ControlUnit cu, MemoryRecord record);
		}


		//------------------------------------------------
		/// <summary>
		/// Last code used: L'ultimo codice utilizzato
		/// </summary>
		//------------------------------------------------
		public abstract byte LastCodeUsed
		{
			get;
			set;
		}


		/// <summary>
		/// Verifica la validita della Memoria
		/// </summary>
		/// <returns></returns>
		abstract public bool IsValid();

		/// <summary>
		/// The record returned is used by CreateMemoryRecord and by the device calls to decode
		/// into. It is also the blank that RemoveMemoryRecord and DeleteRecord write over a slot.
		/// </summary>
		abstract protected MemoryRecord CreateEmptyMemoryRecord();
	}
	#endregion public
}
