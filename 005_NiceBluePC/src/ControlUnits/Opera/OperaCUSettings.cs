/*
 * Opera control-unit settings add KeySettingEnabled, which defaults to true and raises a
 * property-changed notification only when its value changes.
 */
using Nice.Common;

namespace Nice.BluePC.ControlUnits.Opera
{
    public class OperaCUSettings : CUSettings
    {
        #region Attributes

		private bool keySettingEnabled = true;

        #endregion

        #region Properties

        public bool KeySettingEnabled
        {
            get { return keySettingEnabled; }
            set { if (keySettingEnabled != value) { keySettingEnabled = value; NotifyPropertyChanged("KeySettingEnabled"); } }
        }
        #endregion

    }
}
