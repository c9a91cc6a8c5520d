/*
 * Shows and edits four numeric keys of the selected control unit, bound to the properties of
 * controller.CurrentSettings.InternalCU. After construction, Init stores the controller and panel
 * and builds the bindings. Open rebuilds them and decides which boxes are editable and whether the
 * red warning shows. Typed values reach the settings when a box validates, and the Altera box
 * first checks its length and range.
 */
using System.Windows.Forms;
using Nice.Windows.Forms;
using Nice.Windows.Controls;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Windows;
using Nice.BluePC.Opera.Controls;
using System.ComponentModel;
using System.Resources;
using System.Drawing;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    public class OperaCUKeysPanel : CUFunctionPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
		
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtInstallerKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtAlteraKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtDistrKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtInstallationKey;
        private System.Windows.Forms.Label lblWarning;

        private OperaCUController controller;
        private OperaCUPanel cuPanel;

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three key boxes accept five digits up to 65535. The Altera box allows up to 99999 with
        /// its maximum check off, so txtAlteraKey_Validating does that range check. The distributor
        /// box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaCUKeysPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtInstallerKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtInstallationKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtAlteraKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtDistrKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.lblWarning = new System.Windows.Forms.Label();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtInstallerKey, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtInstallationKey, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtAlteraKey, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDistrKey, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblWarning, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.tableLayoutPanel1.SetColumnSpan(this.label4, 2);
            this.label4.Name = "label4";
            // 
            // txtInstallerKey
            // 
            this.txtInstallerKey.AllowDecimal = false;
            this.txtInstallerKey.AllowSpace = false;
            resources.ApplyResources(this.txtInstallerKey, "txtInstallerKey");
            this.txtInstallerKey.DoubleValue = 0;
            this.txtInstallerKey.IntValue = 0;
            this.txtInstallerKey.LongValue = ((long)(0));
            this.txtInstallerKey.MaxLength = 5;
            this.txtInstallerKey.MaxValue = 65535D;
            this.txtInstallerKey.MinValue = 0D;
            this.txtInstallerKey.Name = "txtInstallerKey";
            this.txtInstallerKey.UIntValue = ((uint)(0u));
            // 
            // txtInstallationKey
            // 
            this.txtInstallationKey.AllowDecimal = false;
            this.txtInstallationKey.AllowSpace = false;
            resources.ApplyResources(this.txtInstallationKey, "txtInstallationKey");
            this.txtInstallationKey.DoubleValue = 0;
            this.txtInstallationKey.IntValue = 0;
            this.txtInstallationKey.LongValue = ((long)(0));
            this.txtInstallationKey.MaxLength = 5;
            this.txtInstallationKey.MaxValue = 65535D;
            this.txtInstallationKey.MinValue = 0D;
            this.txtInstallationKey.Name = "txtInstallationKey";
            this.txtInstallationKey.UIntValue = ((uint)(0u));
            // 
            // txtAlteraKey
            // 
            this.txtAlteraKey.AllowDecimal = false;
            this.txtAlteraKey.AllowSpace = false;
            resources.ApplyResources(this.txtAlteraKey, "txtAlteraKey");
            this.txtAlteraKey.DoubleValue = 0;
            this.txtAlteraKey.IntValue = 0;
            this.txtAlteraKey.LongValue = ((long)(0));
            this.txtAlteraKey.MaximumValueCheckEnabled = false;
            this.txtAlteraKey.MaxLength = 5;
            this.txtAlteraKey.MaxValue = 99999D;
            this.txtAlteraKey.MinValue = 0D;
            this.txtAlteraKey.Name = "txtAlteraKey";
            this.txtAlteraKey.PasswordChar = '*';
            this.txtAlteraKey.UIntValue = ((uint)(0u));
            this.txtAlteraKey.Validating += new System.ComponentModel.CancelEventHandler(this.txtAlteraKey_Validating);
            // 
            // txtDistrKey
            // 
            this.txtDistrKey.AllowDecimal = false;
            this.txtDistrKey.AllowSpace = false;
            resources.ApplyResources(this.txtDistrKey, "txtDistrKey");
            this.txtDistrKey.DoubleValue = 0;
            this.txtDistrKey.IntValue = 0;
            this.txtDistrKey.LongValue = ((long)(0));
            this.txtDistrKey.MaxLength = 5;
            this.txtDistrKey.MaxValue = 65535D;
            this.txtDistrKey.MinValue = 0D;
            this.txtDistrKey.Name = "txtDistrKey";
            this.txtDistrKey.ReadOnly = true;
            this.txtDistrKey.UIntValue = ((uint)(0u));
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.tableLayoutPanel1.SetColumnSpan(this.lblWarning, 4);
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Name = "lblWarning";
            // 
            // OperaCUKeysPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperaCUKeysPanel";
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public OperaCUKeysPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Init must run before Open, because InitBindings and Open read controller, which is null
        /// until it is set here.
        /// </summary>
        public void Init(OperaCUPanel basePanel, ApplicationData data, OperaCUController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);

            this.controller = controller;
            this.cuPanel = basePanel;

            InitBindings();
			lblWarning.Text = ModuleResources.error_keys_not_empty;
        }

        private void InitBindings()
        {
			// Installer and installation keys are always shown unmasked. With RXTest set, the
			// Altera key is shown plainly and the distributor box is visible. Otherwise the Altera
			// key is masked and the distributor box is hidden.
			char pwdChar = '\0';
			if (applicationData.ActivationKey.RXTest)
			{
				txtAlteraKey.PasswordChar = '\0';
			}
			else
			{
				txtAlteraKey.PasswordChar = '*';
			}
            txtInstallationKey.PasswordChar = txtInstallerKey.PasswordChar = pwdChar;
            txtDistrKey.Enabled = txtDistrKey.Visible = applicationData.ActivationKey.RXTest;

            // Open calls this method again, and WinForms throws if a second binding targets
            // "Text", so old bindings are cleared first.
            txtDistrKey.DataBindings.Clear();
            // OnValidation writes to InternalCU only when the box validates, not on each
            // keystroke.
            txtDistrKey.DataBindings.Add("Text", controller.CurrentSettings.InternalCU, "DistributorKey", true, DataSourceUpdateMode.OnValidation);

            txtInstallationKey.DataBindings.Clear();
            txtInstallationKey.DataBindings.Add("Text", controller.CurrentSettings.InternalCU, "InstallationKey", true, DataSourceUpdateMode.OnValidation);

            txtInstallerKey.DataBindings.Clear();
            txtInstallerKey.DataBindings.Add("Text", controller.CurrentSettings.InternalCU, "InstallerKey", true, DataSourceUpdateMode.OnValidation);

            txtAlteraKey.DataBindings.Clear();
            txtAlteraKey.DataBindings.Add("Text", controller.CurrentSettings.InternalCU, "AlteraKey", true, DataSourceUpdateMode.OnValidation);
        }

        public override void Open()
        {
            base.Open();
            InitBindings();
            // The && binds before the ||: the boxes are editable when key setting is enabled and
            // there is no current installation, or whenever RXTest is set. Example: key setting
            // enabled, an installation present and RXTest off disables all three.
            txtAlteraKey.Enabled = txtInstallerKey.Enabled = txtInstallationKey.Enabled =
                ((OperaCUSettings)controller.CurrentSettings).KeySettingEnabled && applicationData.CurrentInstallation == null || applicationData.ActivationKey.RXTest;
            // The warning does not look at RXTest, so it can show while RXTest leaves the boxes
            // editable.
            lblWarning.Visible = !(((OperaCUSettings)controller.CurrentSettings).KeySettingEnabled) || applicationData.CurrentInstallation != null;
        }

        /// <summary>
        /// The three perform steps do nothing and report success, since the bindings already carry
        /// the values into the settings.
        /// </summary>
        public override bool StartPerform()
        {
            return true;
        }

        public override bool Perform()
        {
            return true;
        }

        public override bool EndPerform()
        {
            return true;
        }

        private void txtAlteraKey_Validating(object sender, CancelEventArgs e)
        {
            string text = ((NumericTextBox)sender).Text;
            int intValue = ((NumericTextBox)sender).IntValue;
            // Once IntValue is -1 the check is skipped, so the next validation passes the short
            // text instead of warning again. Example: "123" is 3 characters, so it is flagged,
            // while "00123" is 5 and passes; a key above 65535 does not fit the unit's 16 bits.
            if (intValue != -1 && (text.Length < 5 || intValue > ushort.MaxValue))
            {
                ((NumericTextBox)sender).IntValue = -1;
                this.baseForm.ShowMessage(MessageTypeEnum.WARNING, System.Windows.Forms.MessageBoxButtons.OK, 
                                          ModuleResources.error_key_length);
                // Cancelling keeps focus in the box until the key is corrected or the next
                // validation passes.
                e.Cancel = true;
            }
        }
    }
}
