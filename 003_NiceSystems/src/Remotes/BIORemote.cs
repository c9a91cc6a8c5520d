/*
 * Represents a BIO remote whose code always carries bit 0x80000 on read and has it cleared in
 * storage, and decodes its button states and 24-bit code from a received frame.
 */
using Nice.Systems.ControlUnits;

namespace Nice.Systems.Remotes {
	/// <summary>
	/// Summary description for BIORemote.
	/// </summary>
	public class BIORemote : Remote {
		public const int NICE_CLIENT_CODE = 8; //0x8;
    private const int NICE_CLIENT_MASK = 0x80000; //NICE_CLIENT_CODE<<16;
    #region Constructor
    public BIORemote() {
      this.CodingType = CodingTypeEnum.BIO;
    }
    #endregion

    #region IMemory Members
    public override uint Code {
      get { return base.Code | NICE_CLIENT_MASK; }
      // Only bit 19 is cleared, so storing 0x8ABCD keeps 0x0ABCD.
      set { base.Code = (uint)(value & 0xFFFFFFFFFFF7FFFF); }
    }
    public override uint VirtualCode {
      // A stored zero stays 0 here, while Code would report 0x80000.
      get {return (code==0)?0:((uint)(code|NICE_CLIENT_MASK));}
      set {this.Code = value; }
    }
    public override bool IsCodeValid() {
      // Because Code always includes 0x80000, this is true only when some other bit is also set.
      return Code>0x080000;
    }
    #endregion

    public override void Decode(byte[] frame) {
      buttons    = new bool[4];
      buttons[0] = ((frame[0] & 1) > 0);
      buttons[1] = ((frame[0] & 2) > 0);
      buttons[2] = ((frame[0] & 4) > 0);
      buttons[3] = ((frame[0] & 8) > 0);  

      // Bytes 1 to 3 form a big-endian 24-bit code, so 01 02 03 gives 0x010203 before the setter
      // clears bit 19.
      Code = (uint)(frame[1]*256*256+frame[2]*256+frame[3]);
    }
	}
}
