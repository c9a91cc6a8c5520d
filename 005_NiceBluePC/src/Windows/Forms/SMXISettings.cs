using Nice.BluePC.ControlUnits;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Settings of an SMXI receiver: the unit found on the device and the copy being edited.
	/// </summary>
	public class SMXISettings : CUSettings
	{
		public SMXISettings()
		{ }
	}
}
