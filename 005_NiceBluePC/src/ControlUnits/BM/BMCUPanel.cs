/*
 * Edits the code memory of a BM control unit: it reads it from the device, writes it back, loads
 * or saves it as a file, and copies or pastes it through the clipboard. The constructor builds a
 * BMController, binds the labels to the selected unit, starts with a new memory and then looks for
 * a unit on the device. SelectFunctionPanel swaps the memory, advanced-settings and insert-code
 * panels and records the shown one in currentPanel. Perform runs a write through that panel's
 * StartPerform, Perform and EndPerform. The ok, workInProgress and performCompleted flags link
 * Perform to the Cancel button and to Write.
 */
using System;
using System.Linq;
using Nice.BluePC.ControlUnits.BM.Controls;
using Nice.Windows.Controls;
using System.Drawing;
using System.Windows.Forms;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Clipboard = System.Windows.Forms.Clipboard;
using Nice.Common.Utils;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Windows.Forms;
using Nice.Windows;

namespace Nice.BluePC.ControlUnits.BM
{
    public partial class BMCUPanel : CUPanel
    {
        /// <summary>
        /// Casts the base class's controller field. It is only usable after the constructor assigns
        /// the BMController; before that, any member access through it fails on a null reference.
        /// </summary>
        private BMController CUController
        {
            get
            {
                return (BMController)controller;
            }
        }

        /// <summary>
        /// Read by Perform's loop and written by StartPerform, EndPerform, menu clicks and Cancel.
        /// Setting it false while Perform runs stops the loop and marks the work as not completed.
        /// </summary>
        private bool ok = true;

        /// <summary>
        /// The function panel now shown. SelectFunctionPanel hides and closes it before showing the
        /// next one, and the perform steps act on it.
        /// </summary>
        private Control currentPanel;
        /// <summary>
        /// True only while Perform runs. It decides whether Cancel aborts the work or returns to
        /// the default menu item.
        /// </summary>
        private bool workInProgress = false;
        /// <summary>
        /// Copied from ok after the panel's Perform. Write accepts the device changes only when it
        /// is true.
        /// </summary>
        private bool performCompleted = false;

        // The file dialogs offer what the controller reads and writes: the unit file (*.bm) and
        // the old text file of the coding (.cod for BIO, .cor for Flor).
        private const string FILEFILTER_BIO = "BM Memory (*.bm)|*.bm|BIO (*.cod)|*.cod";
        private const string FILEFILTER_FLOR = "BM Memory (*.bm)|*.bm|Flor (Old BUBC Format *.cor)|*.cor";

        /// <summary>
        /// Order matters here: the controller has to exist before InitBindings, New and
        /// SearchControlUnit, because all three go through CUController.
        /// </summary>
        public BMCUPanel(BaseForm parentBaseForm, ApplicationData applicationData, BMControlUnit cu, bool newControlUnit)
            : base(parentBaseForm, applicationData, newControlUnit)
        {
            Title = ModuleResources.memory;
          
            toolBtnForward.Visible = false;
            functionSeparator.Visible = true;

            MainToolStrip.ItemClicked+=new ToolStripItemClickedEventHandler(MainToolStrip_ItemClicked);

            ToolStripButton btn = null;

            btn = AddFunctionButton(ModuleResources.write_memory, Resources.write, "toolBtnWrite");
            btn.Click += new EventHandler(btnWrite_Click);

            CreateInstallationMenu(cu);

            // The menu items and their Description keys are set in InitializeComponent, so the
            // translation of those keys has to follow it.
            InitializeComponent();

            MainMenuControl.Traslate(ModuleResources.ResourceManager);

            BMCUSettings CUSettings = new BMCUSettings();
            CUSettings.SelectedCU = cu;

            controller = new BMController(this, applicationData, CUSettings);
            CUController.InitMemory();

            // The unit passed in is bound without checking keys. SearchControlUnit then checks the
            // unit actually found on the device, with keys.
            InitBindings(cu, false);

            New();

            SearchControlUnit();

            // Runs the filter once setup is done, so the paste item's state comes from the
            // controller.
            MainMenuControl.Filter();

            // OK and Cancel on the insert-code panel both refresh the memory view and return to
            // it.
            InsertCodePanel.CancelPressed += new EventHandler(InsertCodePanelCancel);
            InsertCodePanel.OKPressed += new EventHandler(InsertCodePanelOK);
        }

