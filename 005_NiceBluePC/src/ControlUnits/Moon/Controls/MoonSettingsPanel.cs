/*
 * Binds the controller's current memory object to this panel's controls and picks which control
 * groups are shown. The Bluebus flag chooses between the timer and channel controls and the
 * Bluebus channel combos. The memory type chooses between the card-type combo and the
 * programming-password box. Init must run first because it stores the controller that InitBindings
 * and the binding-complete handler read. Open then repeats the binding against whatever memory the
 * controller holds at that moment.
 */
namespace Nice.BluePC.ControlUnits.Moon.Controls
{
    using Nice.BluePC.ControlUnits.Controls;
    using Nice.Systems.ControlUnits;
    using Nice.Windows.Controls;
    using Nice.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class MoonSettingsPanel : CUFunctionPanel
    {

        /// <summary>
        /// Both fields are set only by Init and are read on every later Open and binding callback.
        /// </summary>
        private BasePanel basePanel;
        private MoonController controller;

        public MoonSettingsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the parent form, application data and selected control unit to the base panel
        /// before binding, so baseForm and applicationData are ready when InitBindings uses them.
        /// </summary>
        public void Init(BasePanel basePanel, ApplicationData data, MoonController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);
            this.controller = controller;
            this.basePanel = basePanel;
            this.InitBindings();
        }

