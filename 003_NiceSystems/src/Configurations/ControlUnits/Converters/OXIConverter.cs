/*
 * Builds a new OneXIControlUnit from an SMXIControlUnit or a BMControlUnit. Each source memory
 * record is copied into a new OneXIMemoryRecord, whose remote comes from RemotesFactory for the
 * target's coding type. The records go in through AddMemoryRecord with hole-filling on, so the
 * target memory picks their slots and does not add a record twice when it equals one already
 * stored. The BM overload accepts only FLOR coding, and it also copies three header settings from
 * the source's FlorMemory.
 */
using System;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;

namespace Nice.Systems.Configurations.ControlUnits.Converters
{
    public class OXIConverter
    {
        public static OneXIControlUnit Convert(SMXIControlUnit smxi)
        {
            OneXIControlUnit oxi = new OneXIControlUnit();
            // HCS coding is kept as it is, and every other source coding type becomes FLOR_CERT.
            // The kind of remote created for each record follows from this choice.
            if (smxi.CodingType == CodingTypeEnum.HCS)
            {
                oxi.CodingType = smxi.CodingType;
            }
            else
            {
                oxi.CodingType = CodingTypeEnum.FLOR_CERT;
            }

            foreach (SMXIMemoryRecord smxiMR in smxi.InternalMemory.RecordList)
            {
                OneXIMemoryRecord oxiMR = new OneXIMemoryRecord(oxi.InternalMemory);
                // The remote is built for the target coding type, and then the raw Code and Rnd
                // are copied from the source. The factory must return a RollingCodeRemote for this
                // type, or the as-cast yields null and the Rnd assignment throws.
                oxiMR.Remote = RemotesFactory.getRemote(oxi.CodingType);
                oxiMR.Remote.Code = smxiMR.Code;
                (oxiMR.Remote as RollingCodeRemote).Rnd = smxiMR.Rnd;
                oxiMR.Description = smxiMR.Description;
                oxiMR.Notes = smxiMR.Notes;
                oxiMR.Buttons = smxiMR.Buttons;
                oxiMR.Function = smxiMR.Function;

                // Passing true lets the target memory reuse emptied slots. A record equal to one
                // already stored counts as success but is not stored again.
                oxi.InternalMemory.AddMemoryRecord(oxiMR, true);
            }
            return oxi;
        }

        public static OneXIControlUnit Convert(BMControlUnit bm)
        {
            OneXIControlUnit oxi = new OneXIControlUnit();
            if (bm.CodingType == CodingTypeEnum.FLOR)
            {
                oxi.CodingType = CodingTypeEnum.FLOR_CERT;
            }
            else
            {
                // Only FLOR source memory can be converted, and any other coding type stops the
                // conversion with MemoryFormatException.
                throw new MemoryFormatException("Invalid Coding Type:" + bm.CodingType);
            }

            // The cast gives access to the header settings read after the loop. A BM memory of
            // another class throws InvalidCastException here.
            FlorMemory bmMem = (FlorMemory)bm.InternalMemory;
            foreach (FlorMemoryRecord bmMR in bm.InternalMemory.RecordList)
            {
                OneXIMemoryRecord oxiMR = new OneXIMemoryRecord(oxi.InternalMemory);
                oxiMR.Remote = RemotesFactory.getRemote(oxi.CodingType);
                oxiMR.Remote.Code = bmMR.Code;
                (oxiMR.Remote as RollingCodeRemote).Rnd = bmMR.Rnd;
                oxiMR.Description = bmMR.Description;
                oxiMR.Notes = bmMR.Notes;

                oxi.InternalMemory.AddMemoryRecord(oxiMR, true);
            }

            oxi.AlteraKey = (ushort)bmMem.Altera;
            // The source stores an enable flag while the target stores a disable flag, so the
            // value is inverted.
            oxi.DisableRnd = !bmMem.RollingCodeEnabled;
            oxi.OnlyOriginals = bmMem.OnlyOriginalCodesEnabled;

            return oxi;
        }

    }

    /// <summary>
    /// Thrown when the source memory's coding type cannot be converted. It carries only a message.
    /// </summary>
    public class MemoryFormatException : Exception
    {
        public MemoryFormatException(String message)
            : base (message)
        {
        }
    }
}
