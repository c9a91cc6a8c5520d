#region Using directives


#endregion

namespace Nice.Systems.ControlUnits {
	/// <summary>
	/// MOON receiver: each change of coding type builds a new MOON memory of 4 banks x 2048,
	/// keeping the Bluebus kind of the current memory.
	/// </summary>
	public class MoonControlUnit : ControlUnit {

		public MoonControlUnit() : base() {
		}

		public bool IsBlueBusVersion {
			get {
				MoonMemory memory = this.InternalMemory as MoonMemory;
				return memory != null && memory.IsBluebusVersion;
			}
		}

		public override CodingTypeEnum CodingType {
			get {
				return base.CodingType;
			}
			set {
				bool isBluebus = this.IsBlueBusVersion;
				base.CodingType = value;
				this.InternalMemory = ControlUnitsFactory.getMoonMemory(codingType, 4, 2048, isBluebus);
			}
		}
	}
}