        /// <summary>
        /// Each control's bindings are cleared before one is added, so repeated calls from Open do
        /// not fail on a second binding to the same property. All bindings use formatting and write
        /// to the memory object on every property change.
        /// </summary>
        private void InitBindings()
        {
            // A password char of '\0' turns masking off, so the password shows in plain text only
            // when the activation key has RXTest set.
            if (applicationData.ActivationKey.RXTest)
            {
                txtPassword.PasswordChar = '\0';
            }
            else
            {
                txtPassword.PasswordChar = '*';
            }

            MoonMemory cu = this.controller.CurrentSettings.InternalMemory as MoonMemory;
            cbLocked.DataBindings.Clear();
            cbLocked.DataBindings.Add("Checked", cu, "Locked", true, DataSourceUpdateMode.OnPropertyChanged);
            txtPassword.DataBindings.Clear();
            txtPassword.DataBindings.Add("Text", cu, "VirtualPassword", true, DataSourceUpdateMode.OnPropertyChanged);
                       
            // Only the group that matches the version gets new bindings; the hidden group's
            // controls are not rebound.
            if (cu.IsBluebusVersion)
            {
                //Hide and replace easy/pro channel parameters with Bluebus parameters
                ChannelsPanel.Visible = false;
                BBChannelsPanel.Visible = true;

                cbCh1FunctionsBB.DataBindings.Clear();
                cbCh1FunctionsBB.DataBindings.Add("SelectedIndex", cu, "Channel1FunctionBBAsInt", true, DataSourceUpdateMode.OnPropertyChanged);
                cbCh2FunctionsBB.DataBindings.Clear();
                cbCh2FunctionsBB.DataBindings.Add("SelectedIndex", cu, "Channel2FunctionBBAsInt", true, DataSourceUpdateMode.OnPropertyChanged);

            }
            else 
            {
                ChannelsPanel.Visible = true;
                BBChannelsPanel.Visible = false;

                // The designer limits hours to 0–2 and minutes and seconds to 0–59, so stored
                // values outside those ranges cannot be shown by these spin boxes.
                udTimerH1.DataBindings.Clear();
                udTimerH1.DataBindings.Add("Value", cu, "TimerHour1", true, DataSourceUpdateMode.OnPropertyChanged);
                udTimerM1.DataBindings.Clear();
                udTimerM1.DataBindings.Add("Value", cu, "TimerMinutes1", true, DataSourceUpdateMode.OnPropertyChanged);
                udTimerS1.DataBindings.Clear();
                udTimerS1.DataBindings.Add("Value", cu, "TimerSeconds1", true, DataSourceUpdateMode.OnPropertyChanged);
                udTimerH2.DataBindings.Clear();
                udTimerH2.DataBindings.Add("Value", cu, "TimerHour2", true, DataSourceUpdateMode.OnPropertyChanged);
                udTimerM2.DataBindings.Clear();
                udTimerM2.DataBindings.Add("Value", cu, "TimerMinutes2", true, DataSourceUpdateMode.OnPropertyChanged);
                udTimerS2.DataBindings.Clear();
                udTimerS2.DataBindings.Add("Value", cu, "TimerSeconds2", true, DataSourceUpdateMode.OnPropertyChanged);

                cbCh1Functions.DataBindings.Clear();
                cbCh1Functions.DataBindings.Add("SelectedIndex", cu, "Channel1FunctionAsInt", true, DataSourceUpdateMode.OnPropertyChanged);
                cbCh2Functions.DataBindings.Clear();
                cbCh2Functions.DataBindings.Add("SelectedIndex", cu, "Channel2FunctionAsInt", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            // Any memory that is not a TransponderMemory is cast to MOTMemory.
            if (cu is TransponderMemory)
            {
                TransponderSettingsPanel.Visible = true;
                MOTSettingsPanel.Visible = false;

                cbCardType.DataBindings.Clear();
                cbCardType.DataBindings.Add("SelectedIndex", cu, "CardTypeAsInt", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                MOTSettingsPanel.Visible = true;
                ushort disCodes = ((MOTMemory)cu).DisabledCodes;
                Console.WriteLine((int)disCodes);
                TransponderSettingsPanel.Visible = false;

                txtPrgrPassw.DataBindings.Clear();
                // The handler is attached before ReadValue so that the first push of the stored
                // value into the box already refreshes the mode label and blanks a zero password.
                Binding b = txtPrgrPassw.DataBindings.Add("UIntValue", cu, "ProgrammingPasswordValue", true, DataSourceUpdateMode.OnPropertyChanged);
                b.BindingComplete += new BindingCompleteEventHandler(b_BindingComplete);
                b.ReadValue();
            }

        }

        /// <summary>
        /// Runs after each completed transfer on the password binding; a password of 0 is shown as
        /// an empty box instead of "0".
        /// </summary>
        private void b_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            MoonMemory cu = this.controller.CurrentSettings.InternalMemory as MoonMemory;
            lblProgMode.Text = cu.Mode == MoonMemory.ProgrammingModeEnum.EASY ? "EASY" : "PROFESSIONAL";
            if (txtPrgrPassw.UIntValue == 0)
            {
                txtPrgrPassw.Text = "";
            }
            lblProgMode.Invalidate();
        }

        /// <summary>
        /// Base opening runs first, then the bindings are rebuilt.
        /// </summary>
        public override void Open()
        {
            base.Open();
            this.InitBindings();
        }

        /// <summary>
        /// Shared by all six timer spin boxes. Each has exactly one binding after InitBindings, so
        /// index 0 is its value binding. ReadValue pulls the stored value back into the control
        /// when focus leaves.
        /// </summary>
        private void udTimerH1_Leave(object sender, EventArgs e)
        {
            ((NumericUpDown)sender).DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Shared by both password boxes; only MIN and MAX show an info message, other constraints
        /// and the cancel argument are left untouched.
        /// </summary>
        private void OnNumericConstaintApplied(object sender, NumericTextBox.NumericConstraintEnum constraint, double value, CancelEventArgs cancel)
        {
            switch (constraint)
            {
                case NumericTextBox.NumericConstraintEnum.MIN:
                    baseForm.ShowMessage(MessageTypeEnum.Info, MessageBoxButtons.OK, ModuleResources.VALUES_minimum);
                    return;

                case NumericTextBox.NumericConstraintEnum.MAX:
                    baseForm.ShowMessage(MessageTypeEnum.Info, MessageBoxButtons.OK, ModuleResources.VALUES_maximum);
                    return;

            }
        }
    }
}
