/*
 * Converts a control unit whose coding type is FLOR into a new SMXI control unit with the given
 * firmware version. It copies each record's code, Rnd value, description and notes into fresh SMXI
 * records. Any other coding type throws MemoryFormatException before any record is read.
 */
using System;

using Nice.Systems.Remotes;
using Nice.Systems.ControlUnits;
using static Nice.Systems.ControlUnits.Memory;

namespace Nice.Systems.Configurations.ControlUnits.Converters {
  /// <summary>
  /// Summary description for SMXIConverter.
  /// </summary>
  public class SMXIConverter {
    public static SMXIControlUnit Convert(BMControlUnit bm, string firmwareVersion) {
      SMXIControlUnit newControlUnit = new SMXIControlUnit();
      newControlUnit.FirmwareVersion = firmwareVersion;
      // Only FLOR is accepted, so RemotesFactory hands back a FLOR remote for every copied record,
      // and the RollingCodeRemote cast that sets Rnd depends on that.
      if (bm.CodingType == CodingTypeEnum.FLOR) 
        newControlUnit.CodingType      = CodingTypeEnum.FLOR;
      else
        throw new MemoryFormatException("Invalid Coding Type:" + bm.CodingType);

      FlorMemory mem = (FlorMemory)bm.InternalMemory;

      // The foreach casts each source record to FlorMemoryRecord, so a record of another type
      // throws InvalidCastException partway through the copy.
      foreach(FlorMemoryRecord reg in bm.InternalMemory.RecordList) {
        SMXIMemoryRecord newReg = new SMXIMemoryRecord(newControlUnit.InternalMemory);
        newReg.Remote = (Remote)RemotesFactory.getRemote(newControlUnit.CodingType);
        newReg.Remote.Code = reg.Code;
        ((RollingCodeRemote)newReg.Remote).Rnd = reg.Rnd;
        newReg.Remote.Description = reg.Description;
        newReg.Notes = reg.Notes;
        newControlUnit.InternalMemory.AddMemoryRecord(newReg,true);
      }
      return newControlUnit;
    }
  }
}
