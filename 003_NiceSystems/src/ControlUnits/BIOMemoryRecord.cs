/*
 * Stores a BIO remote code in a memory image as two bytes, high byte first. Two 0xFF bytes mark an
 * empty slot, and Decode turns such a slot into a record with no remote.
 */
using System;
using Nice.Systems.Remotes;

namespace Nice.Systems.ControlUnits
{
	public class BIOMemoryRecord : MemoryRecord
	{
		//----------------------------------------------------------------
		// BIOMemoryRecord
		//------------------------
		public BIOMemoryRecord(Memory memory) : base(memory)
		{
		}


		//----------------------------------------------------------------
		// Decode
		//------------------------
		override public void Decode(byte[] data, int start)
		{
			if ((data[start] == 0xFF) && (data[start+1] == 0xFF))
			{
				Remote = null;
			}
			else
			{
				// If the factory's remote is not a BIORemote, the as-cast leaves Remote null and
				// no code is set.
				Remote = RemotesFactory.getRemote(CodingTypeEnum.BIO) as BIORemote;
			}
			if(Remote != null) 
			{
				// High byte first: the bytes 0x12 0x34 give 0x12*256 + 0x34 = 0x1234.
				Remote.Code = (uint)data[start + 1] + (uint)data[start + 0]*256;
			}
		}

		//----------------------------------------------------------------
		// Encode
		//------------------------
		override public void Encode(byte[] data, int start)
		{
			// A missing remote is written as code 0, i.e. 0x00 0x00, not as the 0xFF 0xFF empty
			// marker. Bits above the low 16 of the code are dropped by the two modulo steps.
			uint code = 0;
			if(Remote != null) 
			{
				code = Remote.Code;
			}
			data[start+1] = (byte) (code % 256);
			code /= 256;
			data[start+0] = (byte) (code % 256);
		}
	}
}
