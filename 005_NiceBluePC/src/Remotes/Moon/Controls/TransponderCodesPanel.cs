/*
 * Edits the transponder code-change settings held in the controller's CurrentSettings and runs the
 * change through the RemoteFunctionPanel perform steps. Init stores the controller and binds the
 * numeric boxes to NewCode, ToCode, CodeStep and CodesAmount. The range boxes and the verify
 * button are enabled only while SequenceProgEnabled is true. The normal and sequence buttons swap
 * visibility to toggle that flag. KeyPress handlers clear one range value when the other two are
 * already set, and StartPerform validates before Perform sends the change.
 */
using System;

using Nice.BluePC.Remotes.Controls;
using System.Windows.Forms;

namespace Nice.BluePC.Remotes.Moon.Controls
{
    public partial class TransponderCodesPanel : RemoteFunctionPanel
    {
        /// <summary>
        /// Null until Init runs; the click and key handlers, StartPerform and Perform all read
        /// CurrentSettings through it, so Init must be called first.
        /// </summary>
        TransponderRemoteController controller = null;
        BasePanel basePanel = null;
        public TransponderCodesPanel()
        {
            InitializeComponent();
        }

        public void Init(BasePanel basePanel, ApplicationData data, TransponderRemoteController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.Remote);

            // Assigned before InitBindings, which reads controller.CurrentSettings.
            this.controller = controller;
            this.basePanel = basePanel;
            InitBindings();
        }

        private void InitBindings()
        {
            // Each box's bindings are cleared before adding, so a repeated Init rebinds to the
            // current settings instead of binding the same property twice.
            txtCode.DataBindings.Clear();
            txtCode.DataBindings.Add("UIntValue", controller.CurrentSettings, "NewCode");

            txtToCode.DataBindings.Clear();
            txtToCode.DataBindings.Add("UIntValue", controller.CurrentSettings, "ToCode");
            // The Enabled bindings follow SequenceProgEnabled, so the mode buttons below enable or
            // disable the range inputs just by setting that flag.
            txtToCode.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            txtCodeStep.DataBindings.Clear();
            txtCodeStep.DataBindings.Add("IntValue", controller.CurrentSettings, "CodeStep");
            txtCodeStep.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            txtCodesAmount.DataBindings.Clear();
            txtCodesAmount.DataBindings.Add("IntValue", controller.CurrentSettings, "CodesAmount");
            txtCodesAmount.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");

            btnVerify.DataBindings.Clear();
            btnVerify.DataBindings.Add("Enabled", controller.CurrentSettings, "SequenceProgEnabled");
        }

        public override void Open()
        {
            base.Open();
            txtCode.Focus();
        }

        private void btnNormalProg_Click(object sender, EventArgs e)
        {
            btnSeqProg.Visible = true;
            btnNormalProg.Visible = false;
            
            lblToCode.ForeColor = System.Drawing.Color.LightGray;
            lblStep.ForeColor = System.Drawing.Color.LightGray;

            controller.CurrentSettings.SequenceProgEnabled = false;
            // Both mode buttons zero ToCode and CodeStep, so each switch of mode starts with an
            // empty range.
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

            controller.CurrentSettings.SequenceProgEnabled = true;
            controller.CurrentSettings.ToCode = 0;
            controller.CurrentSettings.CodeStep = 0;

            txtToCode.Focus();
        }

        #region Remote Function Panel Members

        public override bool StartPerform()
        {
            // The && short-circuits: CheckCodeChangeSettings runs only when
            // VerifyCodeChangeSettings returns true, and either one failing makes this return
            // false.
            return controller.VerifyCodeChangeSettings() && controller.CheckCodeChangeSettings();
        }

        public override bool Perform()
        {
            return controller.ChangeCodeRND(1);
        }

        public override bool EndPerform()
        {
            return true;
        }

        #endregion

        private void btnResetConfig_Click(object sender, EventArgs e)
        {
            btnSeqProg.Visible = true;
            btnNormalProg.Visible = false;

            controller.ResetCodeChangeSettings();
            txtCode.Focus();
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            // The verify result is discarded here; only StartPerform acts on it.
            controller.VerifyCodeChangeSettings();
        }

        private void txtToCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches the box, so this tests the values
            // already present. Example: Step 10 and Amount 5, then typing in ToCode sets Amount to
            // 0, leaving ToCode and Step.
            if (txtCodeStep.IntValue != 0 && txtCodesAmount.IntValue !=0)
            {
                controller.CurrentSettings.CodesAmount = 0;
            }
        }

        private void txtCodeStep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtToCode.UIntValue != 0 && txtCodesAmount.UIntValue != 0)
            {
                controller.CurrentSettings.CodesAmount = 0;
            }
        }

        private void txtCodesAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Mirror case: with ToCode 500 and Step 10, typing an amount sets ToCode to 0, leaving
            // Step and the amount.
            if (txtCodeStep.IntValue != 0 && txtToCode.IntValue != 0)
            {
                controller.CurrentSettings.ToCode = 0;
            }
        }
    }
}
