/*
 * Lets the user view and edit one profile's connection, password, language, sound and
 * installation-key settings, the client's MAC value, the data directory, firmware updates,
 * distributor data and activation files. The three-argument constructor binds the combo boxes,
 * calls loadValues to copy profile and client values into the controls, and stacks four option
 * panels inside MainPanel; menu clicks bring one to the front or run an action. Save runs
 * CheckOptions, then SaveOptions writes controls back to the profile. Data directory changes go
 * through CheckDataDirectoryChange and RefreshDataDirectoryActionOption, which share
 * _dataDirectoryActionMessageEnabled to keep warnings from firing on programmatic radio changes.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Nice.Common.Activation;
using Nice.Common.Log;
using Nice.Windows.Controls;
using Nice.BluePC.Activation;
using Nice.BluePC.Session;
using Nice.Windows.Forms;
using System.IO;
using Nice.BluePC.Data;

namespace Nice.BluePC
{
    public partial class OptionsPanel : BasePanel
    {

		#region constants
		/// <summary>
		/// Passed to CommonLogger.Error as the class part of each logged error.
		/// </summary>
		private const string CLASS_NAME = "Nice.BluePC.OptionsPanel";

        /// <summary>
        /// Shown in txtDataDirectory when no custom directory is set; SaveOptions and the directory
        /// handlers compare the text to it and map it to null.
        /// </summary>
        private const string DATA_DIRECTORY__DEFAULT = "<default>";
		#endregion

        #region fields

        /// <summary>
        /// Only the three-argument constructor assigns this; loadValues, CheckOptions and the
        /// directory handlers all read it and assume that constructor ran.
        /// </summary>
        private DataDirectoryManager _dataDirectoryManager;
        /// <summary>
        /// The directory loaded in loadValues (null or empty means default); compared with the new
        /// selection to decide whether a change check or a save is needed.
        /// </summary>
        private string _currentDataDirectory;
        /// <summary>
        /// Cleared while RefreshDataDirectoryActionOption sets radio buttons, so
        /// optDataDirectory_CheckedChanged only warns on changes the user makes.
        /// </summary>
        private bool _dataDirectoryActionMessageEnabled;
        /// <summary>
        /// Profile culture as it was after loading; after a save a different culture triggers a UI
        /// culture refresh instead of returning home.
        /// </summary>
        private string oldCulture;

        #endregion

        #region construction

        /// <summary>
        /// Builds the controls only; no data is bound and the data directory manager stays unset.
        /// </summary>
        public OptionsPanel()
		{
			InitializeComponent();
		}

        /// <summary>
        /// A non-null firmwareFile opens the firmware panel with that path filled in; null opens
        /// the O-Box options panel.
        /// </summary>
        public OptionsPanel(BaseForm parentBaseForm, ApplicationData applicationData, string firmwareFile) :
			base(parentBaseForm, applicationData)
		{
			// These inherited toolbar buttons are hidden for this panel before the designer
			// controls are created.
			this.toolBtnForward.Visible = false;
			this.toolBtnOBoxKeys.Visible = false;
			this.toolBtnRefresh.Visible = false;

			InitializeComponent();

            // Taken from the shared ApplicationData instance, not from the applicationData
            // argument.
            _dataDirectoryManager = ApplicationData.GetInstance().DataDirectoryManager;

			// apply the language resources to the menu
			this.MainMenuControl.Traslate(ModuleResources.ResourceManager);
			// Items.Clear drops the designer's resource-loaded entries so the DataSource list is
			// the only content; ValueMember "Key" makes SelectedValue the culture key that
			// loadValues sets and SaveOptions reads as a string.
			this.Title = ModuleResources.settings;
            this.cbLanguage.Items.Clear();
            this.cbLanguage.DataSource = GlobalizationManager.Instance.GetLanguages();
            this.cbLanguage.DisplayMember = "Value";
            this.cbLanguage.ValueMember = "Key";

            this.cmbSoundEffects.Items.Clear();
            // Keys are bools so SaveOptions can cast SelectedValue straight to bool; order puts
            // "no" at index 0.
            List<KeyValuePair<bool, string>> soundEffects = new List<KeyValuePair<bool, string>>();
            soundEffects.Add(new KeyValuePair<bool, string>(false, ModuleResources.no));
            soundEffects.Add(new KeyValuePair<bool, string>(true, ModuleResources.yes));
            this.cmbSoundEffects.DataSource = soundEffects;
            this.cmbSoundEffects.DisplayMember = "Value";
            this.cmbSoundEffects.ValueMember = "Key";

            this.cmbInstallationKeys.Items.Clear();
            // Same bool-keyed binding as sound effects, mapping the profile's InstallationKeys
            // flag to a visible or not visible label.
            List<KeyValuePair<bool, string>> installationKeys = new List<KeyValuePair<bool, string>>();
            installationKeys.Add(new KeyValuePair<bool, string>(false, ModuleResources.not_visible));
            installationKeys.Add(new KeyValuePair<bool, string>(true, ModuleResources.visibile));
            this.cmbInstallationKeys.DataSource = installationKeys;
            this.cmbInstallationKeys.DisplayMember = "Value";
            this.cmbInstallationKeys.ValueMember = "Key";

			// load view 
            this.loadValues();
            // Captured after loadValues and before any save, so btnOptionsSave_Click can tell
            // whether the language changed.
            this.oldCulture = applicationData.CurrentProfile.Culture;

			// first menu item by default
			this.MainMenuControl.SelectedIndex = 0;
			if (firmwareFile != null)
			{
				this.txtFWFileName.Text = firmwareFile;
				ShowUpdateFirmwarePanel();
			}
			else
			{
				ShowOBoxOptionsPanel();
				this.txtFWFileName.Text = "";
			}
			// Called by hand with null arguments to set the update button's enabled state even
			// when assigning Text raised no change event; the handler ignores both arguments.
			this.txtFWFileName_TextChanged(null, null);
			// The MAC settings panel and its header are shown only when the activation key has the
			// OBoxTest flag.
			this.OBoxSystemSettingsHeader.Visible = this.OBoxSystemSettingsPanel.Visible = applicationData.ActivationKey.OBoxTest;
			// filter menu
			this.MainMenuControl.Filter();
            this.MainMenuControl.SelectedIndex = 1;
        }
		#endregion

        #region private methods

        /// <summary>
        /// Copies profile, client and data directory values into the controls; both radio options
        /// end disabled and unchecked.
        /// </summary>
        private void  loadValues()
        {
            // Text is set directly, so a port missing from the combo's resource items stays a
            // value only shown as text.
            this.cbBluetoothPort.Text = this.applicationData.CurrentProfile.Connectors.Bluetooth.InPort;
            this.cbSerialPort.Text = this.applicationData.CurrentProfile.Connectors.Serial.Port;
            // USB has no editable control; the label shows the vendor and product ids as
            // "vendor/product".
            this.lblUsbDevice.Text = this.applicationData.CurrentProfile.Connectors.Usb.VendorId + "/" + 
                                     this.applicationData.CurrentProfile.Connectors.Usb.ProductId;
            // Indices 0, 1 and 2 must match the order of the cbCurrentConn resource items and the
            // switch in SaveOptions; any other value leaves the selection as it was.
            switch(this.applicationData.CurrentProfile.Connectors.Current)
            {
                case "Serial": this.cbCurrentConn.SelectedIndex = 0; break;
                case "Usb": this.cbCurrentConn.SelectedIndex = 1; break;
                case "Bluetooth": this.cbCurrentConn.SelectedIndex = 2; break;
            }
            this.txtPassword.Text = this.applicationData.CurrentProfile.GetClearPassword();
            this.cbLanguage.SelectedValue = this.applicationData.CurrentProfile.Culture;
            this.txtOBoxMAC.LongValue = this.applicationData.Client.GetMAC();

            // An empty or null result is shown as the default marker; any other path is shown as
            // is.
            this._currentDataDirectory = this._dataDirectoryManager.LoadDataDirectory();
            this._dataDirectoryActionMessageEnabled = true;
            if (string.IsNullOrEmpty(this._currentDataDirectory))
            {
                this.txtDataDirectory.Text = DATA_DIRECTORY__DEFAULT;
            }
            else
            {
                this.txtDataDirectory.Text = this._currentDataDirectory;
            }
            // Disables both options on load, since no directory change is pending yet.
            this.RefreshDataDirectoryActionOption(false, false, DataDirectoryManager.DataDirectoryActions.None);

            this.cmbSoundEffects.SelectedValue = this.applicationData.CurrentProfile.SoundsEffects;

            this.cmbInstallationKeys.SelectedValue = this.applicationData.CurrentProfile.InstallationKeys;

        }

		/// <summary>
		/// Returns false and leaves the profile untouched when CheckOptions fails; otherwise writes
		/// every setting back and returns true.
		/// </summary>
		private bool SaveOptions()
        {
            if (this.CheckOptions())
            {
                #region IPC
                this.applicationData.CurrentProfile.Connectors.Bluetooth.InPort = this.cbBluetoothPort.Text;
                this.applicationData.CurrentProfile.Connectors.Serial.Port = this.cbSerialPort.Text;
                this.applicationData.CurrentProfile.Connectors.Bluetooth.InPort = this.cbBluetoothPort.Text;
                // A SelectedIndex of -1 matches no case, so the current connector keeps its old
                // value.
                switch (this.cbCurrentConn.SelectedIndex)
                {
                    case 0: 
                        this.applicationData.CurrentProfile.Connectors.Current = "Serial";
                        break;
                    case 1: 
                        this.applicationData.CurrentProfile.Connectors.Current = "Usb";
                        break;
                    case 2: 
                        this.applicationData.CurrentProfile.Connectors.Current = "Bluetooth";
                        break;
                }
                #endregion

                // set obox mac
                this.applicationData.Client.SetMAC((uint)this.txtOBoxMAC.LongValue);

                // save password 
                this.applicationData.CurrentProfile.SetClearPassword(this.txtPassword.Text);
                // save language
                this.applicationData.CurrentProfile.Culture = (string)this.cbLanguage.SelectedValue;

                // Maps the default marker to null; for example loaded "C:\Data" and text
                // "<default>" give null, which differs, so the directory is saved with the chosen
                // action.
                string selectedDataDirectory = this.txtDataDirectory.Text != DATA_DIRECTORY__DEFAULT ? this.txtDataDirectory.Text : null;
                if (this._currentDataDirectory != selectedDataDirectory)
                {
                    // Stays None when neither radio is checked, as after a change to an empty
                    // directory whose overwrite option was then unchecked by the user.
                    DataDirectoryManager.DataDirectoryActions selectedAction = DataDirectoryManager.DataDirectoryActions.None;
                    if (this.optDataDirectoryKeep.Checked)
                    {
                        selectedAction = DataDirectoryManager.DataDirectoryActions.Keep;
                    }
                    else if (this.optDataDirectoryOverwrite.Checked)
                    {
                        selectedAction = DataDirectoryManager.DataDirectoryActions.Overwrite;
                    }
                    this._dataDirectoryManager.SaveDataDirectory(selectedDataDirectory, selectedAction);
                }

                // Both casts throw if nothing is selected; btnOptionsSave_Click catches that and
                // shows the save error.
                this.applicationData.CurrentProfile.SoundsEffects = (bool)this.cmbSoundEffects.SelectedValue;
                this.applicationData.CurrentProfile.InstallationKeys = (bool)this.cmbInstallationKeys.SelectedValue;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validity starts from the parent form's required-value check on the Bluetooth port, given
        /// the lblOut text.
        /// </summary>
        private bool CheckOptions()
        {
            bool valid = false;

            valid = ParentBaseForm.CheckRequiredValue(this.lblOut.Text, this.cbBluetoothPort);

            // The default directory is not checked. A custom one that checks as Error, or as Partial
            // without overwrite chosen, fails the whole save, not just the directory setting.
            if (valid && this.txtDataDirectory.Text != DATA_DIRECTORY__DEFAULT)
            {
                DataDirectoryManager.DataDirectoryCheckResults result = this._dataDirectoryManager.CheckDataDirectory(this.txtDataDirectory.Text);
                if (result == DataDirectoryManager.DataDirectoryCheckResults.Error || (result == DataDirectoryManager.DataDirectoryCheckResults.Partial && !this.optDataDirectoryOverwrite.Checked))
                {
                    valid = false;
                }
            }

			return valid;
        }

        /// <summary>
        /// The option panels are stacked in MainPanel; bringing one to the front is how it becomes
        /// the visible page.
        /// </summary>
        void ShowUpdateFirmwarePanel()
        {
            this.UpdateFirmwarePanel.BringToFront();
        }

        void ShowOBoxOptionsPanel()
        {
            this.OBoxOptionsPanel.BringToFront();
        }

        void ShowApplicationOptionsPanel()
        {
            this.ApplicationOptionsPanel.BringToFront();
        }

		#endregion

        #region private events

		/// <summary>
		/// Setting the text raises TextChanged, which enables the update button for a non-blank
		/// path.
		/// </summary>
		private void niceButton2_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtFWFileName.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Disables the parent form for the whole update; the finally block enables it again even
		/// if the dialog throws. A path that does not exist does nothing.
		/// </summary>
		private void niceButton1_Click_1(object sender, EventArgs e)
		{
			try
			{
				this.ParentBaseForm.Enabled = false;
				if (File.Exists(this.txtFWFileName.Text) == true)
				{
					try
					{
                        UpdateFWForm frmUpdateFW = new UpdateFWForm(this.applicationData.Client, this.txtFWFileName.Text);
                        frmUpdateFW.ShowDialog(this);
						frmUpdateFW.Dispose();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}

				}
			}
			finally
			{
				this.ParentBaseForm.Enabled = true;
			}
		}

        /// <summary>
        /// Dispatches on the menu item Id; Ids with no case, such as "_" on heading items, do
        /// nothing. It returns true in every case.
        /// </summary>
        bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "SetOptions":
                    this.ShowOBoxOptionsPanel();
                    break;
                case "ApplicationOptions":
                    this.ShowApplicationOptionsPanel();
                    break;
                case "SetKeys":
                    base.OnButtonOBoxKeysClick();
                    break;
                case "UpdateFirmware":
                    this.ShowUpdateFirmwarePanel();
                    break;
                case "Distributor":
                    this.ShowDistributorPanel();
                    break;
                case "ImportKey":
                    this.ImportActivationKey();
                    break;
                case "GeneratePassport":
                    this.GeneratePassport();
                    break;
            }

            return true;
        }

		private void MainMenuControl_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// On success a changed culture makes the parent MainForm reload its UI culture, otherwise
		/// the panel goes home; the parent must be a MainForm. Failures and exceptions show the
		/// same save error message, and exceptions are logged.
		/// </summary>
		private void btnOptionsSave_Click(object sender, EventArgs e)
		{
			try
			{
                if (this.SaveOptions())
				{
                    if (this.oldCulture != this.applicationData.CurrentProfile.Culture)
                    {
                        ((MainForm)this.parentBaseForm).UpdateUICulture();
                    }
                    else
                    {
                        base.OnButtonHomeClick();
                    }
				}
				else
				{
					this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.configuration_save_error);
				}
			}
			catch (Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "btnOptionsSave_Click", "Errore nel salvataggio della configurazione");
				this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.configuration_save_error);
			}

		}

		/// <summary>
		/// Decides item visibility when Filter runs: firmware update only when the profile's
		/// current connector is "Usb", distributor info only when the key has OBoxDistributor; all
		/// other items are shown.
		/// </summary>
		private bool MainMenuControl_FilterItem(NiceMenuItem item)
		{
            switch (item.Id)
			{
				case "UpdateFirmware":
					return (this.applicationData.CurrentProfile.Connectors.Current == "Usb");
                case "Distributor":
                    return this.applicationData.ActivationKey.OBoxDistributor;
			}

			return true;
		}

		/// <summary>
		/// Trim keeps the button disabled for a path made only of spaces.
		/// </summary>
		private void txtFWFileName_TextChanged(object sender, EventArgs e)
		{
			this.btnUpdateFirmware.Enabled = (this.txtFWFileName.Text.Trim().Length > 0);
		}

        /// <summary>
        /// The password dialog is skipped when the key control already holds the client's
        /// distributor key, which is the case after this panel has been opened once; otherwise OK
        /// is required to open it.
        /// </summary>
        private void ShowDistributorPanel()
        {
            OBoxPasswordForm passwordDialog = new OBoxPasswordForm(this.applicationData);
            if ((this.txtDistributorKey.IntValue == this.applicationData.Client.DistributorKey) ||
                (passwordDialog.ShowDialog() == DialogResult.OK))
            {
                this.txtDistributorKey.IntValue = (int)this.applicationData.Client.DistributorKey;
                // load corresponding obox description 
                this.txtOBoxDescription.Text = this.applicationData.Client.GetOBoxDescription();

                this.DistributorCustomizationPanel.BringToFront();
            }
        }

        /// <summary>
        /// Always writes the description; the distributor key is sent only when edited, with the
        /// old key and the new one as ushort (the control allows at most 65535). The main form then
        /// refreshes its description.
        /// </summary>
        private void btnUpdateDistributor_Click(object sender, EventArgs e)
        {
            this.applicationData.Client.SetOBoxDescription(this.txtOBoxDescription.Text);
            if(this.txtDistributorKey.IntValue != (int)this.applicationData.Client.DistributorKey)
                this.applicationData.Client.SetDistributorKey(this.applicationData.Client.DistributorKey, (ushort)this.txtDistributorKey.IntValue);
            ((MainForm)this.parentBaseForm).UpdateOBoxDescription();
        }

        private void DistributorCustomizationPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Writes a passport built from applicationData to a user-chosen .obp file; any failure
        /// shows one generic error.
        /// </summary>
        private void GeneratePassport()
        {
            try
            {
                SaveFileDialog dlgSave = new SaveFileDialog();
                dlgSave.Filter = "O-Box Passport|*.obp";
                dlgSave.FileName = "obox.obp";
                dlgSave.DefaultExt = "*.obp";
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    // OpenWrite does not truncate, so deleting first keeps leftover bytes of a
                    // longer old file out of the new passport.
                    File.Delete(dlgSave.FileName);
                    ActivationUtils.WritePassport(OBoxActivationUtils.GeneratePassport(this.applicationData), System.IO.File.OpenWrite(dlgSave.FileName));
                }
            }
            catch (Exception)
            {
                this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, "Error Generating Passport");
            }
        }

        /// <summary>
        /// Reads a .obk file and casts it to OBoxActivationKey; a file of another key type throws
        /// and its message is shown.
        /// </summary>
        private void ImportActivationKey()
        {
            try
            {
                OpenFileDialog dlgFile = new OpenFileDialog();
                dlgFile.Filter = "O-Box Activation Key|*.obk";
                dlgFile.FileName = "";
                dlgFile.DefaultExt = "*.obk";
                if (dlgFile.ShowDialog() == DialogResult.OK)
                {
                    OBoxActivationKey key = (OBoxActivationKey)ActivationUtils.ReadKey(File.OpenRead(dlgFile.FileName));
                    // The key replaces the current one only when both the match check and the
                    // validity check pass.
                    if(OBoxActivationUtils.CheckActivationKey(applicationData, key) && OBoxActivationUtils.CheckActivationKeyValidity(applicationData, key))
                        this.applicationData.ActivationKey = key;
                    this.parentBaseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OK, "Activation Key Imported.");
                }
            }
            catch (Exception ex1)
            {
                this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex1.Message);
            }
        }

        /// <summary>
        /// Does nothing when the default is already shown; otherwise asks for confirmation and runs
        /// the change check with null, the value standing for the default.
        /// </summary>
        private void btnDefaultDataDirectory_Click(object sender, EventArgs e)
        {
            if (this.txtDataDirectory.Text != DATA_DIRECTORY__DEFAULT && this.parentBaseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.YesNo, ModuleResources.configuration_default_data_directory_confirm) == System.Windows.Forms.DialogResult.Yes)
            {
                this.txtDataDirectory.Text = DATA_DIRECTORY__DEFAULT;
                this.CheckDataDirectoryChange(null);
            }
        }

        /// <summary>
        /// The folder dialog opens at the current custom path, if any; on an exception the error is
        /// logged, shown, and the text reset to the default marker without touching the radio
        /// options.
        /// </summary>
        private void btnCustomDataDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlgDirectory = new FolderBrowserDialog();

                if (this.txtDataDirectory.Text != DATA_DIRECTORY__DEFAULT)
                {
                    dlgDirectory.SelectedPath = this.txtDataDirectory.Text;
                }
                if (dlgDirectory.ShowDialog() == DialogResult.OK)
                {
                    this.CheckDataDirectoryChange(dlgDirectory.SelectedPath);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "btnCustomDataDirectory_Click", "Errore nella selezione della data directory");
                this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.configuration_data_directory_change_error);
                this.txtDataDirectory.Text = DATA_DIRECTORY__DEFAULT;
            }
        }

        /// <summary>
        /// Checks a new directory and sets the radio options from the result: Error only reports,
        /// Empty checks Overwrite, Exists warns and checks Keep with both enabled, Partial asks and
        /// on Yes allows only Overwrite. A rejected directory leaves the text unchanged and both
        /// options disabled.
        /// </summary>
        private void CheckDataDirectoryChange(string selectedDataDirectory)
        {
            if (selectedDataDirectory != this._currentDataDirectory)
            {
                bool dataDirectoryChangedValid = false;

                DataDirectoryManager.DataDirectoryCheckResults checkResult = this._dataDirectoryManager.CheckDataDirectory(selectedDataDirectory);
                switch (checkResult)
                {
                    case DataDirectoryManager.DataDirectoryCheckResults.Error:
                        //errore nella selezione della data directory
                        this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.configuration_data_directory_select_error);
                        break;
                    case DataDirectoryManager.DataDirectoryCheckResults.Empty:
                        //la data directory è libera
                        this.RefreshDataDirectoryActionOption(false, true, DataDirectoryManager.DataDirectoryActions.Overwrite);
                        dataDirectoryChangedValid = true;
                        break;
                    case DataDirectoryManager.DataDirectoryCheckResults.Exists:
                        //esiste una configurazione precedente compatibile
                        this.parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.configuration_data_directory_exists);
                        this.RefreshDataDirectoryActionOption(true, true, DataDirectoryManager.DataDirectoryActions.Keep);
                        dataDirectoryChangedValid = true;
                        break;
                    case DataDirectoryManager.DataDirectoryCheckResults.Partial:
                        if (this.parentBaseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.YesNo, ModuleResources.configuration_data_directory_partial) == System.Windows.Forms.DialogResult.Yes)
                        {
                            //conferma per la sovrascrittura
                            this.RefreshDataDirectoryActionOption(false, true, DataDirectoryManager.DataDirectoryActions.Overwrite);
                            dataDirectoryChangedValid = true;
                        }
                        break;
                }

                if (dataDirectoryChangedValid)
                {
                    this.txtDataDirectory.Text = string.IsNullOrEmpty(selectedDataDirectory) ? DATA_DIRECTORY__DEFAULT : selectedDataDirectory;
                }
                else
                {
                    this.RefreshDataDirectoryActionOption(false, false, DataDirectoryManager.DataDirectoryActions.None);
                }
                
            }
            else
            {
                // Choosing the directory already in use needs no check, so it is only shown again
                // and both options are cleared.
                this.txtDataDirectory.Text = string.IsNullOrEmpty(selectedDataDirectory) ? DATA_DIRECTORY__DEFAULT : selectedDataDirectory;
                this.RefreshDataDirectoryActionOption(false, false, DataDirectoryManager.DataDirectoryActions.None);
            }

        }


        /// <summary>
        /// Checked follows the enabled flag, so a disabled option never ends up checked; for
        /// example Keep with keepOptionEnabled false leaves both unchecked.
        /// </summary>
        private void RefreshDataDirectoryActionOption(bool keepOptionEnabled, bool overwriteOptionEnabled, DataDirectoryManager.DataDirectoryActions selectedAction)
        {
            this._dataDirectoryActionMessageEnabled = false;

            this.optDataDirectoryOverwrite.Enabled = overwriteOptionEnabled;
            this.optDataDirectoryKeep.Enabled = keepOptionEnabled;

            switch (selectedAction)
            {
                case DataDirectoryManager.DataDirectoryActions.Keep:
                    this.optDataDirectoryOverwrite.Checked = false;
                    this.optDataDirectoryKeep.Checked = keepOptionEnabled;
                    break;
                case DataDirectoryManager.DataDirectoryActions.Overwrite:
                    this.optDataDirectoryOverwrite.Checked = overwriteOptionEnabled;
                    this.optDataDirectoryKeep.Checked = false;
                    break;
                case DataDirectoryManager.DataDirectoryActions.None:
                    this.optDataDirectoryOverwrite.Checked = false;
                    this.optDataDirectoryKeep.Checked = false;
                    break;
            }

            this._dataDirectoryActionMessageEnabled = true;
        }

        /// <summary>
        /// Warns only when an option becomes checked while messages are enabled, so programmatic
        /// changes and unchecking stay silent.
        /// </summary>
        private void optDataDirectory_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.optDataDirectoryOverwrite)
            {
                if (this._dataDirectoryActionMessageEnabled && this.optDataDirectoryOverwrite.Checked)
                {
                    this.parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.configuration_data_directory_overwrite);
                }
            }
            else
            {
                if (sender == this.optDataDirectoryKeep)
                {
                    if (this._dataDirectoryActionMessageEnabled && this.optDataDirectoryKeep.Checked)
                    {
                        this.parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.configuration_data_directory_keep);
                    }
                }
            }
        }
        #endregion 
    }
}
