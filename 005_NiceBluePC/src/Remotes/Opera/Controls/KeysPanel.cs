/*
 * Lets the user edit three numeric keys and a skip flag, all data-bound to the controller's
 * current settings, and then runs a three-step perform sequence. StartPerform backs up the OBox
 * keys, Perform sends the remote keys and restores that backup, and EndPerform may offer to
 * synchronize. Init must run before Open or any perform step, because those use the controller it
 * stores.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nice.BluePC.Remotes.Controls;
using Nice.Windows.Forms;

namespace Nice.BluePC.Remotes.Opera.Controls
{
	public partial class KeysPanel : RemoteFunctionPanel
	{
		/// <summary>
		/// Set only by Perform and reset by StartPerform, so EndPerform prompts only after keys
		/// were actually set in the current run.
		/// </summary>
		private bool keysSetted;
		private OperaRemoteController controller;
		private BasePanel parentPanel;

		public KeysPanel()
		{
			InitializeComponent();
		}

        public void Init(BasePanel parentPanel, ApplicationData data, OperaRemoteController controller)
		{
            base.Init(parentPanel.ParentBaseForm, data, controller.CurrentSettings.Remote);
			this.controller = controller;
			this.parentPanel = parentPanel;
			InitBindings();

			lblWarning.Text = ModuleResources.warn_keys_inst;
		}

        private void InitBindings()
        {
            // '\0' means no masking: the installation and installer keys are shown in clear, while
            // the Altera key is masked unless TXTest is on.
            char pwdCharOld = '\0';
			if (applicationData.ActivationKey.TXTest)
			{
				txtNewAlteraKey.PasswordChar = '\0';
			}
			else
			{
				txtNewAlteraKey.PasswordChar = '*';
			}
            txtNewInstallationKey.PasswordChar= txtNewInstallerKey.PasswordChar = pwdCharOld;

            // Existing bindings are cleared first, because adding a second binding for the same
            // property would throw if Init runs again.
            txtNewInstallationKey.DataBindings.Clear();
            txtNewInstallationKey.DataBindings.Add("IntValue", controller.CurrentSettings, "NewInstallationKey");

			txtNewInstallerKey.DataBindings.Clear();
			txtNewInstallerKey.DataBindings.Add("IntValue", controller.CurrentSettings, "NewInstallerKey");

			txtNewAlteraKey.DataBindings.Clear();
			txtNewAlteraKey.DataBindings.Add("IntValue", controller.CurrentSettings, "NewAlteraKey");

			chkSkip.DataBindings.Clear();
			// OnPropertyChanged writes SkipKeySettings as soon as the box toggles, not only when
			// focus leaves it.
			chkSkip.DataBindings.Add("Checked", controller.CurrentSettings, "SkipKeySettings", true,DataSourceUpdateMode.OnPropertyChanged);
		}


        public override void Open()
        {
            base.Open();

			chkSkip.Visible = (controller.WizardStatus != WizardStatusEnum.None);
			// When the checkbox is hidden (WizardStatus None), the panel is enabled whatever
			// Checked holds.
			MainPanel.Enabled = (!chkSkip.Visible || !chkSkip.Checked);

			// The key fields are editable only when there is no current installation or TXTest is
			// on.
			txtNewAlteraKey.Enabled = txtNewInstallerKey.Enabled = txtNewInstallationKey.Enabled = 
				(applicationData.CurrentInstallation == null || applicationData.ActivationKey.TXTest);

            lblWarning.Visible = (applicationData.CurrentInstallation != null);
        }

		private void btnResetConfig_Click(object sender, EventArgs e)
		{
			controller.ResetKeySettings();
		}

		private void chkSkip_CheckStateChanged(object sender, EventArgs e)
		{
			MainPanel.Enabled = !chkSkip.Checked;
		}

        
        public override bool StartPerform()
        {
            keysSetted = false;
            
            controller.BackupOBoxKeys();

            return true;
        }

        public override bool Perform()
        {
            bool res = controller.SetRemoteKeys();

            // Restoring runs whether or not SetRemoteKeys succeeded, which pairs it with the
            // backup taken in StartPerform.
            controller.RestoreOBoxKeys();

            keysSetted = res;
            return res;
        }

        public override bool EndPerform()
        {
            if (keysSetted)
            {
                if (!controller.OneCurrentSettings.IsKeysEmpty())
                {
                    DialogResult result = baseForm.ShowMessage(MessageTypeEnum.Info, MessageBoxButtons.YesNo, ModuleResources.set_new_psw_as_bbox);
                    if (result == DialogResult.Yes)
                    {
                        controller.SynchronizeOboxKeys();
					}
				}
			}
            return true;
        }

        private void groupBox_Paint(object sender, PaintEventArgs e)
		{

		}

		private void txtNewInstallerKey_Validating(object sender, CancelEventArgs e)
		{
			String key = ((Nice.Windows.Controls.NumericTextBox)sender).Text;
			int value = ((Nice.Windows.Controls.NumericTextBox)sender).IntValue;
			// -1 stands for no key. Any other value typed with fewer than five characters is reset
			// to -1 and rejected; for example, "123" shows the error and keeps focus in the field.
			if (value != -1 && key.Length < 5)
			{
                ((Nice.Windows.Controls.NumericTextBox)sender).IntValue = -1;
				baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_key_length);
				e.Cancel = true;
			}
		}

		private void txtNewInstallationKey_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{

		}



	}
}
