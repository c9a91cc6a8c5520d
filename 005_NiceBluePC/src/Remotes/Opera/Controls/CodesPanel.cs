/*
 * Binds the panel's numeric boxes and check boxes to the controller's CurrentSettings, so edits go
 * straight into the settings object that the controller reads. Init must run before Open or any
 * click, because every handler uses controller. StartPerform validates the settings through the
 * controller, and Perform then writes the code and RND. The normal and sequence buttons swap
 * visibility with each other and set SequenceProgEnabled, which, through the bindings, enables or
 * disables the end code, step, count and verify controls.
 */
using System;

using Nice.BluePC.Remotes.Controls;
using System.Windows.Forms;

namespace Nice.BluePC.Remotes.Opera.Controls
{
    /// <summary>
    /// New code and RND of an Opera remote, for one remote or for a sequence of remotes (start
    /// code, end code, step, number of codes). The code is written as code 2, which keeps the
    /// original code 1 for a later restore; with the TXCode1 activation the installer may write
    /// code 1 instead.
    /// </summary>
    public partial class CodesPanel : RemoteFunctionPanel
    {
        /// <summary>
        /// Null until Init runs, and every handler and perform step dereferences it.
        /// </summary>
        OperaRemoteController controller = null;

        public CodesPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base panel gets the model held in the controller's current settings, and the
        /// bindings are then rebuilt on that same settings object.
        /// </summary>
        public void Init(BasePanel basePanel, ApplicationData data, OperaRemoteController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.Remote);

            this.controller = controller;
            InitBindings();
        }

        private void InitBindings()
        {
            // Clearing first lets Init run again after every remote read.
            txtCode.DataBindings.Clear();
            // Bound through UIntValue because codes reach 4294967293, which is beyond int; the end
            // code binds the same way, while step and count fit IntValue.
            txtCode.DataBindings.Add("UIntValue", controller.CurrentSettings, "NewCode");

            txtToCode.DataBindings.Clear();
            txtToCode.DataBindings.Add("UIntValue", controller.CurrentSettings, "ToCode");
            txtToCode.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            txtCodeStep.DataBindings.Clear();
            txtCodeStep.DataBindings.Add("IntValue", controller.CurrentSettings, "CodeStep");
            txtCodeStep.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            txtCodesAmount.DataBindings.Clear();
            txtCodesAmount.DataBindings.Add("IntValue", controller.CurrentSettings, "CodesAmount");
            txtCodesAmount.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            btnVerify.DataBindings.Clear();
            btnVerify.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            // 0 leaves the RND of the remote as it is.
            txtRnd.DataBindings.Clear();
            txtRnd.DataBindings.Add("IntValue", controller.CurrentSettings, "NewRnd");

            chkSkip.DataBindings.Clear();
            // OnPropertyChanged writes SkipCodeSettings as soon as the box is clicked, not only
            // when it loses focus.
            chkSkip.DataBindings.Add("Checked", controller.CurrentSettings, "SkipCodeSettings", true, DataSourceUpdateMode.OnPropertyChanged);

            // Without the TXCode1 activation the box is hidden and forced off, so Perform passes
            // 2.
            chkCode1.Visible = applicationData.ActivationKey.TXCode1;
            if (!chkCode1.Visible)
            {
                chkCode1.Checked = false;
            }
        }

        public override void Open()
        {
            base.Open();

            // The skip box is shown only inside the wizard; outside it the panel stays editable.
            chkSkip.Visible = (controller.WizardStatus != WizardStatusEnum.None);
            // Inside the wizard, with skip checked, the grid is disabled; outside the wizard
            // chkSkip is hidden and the grid stays enabled even if SkipCodeSettings is true.
            MainPanel.Enabled = (!chkSkip.Visible || !chkSkip.Checked);

            txtCode.Focus();
        }

        private void btnNormalProg_Click(object sender, EventArgs e)
        {
            btnSeqProg.Visible = true;
            btnNormalProg.Visible = false;

            lblToCode.ForeColor = System.Drawing.Color.LightGray;
            lblStep.ForeColor = System.Drawing.Color.LightGray;

            // Through the Enabled bindings this disables end code, step, count and verify.
            controller.CurrentSettings.SequenceProgEnabled = false;
            controller.CurrentSettings.ToCode = 0;
            controller.CurrentSettings.CodeStep = 0;

            txtCode.Focus();
        }

        private void btnSeqProg_Click(object sender, EventArgs e)
        {
            btnSeqProg.Visible = false;
            btnNormalProg.Visible = true;

            lblToCode.ForeColor = System.Drawing.Color.Black;
            lblStep.ForeColor = System.Drawing.Color.Black;

            // End code and step are zeroed on both switches, so each mode starts from empty
            // sequence fields.
            controller.CurrentSettings.SequenceProgEnabled = true;
            controller.CurrentSettings.ToCode = 0;
            controller.CurrentSettings.CodeStep = 0;

            txtToCode.Focus();
        }

        private void chkSkip_CheckStateChanged(object sender, EventArgs e)
        {
            MainPanel.Enabled = !chkSkip.Checked;
        }

        #region Remote Function Panel Members

        public override bool StartPerform()
        {
            // CheckCodeChangeSettings runs only when VerifyCodeChangeSettings returns true.
            return controller.VerifyCodeChangeSettings() && controller.CheckCodeChangeSettings();
        }

        public override bool Perform()
        {
            // 1 writes code 1 and 2 writes code 2.
            return controller.ChangeCodeRND(chkCode1.Checked ? 1 : 2);
        }

        public override bool EndPerform()
        {
            return true;
        }

        #endregion

        private void btnResetConfig_Click(object sender, EventArgs e)
        {
            btnSeqProg.Visible = true;
            // Leaves the panel in normal mode, as after btnNormalProg_Click.
            btnNormalProg.Visible = false;

            controller.ResetCodeChangeSettings();
            txtCode.Focus();
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            // The result is dropped here, whereas in StartPerform it gates Perform.
            controller.VerifyCodeChangeSettings();
        }

        private void txtToCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any two of end code, step and count fix the sequence: typing the third clears it.
            if (txtCodeStep.IntValue != 0 && txtCodesAmount.IntValue != 0)
            {
                // KeyPress fires before the typed character reaches the box, so the check sees the
                // old values. For example, with step 5 and count 10 set, typing in the end code
                // clears the count.
                controller.CurrentSettings.CodesAmount = 0;
            }
        }

        private void txtCodeStep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtToCode.UIntValue != 0 && txtCodesAmount.UIntValue != 0)
            {
                // With the end code and count set, editing the step clears the count, not the end
                // code.
                controller.CurrentSettings.CodesAmount = 0;
            }
        }

        private void txtCodesAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtCodeStep.IntValue != 0 && txtToCode.IntValue != 0)
            {
                // Editing the count clears the end code instead, so the count just typed is kept.
                controller.CurrentSettings.ToCode = 0;
            }
        }
    }
}
