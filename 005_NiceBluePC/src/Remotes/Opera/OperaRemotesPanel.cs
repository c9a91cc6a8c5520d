/*
 * Hosts a remote-programming screen: a side menu picks a function, a matching sub-panel is brought
 * to the front, and the OK button runs a loop that keeps reading remotes from the device and
 * programming each new one. One OperaRemoteController is shared with every sub-panel through Init
 * and carries the current remote, its settings and the wizard step. Single-shot actions (reset
 * keys or certificates, restore code, factory reset) first re-read the remote from the device and
 * only act if one is found. The configuration wizard steps through Codes, Certificates, Keys and
 * AdvancedParameters, and in wizard mode Perform runs every non-skipped panel on each remote. The
 * fields ok, workInProgress and currentPanel coordinate the menu, the buttons and the programming
 * loop.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Nice.Windows.Forms;
using Nice.Common.Utils;
using Nice.Windows;
using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Windows.Controls;
using Nice.BluePC.IO;
using Nice.BluePC.Remotes.Controls;
using Nice.BluePC.Remotes.Opera.Controls;

namespace Nice.BluePC.Remotes.Opera
{
    public partial class OperaRemotesPanel : BaseRemotePanel
    {
        /// <summary>
        /// Created once in the constructor; the sub-panels get this same instance in InitPanels, so
        /// settings edited in one panel are seen by the others and by Perform.
        /// </summary>
        OperaRemoteController controller;
        /// <summary>
        /// The sub-panel currently in front; null until the first SelectFunctionPanel call, which
        /// the constructor makes through SelectDefaultMenuItem.
        /// </summary>
        System.Windows.Forms.Control currentPanel;
        /// <summary>
        /// True only while Perform runs; btnCancel_Click uses it to choose between stopping the
        /// loop and leaving the current function.
        /// </summary>
        bool workInProgress = false;

        /// <summary>
        /// Loop flag for Perform. It is set back to true when Perform starts and cleared by Cancel
        /// during work, by a menu click, by hiding this panel, by a failed panel step or after five
        /// polls in a row find no remote.
        /// </summary>
        bool ok = true;

        public OperaRemotesPanel(BaseForm parentBaseForm, ApplicationData applicationData, OneRemote r)
            : base(parentBaseForm, applicationData)
        {
            // toolBtnForward and MainToolStrip come from the base class, so they can be used
            // before InitializeComponent runs.
            this.toolBtnForward.Visible = false;
            this.MainToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(MainToolStrip_ItemClicked);

            CreateInstallationMenu(r);

            InitializeComponent();

            this.MainMenuControl.Traslate(ModuleResources.ResourceManager);

            //aggiungo il titolo in modo che possa essere utilizzato dal main.cs
            this.Title = "One Trasmitter";

            // The controller must exist before InitBindings, which stores the remote in its
            // settings and hands it to every sub-panel.
            controller = new OperaRemoteController(this, applicationData, new OneRemoteSettings());

            // Copies the radio band flag of the remote this panel was opened for into the
            // controller.
            controller.Is868 = r.Is868;
            
            InitBindings(r);

            SelectDefaultMenuItem();

            // The advanced panel raises this event to ask for the remote's settings to be read
            // again from the device.
            AdvancedParamsPanel.OnReadTXSettings += new System.ComponentModel.CancelEventHandler(AdvancedParamsPanel_OnReadTXSettings);
        }

        /// <summary>
        /// Any toolbar click returns to the empty panel and closes the test panel, even when the
        /// test panel is not the one in front.
        /// </summary>
        void MainToolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            SelectDefaultMenuItem();

            testRemotePanel.Close();

        }

        /// <summary>
        /// Runs at start and again every time a remote is read from the device. Each binding is
        /// cleared before it is added because WinForms rejects a second binding on the same
        /// property.
        /// </summary>
        void InitBindings(OneRemote r)
        {
            this.controller.CurrentSettings.Remote = r;

            this.lblRemoteModel.DataBindings.Clear();
            this.lblRemoteModel.DataBindings.Add("Text", controller.CurrentSettings.Remote, "Description");

            this.lblRemoteChannels.DataBindings.Clear();
            this.lblRemoteChannels.DataBindings.Add("Text", controller.CurrentSettings.Remote, "ChannelsNumber");

            this.lblRemoteCode.DataBindings.Clear();
            this.lblRemoteCode.DataBindings.Add("Text", controller.CurrentSettings.Remote, "VirtualCode");

            // Only rolling-code remotes have an RND value, so its caption and value labels are
            // hidden for any other remote type.
            if (controller.CurrentSettings.Remote is RollingCodeRemote)
            {
                this.lblRemoteRND.DataBindings.Clear();
                this.lblRemoteRND.DataBindings.Add("Text", controller.CurrentSettings.Remote, "RndAsText");

                this.lblRND.Visible = this.lblRemoteRND.Visible = true;

            }
            else
            {
                this.lblRND.Visible = this.lblRemoteRND.Visible = false;
            }

            this.lblLocked.DataBindings.Clear();
            this.lblLocked.DataBindings.Add("Visible", controller.CurrentSettings.Remote, "Locked");

            // The picture file is looked up as images\remotes\outline- followed by the remote's
            // Image value; e.g. an Image of "x.png" loads images\remotes\outline-x.png.
            imageBox.Image = new Bitmap(FileUtils.getFilePath("images\\remotes\\outline-" + controller.CurrentSettings.Remote.Image));

            InitPanels();

            //serve x ripristinare la visualizzazione delle voci di menu dopo l'aggiornamento del trasmettitore
            MainMenuControl.Filter();
        }

        /// <summary>
        /// Re-initialises every sub-panel with the current remote and controller; ConfigWizard
        /// calls it again so the wizard starts from fresh panel state.
        /// </summary>
        void InitPanels()
        {
            testRemotePanel.Init(this, applicationData, controller.CurrentSettings.Remote);
            CodesPanel.Init(this, applicationData, controller);
            ManageCertPanel.Init(this.parentBaseForm, applicationData, controller);
            AdvancedParamsPanel.Init(this.parentBaseForm, applicationData, controller);
            KeysPanel.Init(this, applicationData, controller);
        }

        /// <summary>
        /// Puts the screen back to its idle state: first menu entry selected, empty panel in front,
        /// focus on the menu.
        /// </summary>
        public void SelectDefaultMenuItem()
        {
            this.MainMenuControl.SelectedIndex = 0;
            SelectFunctionPanel("Empty");
            this.MainMenuControl.Focus();
        }

        /// <summary>
        /// Every click leaves wizard mode and clears ok, so a programming loop still running stops
        /// at its next check. The four reset-style ids run at once on an empty panel; any other id
        /// is passed to SelectFunctionPanel. The handler always returns true.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {   
            controller.WizardStatus = WizardStatusEnum.None;
            SubTitle1 = item.Description;
            ok = false;

            switch (item.Id)
            {
                case "ResetCertificates":
                    SelectFunctionPanel("Empty");
                    ResetCertificates();
                    break;

                case "RestoreOrigCode":
                    SelectFunctionPanel("Empty");
                    RestoreOrigCode();
                    break;

                case "ResetRemote":
                    SelectFunctionPanel("Empty");
                    RestoreFactoryValues();
                    break;

                case "ResetKeys":
                    SelectFunctionPanel("Empty");
                    ResetKeys();
                    break;

                case "ConfigWizard":
                    SelectFunctionPanel("Empty");
                    InitPanels();
                    // Starting from None makes the wizard open on the Codes step.
                    SelectNextWizardPanel(WizardStatusEnum.None);
                    break;

                default:
                    SelectFunctionPanel(item.Id);
                    break;
            }

            return true;
        }

        private void ResetKeys()
        {
            // When the remote is read, keys are reset; when reading fails, the activation key's
            // TXResetKeys flag still allows the reset. The flag is only checked when the read
            // fails.
            if (UpdateRemote() || applicationData.ActivationKey.TXResetKeys)
            {
                controller.ResetKeys();
            }
            else
            {
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
            }
        }

        private void RestoreFactoryValues()
        {
            if (UpdateRemote())
            {
                controller.RestoreFactoryValues();
                // Reads the remote again so the labels show the values after the factory reset.
                UpdateRemote();
            }
            else
            {
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
            }
        }

        private void RestoreOrigCode()
        {
            if (UpdateRemote())
            {
                controller.RestoreOriginalCode(true);
            }
            else
            {
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
            }
        }

        private void ResetCertificates()
        {
            if (UpdateRemote())
            {
                controller.RemoveCertificates(true);
            }
            else
            {
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
            }
        }

        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            UpdateRemote();
        }

        /// <summary>
        /// Wraps ExecuteUpdateRemote with the wait panel, which the finally block hides even if the
        /// read throws. On success it also returns the screen to the default menu item and empty
        /// panel.
        /// </summary>
        private bool UpdateRemote()
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);
                if (ExecuteUpdateRemote())
                {
                    SelectDefaultMenuItem();
                    return true;
                }
                return false;
            }
            finally
            {
                HideWaitPanel();
            }
        }

        /// <summary>
        /// Asks the controller for the remote and rebinds all labels and panels to it; returns
        /// false with the old bindings left in place when no remote is found.
        /// </summary>
        private bool ExecuteUpdateRemote()
        {
            OneRemote r = controller.SearchRemote(true);
            if(r != null)
            {
                InitBindings(r);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Swaps the front sub-panel. Ids that are empty or "_" belong to header and separator menu
        /// entries and change nothing. The outgoing panel is hidden, sent back and closed if it is
        /// a RemoteFunctionPanel before the new one is opened.
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            if (string.IsNullOrEmpty(functionId) || functionId.Equals("_"))
            {
                return;
            }

            if (currentPanel != null)
            {
                currentPanel.Visible = false;
                currentPanel.Hide();
                currentPanel.SendToBack();

                if (currentPanel is RemoteFunctionPanel)
                {
                    ((RemoteFunctionPanel)currentPanel).Close();
                }
            }

            System.Windows.Forms.Control panel = null;

            switch (functionId)
            {
                case "TestRemote":
                    panel = testRemotePanel;
                    break;

                case "ManageCertificates":
                    panel = ManageCertPanel;
                    break;

                case "ManageCodesRND":
                    panel = CodesPanel;
                    break;

                case "SetKeys":
                    panel = KeysPanel;
                    break;

                case "AdvancedParameters":
                    panel = AdvancedParamsPanel;
                    break;

                case "Empty":
                    panel = Empty;
                    break;

                // Unknown ids keep the current panel in front, except that with no panel yet or
                // with the test panel showing the empty panel is used instead.
                default:
                    if (currentPanel == null || currentPanel == testRemotePanel)
                    {
                        panel = Empty;
                    }
                    else
                    {
                        panel = currentPanel;
                    }
                    break;
            }

            panel.BringToFront();
            panel.Visible = true;

            if (panel is RemoteFunctionPanel)
            {
                ((RemoteFunctionPanel)panel).Open();
            }

            currentPanel = panel;
            // Runs after currentPanel is updated because the button visibility depends on which
            // panel is in front.
            UpdateWizardToolBar();
        }

        /// <summary>
        /// Maps a wizard step to the menu id of its panel; None goes back to the idle state
        /// instead.
        /// </summary>
        private void SelectFunctionPanel(WizardStatusEnum next)
        {
            switch (next)
            {
                case WizardStatusEnum.None:
                    SelectDefaultMenuItem();
                    break;

                case WizardStatusEnum.Codes:
                    SelectFunctionPanel("ManageCodesRND");
                    break;

                case WizardStatusEnum.Certificates:
                    SelectFunctionPanel("ManageCertificates");
                    break;

                case WizardStatusEnum.Keys:
                    SelectFunctionPanel("SetKeys");
                    break;

                case WizardStatusEnum.AdvancedParameters:
                    SelectFunctionPanel("AdvancedParameters");
                    break;

            }
        }

        /// <summary>
        /// Steps forward through the wizard: None goes to Codes, Codes to Certificates,
        /// Certificates to Keys, Keys to AdvancedParameters. AdvancedParameters wraps to Codes,
        /// although btnNext is disabled on that step.
        /// </summary>
        private void SelectNextWizardPanel(WizardStatusEnum current)
        {
            WizardStatusEnum next = current;

            switch (current)
            {
                case WizardStatusEnum.None:
                    next = WizardStatusEnum.Codes;
                    break;

                case WizardStatusEnum.Codes:
                    next = WizardStatusEnum.Certificates;
                    break;

                case WizardStatusEnum.Certificates:
                    next = WizardStatusEnum.Keys;
                    break;

                case WizardStatusEnum.Keys:
                    next = WizardStatusEnum.AdvancedParameters;
                    break;

                case WizardStatusEnum.AdvancedParameters:
                    next = WizardStatusEnum.Codes;
                    break;
            }

            controller.WizardStatus = next;
            SelectFunctionPanel(controller.WizardStatus);

        }

        /// <summary>
        /// Steps backward through the same cycle; Codes wraps to AdvancedParameters although
        /// btnPrevious is disabled there. None has no case, so it stays None and the default item
        /// is selected.
        /// </summary>
        private void SelectPreviousWizardPanel(WizardStatusEnum current)
        {
            WizardStatusEnum prev = current;

            switch (current)
            {

                case WizardStatusEnum.Codes:
                    prev = WizardStatusEnum.AdvancedParameters;
                    break;

                case WizardStatusEnum.Certificates:
                    prev = WizardStatusEnum.Codes;
                    break;

                case WizardStatusEnum.Keys:
                    prev = WizardStatusEnum.Certificates;
                    break;

                case WizardStatusEnum.AdvancedParameters:
                    prev = WizardStatusEnum.Keys;
                    break;
            }

            controller.WizardStatus = prev;
            SelectFunctionPanel(controller.WizardStatus);
        }

        /// <summary>
        /// OK and Cancel show for every function panel. With the empty panel only Cancel is hidden;
        /// with the test panel only Cancel shows. In the wizard OK is enabled only on the last
        /// step, AdvancedParameters, so programming starts after every step has been seen.
        /// </summary>
        private void UpdateWizardToolBar()
        {
            if(currentPanel != Empty && currentPanel != testRemotePanel)
            {
                btnCancel.Visible = true;
                btnOK.Visible = true;
            }
            else
            {
                btnCancel.Visible = (currentPanel == testRemotePanel);
                btnOK.Visible = false;
            }

            switch (controller.WizardStatus)
            {
                case WizardStatusEnum.None:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = true;
                    btnPrevious.Visible = false;
                    btnNext.Visible = false;
                    break;

                case WizardStatusEnum.Codes:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = false;
                    btnPrevious.Enabled = false;
                    btnNext.Enabled = true;
                    btnPrevious.Visible = true;
                    btnNext.Visible = true;
                    break;

                case WizardStatusEnum.Certificates:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = false;
                    btnPrevious.Enabled = true;
                    btnNext.Enabled = true;
                    btnPrevious.Visible = true;
                    btnNext.Visible = true;
                    break;

                case WizardStatusEnum.Keys:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = false;
                    btnPrevious.Enabled = true;
                    btnNext.Enabled = true;
                    btnPrevious.Visible = true;
                    btnNext.Visible = true;
                    break;

                case WizardStatusEnum.AdvancedParameters:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = true;
                    btnPrevious.Enabled = true;
                    btnNext.Enabled = false;
                    btnPrevious.Visible = true;
                    btnNext.Visible = true;
                    break;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SelectNextWizardPanel(controller.WizardStatus);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            SelectPreviousWizardPanel(controller.WizardStatus);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disabled so the DoEvents calls inside Perform cannot start a second run; Perform's
            // finally block enables it again.
            this.btnOK.Enabled = false;
            Perform();
        }

        /// <summary>
        /// Also handles the wait panel's button. While Perform runs it only clears ok, so the loop
        /// ends after the current poll; otherwise it leaves wizard mode and shows the empty panel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            UnlockMenu();

            if (workInProgress)
            {
                ok = false;
            }
            else
            {
                controller.WizardStatus = WizardStatusEnum.None;
                SelectFunctionPanel("Empty");
            }
        }

        /// <summary>
        /// Polls for a remote about every 300 ms after each search. A remote equal to the last one
        /// handled is skipped, so one left on the reader is not programmed twice. Outside the
        /// wizard one remote is programmed, unless the codes panel is in sequence mode; in the
        /// wizard each new remote gets every non-skipped panel. EndPerform always runs in the
        /// finally block.
        /// </summary>
        private void Perform()
        {
         try
            {
                ok = true;
                // Counts empty polls left before giving up; it is reset to 5 whenever a remote is
                // found. Example: five searches in a row returning null take it 5, 4, 3, 2, 1, 0,
                // and at 0 ok is cleared.
                int NO_REMOTE_INSERTED = 5;

                
                workInProgress = true;

                // Prepares the panels and sets ok; if preparation fails the loop body never runs.
                StartPerform();

                OneRemote lastSearchedRemote = null;
                OneRemote newRemote = null;

                string waitForInsertRemoteMsg = ModuleResources.wait_next_remote;

                while (ok)
                {
                    ShowWaitPanel(waitForInsertRemoteMsg);
                    //forzo il refresh per ricolorare la label della progress
                    this.Refresh();

                    newRemote = controller.SearchRemote(false);

                    // porta alza il flag di chiave errata impostato nel controller solo se la ACK è uguale a 8
                    if (controller.LastAckValue == BluePCOperaRadioDeviceManager.ACKEnum.PAYLOAD_INVALID_PARAM_TYPE8)
                    {   
                        ShowWaitPanel(ModuleResources.error_invalid_keys);
                    }
                    else
                    {
                        ShowWaitPanel(waitForInsertRemoteMsg);
                    }

                    if (newRemote != null)
                    {
                        if (!newRemote.Equals(lastSearchedRemote))
                        {
                            // A different remote is refused when certificates are set up and not
                            // skipped, because programming it would copy certificates onto a
                            // remote of another Id.
                            if (lastSearchedRemote != null
                                &&
                                    (
                                        !newRemote.Id.Equals(lastSearchedRemote.Id)
                                        && !controller.OneCurrentSettings.IsCertificatesEmpty()
                                        && !controller.OneCurrentSettings.SkipCertificatesSettings
                                    )
                                )
                            {
                                parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_type);
                            }
                            else
                            {
                                // Rebinds before programming so the labels and panels refer to the
                                // remote just inserted.
                                InitBindings(newRemote);

                                ShowWaitPanel(ModuleResources.progr_remote);
                                this.Refresh();
                                if (currentPanel is RemoteFunctionPanel)
                                {
                                    if (controller.WizardStatus == WizardStatusEnum.None)
                                    {
                                        ok = ((RemoteFunctionPanel)currentPanel).Perform();

                                        // Only the codes panel in sequence mode keeps the loop
                                        // going, for as long as the controller says to continue;
                                        // any other panel, or a failed Perform, ends the loop
                                        // after one remote.
                                        if (ok && currentPanel is CodesPanel && controller.CurrentSettings.SequenceProgEnabled)
                                        {
                                            ok = ok && controller.ContinueSequenceProgramming;
                                            controller.UpdateNewCode();
                                        }
                                        else
                                        {
                                            ok = false;
                                        }
                                    }
                                    else
                                    {
                                        // The panels run in the order codes, certificates,
                                        // advanced, keys, which differs from the page order, and
                                        // each runs only if the ones before it succeeded.
                                        if ( ! controller.OneCurrentSettings.SkipCodeSettings)
                                            ok = CodesPanel.Perform();
                                        if(ok && ! controller.OneCurrentSettings.SkipCertificatesSettings)
                                            ok = ManageCertPanel.Perform();
                                        if (ok && ! controller.OneCurrentSettings.SkipAdvancedSettings)
                                            ok = AdvancedParamsPanel.Perform();
                                        if (ok && ! controller.OneCurrentSettings.SkipKeySettings)
                                            ok = KeysPanel.Perform();

                                        if (ok)
                                        {
                                            // With codes skipped the loop keeps going for the next
                                            // remote; otherwise the controller decides whether
                                            // sequence programming continues.
                                            if (!controller.OneCurrentSettings.SkipCodeSettings)
                                            {
                                                ok = controller.ContinueSequenceProgramming;
                                                controller.UpdateNewCode();
                                            }
                                            else
                                            {
                                                ok = true;
                                            }
                                        }  
                                    }
                                }
                                applicationData.Sound.SuccessBeep();
                                lastSearchedRemote = newRemote;
                            }

                        }
                        NO_REMOTE_INSERTED = 5;
                    }
                    else
                    {
                        this.Refresh();
                        NO_REMOTE_INSERTED--;
                        if (NO_REMOTE_INSERTED <= 0)
                        {
                            ok = false;
                        }
                    }

                    applicationData.Sound.SuccessBeep();
                    if (ok)
                    {
                        // DoEvents lets queued clicks and visibility changes run so they can clear
                        // ok before the next poll.
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(300);
                    }
                }

            }
            finally
            {
                // Runs on every exit, including exceptions, so the wait panel is hidden and OK and
                // workInProgress are reset.
                HideWaitPanel();
                this.btnOK.Enabled = true;
                workInProgress = false;

                EndPerform();
            }
        }

        /// <summary>
        /// Outside the wizard only the front panel is prepared, and ok is false if that panel is
        /// not a RemoteFunctionPanel. In the wizard each non-skipped panel is prepared in the same
        /// order Perform uses, stopping at the first failure.
        /// </summary>
        private void StartPerform()
        {
            if (controller.WizardStatus == WizardStatusEnum.None)
            {
                if (currentPanel is RemoteFunctionPanel)
                {
                    ok = ((RemoteFunctionPanel)currentPanel).StartPerform();
                }
                else
                {
                    ok = false;
                }
            }
            else
            {
                if ( ! controller.OneCurrentSettings.SkipCodeSettings) 
                    ok = CodesPanel.StartPerform();
                
                if (ok && ! controller.OneCurrentSettings.SkipCertificatesSettings)
                    ok = ManageCertPanel.StartPerform();
                
                if (ok && ! controller.OneCurrentSettings.SkipAdvancedSettings)
                    ok = AdvancedParamsPanel.StartPerform();

                if (ok && ! controller.OneCurrentSettings.SkipKeySettings)
                    ok = KeysPanel.StartPerform();
            }
        }

        /// <summary>
        /// In wizard mode all four panels are finished in turn, without checking the skip flags;
        /// the &amp;&amp; chain stops at the first panel that returns false.
        /// </summary>
        private void EndPerform()
        {
            if (controller.WizardStatus == WizardStatusEnum.None)
            {
                if (currentPanel is RemoteFunctionPanel)
                {
                    ((RemoteFunctionPanel)currentPanel).EndPerform();
                }
            }
            else
            {
                ok = CodesPanel.EndPerform();
                ok = ok && ManageCertPanel.EndPerform();
                ok = ok && AdvancedParamsPanel.EndPerform();
                ok = ok && KeysPanel.EndPerform();
            }
        }

        /// <summary>
        /// Runs the front panel's Perform once, without the remote search loop.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if(currentPanel is RemoteFunctionPanel)
            {
                ((RemoteFunctionPanel)currentPanel).Perform();
            }
        }

        /// <summary>
        /// Gives the menu a per-item answer by Id: always false for SetKeys and true for ids not
        /// listed. For ResetKeys it is true when the activation key allows it, or when the client
        /// is locked and the remote is locked too; the remote is only checked when the client is
        /// locked.
        /// </summary>
        private bool MainMenuControl_FilterItem(NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "ResetKeys":
                    return (applicationData.Client.IsLocked() && ((OneRemote)controller.CurrentSettings.Remote).Locked) 
                        || applicationData.ActivationKey.TXResetKeys;
                case "SetKeys":
                    return false;
                default:
                    return true;
            }
        }

        private void imageBox_Click(object sender, EventArgs e)
        {
            OneRemote d = (OneRemote)controller.CurrentSettings.Remote;
            // Settings are read from the device first so the certificate count in the message is
            // current.
            controller.ReadTXSettings();
            string msg = d.Description + " (v. " + d.FirmwareVersion + ")" +
                "\nCode = " + d.VirtualCode +
                "\nRND = " + d.RndAsText + "\n" +
                ModuleResources.n_cert + " = " + controller.OneCurrentSettings.CertificatesNumber + "\n";
            parentBaseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OK, msg);
        }

        /// <summary>
        /// Hiding the screen clears ok so a running programming loop stops at its next check.
        /// </summary>
        private void OperaRemotesPanel_VisibleChanged(object sender, EventArgs e)
        {   
            if (!this.Visible)
            {
                ok = false;
            }
        }

        /// <summary>
        /// Uses ExecuteUpdateRemote rather than UpdateRemote so the advanced panel stays in front
        /// instead of the default item being selected. The event is cancelled when no remote is
        /// found, and settings are read only after a successful rebind.
        /// </summary>
        private void AdvancedParamsPanel_OnReadTXSettings(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);
                if (ExecuteUpdateRemote())
                {
                    controller.ReadTXSettings();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            finally
            {
                HideWaitPanel();
            }
        }
    }
}
