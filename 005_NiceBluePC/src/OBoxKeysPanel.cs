using System;
using System.ComponentModel;
using System.Windows.Forms;

using Nice.BluePC.Opera.Controls;
using Nice.Windows;
using Nice.Windows.Controls;
using Nice.Windows.Forms;

namespace Nice.BluePC {
    /// <summary>
    /// O-BOX keys configuration. 
    /// </summary>
    public partial class OBoxKeysPanel : BasePanel {
        /// <summary>
        /// Designer code
        /// </summary>
        public OBoxKeysPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Parameters of O-BOX keys.
        /// </summary>
        /// <param name="parentBaseForm">Parent form.</param>
        /// <param name="applicationData">Application data.</param>
        public OBoxKeysPanel(BaseForm parentBaseForm, ApplicationData applicationData) : base(parentBaseForm, applicationData) {
            this.toolBtnForward.Visible = false;
            this.toolBtnOBoxKeys.Visible = false;
            
            // initializing
            InitializeComponent();

            // items localization
            this.Title = ModuleResources.set_obox_keys;

            // Enable / Disable editing
            txtInstallerKey.PasswordChar = txtInstallationKey.PasswordChar = '\0';
            // The hardware key is only shown in clear in test mode.
            if (applicationData.ActivationKey.OBoxTest) {
                txtAlteraKey.PasswordChar = '\0';
            } else {
                txtAlteraKey.PasswordChar = '*';
            }

            // Read OBox keys data
            this.btnRead_Click(null, null);

            // With an installation open, the fields and the Read and OK buttons stay disabled, so
            // the keys cannot be changed under it.
            if (applicationData.CurrentInstallation == null) {
                this.panel1.Enabled = true;
                this.panel2.Enabled = true;
                this.btnRead.Enabled = true;
                this.btnOK.Enabled = true;
            } else {
                this.panel1.Enabled = false;
                this.panel2.Enabled = false;
                this.btnRead.Enabled = false;
                this.btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Read O-BOX keys command.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e) {
            this.applicationData.Client.ReadOperaKeys();

            this.txtInstallerKey.IntValue = this.applicationData.Client.InstallerKey;
            this.txtInstallationKey.IntValue = this.applicationData.Client.InstallationKey;
            this.txtAlteraKey.IntValue = this.applicationData.Client.AlteraKey;
            // The unit reports an unset key as 0xFFFF (65535); show it as 0, since the control's
            // MaxValue of 99999 would otherwise display it as a real key.
            if (this.txtAlteraKey.IntValue == UInt16.MaxValue) {
                this.txtAlteraKey.IntValue = 0;
            }
        }

        /// <summary>
        /// Write O-BOX keys command.
        /// </summary>        
        private void btnOK_Click(object sender, EventArgs e) {
            // -1 marks an empty or rejected field, so that key is left unwritten on the unit; any
            // other value is cast to UInt16, which relies on the field range up to 65535.
            if (this.txtInstallerKey.IntValue != -1) {
                this.applicationData.Client.SetInstallerKey((UInt16)this.txtInstallerKey.IntValue);
            }
            if (this.txtInstallationKey.IntValue != -1) {
                this.applicationData.Client.SetInstallationKey((UInt16)this.txtInstallationKey.IntValue);
            }
            if (this.txtAlteraKey.IntValue != -1) {
                this.applicationData.Client.SetAlteraKey((UInt16)this.txtAlteraKey.IntValue);
            }
            // Both OK and Cancel close the panel by disposing it.
            this.Dispose();
        }

        /// <summary>
        /// Exit O-BOX keys settings.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Dispose();
        }

        /// <summary>
        /// Validating Installer Key
        /// </summary>
        private void txtInstallerKey_Validating(object sender, CancelEventArgs e) {
            string text = ((NumericTextBox)sender).Text;
            int temp = ((NumericTextBox)sender).IntValue;

            // A typed key must have exactly five digits and fit in 16 bits, so 42 is rejected while
            // 00042 passes; the field is reset to -1 so OK skips it and focus stays until corrected.
            if ((temp != -1) && ((text.Length < 5) || (temp > UInt16.MaxValue))) {
                ((NumericTextBox)sender).IntValue = -1;
                this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_key_length);
                e.Cancel = true;
            }
        }
    }
}