        /// <summary>
        /// CurrentSettings.InternalCU can be replaced by new, read, paste, load and reset, so the
        /// text box is rebound after each of them. Clearing first is needed because WinForms throws
        /// ArgumentException when two bindings target Text. With OnPropertyChanged, each keystroke
        /// reaches Description, so SaveToFile sees the typed text.
        /// </summary>
        private void UpdateDescriptionBinding()
        {
            txtDescription.DataBindings.Clear();
            txtDescription.DataBindings.Add("Text", CUController.CurrentSettings.InternalCU, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Any tool-strip click moves focus to the strip and closes the insert-code panel.
        /// </summary>
        private void MainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MainToolStrip.Select();
            InsertCodePanel.Close();
        }

        /// <summary>
        /// Index 0 is the first menu entry. The memory panel is selected by name because that
        /// entry's Id is not a panel Id.
        /// </summary>
        public void SelectDefaultMenuItem()
        {
            MainMenuControl.SelectedIndex = 0;

            SelectFunctionPanel("MemoryCodes");

            MainMenuControl.Focus();
        }

        /// <summary>
        /// Returns false, and hides the lock label, when the controller rejects the unit. On
        /// success it rebinds the labels, loads the image, reinitialises the panels and sets the
        /// lock label from the coding type. Flor and Flor16 leave the label as it was, and any type
        /// not listed, BinNoEncoding included, throws NotSupportedException.
        /// </summary>
        private bool InitBindings(BMControlUnit cu, bool checkKeys)
        {
            if (CUController.UpdateControlUnit(cu, checkKeys)==true)
            {
            lblCUModel.DataBindings.Clear();
            lblCUModel.DataBindings.Add("Text", CUController.CurrentSettings.SelectedCU, "Description");

            lblType.DataBindings.Clear();
            lblType.DataBindings.Add("Text", CUController.CurrentSettings.SelectedCU.InternalMemory, "BMTypeDescription");

            UpdateDescriptionBinding();

            string imageUrl = cu.Image;

            if ((imageUrl != null) && imageUrl.Length > 0)
            {
                imageBox.Image = new Bitmap(FileUtils.getFilePath("images\\controlunits\\" + imageUrl));
            }
            else
            {
                // Without an image name, the previous unit's picture is cleared rather than kept.
                imageBox.Image = null;
            }

            // Runs after UpdateControlUnit, so each panel gets a controller that already holds the
            // new unit.
            InitPanels();

            switch (cu.InternalMemory.CodingType)
            {

                case CodingTypeEnum.Bin:
                    lblLocked.Visible = false; break;

                case CodingTypeEnum.VDS:
                    // Shown only when the client reports it is locked and its AlteraKey differs
                    // from 65535.
                    lblLocked.Visible = applicationData.Client.IsLocked() && applicationData.Client.AlteraKey != 65535;
                    break;

                case CodingTypeEnum.Flor:
                case CodingTypeEnum.Flor16:
                    break;

                default:
                    throw new System.NotSupportedException(String.Format("Memory coding type not supported [{0}]", cu.InternalMemory.CodingType.ToString()));
            }

            return true;
            }
            else
            {
                lblLocked.Visible = false;
                return false;
            }
        }

        private void InitPanels()
        {
            MemoryPanel.Init(this, applicationData, CUController);
            AdvancedSettingsPanel.Init(this, applicationData, CUController);
            InsertCodePanel.Init(this, applicationData, CUController);
        }

        /// <summary>
        /// Runs the base refresh, then looks for the unit on the device again.
        /// </summary>
        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            SearchControlUnit();
        }

        void InsertCodePanelOK(object sender, EventArgs e)
        {
            MemoryPanel.View();
            SelectFunctionPanel("EditMemory");
        }

        void InsertCodePanelCancel(object sender, EventArgs e)
        {
            MemoryPanel.View();
            SelectFunctionPanel("EditMemory");
        }

