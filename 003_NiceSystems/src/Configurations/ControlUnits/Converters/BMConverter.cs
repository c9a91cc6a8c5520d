/*
 * Builds a BM control unit from an SMXI one. A FLOR coding type is required; any other type raises
 * MemoryFormatException before any record is read. For each SMXI record, its code, Rnd,
 * description and notes are copied into a new FlorMemoryRecord, which is then added to the BM
 * memory.
 */
using System;
using Nice.Systems.ControlUnits;

namespace Nice.Systems.Configurations.ControlUnits.Converters
{
    public class BMConverter
    {
        public static BMControlUnit Convert(SMXIControlUnit smxi){

            BMControlUnit bm = new BMControlUnit();
            if (smxi.CodingType == CodingTypeEnum.FLOR)
            {
                bm.CodingType = CodingTypeEnum.FLOR;
            }
            else
            {
                throw new MemoryFormatException("Invalid Coding Type:" + smxi.CodingType);
            }

            SMXIMemory mem = (SMXIMemory)smxi.InternalMemory;
            foreach (SMXIMemoryRecord r in smxi.InternalMemory.RecordList)
            {
                FlorMemoryRecord rec = new FlorMemoryRecord(bm.InternalMemory);

                // The remote comes from the factory for the BM coding type. The cast below assumes
                // it is a RollingCodeRemote, because FLOR records carry an Rnd value.
                rec.Remote = 
                    Nice.Systems.Remotes.RemotesFactory.getRemote(
                        bm.CodingType);
                
                rec.Remote.Code = r.Code;
                ((Nice.Systems.Remotes.RollingCodeRemote)rec.Remote).Rnd = r.Rnd;
                rec.Remote.Description = r.Description;

                rec.Notes = r.Notes;

                bm.InternalMemory.AddMemoryRecord(rec, true);
            }
            return bm;
        }
    }
}
