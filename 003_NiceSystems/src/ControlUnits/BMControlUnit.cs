/*
 * A control unit whose coding type setter also replaces its internal memory with a factory-built
 * one of 4 banks of 2048.
 */
#region Using directives


#endregion

namespace Nice.Systems.ControlUnits {
	public class BMControlUnit : ControlUnit {

        public BMControlUnit() : base() {
        }
		
		public override CodingTypeEnum CodingType {
            get {
                return base.CodingType;
            }
            set {
                base.CodingType = value;
                this.InternalMemory = ControlUnitsFactory.getBMMemory(codingType, 4, 2048);
            }
        }
	}
}
