using Nice.BluePC.ControlUnits;
using Nice.Systems.ControlUnits;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Settings of an SMXI receiver: the unit found on the device and the copy being edited.
	/// The copy starts as a blank SMXI unit, since the controller's InitMemory carries its
	/// identity over to each new memory.
	/// </summary>
	public class SMXISettings : CUSettings
	{
		public SMXISettings()
		{
			InternalCU = new SMXIControlUnit();
		}
	}
}