        /// <summary>
        /// Looks for the unit in read mode. A null result shows the unknown-model error. A unit
        /// that InitBindings rejects returns false with no message of its own. The finally block
        /// hides the wait panel on every path, including the calls from Perform's loop.
        /// </summary>
        private bool SearchControlUnit()
        {
            try
            {
                BMControlUnit cu = this.CUController.SearchControlUnit(BluePC.ControlUnits.CUController.SearchModeEnum.Read);

                if (cu != null)
                {
                    if (InitBindings(cu, true) == true)
                    {
                        CUDataSourceChange(ControlUnitDataSources.Device);
                        return true;
                    }
                    return false;
                }
                else
                {
                    parentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.unknown_cu_model);
                    return false;
                }
            }
            finally
            {
                HideWaitPanel();
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Read();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            Write();
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Resets the wizard status and ok before dispatching. Perform later recomputes ok in
        /// StartPerform. Ids that are not actions go to SelectFunctionPanel, which ignores
        /// separators. The handler always returns true.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            CUController.WizardStatus = WizardStatusEnum.None;
            ok = false;
            switch (item.Id)
            {
                case "ReadMemoryCodes":
                    Read();
                    break;

                case "WriteMemoryCodes":
                    Write();
                    break;

                case "ResetMemory":
                    Reset();
                    break;

                case "NewMemory":
                    New();
                    break;

                case "OpenFile":
                    LoadFromFile();
                    break;

                case "SaveFile":
                    SaveToFile();
                    break;

                case "CopyToClipBoard":
                    CopyToClipBoard();
                    break;

                case "PasteFromClipBoard":
                    PasteFromClipBoard();
                    break;

                default:
                    SelectFunctionPanel(item.Id);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Refilters the menu after a copy, so the paste item's enabled state follows the
        /// controller's IsPasteEnabled.
        /// </summary>
        protected override bool CopyToClipBoard()
        {
            if (this.MemoryPanel.Copy() == true)
            {
                MainMenuControl.Filter();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// A paste can replace the internal unit, so the description is rebound.
        /// </summary>
        protected override bool PasteFromClipBoard()
        {
            if (this.MemoryPanel.Paste() == true)
            {
                UpdateDescriptionBinding();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Bin coding gets the BIO filter (*.bm, *.cod); every other coding type gets the Flor
        /// filter (*.bm, *.cor). After a load, the memory view is shown and the data source becomes
        /// File.
        /// </summary>
        private void LoadFromFile()
        {
            switch(this.controller.CurrentSettings.InternalCU.CodingType)
            {
                case CodingTypeEnum.Bin:
                openFileDialog.Filter = FILEFILTER_BIO;
                    break;

                case CodingTypeEnum.BinNoEncoding: 
                case CodingTypeEnum.VDS:
                case CodingTypeEnum.Flor:
                case CodingTypeEnum.Flor16:
                    openFileDialog.Filter = FILEFILTER_FLOR;
                    break;

                default:
                    openFileDialog.Filter = FILEFILTER_FLOR;
                    break;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                MemoryPanel.ReadFile(openFileDialog.FileName);
                SelectFunctionPanel("MemoryCodes");
                UpdateDescriptionBinding();
                CUDataSourceChange(ControlUnitDataSources.File);
            }
        }

        /// <summary>
        /// Refuses to save without a description. For example, "   " trims to length 0 and only
        /// shows the warning. The filter follows the same coding-type rule as LoadFromFile.
        /// </summary>
        private void SaveToFile()
        {
            if (this.controller.CurrentSettings.InternalCU.Description == null  || this.controller.CurrentSettings.InternalCU.Description.Trim().Length == 0)
            {
                parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.specify_descr);
                return;
            }
            switch (this.controller.CurrentSettings.InternalCU.CodingType)
            {
                case CodingTypeEnum.Bin:
                SaveFileDialog.Filter = FILEFILTER_BIO;
                    break;

                case CodingTypeEnum.BinNoEncoding:
                case CodingTypeEnum.VDS:
                case CodingTypeEnum.Flor:
                case CodingTypeEnum.Flor16:
                    SaveFileDialog.Filter = FILEFILTER_FLOR;
                    break;

                default:
                    SaveFileDialog.Filter = FILEFILTER_FLOR;
                    break;
            }

            // The suggested name is the last opened file's name without its extension.
            SaveFileDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);

            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                MemoryPanel.WriteFile(SaveFileDialog.FileName);
                SelectFunctionPanel("MemoryCodes");
                // Marks the file source as saved, not just changed.
                CUDataSourceAcceptChanges(ControlUnitDataSources.File);
            }
        }

        /// <summary>
        /// Writes only if a unit is found. Switching to the memory panel first makes Perform act on
        /// that panel, and device changes are accepted only when the perform completed.
        /// </summary>
        protected override void Write()
        {
            if (SearchControlUnit() == true)
            {
                SelectFunctionPanel("MemoryCodes");
                Perform();
                if (performCompleted == true)
                {
                    CUDataSourceAcceptChanges(ControlUnitDataSources.Device);
                }
            }
        }

        /// <summary>
        /// Resets the memory panel, rebinds the description and notifies that a new memory has
        /// started.
        /// </summary>
        public override void New()
        {
            SelectFunctionPanel("MemoryCodes");
            MemoryPanel.New();
            UpdateDescriptionBinding();
            CUDataSourceNewMemoryNotify();
        }

        /// <summary>
        /// If no usable unit is found, the controller's ErrorDetail is shown when it has text. This
        /// comes on top of the unknown-model message that SearchControlUnit may already have shown.
        /// </summary>
        public override void Read()
        {
            if (SearchControlUnit() == true)
            {
                SelectFunctionPanel("MemoryCodes");
                MemoryPanel.Edit();
                UpdateDescriptionBinding();
                CUDataSourceChange(ControlUnitDataSources.Device);
            }
            else
            {
                if (!string.IsNullOrEmpty(CUController.ErrorDetail))
                {
                    parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, CUController.ErrorDetail);
                }
            }
        }

        /// <summary>
        /// Clears the memory, then searches the device again and ignores the result, and leaves the
        /// data source Undefined.
        /// </summary>
        public override void Reset()
        {
            SelectFunctionPanel("MemoryCodes");
            MemoryPanel.Reset();
            SearchControlUnit();
            UpdateDescriptionBinding();
            CUDataSourceChange(ControlUnitDataSources.Undefined);
        }

        /// <summary>
        /// Ignores separator Ids. The previous panel is hidden and, if it is a CUFunctionPanel,
        /// closed. "EditRemote" maps to the insert-code panel and "AdvancedSettings" to the
        /// advanced panel; every other Id, such as "MemoryCodes" or "EditMemory", maps to the
        /// memory panel. Reselecting the shown panel closes it and opens it again.
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            if (this.IsFunctionMenuSeparator(functionId) == true)
                return;

            if (currentPanel != null)
            {
                currentPanel.Visible = false;
                currentPanel.Hide();
                currentPanel.SendToBack();

                if (currentPanel is CUFunctionPanel)
                {
                    (currentPanel as CUFunctionPanel).Close();
                }
            }

            Control newPanel = null;

            switch(functionId)
            {
                case "EditRemote":
                    newPanel = InsertCodePanel;
                    break;

                case "MemoryCodes":
                    newPanel = MemoryPanel;
                    break;

                case "AdvancedSettings":
                    newPanel = AdvancedSettingsPanel;
                    break;

                default:
                    newPanel = MemoryPanel;
                    break;
            }

            newPanel.BringToFront();
            newPanel.Visible = true;

            if (newPanel is CUFunctionPanel)
            {
                (newPanel as CUFunctionPanel).Open();
            }

            currentPanel = newPanel;

            // Must follow the currentPanel assignment, because the toolbar compares currentPanel
            // with Empty.
            UpdateWizardToolBar();
        }

        /// <summary>
        /// Only WizardStatusEnum.None is handled, by returning to the default menu item. Any other
        /// status leaves the view as it is.
        /// </summary>
        private void SelectFunctionPanel(WizardStatusEnum next)
        {
            switch (next)
            {
                case WizardStatusEnum.None:
                    SelectDefaultMenuItem();
                    break;
            }
        }


        /// <summary>
        /// Stores the status it is given unchanged and reselects. With None, this returns to the
        /// memory codes.
        /// </summary>
        private void SelectNextWizardPanel(WizardStatusEnum current)
        {
            CUController.WizardStatus = current;

            SelectFunctionPanel(CUController.WizardStatus);
        }

        /// <summary>
        /// Behaves like SelectNextWizardPanel: the status is stored unchanged and the panel
        /// reselected.
        /// </summary>
        private void SelectPreviousWizardPanel(WizardStatusEnum current)
        {
            CUController.WizardStatus = current;

            SelectFunctionPanel(CUController.WizardStatus);
        }

        /// <summary>
        /// OK and Cancel are visible unless the Empty panel is current. With status None, the
        /// Previous and Next buttons are hidden.
        /// </summary>
        private void UpdateWizardToolBar()
        {
            if (currentPanel != Empty)
            {
                btnCancel.Visible = true;
                btnOK.Visible = true;
            }
            else
            {
                btnCancel.Visible = false;
                btnOK.Visible = false;
            }

            switch (this.CUController.WizardStatus)
            {
                case WizardStatusEnum.None:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = true;
                    btnPrevious.Visible = false;
                    btnNext.Visible = false; 
                    break;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SelectNextWizardPanel(this.CUController.WizardStatus);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            SelectPreviousWizardPanel(this.CUController.WizardStatus);
        }

        /// <summary>
        /// Disabled during Perform, which pumps messages through DoEvents, so a second click cannot
        /// start it again. Perform's finally block re-enables it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            Perform();
        }

        /// <summary>
        /// During a perform, Cancel only clears ok, so the loop ends and performCompleted stays
        /// false. Otherwise it goes back to the default menu item.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (workInProgress == true)
            {
                ok = false;
            }

            else
            {
                this.CUController.WizardStatus = WizardStatusEnum.None;
                SelectDefaultMenuItem();
            }
        }

