/*
 * Inserts, edits, finds and deletes remote records in a control unit's memory, choosing what to
 * show and do through the mode field. Each entry point (AddManual, AddFromTX, Find, Edit) sets
 * mode, auto, sequence and groupEdit, then calls InitBindings to fill the fields and ConfigPanels
 * to set visibility, and locks the base panel's menu until Close unlocks it. In auto mode,
 * committing a remote family builds a remote and a RemoteReceiver whose callback, UpdateRemote,
 * decodes buffers and accepts a code only when it matches the one received just before; an
 * accepted code can trigger AddCodes or FindRecord. Add, update, delete and search first ask
 * SearchControlUnit subscribers unless the controller is in advanced mode, then call the
 * controller and raise OKPressed on success. Virtual hooks let subclasses change visibility,
 * record filling and how remotes are built or added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC.IO;
using Nice.BluePC.Remotes.Controls;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Windows.Controls;
using Nice.Windows.Forms;
using System.Drawing.Printing;

namespace Nice.BluePC.ControlUnits.Controls
{
    public partial class InsertCodePanel : CUFunctionPanel
    {
        /// <summary>
        /// Chooses which controls ConfigPanels shows and which action btnOK_Click runs; in Search
        /// mode btnOK_Click takes its default branch and reports failure.
        /// </summary>
        protected enum ModeEnum
        {
            Insert,
            Edit,
            Search
        }

        /// <summary>
        /// A subscriber returns false to stop the add, update, delete or search that asked it.
        /// </summary>
        public delegate Boolean SearchControlUnitHandler();

        public event System.EventHandler InsertCode;

        /// <summary>
        /// Raised from AddCodes' finally block, so it fires after every add attempt, including ones
        /// that fail or throw.
        /// </summary>
        protected void OnInsertCode()
        {
            if (InsertCode != null)
            {
                InsertCode(this, EventArgs.Empty);
            }
        }

        public event System.EventHandler Closed;

        protected void OnClosed()
        {
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts as Edit; each public entry point sets it before InitBindings reads it.
        /// </summary>
        protected ModeEnum mode = ModeEnum.Edit;
        protected CUController controller;
        protected BasePanel basePanel;

        /// <summary>
        /// Set from the record in Edit mode and to true otherwise; only the non-Edit branch of
        /// InitBindings copies it into chkOrig.
        /// </summary>
        private Boolean original = true;
        /// <summary>
        /// Filled only by cbRemoteFamily_SelectionChangeCommitted. While it is set, AddCodes and
        /// FillCurrentRecord take the code from it instead of from the text fields.
        /// </summary>
        protected Remote remote;

        /// <summary>
        /// The record being edited, or in Find a fresh record whose fields FindRecord fills from
        /// the panel before searching.
        /// </summary>
        protected MemoryRecord currentRecord;
        /// <summary>
        /// Only read in group edit, where UpdateRecords writes to each of these records.
        /// </summary>
        protected MemoryRecord[] editRecords;
        private RemoteReceiver receiver;
        /// <summary>
        /// Shows NameCheck and NotesCheck, so only the checked fields are copied to every record.
        /// </summary>
        protected Boolean groupEdit;
        /// <summary>
        /// Shows the range fields and makes AddCodes run VerifyCodeSettings first, which can cancel
        /// the add.
        /// </summary>
        private Boolean sequence;
        /// <summary>
        /// StopReceive acts only while this is true, and ConfigPanels uses it to show the family
        /// selector and the auto-insert box.
        /// </summary>
        private Boolean auto; // indica se il pannello è aperto da funzione manuale o automatica

        public event EventHandler CancelPressed;

        protected void OnCancelPressed()
        {
            if (CancelPressed != null)
            {
                CancelPressed(this, EventArgs.Empty);
            }
        }

        public event EventHandler OKPressed;

        protected void OnOKPressed()
        {
            if (OKPressed != null)
            {
                OKPressed(this, EventArgs.Empty);
            }
        }

        public event SearchControlUnitHandler SearchControlUnit;

        /// <summary>
        /// With no subscriber the action is allowed. With several, a multicast delegate returns
        /// only the last subscriber's result.
        /// </summary>
        protected Boolean OnSearchControlUnit()
        {
            if (SearchControlUnit != null)
            {
                return SearchControlUnit();
            }
            return true;
        }

        /// <summary>
        /// Each numeric field selects its whole text on focus, so typing replaces the old value
        /// instead of adding to it.
        /// </summary>
        public InsertCodePanel()
        {
            InitializeComponent();
            txtCode.GotFocus += new EventHandler(txt_GotFocus);
            txtRND.GotFocus += new EventHandler(txt_GotFocus);
            txtStep.GotFocus += new EventHandler(txt_GotFocus);
            txtToCode.GotFocus += new EventHandler(txt_GotFocus);
        }

        private void txt_GotFocus(object sender, EventArgs e)
        {
            ((TextBoxBase)sender).SelectAll();
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Must run before any entry point, because they all use controller and basePanel. The
        /// family list is filtered by the selected unit's coding type, by the Is868 flag (read only
        /// from an Opera controller) and by whether the client is locked. The combo's value member
        /// is Id, and that value is later cast to String to look up remotes.
        /// </summary>
        public void Init(BasePanel basePanel, ApplicationData applicationData, CUController controller)
        {
            this.controller = controller;
            this.applicationData = applicationData;

            this.basePanel = basePanel;
            this.baseForm = basePanel.ParentBaseForm;

            dgMemory.AutoGenerateColumns = false;

            // Only an initial setting; ConfigPanels replaces it with RNDVisible() every time it
            // runs.
            RND.Visible = controller.CurrentSettings.SelectedCU.CodingType != CodingTypeEnum.FLO;

            DataTable families = applicationData.DataAccessManager.GetRemotesFamiliesList();
            Boolean isClientLocked = applicationData.Client.IsLocked();
            Boolean is868 = false;
            if (controller is ControlUnits.Opera.OperaCUController)
                is868 = ((ControlUnits.Opera.OperaCUController)controller).Is868;
            DataTable filtered = RemotesFactory.getCompatibleFamily(controller.CurrentSettings.SelectedCU.CodingType, is868, families, isClientLocked);
            cbRemoteFamily.ValueMember = "Id";
            cbRemoteFamily.DisplayMember = "Description";
            cbRemoteFamily.DataSource = filtered;
            
        }

        /// <summary>
        /// Passing true turns on range insertion: ToCodePanel is shown and AddCodes checks the
        /// range before adding.
        /// </summary>
        public void AddManual(Boolean sequence)
        {
            remote = null;
            mode = ModeEnum.Insert;
            this.sequence = sequence;
            groupEdit = false;

            auto = false;

            InitBindings();
            ConfigPanels();
            BringToFront();
            basePanel.LockMenu();
        }

        /// <summary>
        /// Unlike AddManual, the code fields are disabled and filled from the transmitter;
        /// receiving starts once Open runs the family selection handler.
        /// </summary>
        public void AddFromTX()
        {
            remote = null;
            mode = ModeEnum.Insert;
            sequence = false;
            groupEdit = false;

            auto = true;

            InitBindings();
            ConfigPanels();
            BringToFront();
            basePanel.LockMenu();

        }

        /// <summary>
        /// Builds an empty record of the internal memory's coding type to carry the search key.
        /// Because auto is true, Open starts reception through the family selection, and
        /// cbAutoSearch then searches on each accepted code.
        /// </summary>
        public void Find()
        {
            remote = null;
            mode = ModeEnum.Search;
            currentRecord = controller.GetMemoryRecord(RemotesFactory.getRemote(controller.CurrentSettings.InternalMemory.CodingType));
            bsSearch.Clear();

            sequence = false;
            groupEdit = false;

            auto = true;

            InitBindings();
            ConfigPanels();

            if (remote != null)
            {
                StartReceive();
            }

            BringToFront();
            basePanel.LockMenu();
        }

        /// <summary>
        /// Editing a single record clears any received remote, so FillCurrentRecord takes the code
        /// from the fields.
        /// </summary>
        public void Edit(MemoryRecord record)
        {
            remote = null;
            mode = ModeEnum.Edit;
            currentRecord = record;
            sequence = false;
            auto = false;
            groupEdit = false;

            InitBindings();
            ConfigPanels();
            BringToFront();
            basePanel.LockMenu();
        }

        /// <summary>
        /// Unlike the single-record overload, remote is left as it is. The first record supplies
        /// the values shown; the others are changed only through the fields whose check boxes are
        /// ticked.
        /// </summary>
        public void Edit(MemoryRecord[] record)
        {
            mode = ModeEnum.Edit;
            currentRecord = record[0];
            editRecords = record;
            groupEdit = true;
            sequence = false;
            auto = false;

            InitBindings();
            ConfigPanels();
            BringToFront();
            basePanel.LockMenu();
        }

        /// <summary>
        /// Sets the allowed code range for the internal memory's coding type, then loads the fields
        /// from currentRecord in Edit mode or resets them for Insert and Search. For example,
        /// Radiocomando allows 0 to 0xFFFFFFFE (4294967294), while the default range is 0 to
        /// 99999999.
        /// </summary>
        protected virtual void InitBindings()
        {
            CodingTypeEnum ct = controller.CurrentSettings.InternalMemory.CodingType;

            if (ct == CodingTypeEnum.Standard)
            {
                txtCode.MinValue = txtToCode.MinValue = 0x80001;
                txtCode.MaxValue = txtToCode.MaxValue = 0x8FFFE;
            }
            else if (ct == CodingTypeEnum.MOT)
            {
                txtCode.MinValue = txtToCode.MinValue = 0;
                txtCode.MaxValue = txtToCode.MaxValue = 999999999;
            }
            else if (ct == CodingTypeEnum.Radiocomando)
            {
                txtCode.MinValue = txtToCode.MinValue = 0;
                txtCode.MaxValue = txtToCode.MaxValue = 0xFFFFFFFE;
            }
            else
            {
                txtCode.MinValue = txtToCode.MinValue = 0;
                txtCode.MaxValue = txtToCode.MaxValue = 99999999;
            }


            // Edit reads currentRecord, so every Edit overload assigns it before calling this.
            if (mode == ModeEnum.Edit)
            {

                original = currentRecord.Original;

                // Shows VirtualCode, while the save paths write Code, which may have 0x08000000
                // ORed in when the record is not original.
                txtCode.UIntValue = currentRecord.Remote.VirtualCode;
                // For a record that is not a rolling code, txtRND is not reset and keeps its
                // previous value.
                if (currentRecord.Remote is RollingCodeRemote)
                {
                    txtRND.IntValue = ((Nice.Systems.Remotes.RollingCodeRemote)currentRecord.Remote).Rnd;
                }

                chkOrig.Checked = currentRecord.Original;

                txtToCode.UIntValue = 0;
                txtStep.IntValue = 0;

                txtDescription.Text = currentRecord.Description;
                txtNotes.Text = currentRecord.Notes;

            }
            else
            {
                txtCode.UIntValue = 0;
                original = true;

                txtRND.IntValue = 0;
                chkOrig.Checked = original;

                txtToCode.UIntValue = 0;
                txtStep.IntValue = 0;

                // A range insert gets a preset description, because one description is shared by
                // all the codes in the range.
                if (sequence)
                {
                    txtDescription.Text = ModuleResources.multiple_insert;
                }
                else
                {
                    txtDescription.Text = "";
                }
                txtNotes.Text = "";
            }
            // Keeps a received remote in step with the fields just loaded, because AddCodes and
            // FillCurrentRecord prefer the remote over the fields.
            if (remote != null)
            {
                remote.Code = txtCode.UIntValue;

                if (remote is RollingCodeRemote)
                {
                    ((Nice.Systems.Remotes.RollingCodeRemote)remote).Rnd = txtRND.IntValue;
                }
            }
        }

        /// <summary>
        /// Must run after InitBindings: setting the text there raises TextChanged, which ticks
        /// NameCheck and NotesCheck, and the last lines here untick them again. Insert puts Delete
        /// in column 1 and Cancel in column 2, and Edit swaps them. Search leaves the buttons alone
        /// because Footer is hidden in that mode.
        /// </summary>
        protected virtual void ConfigPanels()
        {
            if (mode == ModeEnum.Search)
            {
                txtCode.Enabled = txtRND.Enabled = true;
                lblTitle.Text = ModuleResources.search_code;
                dgMemory.Visible = true;
                dgMemory.BringToFront();
            }
            else if (mode == ModeEnum.Insert)
            {
                // In auto insert the code, RND and original fields are disabled because they are
                // filled by reception and bindings.
                txtCode.Enabled = txtRND.Enabled = chkOrig.Enabled = !auto;
                dgMemory.Visible = false;
                lblTitle.Text = ModuleResources.insert_code;


                btnAdd.Visible = true;
                btnUpdate.Visible = btnDelete.Visible = false;
                ToolBar.SetColumn(btnDelete, 1);
                ToolBar.SetColumn(btnCancel, 2);
            }
            else
            {
                txtCode.Enabled = txtRND.Enabled = chkOrig.Enabled = false;
                dgMemory.Visible = false;
                lblTitle.Text = ModuleResources.edit_code;
                btnAdd.Visible = false;
                btnUpdate.Visible = btnDelete.Visible = true;
                ToolBar.SetColumn(btnDelete, 2);
                ToolBar.SetColumn(btnCancel, 1);
            }

            // RND input appears only for non-Standard coding and when the activation key's TXRND
            // flag is set.
            lblRND.Visible = txtRND.Visible =  controller.CurrentSettings.SelectedCU.CodingType != CodingTypeEnum.Standard  && applicationData.ActivationKey.TXRND;

            RND.Visible = RNDVisible();
            

            lblOrig.Visible = chkOrig.Visible = OriginalVisible();
            Buttons.Visible = ButtonsVisible();
            Function.Visible = FunctionVisible();
            Original.Visible = OriginalVisible();

            SelectRemotePanel.Visible = auto;
            ToCodePanel.Visible = sequence;
            cbAutoInsert.Visible = auto;
            // Cleared on every configuration, including each family commit; if the box was ticked,
            // its CheckStateChanged handler enables btnAdd again.
            cbAutoInsert.Checked = false;
            SearchFooter.Visible = mode == ModeEnum.Search;
            DescriptionPanel.Visible = Footer.Visible = mode != ModeEnum.Search;
            cbAutoSearch.Visible = mode == ModeEnum.Search;
            // Auto search is on by default, so each accepted transmission starts a search at once.
            cbAutoSearch.Checked = true;

            Visible = true;

            if (auto)
            {
                cbRemoteFamily.Focus();
                cbRemoteFamily.Select();
            }
            else
            {
                txtCode.Focus();
            }

            NameCheck.Visible = NotesCheck.Visible = groupEdit;
            NameCheck.Checked = NotesCheck.Checked = false;
        }

        protected virtual Boolean OriginalVisible()
        {
            return true;
        }

        protected virtual Boolean FunctionVisible()
        {
            return false;
        }

        protected virtual Boolean ButtonsVisible()
        {
            return false;
        }

        protected virtual Boolean RNDVisible()
        {
            return controller.CurrentSettings.SelectedCU.CodingType != CodingTypeEnum.Standard;
        }

        /// <summary>
        /// Builds the first remote from the received remote, or else from the code and RND fields.
        /// It builds the last remote only when both the end code and the step are non-zero, then
        /// passes both to AddRemote inside suspended layout. A start code of 0 leaves fromRemote
        /// null, and the method returns false. For a non-original rolling code, 0x08000000 is ORed
        /// into both ends, so a code of 0x123 becomes 0x08000123.
        /// </summary>
        private Boolean AddCodes()
        {
            Boolean result = false;
            if (sequence && !VerifyCodeSettings())
            {
                return false;
            }
            UInt32 currCode = 0, toCode = 0;
            Int32 currRnd = 0, step = 0;
            Remote fromRemote = null;
            Remote toRemote = null;

            currCode = txtCode.UIntValue;
            currRnd = txtRND.IntValue;
            toCode = txtToCode.UIntValue;
            step = txtStep.IntValue;

            try
            {
                // A code of 0 means nothing was entered or received, so nothing is added; this
                // check applies to a received remote as well.
                if (currCode > 0 && currRnd >= 0)
                {
                    if (remote != null)
                    {
                        fromRemote = remote;
                    }
                    else
                    {
                        fromRemote = RemotesFactory.getRemote(controller.CurrentSettings.SelectedCU.CodingType);
                        fromRemote.Code = currCode;

                        if (fromRemote is RollingCodeRemote)
                        {
                            ((RollingCodeRemote)fromRemote).Rnd = currRnd;

                        }
                    }
                    if ((fromRemote is RollingCodeRemote) && !chkOrig.Checked)
                    {
                        fromRemote.Code |= 0x08000000;
                    }
                }

                if (toCode != 0 && step != 0)
                {
                    toRemote = RemotesFactory.getRemote(controller.CurrentSettings.SelectedCU.CodingType);
                    toRemote.Code = toCode;

                    // Tests the type of fromRemote, not toRemote, so the end code gets the flag
                    // only when the start code did.
                    if ((fromRemote is RollingCodeRemote) && !chkOrig.Checked)
                    {
                        toRemote.Code |= 0x08000000;
                    }

                }
                if (fromRemote != null)
                {
                    try
                    {
                        basePanel.SuspendLayout();
                        result =  AddRemote(fromRemote, toRemote, step, txtDescription.Text, txtNotes.Text);
                        return result;
                    }
                    finally
                    {
                        basePanel.ResumeLayout();
                    }
                }
            }
            finally
            {
                OnInsertCode();
            }

            return false;
        }

        /// <summary>
        /// Takes the code from the received remote when there is one. Otherwise it takes the code
        /// from the fields and, for a rolling code not marked original, ORs in 0x08000000.
        /// Description and notes always come from the text boxes.
        /// </summary>
        protected virtual void FillCurrentRecord()
        {
            if (remote != null)
            {
                currentRecord.Remote.Code = remote.Code;

                if (currentRecord.Remote is RollingCodeRemote)
                {
                    ((RollingCodeRemote)currentRecord.Remote).Rnd = ((RollingCodeRemote)remote).Rnd;
                }
            }
            else
            {
                currentRecord.Remote.Code = txtCode.UIntValue;
                if (currentRecord.Remote is RollingCodeRemote)
                {
                    ((RollingCodeRemote)currentRecord.Remote).Rnd = txtRND.IntValue;
                    if (!chkOrig.Checked)
                    {
                        currentRecord.Remote.Code |= 0x08000000;
                    }
                }
            }
            currentRecord.Remote.Description = txtDescription.Text;
            currentRecord.Notes = txtNotes.Text;
        }

        /// <summary>
        /// Reloads the code, RND and original box from the record first, so the saved values match
        /// the stored record; those fields are disabled in Edit mode. FillCurrentRecord then writes
        /// them back, and the flag is derived again from the record's Original value.
        /// </summary>
        protected virtual Boolean UpdateRecord()
        {
            txtCode.UIntValue = currentRecord.Remote.VirtualCode;
            if (currentRecord.Remote is RollingCodeRemote)
            {
                txtRND.IntValue = ((Nice.Systems.Remotes.RollingCodeRemote)currentRecord.Remote).Rnd;
            }
            chkOrig.Checked = currentRecord.Original;

            if (groupEdit)
            {
                return UpdateRecords();
            }
            else
            {
                FillCurrentRecord();
                return controller.UpdateRemote(currentRecord);
            }
        }

        /// <summary>
        /// Fills every record first, then sends them to the controller in one call, whose single
        /// result is returned.
        /// </summary>
        private Boolean UpdateRecords()
        {
             Boolean result = false;
            for (int i = 0; i < editRecords.Length; i++)
            {
                FillRecord(editRecords[i]);
            }
            result = controller.UpdateRemote(editRecords);
            return result;
        }
        /// <summary>
        /// Copies only the fields whose check box is ticked; typing in a field ticks its box.
        /// </summary>
        protected virtual void FillRecord(MemoryRecord memoryRecord)
        {
            if (NameCheck.Checked)
            {
                memoryRecord.Remote.Description = txtDescription.Text;
            }
            if (NotesCheck.Checked)
            {
                memoryRecord.Notes = txtNotes.Text;
            }
        }

        /// <summary>
        /// Searches with the current fields and, if nothing matches, toggles the 0x08000000 flag
        /// and searches once more. For example, VirtualCode 0x123 stored as original is searched as
        /// 0x123 and then as 0x08000123. The wait panel is hidden in finally even when the search
        /// throws.
        /// </summary>
        private void FindRecord()
        {
            try
            {
                basePanel.ShowWaitPanel(ModuleResources.wait);
                FillCurrentRecord();

                List<MemoryRecord> foundRecords = new List<MemoryRecord>();
                foundRecords = controller.FindRemote(currentRecord, false);
                if (foundRecords.Count == 0)
                {
                    // Chooses the second key from IsOriginal: an original remote gets the flag,
                    // and any other remote is reset to VirtualCode.
                    if (currentRecord.Remote.IsOriginal())
                        currentRecord.Remote.Code |= 0x08000000;
                    else
                        currentRecord.Remote.Code = currentRecord.Remote.VirtualCode;
                    foundRecords = controller.FindRemote(currentRecord, false);
                }
                bsSearch.Clear();

                if (foundRecords.Count > 0)
                {
                    bsSearch.Clear();
                    foreach (MemoryRecord record in foundRecords)
                    {
                        bsSearch.Add(record);
                    }
                    // Mono's grid reads the items' properties only when it is bound, so it is bound
                    // again once the list holds its first items.
                    dgMemory.DataSource = null;
                    dgMemory.DataSource = bsSearch;
                }
                else
                {
                    baseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OK, ModuleResources.error_code_not_found);
                }

            }
            finally
            {
                basePanel.HideWaitPanel();
            }
        }

        /// <summary>
        /// Rebuilds the record from the fields before removing it, so the key used is the code
        /// shown on screen.
        /// </summary>
        private Boolean DeleteRecord()
        {
            FillCurrentRecord();
            return controller.RemoveRemotes(new MemoryRecord[] { currentRecord });

        }

        /// <summary>
        /// Hook that lets subclasses change how a code or code range reaches the controller.
        /// </summary>
        protected virtual Boolean AddRemote(Remote fromRemote, Remote toRemote, int step, String description, String notes)
        {
            return controller.AddRemote(fromRemote, toRemote, step, description, notes);
        }

        /// <summary>
        /// In auto mode this runs the family selection handler with the current selection, which
        /// builds the remote and starts reception without waiting for a user choice.
        /// </summary>
        public override void Open()
        {
            base.Open();
            if (auto == true)
            {
                cbRemoteFamily_SelectionChangeCommitted(null, null);
            }
        }

        /// <summary>
        /// Stops reception before the panel goes behind the others, then unlocks the menu that the
        /// entry points locked.
        /// </summary>
        public override void Close()
        {
            StopReceive();
            SendToBack();
            basePanel.UnlockMenu();
            OnClosed();
        }

        /// <summary>
        /// Shared by btnAdd and btnUpdate. Mode picks between inserting and updating; OKPressed is
        /// raised only when the action succeeds, and in auto mode reception stops first.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            bool result = true;
            if (!controller.AdvancedMode)
            {
                result = OnSearchControlUnit();
            }
            if (result)
            {
                switch (mode)
                {
                    case ModeEnum.Insert:
                        result = AddCodes();
                        break;
                    case ModeEnum.Edit:
                        result = UpdateRecord();
                        break;
                    default:
                        result = false;
                        break;
                }

                if (result)
                {
                    if (auto)
                    {
                        StopReceive();
                    }

                    OnOKPressed();
                }
            }
        }

        /// <summary>
        /// Shared by btnCancel and btnCancelSearch.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            StopReceive();
            OnCancelPressed();
        }

        /// <summary>
        /// While auto insert is on, codes are added as they arrive, so the manual Add button is
        /// disabled.
        /// </summary>
        private void cbAutoInsert_CheckStateChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = !cbAutoInsert.Checked;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Boolean result = true;
            if (!controller.AdvancedMode)
            {
                result = OnSearchControlUnit();
            }
            if (result)
            {
                FindRecord();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool result = true;
            if (!controller.AdvancedMode)
            {
                result = OnSearchControlUnit();
            }
            if (result)
            {
                result = DeleteRecord();
            }
            if (result)
            {
                OnOKPressed();
            }
        }

        /// <summary>
        /// Stops the old receiver, builds a remote for the chosen family and binds the code fields
        /// to it with OnPropertyChanged. Because of this, a decoded transmission updates the fields
        /// at once, and editing the fields updates the remote. A new receiver with Interval 500
        /// then calls UpdateRemote.
        /// </summary>
        private void cbRemoteFamily_SelectionChangeCommitted(object sender, EventArgs e)
        {
            StopReceive();

            remote = GetRemote();
            
            ConfigPanels();

            // MOT remotes bind the code box to CodeAsString instead of VirtualCode, and they get
            // no RND binding.
            if (controller.CurrentSettings.InternalMemory.CodingType != CodingTypeEnum.MOT)
            {
                txtCode.DataBindings.Clear();
                txtCode.DataBindings.Add("Text", remote, "VirtualCode", true, DataSourceUpdateMode.OnPropertyChanged);
                txtRND.DataBindings.Clear();
                if (remote is RollingCodeRemote)
                {
                    txtRND.DataBindings.Add("Text", remote, "Rnd", true, DataSourceUpdateMode.OnPropertyChanged);
                }
                
            }
            else
            {
                txtCode.DataBindings.Clear();
                txtCode.DataBindings.Add("Text", remote, "CodeAsString", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            // Puts the selected Id, which is the combo's ValueMember, into the description, not
            // the displayed text.
            txtDescription.Text = (string)cbRemoteFamily.SelectedValue;

            receiver = new RemoteReceiver(this, applicationData, remote, UpdateRemote);
            receiver.Interval = 500;
            StartReceive();
        }


        /// <summary>
        /// Uses the first remote listed for the selected family; an empty list makes Rows[0] throw.
        /// </summary>
        protected virtual Remote GetRemote()
        {
            DataTable afamilies = applicationData.DataAccessManager.GetRemotesList(CodingTypeEnum.All, (String)cbRemoteFamily.SelectedValue);
            return RemotesFactory.getRemoteFromDataRow(afamilies.Rows[0]);
            
        }

        private void StartReceive()
        {
            if (receiver != null)
            {
                receiver.Start();
            }
        }

        /// <summary>
        /// Stops only in auto mode, because that is the only mode that shows the family selector
        /// where receivers are created.
        /// </summary>
        private void StopReceive()
        {
            if (receiver != null && auto)
            {
                receiver.Stop();
            }
        }

        /// <summary>
        /// Hiding the panel by any route also stops reception.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                StopReceive();
            }
        }
        /// <summary>
        /// The last decoded transmission. A code is accepted only when it repeats this one, so a
        /// single stray reception is ignored.
        /// </summary>
        Remote previous;
        /// <summary>
        /// Counts receiver errors with code 1; the user is asked on every third one.
        /// </summary>
        int retry = 0;
        /// <summary>
        /// Decodes into a temporary remote and accepts it only when the code equals the previous
        /// one. For rolling codes the Rnd must also be previous+1 or previous+2, unless both values
        /// are 0xFFFF. For example, after Rnd 10, 11 and 12 pass while 10 and 13 fail. An accepted
        /// buffer is decoded into the bound remote, beeps, and may add or search. Previous is
        /// replaced after every decode, including rejected ones and ones whose code is 0.
        /// </summary>
        public void UpdateRemote(byte[] buffer)
        {
            try
            {
                try
                {
                    //Per il TXSTD ho il problema che invia 7 volte di fila il rnd quindi potererbbe ritornare com trovato anche se non è quello esatto
                    //Allora mi salvo in Previous l'ultimo codice ricevuto e verifico che se il codice è uguale devo verificare che o ho fatolo restore rnd
                    //o che ho fatto nuovo learn. In tal caso il reolling code deve essere trovato per forza in previous.rnd+1 o previous rnd +2

                    Remote trans = RemotesFactory.getRemote(remote.CodingType);
                    trans.Decode(buffer);

                    if (trans.Code > 0)
                    {

                        Boolean result = previous != null && trans.Code == previous.Code;
   
                        if (result)
                        {
                            if (remote is Nice.Systems.Remotes.RollingCodeRemote)
                            {
                                if (((RollingCodeRemote)trans).Rnd != 0xFFFF || ((RollingCodeRemote)previous).Rnd != 0xFFFF)
                                {
                                    // The strict bounds reject the same Rnd sent again and any
                                    // jump of three or more.
                                    result = result && (((RollingCodeRemote)trans).Rnd > ((RollingCodeRemote)previous).Rnd && ((RollingCodeRemote)trans).Rnd < ((RollingCodeRemote)previous).Rnd + 3);
                                }
                            }
                        }

                        if (result)
                        {
                            remote.Decode(buffer);
                            TxReceived();
                            applicationData.Sound.SuccessBeep();
                            if (mode == ModeEnum.Insert && cbAutoInsert.Checked)
                            {
                                AddCodes();
                            }
                            else if (mode == ModeEnum.Search && cbAutoSearch.Checked)
                            {
                                FindRecord();
                            }
                        }
                    }


                    previous = RemotesFactory.getRemote(trans.CodingType);
                    previous.Code = trans.Code;
                    if (previous is RollingCodeRemote)
                    {
                        ((RollingCodeRemote)previous).Rnd = ((RollingCodeRemote)trans).Rnd;

                    }
                }
                catch (Exception ex)
                {

                    Byte errCode = 0;
                    if (ex is BluePCException)
                    {
                        errCode = ((BluePCException)ex).ErrorCode;
                    }

                    // Other exceptions are caught here and ignored, so the receiver keeps calling.
                    if (errCode == 1)
                    {
                        retry ++;
                        if (retry == 3)
                        {
                            // The receiver is stopped while the message is shown; it restarts only
                            // if the user answers OK.
                            receiver.Stop();
                            
                            if (baseForm.ShowMessage(MessageTypeEnum.Question,MessageBoxButtons.OKCancel, ex.Message) == DialogResult.OK)
                            {
                                receiver.Start();
                            }
                            
                            retry = 0;
                            
                        }
                    }
                }
            }
            finally
            {
                // Repaints and pumps messages so bound fields show the new values while the
                // receiver keeps calling.
                Refresh();
                Application.DoEvents();
            }
           
     }

        /// <summary>
        /// Hook run after each accepted transmission; here it marks the original box from the
        /// received remote.
        /// </summary>
        protected virtual void TxReceived()
        {
            chkOrig.Checked = remote.IsOriginal();
        }

        /// <summary>
        /// Reception must stop before Edit sets auto to false, because StopReceive does nothing
        /// once auto is false.
        /// </summary>
        private void dgMemory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MemoryRecord record = (MemoryRecord)bsSearch.Current;
            StopReceive();
            Edit(record);
        }

        /// <summary>
        /// Draws the Buttons column, whose value is a bool array, as the one-based index of the
        /// first true entry. For example, {false, true, true} is shown as "2", and all false gives
        /// an empty cell. A null value leaves the default painting.
        /// </summary>
        private void dgMemory_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (Buttons.Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                Rectangle borderRectangle = e.CellBounds;
                Rectangle contentRectangle = new Rectangle(borderRectangle.X + 2, e.CellBounds.Y + 2, e.CellBounds.Width - 4, e.CellBounds.Height - 4);
                e.PaintBackground(e.ClipBounds, true);
                bool[] buttons = (bool[])e.Value;
                if (buttons != null)
                {
                    String s = "";
                    for (int i = 0; i < buttons.Length; i++)
                    {
                        if (buttons[i])
                        {
                            s += i + 1;
                            break;
                        }
                    }
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    SolidBrush sb;
                    if ((e.State & DataGridViewElementStates.Selected) != 0)
                        sb = new SolidBrush(e.CellStyle.SelectionForeColor);
                    else
                        sb = new SolidBrush(e.CellStyle.ForeColor);
                    e.Graphics.DrawString(s, dgMemory.Font, sb, e.CellBounds, sf);
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Shows positions starting from 1 instead of 0. For MOT, the code is zero-padded to the
        /// record's DigitNumber: 42 with 6 digits becomes "000042". Other coding types use the
        /// column's "00000000" format.
        /// </summary>
        private void dgMemory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == Position.Index)
            {
                e.Value = ((Int32)e.Value) + 1;
            }
            else if (e.ColumnIndex == Code.Index)
            {
                if (controller.CurrentSettings.InternalMemory.CodingType == CodingTypeEnum.MOT)
                {
                    Nice.Systems.ControlUnits.MOTMemoryRecord record = (Nice.Systems.ControlUnits.MOTMemoryRecord)dgMemory.Rows[e.RowIndex].DataBoundItem;
                    e.Value = ((MemoryRecord)record).Code.ToString().PadLeft(record.DigitNumber, '0');
                }
            }

        }

        private void cbRemoteFamily_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works out the third range value from the other two. Start 100, end 110 and step 5 gives
        /// amount 10/5+1 = 3. Start 100, step 5 and amount 3 gives end 100+5*2 = 110. Start 100,
        /// end 110 and amount 3 gives step 10/3+1 = 4. In advanced mode it then checks each code in
        /// the range against memory and returns false if the user declines to keep going past a
        /// code that already exists.
        /// </summary>
        private Boolean VerifyCodeSettings()
        {
            if (txtCode.UIntValue >= txtCode.MinValue && txtToCode.UIntValue > txtCode.MinValue && txtStep.IntValue > 0)
            {
                // Integer division drops the remainder, so an end of 111 with step 5 still gives 3
                // codes, the last one being 110.
                int amount = (int)((Int64)(txtToCode.UIntValue - txtCode.UIntValue) / txtStep.IntValue) + 1;
                txtCodesAmount.IntValue = amount;
            }
            else if (txtCode.UIntValue >= txtCode.MinValue && txtCodesAmount.IntValue > 0 && txtStep.IntValue > 0)
            {
                txtToCode.UIntValue = (uint)(txtCode.UIntValue + txtStep.IntValue * (txtCodesAmount.IntValue - 1));
            }
            else if (txtCode.UIntValue >= txtCode.MinValue && txtToCode.UIntValue > txtCode.MinValue && txtCodesAmount.IntValue > 0)
            {
                txtStep.IntValue = (int)(((long)(txtToCode.UIntValue - txtCode.UIntValue) / (long)txtCodesAmount.IntValue) + 1);
            }

            if (controller.AdvancedMode)
            {
                MemoryRecord record = controller.GetMemoryRecord(RemotesFactory.getRemote(controller.CurrentSettings.InternalMemory.CodingType));
                int position = -1;
                // A zero step would make the loop below run forever, so it returns false first.
                if (txtCode.UIntValue < txtCode.MinValue || txtToCode.UIntValue < txtCode.MinValue || txtStep.IntValue == 0)
                {
                    return false;
                }
                for (uint i = txtCode.UIntValue; i <= txtToCode.UIntValue; i = i + txtStep.UIntValue)
                {
                    record.Remote.Code = i;
                    position = controller.CurrentSettings.InternalMemory.FindMemoryRecord(record);
                
                   
                    if (position >= 0)
                    {
                        if (baseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.YesNo, ModuleResources.error_code_exists + " (" + record.Code + ")")
                              == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            VerifyCodeSettings();
        }

        /// <summary>
        /// Only warns when a value falls below the minimum or above the maximum; the cancel
        /// argument is left untouched.
        /// </summary>
        private void OnNumericConstaintApplied(object sender, NumericTextBox.NumericConstraintEnum constraint, Double value, System.ComponentModel.CancelEventArgs cancel)
        {
            switch (constraint)
            {
                case NumericTextBox.NumericConstraintEnum.BelowMin:
                    baseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.VALUES_minimum);
                    break;

                case NumericTextBox.NumericConstraintEnum.AboveMax:
                    baseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.VALUES_maximum);
                    break;

            }
        }

        /// <summary>
        /// Any change to the description ticks its group edit box, so FillRecord copies it to every
        /// record.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            NameCheck.Checked = true;
        }

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            NotesCheck.Checked = true;
        }
    }
}
