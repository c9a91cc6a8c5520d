using System;
using Nice.Systems.ControlUnits;
using System.Linq;
using Nice.BluePC.Remotes;


namespace Nice.BluePC.ControlUnits
{
    /// <summary>
    /// Represents a generic CU Setting, used to hold the settings of the selected
    /// Control Unit, that should be duplicated onto the destination Control Unit
    /// </summary>
    public class CUSettings : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies nothing; subscribers are called on the thread that raised the change.
        /// </summary>
        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Source control unit whose settings are copied.
        /// </summary>
        private ControlUnit selectedCU;
        /// <summary>
        /// Control Unit where the operations are performed "from"
        /// </summary>
        public virtual ControlUnit SelectedCU
        {
            get { return selectedCU; }
            set { selectedCU = value; }
        }

        private ControlUnit internalCU;
        /// <summary>
        /// internal control unit that simulates the CU where the operations are performed "on"
        /// </summary>
        public virtual ControlUnit InternalCU
        {
            get { return internalCU; }
            set { internalCU = value; }
        }

        /// <summary>
        /// Internal Memory of the child control unit
        /// </summary>
        public Memory InternalMemory
        {
            // Passes straight to InternalCU, so it throws if no internal control unit has been
            // set.
            get { return internalCU.InternalMemory; }
            set { internalCU.InternalMemory = value; }
        }

        public CUSettings()
        { }



    }
}
