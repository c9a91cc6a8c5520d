/*
 * Maps a MOON-type memory image onto properties. The programming password sits in header bytes 38,
 * 39, 46 and 47, and the disabled-code word sits in bytes 54 and 55. Every setter writes straight
 * into data and marks the header dirty. The programming mode is either set explicitly or inferred
 * from the password and the Functions byte. Format marks Functions as unset with 0xFF, and Save
 * later replaces that with SetDefaultFunctions, which BBMOTMemory overrides. The password and
 * disabled codes are carried through Copy, XML and ExecuteCopySettings.
 */
using System;
using System.Xml;

using Nice.Systems.Remotes;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits {
  /// <summary>
  /// Memory MOON Technology 
  /// </summary>
  public class MOTMemory : MoonMemory {
    /// <summary>
    /// Memory MOON doesn't use similar code
    /// </summary>
    public override byte LastCodeUsed {
      // Writes are ignored and reads always return 0.
      set {}      
      get { return 0; }
    }


    #region Password
    private static uint EASY_PASSWORD = 0x55FFFFFF;
    private static uint PROFESSIONAL_DEFAULT_PASSWORD = 333333;
    public uint ProgrammingPasswordH { 
      // These give the two 16-bit halves of the password: bytes 38 and 39 form the high half, and
      // bytes 46 and 47 form the low half.
      get { return (uint)(data[38]*256+data[39]); }
    }
    public uint ProgrammingPasswordL {
      get { return (uint)(data[46]*256+data[47]); }
    }
    /// <summary>
    /// Set the password value and changes the mode accordingly.
    /// </summary>
    public uint ProgrammingPasswordValue {
      // Easy mode reads as 0. Writing 0 selects Easy, whose Mode setter writes the easy password.
      // Any other value selects Professional first and then overwrites the password bytes.
      get { return (Mode == ProgrammingModeEnum.Easy)?0:ProgrammingPassword; }
      set { 
        if (value == 0) {
          Mode = ProgrammingModeEnum.Easy;
        } else {
          Mode = ProgrammingModeEnum.Professional;
          ProgrammingPassword = value;
        }
      } 
    }
    /// <summary>
    /// Get/Set Programming Password
    /// </summary>
    /// <remarks>
    /// If Read and it is 0xFFFFFFFF, returns PROFESSIONAL_DEFAULT_PASSWORD
    /// If Write and it is PROFESSIONAL_DEFAULT_PASSWORD, writes 0xFFFFFFFF
    /// </remarks>
    public uint ProgrammingPassword {
      get { 
        // Big-endian across the two non-adjacent pairs. All four bytes at 0xFF read as
        // PROFESSIONAL_DEFAULT_PASSWORD rather than 0xFFFFFFFF.
        uint pw = (uint)(data[38]*256*256*256 + data[39]*256*256 + data[46]*256 + data[47]);
        return (pw == 0xFFFFFFFF)?PROFESSIONAL_DEFAULT_PASSWORD:pw; 
      }
      set { 
        // The default password is stored as all 0xFF bytes. Otherwise bytes are written lowest
        // first, so 0x12345678 gives data[47]=0x78, data[46]=0x56, data[39]=0x34 and
        // data[38]=0x12.
        if (value == PROFESSIONAL_DEFAULT_PASSWORD) value = 0xFFFFFFFF;
        data[47] = (byte)(value % 256);
        value /= 256;
        data[46] = (byte)(value % 256);
        value /= 256;
        data[39] = (byte)(value % 256);
        value /= 256;
        data[38] = (byte)(value % 256);
        IsHeaderDirty = true;
      }
    }
    #endregion

    #region Disable Codes
    public ushort DisabledCodes {
      get {
        return (ushort)(data[54]*256 + data[55]);
      }
      set {
        data[55] = (byte)(value % 256);
        value   /= 256;
        data[54] = (byte)(value % 256);
        // The top bit of byte 54 is cleared unless the byte is 0xFF, so the word is either 0xFFFF
        // or within 0 to 0x7FFF. For example, 0x8001 is stored as 0x0001.
        if (data[54] != 0xFF) data[54] = (byte)(data[54] & 0x7F);
        IsHeaderDirty = true;
      }
    }
    private void SetBit(ushort bit, bool value) {
      // True clears the bit and false sets it. Starting from 0xFFFF, clearing bit 0x0100 gives
      // 0xFEFF, but the setter then masks byte 54 to 0x7E, so the result is 0x7EFF.
      if (value) 
        this.DisabledCodes = (ushort)(this.DisabledCodes & ~bit);
      else
        this.DisabledCodes = (ushort)(this.DisabledCodes | bit);
      // When all fifteen low bits are set, the word is promoted to 0xFFFF. For example, 0x7FFE
      // with bit 0 set again becomes 0x7FFF and is stored as 0xFFFF.
      if (this.DisabledCodes == 0x7FFF) {
        this.DisabledCodes = 0xFFFF;
      }
    }
    private bool GetBit(ushort bit) {
      // A DisableN property reads true when its bit is zero.
      return ((this.DisabledCodes & bit) == 0);
    }
    public bool Disable0 {
      set{SetBit(0x0001, value);}
      get{return GetBit(0x0001);}
    }
    public bool Disable1 {
      set{SetBit(0x0002, value);}
      get{return GetBit(0x0002);}
    }
    public bool Disable2 {
      set{SetBit(0x0004, value);}
      get{return GetBit(0x0004);}
    }
    public bool Disable3 {
      set{SetBit(0x0008, value);}
      get{return GetBit(0x0008);}
    }
    public bool Disable4 {
      set{SetBit(0x0010, value);}
      get{return GetBit(0x0010);}
    }
    public bool Disable5 {
      set{SetBit(0x0020, value);}
      get{return GetBit(0x0020);}
    }
    public bool Disable6 {
      set{SetBit(0x0040, value);}
      get{return GetBit(0x0040);}
    }
    public bool Disable7 {
      set{SetBit(0x0080, value);}
      get{return GetBit(0x0080);}
    }
    public bool Disable8 {
      set{SetBit(0x0100, value);}
      get{return GetBit(0x0100);}
    }
    public bool Disable9 {
      set{SetBit(0x0200, value);}
      get{return GetBit(0x0200);}
    }
    #endregion

    #region IMemory Members

    /// <summary>
    /// Get/Set Programming Mode
    /// </summary>
    /// <remarks>
    /// If get:
    /// If Unknown, determine mode by Programming mode
    /// </remarks>
    override public ProgrammingModeEnum Mode {
      get {
        // Inference only happens when no mode was set and the memory is not virgin. Matching the
        // easy password means Easy; otherwise a Functions byte other than 0xFF means Professional.
        if ((base.Mode == ProgrammingModeEnum.Unknown) && (!this.IsVirgin)) {
          // Determine Mode from Password
          if (ProgrammingPassword == EASY_PASSWORD) {
            return ProgrammingModeEnum.Easy;
          } else if (Functions != 0xFF) {
            return ProgrammingModeEnum.Professional;
          } else {
            return ProgrammingModeEnum.Unknown;
          }
        } else {
          return base.Mode;
        }
      }
      set {
        base.Mode = value;
        // Set Default Password on EasyMode
        if (value == ProgrammingModeEnum.Easy) {
          // Selecting Easy also writes the easy password, so the mode can be inferred again after
          // a reload.
          ProgrammingPassword = MOTMemory.EASY_PASSWORD;
        }
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// The password is written with all 0xFF bytes, which reads back as 333333, and the mode is
    /// left Unknown so the getter infers it. Both rely on data being allocated by the base
    /// constructor.
    /// </summary>
    public MOTMemory(int banksNumber, int size) : base(banksNumber, size) {
      this.headerSize = 8;
      this.recordSize = 8;
      this.minWordsToRead = 32; // Just read 4 remotes by packet
      this.codingType = CodingTypeEnum.MOT;

      // Initialize Important parameters
      ProgrammingPassword = 0xFFFFFFFF;
      Mode = ProgrammingModeEnum.Unknown;
    }

    #endregion

    public override void Copy(Device device) {
      // When the source is not a MOTMemory, nothing is copied, not even base fields. The password
      // round-trips through getter and setter, so an all-0xFF source stays all 0xFF.
      if (device is MOTMemory) {
        MOTMemory origin = (MOTMemory)device;
        // Initialize Important parameters
        ProgrammingPassword = origin.ProgrammingPassword;
        this.DisabledCodes = origin.DisabledCodes;
        base.Copy(device);
      }
    }

    /// <summary>
    /// Reset Headers
    /// </summary>
    public override void ResetHeader() {
      base.ResetHeader();
      Version = 0x5441;
      // Each extra bank gets 0x5400 plus its one-based block number, so a four-bank memory ends
      // with VersionBlock4 = 0x5404.
      if (BanksNumber >1) VersionBlock2 = 0x5402;
      if (BanksNumber >2) VersionBlock3 = 0x5403;
      if (BanksNumber >3) VersionBlock4 = 0x5404;
    }

    /// <summary>
    /// Format Virtual Memory with default values
    /// </summary>
    public override bool Format(bool writeHeader) {
      bool retVal = base.Format(writeHeader);
      if (retVal) {
        // 0xFF marks the functions as unset, which Save replaces with defaults and which stops
        // Mode from inferring Professional.
        Functions = 0xFF;
      }
      return retVal;
    }

    protected virtual void SetDefaultFunctions() {
      Channel1Function = ChannelFunction.Monostable;
      Channel2Function = ChannelFunction.Monostable;
    }

    /// <summary>
    /// Save the Memory on fisical device.
    /// </summary>
    public override bool Save() {
      if (Functions == 0xFF) {
        SetDefaultFunctions();
      }
      return base.Save();
    }
    
    /// <summary>
    /// Create a new MemoryRecord with a memory reference.
    /// </summary>
    protected override MemoryRecord CreateEmptyMemoryRecord() {
      MOTMemoryRecord record = new MOTMemoryRecord(this);
      record.Remote = RemotesFactory.getRemote(CodingTypeEnum.MOT);
      return record;
    }

    public override bool IsVersionValid(int bankNumber) {
      if (bankNumber == 0) {
        return (Version == 0x5441);
      } else {
        // For bank n the expected value is 0x5400 + n + 1; bank 2 expects 0x5403, the value
        // ResetHeader gives VersionBlock3.
        return (Version == (0x5400 + bankNumber + 1));
      }
    }
    public override bool IsValid() {
      return Version == 0x5441;
    }

    /// <summary>
    /// Write internal values on XMLElement.
    /// </summary>
    public override void WriteXml(BaseXMLSerializer serializer, XmlElement node) {
      base.WriteXml(serializer, node);
      
      XmlElement param = serializer.GetElementByTagName(node, "Parameters");
      // The password is saved as the getter value, so all-0xFF bytes appear as 333333, and
      // ReadXml's setter turns that back into 0xFF bytes.
      param.SetAttribute("ProgrammingPassword", ProgrammingPassword.ToString());
      param.SetAttribute("DisabledCodes", DisabledCodes.ToString());
    }
    
    /// <summary>
    /// Read internal values from XmlElement.
    /// </summary>
    public override void ReadXml(BaseXMLSerializer serializer, XmlElement node) {
      base.ReadXml(serializer, node);
      
      // Both attributes must be present and parseable, or uint.Parse and ushort.Parse throw.
      // DisabledCodes goes through the setter's top-bit masking.
      XmlElement param = (XmlElement)serializer.GetElementByTagName(node, "Parameters");
      this.ProgrammingPassword = uint.Parse(param.GetAttribute("ProgrammingPassword"));
      this.DisabledCodes       = ushort.Parse(param.GetAttribute("DisabledCodes"));
    }

    protected override void ExecuteCopySettings(byte[] fromData) {
      base.ExecuteCopySettings(fromData);
      // The password and disabled-code bytes are copied raw, bypassing the setters' normalization
      // and without setting IsHeaderDirty.
      data[38] = fromData[38];
      data[39] = fromData[39];
      data[46] = fromData[46];
      data[47] = fromData[47];

      data[54] = fromData[54];
      data[55] = fromData[55];
    }
  }
}
