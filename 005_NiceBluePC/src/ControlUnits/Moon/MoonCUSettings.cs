
namespace Nice.BluePC.ControlUnits.Moon
{
    /// <summary>
    /// Impostazioni di programmazione della Control Unit Ver2
    /// </summary>
    public class MoonCUSettings : CUSettings
    {
        // Costanti        
        public const int FLAG_VALUE_DEFAULT = 0;
        /// <summary>
        /// The flag values form a three-state setting: default (0), enabled (1), disabled (2).
        /// </summary>
        public const int FLAG_VALUE_ENABLED = 1;
        public const int FLAG_VALUE_DISABLED = 2;
        public const string NULL_VALUE = "NULL";
        
        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="MoonCUSettings"/>.        
        /// </summary>
        public MoonCUSettings() : base()
        {            
        }

        /// <summary>
        /// Only the InternalMemory header is reset, whatever the value of factoryValues.
        /// </summary>
        public void ResetAdvancedSettings(bool factoryValues)
        {
            this.InternalMemory.ResetHeader();
        }
    }
}
