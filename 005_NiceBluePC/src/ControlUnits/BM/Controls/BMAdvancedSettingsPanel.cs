using System;
using System.Windows.Forms;
using Nice.Systems.ControlUnits;
using Nice.BluePC.ControlUnits.Controls;

namespace Nice.BluePC.ControlUnits.BM.Controls
{
    /// <summary>
    /// Header parameters of a BM memory: lock, password and timer. The values are edited on the
    /// internal memory and reach the receiver with the next memory write.
    /// </summary>
    public partial class BMAdvancedSettingsPanel : CUFunctionPanel
    {
        private BMController controller;
        private BMCUPanel basePanel;

        public BMAdvancedSettingsPanel()
        {
            InitializeComponent();
        }

        public void Init(BMCUPanel basePanel, ApplicationData data, BMController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);

            this.controller = controller;
            this.basePanel = basePanel;

            this.InitBindings();
        }

        /// <summary>
        /// Bindings are cleared first: the internal memory is replaced by New, Read, Paste and
        /// file loads, and a second binding on the same property throws.
        /// </summary>
        private void InitBindings()
        {
            BMMemory memory = (BMMemory)controller.CurrentSettings.InternalMemory;

            // The password is shown in clear only with the RXTest activation.
            txtPassword.PasswordChar = applicationData.ActivationKey.RXTest ? '\0' : '*';

            cbLocked.DataBindings.Clear();
            cbLocked.DataBindings.Add("Checked", memory, "Locked", true, DataSourceUpdateMode.OnPropertyChanged);
            txtPassword.DataBindings.Clear();
            txtPassword.DataBindings.Add("Text", memory, "Password", true, DataSourceUpdateMode.OnValidation);
            udTimerH.DataBindings.Clear();
            udTimerH.DataBindings.Add("Value", memory, "TimerHour", true, DataSourceUpdateMode.OnPropertyChanged);
            udTimerM.DataBindings.Clear();
            udTimerM.DataBindings.Add("Value", memory, "TimerMinutes", true, DataSourceUpdateMode.OnPropertyChanged);
            udTimerS.DataBindings.Clear();
            udTimerS.DataBindings.Add("Value", memory, "TimerSeconds", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void Open()
        {
            base.Open();
            this.InitBindings();
        }

        public override bool Perform()
        {
            return this.controller.SetAdvancedParameters();
        }

        private void btnFactoryValues_Click(object sender, EventArgs e)
        {
            this.controller.ResetAdvancedSettings(true);
            this.InitBindings();
        }
    }
}
