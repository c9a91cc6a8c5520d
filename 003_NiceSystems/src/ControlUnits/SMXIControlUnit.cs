#region Using directives


#endregion

namespace Nice.Systems.ControlUnits {
	/// <summary>
	/// SMXI receiver: each change of coding type builds a new SMXI memory (FLOR or HCS, null for
	/// other codings).
	/// </summary>
	public class SMXIControlUnit : ControlUnit {

		public SMXIControlUnit() : base() {
		}

		public override CodingTypeEnum CodingType {
			get {
				return base.CodingType;
			}
			set {
				base.CodingType = value;
				this.InternalMemory = ControlUnitsFactory.getSMXIMemory(codingType);
			}
		}
	}
}