        /// <summary>
        /// StartPerform decides whether the loop runs. ok is cleared at the end of the body, so the
        /// body runs at most once. Trace: StartPerform returns true, the unit is found in write
        /// mode, the panel performs, and DoEvents plus a 250 ms sleep let a Cancel click clear ok.
        /// Only if no Cancel arrives does performCompleted become true.
        /// </summary>
        private void Perform()
        {
            try
            {
                this.performCompleted = false;
                this.workInProgress = true;
                this.StartPerform();

                string message = ModuleResources.wait;

                while (ok == true)
                {
                    ShowWaitPanel(message);
                    // Searches in write mode, and rebinds when a unit is returned. InitBindings'
                    // result is not checked here.
                    BMControlUnit cu = this.CUController.SearchControlUnit(Nice.BluePC.ControlUnits.CUController.SearchModeEnum.Write);

                    if(cu!=null)
                    {
                        InitBindings(cu, true);
                    }

                    if (currentPanel is CUFunctionPanel)
                    {
                        if (this.CUController.WizardStatus == WizardStatusEnum.None)
                        {
                            (currentPanel as CUFunctionPanel).Perform();
                        }

                        if (ok == true) 
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(250);
                        }

                        this.performCompleted = ok;
                    }

                    ok = false;
                }
            }
            finally
            {
                // Always restores the UI. EndPerform then overwrites ok with the panel's
                // EndPerform result.
                HideWaitPanel();
                btnOK.Enabled = true;
                this.workInProgress = false;
                this.EndPerform();
            }
        }

