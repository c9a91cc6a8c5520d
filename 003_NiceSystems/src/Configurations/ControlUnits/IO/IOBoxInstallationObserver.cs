using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.Installations;

namespace Nice.Systems.Configurations.ControlUnits.IO
{
	/// <summary>
	/// Told when a control unit of an installation is added, replaced or removed.
	/// </summary>
	public interface IOBoxInstallationObserver
	{
		void ControlUnitAdded(OBoxInstallation installation, ControlUnit newCU, int idx);
		void ControlUnitUpdated(OBoxInstallation installation, ControlUnit newCU, int idx);
		void ControlUnitRemoved(OBoxInstallation installation, ControlUnit cu, int idx);
	}
}
