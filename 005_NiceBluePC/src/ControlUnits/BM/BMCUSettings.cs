using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Systems;
using Nice.Common;


namespace Nice.BluePC.ControlUnits.BM
{
    public class BMCUSettings : CUSettings
    {
        /*
         * Flag per le impostazioni del CU
         * ----insieme come Integer----
         * 0 per default
         * 1 per abilitato
         * 2 per disabilitato
         * NULL a valore nullo
         */
        public const int FLAG_VALUE_DEFAULT = 0;
        /// <summary>
        /// Flag values stored as integers: 0 default, 1 enabled, 2 disabled.
        /// </summary>
        public const int FLAG_VALUE_ENABLED = 1;
        public const int FLAG_VALUE_DISABLED = 2;

        /// <summary>
        /// Text used for a null flag value.
        /// </summary>
        public const string NULL_VALUE = "NULL";

        public BMCUSettings()
        { }

        /// <summary>
        /// Both choices reset the memory header; factoryValues is not read here.
        /// </summary>
        public void ResetAdvancedSettings(bool factoryValues)
        {
            this.InternalMemory.ResetHeader();
        }



    }
}