        /// <summary>
        /// When the wizard status is None, a non-function panel sets ok false, so Perform's loop is
        /// skipped. Any other status leaves ok unchanged.
        /// </summary>
        private void StartPerform()
        {
            if (this.CUController.WizardStatus == WizardStatusEnum.None)
            {
                if (currentPanel is CUFunctionPanel)
                {
                    ok = (currentPanel as CUFunctionPanel).StartPerform();
                }
                else
                {
                    ok = false;
                }
            }
        }

        private void EndPerform()
        {
            if (this.CUController.WizardStatus == WizardStatusEnum.None)
            {
                if (currentPanel is CUFunctionPanel)
                {
                    ok = (currentPanel as CUFunctionPanel).EndPerform();
                }
                else
                {
                    ok = false;
                }
            }
        }

        private void ConfigurationPanel_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// Only the paste item is filtered, through the controller's IsPasteEnabled; every other
        /// item stays shown.
        /// </summary>
        private bool MainMenuControl_FilterItem(NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "PasteFromClipBoard":  
                    return controller.IsPasteEnabled();
            }

            return true;
        }

        /// <summary>
        /// Each of these entry points loads the insert-code panel first and only then selects it,
        /// so the panel's Open sees the prepared data.
        /// </summary>
        public void AddRemote(bool sequence)
        {
            InsertCodePanel.AddManual(sequence);

            SelectFunctionPanel("EditRemote");
        }

        public void AddRemoteFromTX()
        {
            InsertCodePanel.AddFromTX();

            SelectFunctionPanel("EditRemote");
        }

        public void EditRecord(MemoryRecord r)
        {
            InsertCodePanel.Edit(r);

            SelectFunctionPanel("EditRemote");
        }

        internal void FindRemote()
        {
            InsertCodePanel.Find();

            SelectFunctionPanel("EditRemote");
        }

        /// <summary>
        /// Delegates the selection of the memory record to the memory panel.
        /// </summary>
        public override void SelectMemoryIndex(int index)
        {
            MemoryPanel.SelectMemoryIndex(index);
        }

        public void EditRecords(Nice.Systems.ControlUnits.MemoryRecord[] r)
        {
            InsertCodePanel.Edit(r);
            SelectFunctionPanel("EditRemote");
        }
    }
}
