/*
 * Lets the user read a transmitter over the air and program it into the control unit. AddFromTX
 * binds the text boxes to currentRecord, fills currentCertificate, locks the host menu and starts
 * a one-second timer. On each tick, Tick calls remoteController.SearchRemote until a remote
 * answers. btnAdd_Click searches again, writes currentCertificate to that remote, then adds one or
 * more memory entries through controller.AddRemote. Init must run first, because it creates the
 * remote controller, record and certificate that every other step uses. The combo boxes and
 * oneConfigControl1 share currentCertificate, so their handlers change what btnAdd_Click writes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nice.Systems.ControlUnits;
using Nice.Windows.Forms;
using Nice.Systems.Remotes;
using Nice.Systems;
using Nice.BluePC.Remotes.Opera;
using Nice.Windows.Controls;
using Nice.BluePC.Remotes.Opera.Controls;
using Nice.BluePC.ControlUnits.Controls;
using Nice.BluePC.ControlUnits.Opera;
using Nice.BluePC.Opera.Controls;
using log4net;
using Nice.Windows;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    public partial class OperaProgamTXCertPanel : CUFunctionPanel
    {
        protected OperaCUController controller;
        protected BasePanel basePanel;
        private OperaRemoteController remoteController;
        /// <summary>
        /// Record whose Remote is the transmitter being programmed; UpdateRemote replaces its
        /// Remote each time a different one is read.
        /// </summary>
        private OneXIMemoryRecord currentRecord;
        /// <summary>
        /// Certificate built in InitBindings and changed by the mode and function combo boxes;
        /// btnAdd_Click passes it to WriteCertificate.
        /// </summary>
        private OneRemoteCertificate currentCertificate;

        public OperaProgamTXCertPanel()
        {
            InitializeComponent();
        }

        public void Init(BasePanel basePanel, ApplicationData applicationData, OperaCUController controller)
        {
            this.controller = controller;
            this.applicationData = applicationData;
            this.basePanel = basePanel;
            baseForm = basePanel.ParentBaseForm;
            remoteController = new OperaRemoteController(basePanel, applicationData);
            remoteController.Is868 = controller.Is868;


            // The record's remote type comes from the coding type of the control unit's internal
            // memory, and its Id is forced to "ONE4" or "ONE4_868" to match the controller's band.
            // btnAdd_Click later tests this prefix.
            currentRecord = (OneXIMemoryRecord)controller.GetMemoryRecord(RemotesFactory.getRemote(controller.CurrentSettings.InternalMemory.CodingType));
            currentRecord.Remote.Id = "ONE4" + (controller.Is868 ? "_868" : "");
            currentCertificate = new OneRemoteCertificate();

  
            // Setting SelectedIndex in code raises SelectedIndexChanged, which disables
            // cbFunction, but not SelectionChangeCommitted, so the certificate is not touched
            // here.
            cbMode.SelectedIndex = 0;

        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close()
        {
            // Stops polling before hiding, so no tick keeps searching after the panel is closed.
            StopReceive();
            this.SendToBack();
            basePanel.UnlockMenu();
        }

        public void AddFromTX()
        {
            // Bindings and certificate are reset first, so a new session starts from the control
            // unit's Certificate0 and not from the last transmitter's settings.
            InitBindings();
            
            this.BringToFront();
            
            basePanel.LockMenu();

            StartReceive();
        }

        protected virtual void InitBindings()
        {
            // Each binding is cleared before it is added. WinForms throws if the same property is
            // bound twice, and this method runs on every AddFromTX.
            txtDescription.DataBindings.Clear();
            txtDescription.DataBindings.Add("Text", currentRecord, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            txtNotes.DataBindings.Clear();
            txtNotes.DataBindings.Add("Text", currentRecord, "Notes", true, DataSourceUpdateMode.OnPropertyChanged);

            currentCertificate.Certificate = ((OneXIControlUnit)controller.CurrentSettings.InternalCU).Certificate0;
            currentCertificate.Function = (byte)OneRemoteCertificate.FunctionEnum.PLAIN;
            currentCertificate.ButtonsMask = OneConfigControl.BTN_MASK_ALL;

            operaCertificateControl.Certificate = currentCertificate.Certificate;

            oneConfigControl1.Certificate = currentCertificate;
            oneConfigControl1.SetRemote(currentRecord.Remote);
            oneConfigControl1.Certificate = currentCertificate;
            oneConfigControl1.ButtonsMask = currentCertificate.ButtonsMask;

            // Passing the record's own remote keeps the Id equal, so UpdateRemote takes the true
            // branch and only refreshes txtCode.
            UpdateRemote((OneRemote)currentRecord.Remote);

            // SelectionChangeCommitted only fires on user input, so the handler is called by hand
            // to switch the certificate to COMPLEX and clear the buttons.
            cbMode.SelectedIndex = 1;
            cbMode_SelectionChangeCommitted(null, null);
        }

        /// <summary>
        /// Returns true only when r has the same Id (model) as the current remote. A different
        /// model reconfigures oneConfigControl1 and clears its buttons, then returns false, so
        /// btnAdd_Click writes nothing until the user has checked the new layout. Either way r
        /// becomes the current remote and its VirtualCode is shown.
        /// </summary>
        private bool UpdateRemote(OneRemote r)
        {
            bool ret = false;

            if (!r.Id.Equals(currentRecord.Remote.Id)) 
            {
                oneConfigControl1.SetRemote(r);
                // Going through index 0 makes the later change to 1 raise SelectedIndexChanged
                // even when 1 was already selected, so cbFunction is re-enabled.
                cbMode.SelectedIndex = 0;
                cbMode.SelectedIndex = 1;
                cbMode_SelectionChangeCommitted(null, null);
                oneConfigControl1.ResetAllButtons();
                ret = false;
            }
            else
            {
                ret = true;
            }

            currentRecord.Remote = r;
            txtCode.UIntValue = currentRecord.Remote.VirtualCode;

            return ret;
        }

        System.Windows.Forms.Timer timer;
        
        private delegate void TickDelegate();
        
        /// <summary>
        /// Disabling Header also disables btnRefresh inside it, so polling cannot be restarted
        /// while it runs; StopReceive turns all three back on.
        /// </summary>
        private void StartReceive()
        {
            lblCodeMessage.Text = ModuleResources.put_tx_on_obox;

            Header.Enabled = Body.Enabled = btnProgram.Enabled = false;

            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;

            timer.Tick += new EventHandler(rxtimer_Tick);
            timer.Start();
        }

        private void StopReceive()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
            lblCodeMessage.Text = "...";
            Header.Enabled = Body.Enabled = btnProgram.Enabled = true;
            oneConfigControl1.ButtonsMask = oneConfigControl1.ButtonsMask;  // to enable/disable buttons
        }

        private void Tick()
        {
            // The timer is paused during the search and restarted only if nothing answered, so
            // searches repeat about once a second and never overlap.
            timer.Stop();

            OneRemote tempRemote = remoteController.SearchRemote(true);
            
            // Only a remote with a new Code replaces the current one and overwrites the
            // description. If the same transmitter is read again, text the user typed is kept.
            if (tempRemote != null && tempRemote.Code != currentRecord.Remote.Code)
            {
                UpdateRemote(tempRemote);
                txtDescription.Text = tempRemote.Description;
            }

            if (tempRemote != null)
            {
                StopReceive();
            }
            else
            {
                timer.Start();
            }
        }

        void rxtimer_Tick(object sender, EventArgs e)
        {
            // Runs Tick through the hosting form, so ParentForm must not be null while the timer
            // is running.
            this.ParentForm.Invoke(new TickDelegate(Tick));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancelPressed();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                basePanel.ShowWaitPanel(ModuleResources.wait);

                bool done = false;

                // The transmitter is read again at the moment of programming. If it now differs in
                // model from the one shown, UpdateRemote returns false and done stays false, so
                // nothing is written and no message appears.
                OneRemote recordedRemote = remoteController.SearchRemote(true);

                if (recordedRemote != null)
                {
                    if (UpdateRemote(recordedRemote))
                    {
                        // A ButtonsMask of 0 means no button is selected, so the certificate is
                        // not written and a warning is shown instead.
                        done = (oneConfigControl1.ButtonsMask != 0);
                        if (done)
                        {
                            done = remoteController.WriteCertificate((OneRemote)currentRecord.Remote, currentCertificate, cbForceReset.Checked);
                        }
                        else
                            baseForm.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, ModuleResources.check_cert_emptybutton);

                    }

                    if (done)
                    {
                        byte function;
                        bool[] functionAction1;
                        byte notSpecified1 = 0;
                        byte notSpecified2 = 0;
                        bool[] functionAction2;
                        // Mode 0 stores the remote with function OFF and no button actions.
                        // Otherwise the first four Buttons become the actions and the function is
                        // the combo index plus one, so index 0 stores 1.
                        if (cbMode.SelectedIndex == 0)
                        {
                            function = (byte)OneXIMemoryRecord.FunctionEnum.OFF;
                            functionAction1 = new bool[4] { false, false, false, false };
                        }
                        else
                        {
                            functionAction1 = new bool[4] {    
                                                            oneConfigControl1.Buttons[0], 
                                                            oneConfigControl1.Buttons[1], 
                                                            oneConfigControl1.Buttons[2], 
                                                            oneConfigControl1.Buttons[3], 
                                                };
                            function = (byte)(cbFunction.SelectedIndex + 1);
                        }

                        notSpecified1 = (byte)0;
                        notSpecified2 = (byte)0;
                        functionAction2 = new bool[4] { false, false, false, false };

                        recordedRemote = null;

                        if (((OneXIMemoryRecord)currentRecord).Remote.Id.StartsWith("ONE4"))
                        {
                                recordedRemote = (OneRemote)RemotesFactory.getRemote(controller.CurrentSettings.InternalMemory.CodingType);
                                // A fresh remote of the memory's coding type receives a copy of
                                // the current one, with its Code and rolling Rnd set explicitly.
                                // Only its Code is changed per column, so currentRecord.Remote is
                                // left untouched.
                                recordedRemote.Copy(currentRecord.Remote);
                                ((Remote)recordedRemote).Code = currentRecord.Remote.Code;
                                ((RollingCodeRemote)recordedRemote).Rnd = ((RollingCodeRemote)(OneRemote)currentRecord.Remote).Rnd;

                                done = oneConfigControl1.IsColumnChecked(1) || oneConfigControl1.IsColumnChecked(2) || oneConfigControl1.IsColumnChecked(3);

                                if (oneConfigControl1.IsColumnChecked(1))
                                {
                                    ((Remote)recordedRemote).Code = currentRecord.Remote.Code;
                                    // done combines every AddRemote result, so any failed column
                                    // makes it false. If no column is checked, it is false.
                                    done &= controller.AddRemote((Remote)recordedRemote, null, 0, txtDescription.Text, txtNotes.Text, functionAction1, function, notSpecified1, notSpecified2, functionAction2);
                                }
                                
                                // Each checked column stores one entry, at Code plus the column
                                // number minus one. With Code 1000 and columns 1 and 3 checked,
                                // entries 1000 and 1002 are added.
                                if (oneConfigControl1.IsColumnChecked(2))
                                {
                                    ((Remote)recordedRemote).Code = currentRecord.Remote.Code + 1;
                                    done &= controller.AddRemote((Remote)recordedRemote, null, 0, txtDescription.Text, txtNotes.Text, functionAction1, function, notSpecified1, notSpecified2, functionAction2);
                                }
                                
                                if (oneConfigControl1.IsColumnChecked(3))
                                {
                                    ((Remote)recordedRemote).Code = currentRecord.Remote.Code + 2;
                                    done &= controller.AddRemote((Remote)recordedRemote, null, 0, txtDescription.Text, txtNotes.Text, functionAction1, function, notSpecified1, notSpecified2,  functionAction2);
                                }
                        }
                        else
                        {
                            // A remote without the ONE4 prefix is stored once, under its own code,
                            // with no column check.
                            recordedRemote = (OneRemote)currentRecord.Remote;
                            done = controller.AddRemote(recordedRemote, null, 0, txtDescription.Text, txtNotes.Text, functionAction1, function, notSpecified1, notSpecified2, functionAction2);
                        }
                      
                        if (done)
                        {
                            baseForm.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, ModuleResources.tx_programmed);
                        }
                    }
                }
                else
                {
                    baseForm.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
                }
            }
            catch (Exception)
            {
                // Any exception from reading, writing or storing is reduced to a generic warning.
                // The finally block still hides the wait panel.
                baseForm.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, ModuleResources.generic_error);
            }
            finally
            {
                basePanel.HideWaitPanel();
            }
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbFunction.Enabled = cbMode.SelectedIndex != 0;
        }

        private void cbMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Mode 0 gives a PLAIN certificate with every button set; any other mode gives COMPLEX
            // with all buttons cleared.
            if (cbMode.SelectedIndex == 0)
                this.currentCertificate.Function = (byte)OneRemoteCertificate.FunctionEnum.PLAIN;
            else
                this.currentCertificate.Function = (byte)OneRemoteCertificate.FunctionEnum.COMPLEX;

            // This resets cbFunction in code, so cbFunction_SelectionChangeCommitted does not run
            // and Function keeps PLAIN or COMPLEX until the user picks a function.
            cbFunction.SelectedIndex = 0;

            if (this.currentCertificate.Function == (byte)OneRemoteCertificate.FunctionEnum.PLAIN)
                oneConfigControl1.SetAllButtons();
            else
                oneConfigControl1.ResetAllButtons();
        }

        private void cbFunction_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Function holds the combo index plus one, the same mapping btnAdd_Click uses for the
            // stored function.
            this.currentCertificate.Function = (byte)(cbFunction.SelectedIndex + 1);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StartReceive();
        }

        #region Events

        public event EventHandler CancelPressed;
        protected void OnCancelPressed()
        {
            if (CancelPressed != null)
                CancelPressed(this, EventArgs.Empty);
        }
        public event EventHandler OKPressed;
        protected void OnOKPressed()
        {
            if (OKPressed != null)
                OKPressed(this, EventArgs.Empty);
        }
        #endregion
    }
}
