/*
 * Hosts a control unit's memory editor: a memory list, a code entry panel and a settings panel
 * stacked in one configuration area, with the menu and toolbar switching between them. Menu clicks
 * route to device read, write, reset and new-memory actions, file load and save, clipboard copy
 * and paste, or a plain panel switch, all through a MoonController built in the constructor. Each
 * action rebinds the detail labels and description to the controller's current settings and
 * reports the data source (device, file or undefined) to the base panel. Writing runs Perform,
 * which calls StartPerform, one pass of the current panel's Perform and EndPerform in that order,
 * sharing the ok, performed and workInProgress fields with the Cancel button.
 */
#region IMPORT_NAMESPACE

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits;
using Nice.BluePC.ControlUnits.Controls;
using Nice.BluePC.ControlUnits.Moon.Controls;
using Nice.Common.Utils;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Windows.Controls;
using Nice.Windows.Forms;

#endregion //IMPORT_NAMESPACE

namespace Nice.BluePC.ControlUnits.Moon
{
    public class MoonCUPanel : CUPanel
    {
        /// <summary>
        /// Panel shown in the configuration area; null until the first SelectFunctionPanel call,
        /// which hides and closes it before showing the next one.
        /// </summary>
        private Control currentPanel;
        /// <summary>
        /// Shared status flag: StartPerform sets it from the panel, Perform's loop runs while it
        /// holds, Cancel during work clears it, and EndPerform overwrites it with the panel's final
        /// result, which WriteMemoryCodes then reads.
        /// </summary>
        private bool ok = true;
        /// <summary>
        /// True only while Perform runs; it makes Cancel clear ok instead of leaving for the
        /// default menu item.
        /// </summary>
        private bool workInProgress = false;
        /// <summary>
        /// Set by Perform when the current panel ran its operation and Cancel did not clear ok.
        /// </summary>
        private bool performed = false;

        // The controller also reads and writes the unit file (*.moo), which the coding's filter
        // does not offer.
        private const string FILEFILTER_MOON = "|Moon (*.moo)|*.moo";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel CUDetailPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblCUModel;
        public System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel ConfigurationPanel;
        private System.Windows.Forms.Panel Empty;
        private Nice.BluePC.ControlUnits.Moon.Controls.MoonMemoryPanel MemoryPanel;
        private System.Windows.Forms.TableLayoutPanel WizardToolbar;
        private Nice.Windows.Controls.NiceButton btnCancel;
        private Nice.Windows.Controls.NiceButton btnNext;
        private Nice.Windows.Controls.NiceButton btnOK;
        private Nice.Windows.Controls.NiceButton btnPrevious;
        private Nice.BluePC.ControlUnits.Moon.Controls.MoonInsertCodePanel InsertCodePanel;
        private Nice.BluePC.ControlUnits.Moon.Controls.MoonSettingsPanel SettingsPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;

        /// <summary>
        /// The cast yields null until the constructor assigns controller, so members that use it
        /// must not run before that assignment.
        /// </summary>
        private MoonController CUController { get { return (MoonController)this.controller; } }

        /// <summary>
        /// Order matters: the write button and installation menu are added before
        /// InitializeComponent, the menu is translated only after the designer has filled its
        /// items, and the controller exists before InitBindings and New read its CurrentSettings.
        /// </summary>
        public MoonCUPanel(BaseForm parentBaseForm, ApplicationData applicationData, MoonControlUnit cu,  bool newControlUnit) : base(parentBaseForm, applicationData, newControlUnit)
        {
            this.Title = ModuleResources.memory;

            this.toolBtnForward.Visible = false;
            this.functionSeparator.Visible = true;

            // Any toolstrip click takes focus and closes the code entry panel.
            MainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(MainToolStrip_ItemClicked);
            ToolStripButton toolBtnWrite  = null;

            toolBtnWrite = this.AddFunctionButton(ModuleResources.write_memory, Nice.BluePC.ControlUnits.Moon.Resources.write, "toolBtnWrite");

            toolBtnWrite.Click +=new EventHandler(btnWrite_Click);

            this.CreateInstallationMenu(cu);

            InitializeComponent();

            this.MainMenuControl.Traslate(ModuleResources.ResourceManager);

            MoonCUSettings s = new MoonCUSettings();

            // The settings start with the unit passed in, so the bindings work even if the device
            // search below finds nothing.
            s.SelectedCU = cu;

            this.controller = new MoonController(this, applicationData, s);
            this.controller.InitMemory();

            this.InitBindings(cu);
            // Starts from an empty memory without the mode flag that the public New passes; the
            // search that follows replaces the bindings only if a unit answers.
            this.New(false);

            this.SearchControlUnit();

            // Re-runs MainMenuControl_FilterItem so that Paste starts enabled only if the
            // controller allows it.
            this.MainMenuControl.Filter();
        }

        /// <summary>
        /// Text can hold only one binding, so the old one is cleared first; read, paste, load,
        /// reset and new can replace InternalCU, so each of them calls this again.
        /// OnPropertyChanged pushes every keystroke into the description.
        /// </summary>
        private void UpdateDescriptionBinding() {
            txtDescription.DataBindings.Clear();
            txtDescription.DataBindings.Add("Text", this.controller.CurrentSettings.InternalCU, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void MainToolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
            MainToolStrip.Select();
            InsertCodePanel.Close();
        }

        /// <summary>
        /// Shows the memory list through the "MemoryCodes" case and puts focus on the menu.
        /// </summary>
        public void SelectDefaultMenuItem()
        {
            MainMenuControl.SelectedIndex = 0;
            SelectFunctionPanel("MemoryCodes");
            MainMenuControl.Focus();
        }

        /// <summary>
        /// Returns false and leaves every binding and panel untouched when the controller rejects
        /// the unit. On success it rebinds the model and type labels and the description, loads the
        /// picture and reinitialises the three panels.
        /// </summary>
        private bool InitBindings(MoonControlUnit cu)
        {
            if (this.CUController.UpdateControlUnit(cu))
            {
                lblCUModel.DataBindings.Clear();
                lblCUModel.DataBindings.Add("Text", this.controller.CurrentSettings.SelectedCU, "Description");

                lblType.DataBindings.Clear();
                lblType.DataBindings.Add("Text", this.controller.CurrentSettings.SelectedCU.InternalMemory, "BMTypeDescription");

                UpdateDescriptionBinding();

                string strFileName = cu.Image;
                // A null or empty Image clears the picture; otherwise a name such as "x.png"
                // resolves through FileUtils.getFilePath(@"images\controlunits\x.png").
                if (strFileName != null && strFileName.Length > 0)
                    imageBox.Image = new Bitmap(FileUtils.getFilePath(@"images\controlunits\" + strFileName));
                else
                    imageBox.Image = null;

                InitPanels();

                return true;
            }
            return false;
        }

        private void InitPanels() {
            // The memory and settings panels get the typed controller, while the code entry panel
            // gets the base controller field; both refer to the same object.
            MemoryPanel.Init(this, this.applicationData, this.CUController);
            SettingsPanel.Init(this, this.applicationData, this.CUController);
            InsertCodePanel.Init(this, this.applicationData, this.controller);

            // InitPanels runs on every device search, so the handlers are removed before they are
            // added again.
            InsertCodePanel.CancelPressed -= new EventHandler(InsertCodePanelCancel);
            InsertCodePanel.OKPressed -= new EventHandler(InsertCodePanelOK);
            InsertCodePanel.CancelPressed += new EventHandler(InsertCodePanelCancel);
            InsertCodePanel.OKPressed += new EventHandler(InsertCodePanelOK);
        }

        /// <summary>
        /// After the base refresh, a fresh device search rebinds everything if a unit answers.
        /// </summary>
        protected override void OnButtonRefreshClick() {
            base.OnButtonRefreshClick();

            this.SearchControlUnit();
        }

        /// <summary>
        /// OK and Cancel on the code entry panel both refresh the memory view and request
        /// "EditMemory", which has no case in SelectFunctionPanel and so shows the memory panel.
        /// </summary>
        private void InsertCodePanelOK(object sender, EventArgs e)
        {
            MemoryPanel.View();
            SelectFunctionPanel("EditMemory");
        }

        private void InsertCodePanelCancel(object sender, EventArgs e)
        {
            MemoryPanel.View();
            SelectFunctionPanel("EditMemory");
        }

        /// <summary>
        /// Returns true only when a unit is found in read mode and InitBindings accepts it, then
        /// marks the data as coming from the device. An unknown model shows an info message. The
        /// wait panel is hidden in finally, even if the search throws.
        /// </summary>
        private bool SearchControlUnit() {
            try {
                ShowWaitPanel(ModuleResources.wait);

                MoonControlUnit cu = this.CUController.SearchControlUnit(Nice.BluePC.ControlUnits.CUController.SearchModeEnum.Read);

                if (cu != null) {
                    if (InitBindings(cu)) {
                        CUDataSourceChange(ControlUnitDataSources.Device);
                        return true;
                    }
                    return false;
                }

                parentBaseForm.ShowMessage(MessageTypeEnum.Info, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_cu_model);
                return false;
            } finally {
                HideWaitPanel();
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Read();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            WriteMemoryCodes();
        }

        private void btnErase_Click(object sender, EventArgs e)
        {
            this.Reset();
        }

        /// <summary>
        /// Every click resets the wizard status to None and clears ok; Perform does not depend on
        /// this because StartPerform sets ok again. Ids with no case here, including "_" headings,
        /// go to SelectFunctionPanel. The handler always returns true.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            this.CUController.WizardStatus = WizardStatusEnum.None;
            ok = false;

            switch (item.Id)
            {
                case "ReadMemoryCodes":
                    this.Read();
                    break;
                case "WriteMemoryCodes":
                    this.WriteMemoryCodes();
                    break;
                case "ResetMemory":
                    this.Reset();
                    break;
                case "NewMemory":
                    this.New();
                    break;
                case "OpenFile":
                    LoadFromFile();
                    break;
                case "SaveFile":
                    SaveToFile();
                    break;
                case "CopyToClipBoard": this.CopyToClipBoard();
                    break;
                case "PasteFromClipBoard": this.PasteFromClipBoard();
                    break;
                default:
                    SelectFunctionPanel(item.Id);
                    break;
            }

            return true;
        }

        /// <summary>
        /// After a successful copy the menu is filtered again, so the Paste item follows
        /// IsPasteEnabled.
        /// </summary>
        protected override bool CopyToClipBoard() {
            if (MemoryPanel.Copy()) {
                this.MainMenuControl.Filter();
                return true;
            }

            return false;
        }

        /// <summary>
        /// A paste can replace the description's source, so it is rebound.
        /// </summary>
        protected override bool PasteFromClipBoard() {
            if (MemoryPanel.Paste()) {
                UpdateDescriptionBinding();
                return true;
            }

            return false;
        }

        /// <summary>
        /// NICE_BM_3_13 gets the mot filter and every other coding gets the mom filter. The Moon
        /// pair is appended after a "|" separator; for example, NICE_BM_2_14 yields
        /// bm_mom_file_filter + "|Moon (*.moo)|*.moo".
        /// </summary>
        private void LoadFromFile() {
            switch (controller.CurrentSettings.InternalCU.CodingType) {
                case CodingTypeEnum.NICE_BM_3_13:
                    this.openFileDialog.Filter = ModuleResources.bm_mot_file_filter + FILEFILTER_MOON;
                    break;
                case CodingTypeEnum.NICE_BM_2_14:
                    this.openFileDialog.Filter = ModuleResources.bm_mom_file_filter + FILEFILTER_MOON;
                    break;
                default:
                    this.openFileDialog.Filter = ModuleResources.bm_mom_file_filter + FILEFILTER_MOON;
                    break;
            }

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MemoryPanel.ReadFile(openFileDialog.FileName);
                SelectFunctionPanel("MemoryCodes");

                UpdateDescriptionBinding();
                // Once the file has been read, the base panel records the file as the data source.
                CUDataSourceChange(ControlUnitDataSources.File);
            }
        }

        private void SaveToFile() {
            switch (controller.CurrentSettings.InternalCU.CodingType) {
                case CodingTypeEnum.NICE_BM_3_13:
                    this.SaveFileDialog.Filter = ModuleResources.bm_mot_file_filter + FILEFILTER_MOON;
                    break;
                case CodingTypeEnum.NICE_BM_2_14:
                    this.SaveFileDialog.Filter = ModuleResources.bm_mom_file_filter + FILEFILTER_MOON;
                    break;
                default:
                    this.SaveFileDialog.Filter = ModuleResources.bm_mom_file_filter + FILEFILTER_MOON;
                    break;
            }

            // Proposes the name of the last opened file, without its extension, as the save name.
            this.SaveFileDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);

            if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                MemoryPanel.WriteFile(SaveFileDialog.FileName);
                SelectFunctionPanel("MemoryCodes");
                // Accepts the changes instead of only changing the source, so the saved file
                // counts as the current state.
                CUDataSourceAcceptChanges(ControlUnitDataSources.File);
            }
        }

        /// <summary>
        /// Searches in read mode first and stops if no unit is accepted; Perform then searches
        /// again in write mode before the panel writes.
        /// </summary>
        private void WriteMemoryCodes()
        {
            if (!SearchControlUnit())
            {
                return;
            }

            SelectFunctionPanel("MemoryCodes");
            // Runs on MemoryPanel, which the line above has just made current.
            this.Perform();

            // Changes are accepted only when the write ran and EndPerform reported success.
            if (performed && ok)
                CUDataSourceAcceptChanges(ControlUnitDataSources.Device);
        }

        public override void New()
        {
            this.New(true);
        }

        /// <summary>
        /// setMode goes straight to MemoryPanel.New: the public New passes true and the constructor
        /// passes false.
        /// </summary>
        private void New(bool setMode) {
            SelectFunctionPanel("MemoryCodes");

            MemoryPanel.New(setMode);
            UpdateDescriptionBinding();

            CUDataSourceNewMemoryNotify();
        }

        /// <summary>
        /// When the search fails, the controller's ErrorDetail is shown if it is not empty, and the
        /// memory panel is reset to a new memory.
        /// </summary>
        public override void Read()
        {
            if (SearchControlUnit())
            {
                SelectFunctionPanel("MemoryCodes");
                MemoryPanel.Edit();

                UpdateDescriptionBinding();
                CUDataSourceChange(ControlUnitDataSources.Device);
            }
            else {
                if (!string.IsNullOrEmpty(this.CUController.ErrorDetail)) {
                    this.parentBaseForm.ShowMessage(MessageTypeEnum.Error, System.Windows.Forms.MessageBoxButtons.OK, this.CUController.ErrorDetail);
                }
                this.MemoryPanel.New(true);
            }
        }

        /// <summary>
        /// Clears the memory, then searches the device and ignores the result. The source becomes
        /// Undefined whatever the search found.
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
        /// Separator ids return before anything changes, so the current panel stays visible. The
        /// previous panel is hidden, sent back and closed if it is a CUFunctionPanel. Any id
        /// without a case, "EditMemory" for example, shows the memory panel.
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            if (IsFunctionMenuSeparator(functionId)) {
                return;
            }

            if(currentPanel != null)
            {
                currentPanel.Visible = false;
                currentPanel.Hide();
                currentPanel.SendToBack();

                if (currentPanel is CUFunctionPanel) {
                    ((CUFunctionPanel)currentPanel).Close();
                }
            }

            Control newCurrentPanel = null;

            switch (functionId)
            {
                case "EditRemote": newCurrentPanel = InsertCodePanel; break;
                case "MemoryCodes": newCurrentPanel = MemoryPanel; break;
                case "AdvancedSettings": newCurrentPanel = SettingsPanel; break;
                default:
                    newCurrentPanel = (Control)MemoryPanel;
                    break;
            }

            newCurrentPanel.BringToFront();
            newCurrentPanel.Visible = true;

            if (newCurrentPanel is CUFunctionPanel) {
                ((CUFunctionPanel)newCurrentPanel).Open();
            }
    
            currentPanel = newCurrentPanel;
            UpdateWizardToolBar();
        }

        /// <summary>
        /// Only None is handled, by returning to the default menu item; any other status leaves the
        /// panel as it is.
        /// </summary>
        private void SelectFunctionPanel(WizardStatusEnum next)
        {
            switch (next)
            {
                case WizardStatusEnum.None: this.SelectDefaultMenuItem();
                    break;
            }
        }

        /// <summary>
        /// Stores the status and then selects the panel for it. There are no status-specific steps,
        /// and the previous-panel method below behaves the same way.
        /// </summary>
        private void SelectNextWizardPanel(WizardStatusEnum current)
        {
            switch (current)
            {
                default:
                    this.CUController.WizardStatus = current;
                    this.SelectFunctionPanel(this.CUController.WizardStatus);
                    break;
            }
        }

        private void SelectPreviousWizardPanel(WizardStatusEnum current)
        {
            switch (current)
            {
                default:
                    this.CUController.WizardStatus = current;
                    this.SelectFunctionPanel(this.CUController.WizardStatus);
                    break;
            }
        }

        /// <summary>
        /// OK and Cancel are hidden only while the Empty panel is current. With the status at None,
        /// Previous and Next are hidden and OK and Cancel are enabled; any other status leaves
        /// those buttons as they were.
        /// </summary>
        private void UpdateWizardToolBar()
        {
            if (currentPanel != this.Empty)
            {
                this.btnCancel.Visible = true;
                this.btnOK.Visible = true;
            }
            else
            {
                this.btnCancel.Visible = false;
                this.btnOK.Visible = false;
            }

            switch (this.CUController.WizardStatus)
            {
                case WizardStatusEnum.None:
                    btnCancel.Enabled = true;
                    btnOK.Enabled = true;

                    this.btnPrevious.Visible = false;
                    this.btnNext.Visible = false;
                    break;
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.SelectPreviousWizardPanel(this.CUController.WizardStatus);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disabled so that Perform cannot start twice; Perform's finally enables it again.
            btnOK.Enabled = false;

            this.Perform();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // During Perform, Cancel only clears ok. It can be handled then because Perform pumps
            // messages with Application.DoEvents.
            if (workInProgress)
            {
                ok = false;
                return;
            }

            this.CUController.WizardStatus = WizardStatusEnum.None;
            this.SelectDefaultMenuItem();
        }

        /// <summary>
        /// Trace: StartPerform sets ok, and if it is false the loop is skipped. Otherwise the loop
        /// shows the wait panel and searches in write mode, calling InitBindings only when a unit
        /// is returned. With the status at None, it runs the panel's Perform and copies ok into
        /// performed. If ok still holds, it pumps events and waits 250 ms. The finally block hides
        /// the wait panel, re-enables OK, clears workInProgress and lets EndPerform set ok.
        /// </summary>
        private void Perform()
        {
            string msg = ModuleResources.wait;

            try {
                workInProgress = true;
                performed = false;
                StartPerform();

                while (ok) {
                    ShowWaitPanel(msg);

                    MoonControlUnit cu = this.CUController.SearchControlUnit(Nice.BluePC.ControlUnits.CUController.SearchModeEnum.Write);

                    if (cu != null) {
                        InitBindings(cu);
                    }

                    if (currentPanel is CUFunctionPanel) {
                        if (this.CUController.WizardStatus == WizardStatusEnum.None) {
                            ((CUFunctionPanel)currentPanel).Perform();
                            performed = ok;
                        }

                        if (ok) {
                            Application.DoEvents();
                            Thread.Sleep(250);
                        }
                    }

                    ok = false; //per eseguire solo una lettura
                }
            } finally {
                HideWaitPanel();

                btnOK.Enabled = true;
                workInProgress = false;

                EndPerform(); //chiude il processo corrente (es. scrittura dispositivo)
            }
        }

        private void StartPerform()
        {
            // With the status at None, ok becomes the panel's StartPerform result, or false if the
            // current control is not a CUFunctionPanel; with any other status ok keeps its value.
            if (this.CUController.WizardStatus == WizardStatusEnum.None) {
                if (currentPanel is CUFunctionPanel) {
                    ok = ((CUFunctionPanel)currentPanel).StartPerform();
                }
                else
                    ok = false;
            }
        }

        private void EndPerform()
        {
            // Same rule as StartPerform: ok takes the panel's EndPerform result, so a later
            // "performed && ok" check reflects how the operation ended.
            if (this.CUController.WizardStatus == WizardStatusEnum.None) {
                if (currentPanel is CUFunctionPanel) {
                    ok = ((CUFunctionPanel)currentPanel).EndPerform();
                }
                else
                    ok = false;
            }
        }

        private void ConfigurationPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Only Paste is filtered, by the controller's IsPasteEnabled; every other item stays
        /// enabled.
        /// </summary>
        private bool MainMenuControl_FilterItem(NiceMenuItem item) {
            switch (item.Id) {
                case "PasteFromClipBoard":
                    return controller.IsPasteEnabled();
            }


            return true;
        }

        #region AddRemote

        /// <summary>
        /// Each method in this region, like EditRecords below, first prepares the code entry panel
        /// and then shows it through the "EditRemote" case.
        /// </summary>
        public void AddRemote(bool sequence)
        {
            this.InsertCodePanel.AddManual(sequence);
            SelectFunctionPanel("EditRemote");
        }

        public void AddRemoteFromTX()
        {
            this.InsertCodePanel.AddFromTX();
            SelectFunctionPanel("EditRemote");
        }

        public void EditRecord(MemoryRecord r)
        {
            this.InsertCodePanel.Edit(r);
            SelectFunctionPanel("EditRemote");
        }

        internal void FindRemote() {
            this.InsertCodePanel.Find();
            SelectFunctionPanel("EditRemote");
        }
        #endregion //AddRemote

        /// <summary>
        /// Forwards the index to the memory panel.
        /// </summary>
        public override void SelectMemoryIndex(int index)
        {
            MemoryPanel.SelectMemoryIndex(index);
        }

        /// <summary>
        /// Same pattern as the AddRemote region, for several records at once.
        /// </summary>
        public void EditRecords(MemoryRecord[] r)
        {
            this.InsertCodePanel.Edit(r);
            SelectFunctionPanel("EditRemote");
        }

		/// <summary>
		/// Releases the designer components only when disposing is true, then lets the base panel
		/// dispose the rest.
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
		/// Builds the menu with MainMenuControl receiving the nine child items as a flat list,
		/// their parent item serving only as the parent. It stacks the settings, code entry, memory
		/// and Empty panels in ConfigurationPanel and wires ClickItem and FilterItem. Click
		/// handlers are wired for OK and Cancel only.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoonCUPanel));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem25 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemMemoryCodes = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemEditMemory = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem28 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemAddvancedSettings = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem31 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemLoadFromFile = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemSaveToFile = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemCopy = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItemPaste = new Nice.Windows.Controls.NiceMenuItem();
            this.CUDetailPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCUModel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ConfigurationPanel = new System.Windows.Forms.Panel();
            this.SettingsPanel = new Nice.BluePC.ControlUnits.Moon.Controls.MoonSettingsPanel();
            this.InsertCodePanel = new Nice.BluePC.ControlUnits.Moon.Controls.MoonInsertCodePanel();
            this.MemoryPanel = new Nice.BluePC.ControlUnits.Moon.Controls.MoonMemoryPanel();
            this.Empty = new System.Windows.Forms.Panel();
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnNext = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.btnPrevious = new Nice.Windows.Controls.NiceButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.CUDetailPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.ConfigurationPanel.SuspendLayout();
            this.WizardToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            niceMenuItem25.Data = ((object)(null));
            niceMenuItem25.Description = "memory_codes";
            niceMenuItem25.Enabled = true;
            niceMenuItem25.Id = "_";
            niceMenuItem25.Image = null;
            niceMenuItem25.ImageIndex = -1;
            niceMenuItem25.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItem25.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItem25.ImageSelectedIndex = 0;
            niceMenuItem25.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemMemoryCodes.Data = ((object)(null));
            niceMenuItemMemoryCodes.Description = "Menu";
            niceMenuItemMemoryCodes.Enabled = true;
            niceMenuItemMemoryCodes.Id = "";
            niceMenuItemMemoryCodes.Image = null;
            niceMenuItemMemoryCodes.ImageIndex = -1;
            niceMenuItemMemoryCodes.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemMemoryCodes.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemMemoryCodes.ImageSelectedIndex = 0;
            niceMenuItemEditMemory.Data = ((object)(null));
            niceMenuItemEditMemory.Description = "edit_memory";
            niceMenuItemEditMemory.Enabled = true;
            niceMenuItemEditMemory.Id = "EditMemory";
            niceMenuItemEditMemory.Image = null;
            niceMenuItemEditMemory.ImageIndex = -1;
            niceMenuItemEditMemory.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemEditMemory.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemEditMemory.ImageSelectedIndex = 0;
            niceMenuItemEditMemory.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemEditMemory.Parent = niceMenuItemMemoryCodes;
            niceMenuItemEditMemory.Tag = ((object)(null));
            niceMenuItem28.Data = ((object)(null));
            niceMenuItem28.Description = "settings";
            niceMenuItem28.Enabled = true;
            niceMenuItem28.Id = "_";
            niceMenuItem28.Image = null;
            niceMenuItem28.ImageIndex = -1;
            niceMenuItem28.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItem28.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItem28.ImageSelectedIndex = 0;
            niceMenuItem28.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem28.Parent = niceMenuItemMemoryCodes;
            niceMenuItem28.Tag = ((object)(null));
            niceMenuItemAddvancedSettings.Data = ((object)(null));
            niceMenuItemAddvancedSettings.Description = "advanced_settings";
            niceMenuItemAddvancedSettings.Enabled = true;
            niceMenuItemAddvancedSettings.Id = "AdvancedSettings";
            niceMenuItemAddvancedSettings.Image = null;
            niceMenuItemAddvancedSettings.ImageIndex = -1;
            niceMenuItemAddvancedSettings.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemAddvancedSettings.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemAddvancedSettings.ImageSelectedIndex = 0;
            niceMenuItemAddvancedSettings.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemAddvancedSettings.Parent = niceMenuItemMemoryCodes;
            niceMenuItemAddvancedSettings.Tag = ((object)(null));
            niceMenuItem31.Data = ((object)(null));
            niceMenuItem31.Description = "import_export";
            niceMenuItem31.Enabled = true;
            niceMenuItem31.Id = "_";
            niceMenuItem31.Image = null;
            niceMenuItem31.ImageIndex = -1;
            niceMenuItem31.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItem31.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItem31.ImageSelectedIndex = 0;
            niceMenuItem31.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem31.Parent = niceMenuItemMemoryCodes;
            niceMenuItem31.Tag = ((object)(null));
            niceMenuItemLoadFromFile.Data = ((object)(null));
            niceMenuItemLoadFromFile.Description = "load_from_file";
            niceMenuItemLoadFromFile.Enabled = true;
            niceMenuItemLoadFromFile.Id = "OpenFile";
            niceMenuItemLoadFromFile.Image = null;
            niceMenuItemLoadFromFile.ImageIndex = -1;
            niceMenuItemLoadFromFile.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemLoadFromFile.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemLoadFromFile.ImageSelectedIndex = 0;
            niceMenuItemLoadFromFile.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemLoadFromFile.Parent = niceMenuItemMemoryCodes;
            niceMenuItemLoadFromFile.Tag = ((object)(null));
            niceMenuItemSaveToFile.Data = ((object)(null));
            niceMenuItemSaveToFile.Description = "save_to_file";
            niceMenuItemSaveToFile.Enabled = true;
            niceMenuItemSaveToFile.Id = "SaveFile";
            niceMenuItemSaveToFile.Image = null;
            niceMenuItemSaveToFile.ImageIndex = -1;
            niceMenuItemSaveToFile.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemSaveToFile.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemSaveToFile.ImageSelectedIndex = 0;
            niceMenuItemSaveToFile.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemSaveToFile.Parent = niceMenuItemMemoryCodes;
            niceMenuItemSaveToFile.Tag = ((object)(null));
            niceMenuItemCopy.Data = ((object)(null));
            niceMenuItemCopy.Description = "copy";
            niceMenuItemCopy.Enabled = true;
            niceMenuItemCopy.Id = "CopyToClipBoard";
            niceMenuItemCopy.Image = null;
            niceMenuItemCopy.ImageIndex = -1;
            niceMenuItemCopy.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemCopy.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemCopy.ImageSelectedIndex = 0;
            niceMenuItemCopy.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemCopy.Parent = niceMenuItemMemoryCodes;
            niceMenuItemCopy.Tag = ((object)(null));
            niceMenuItemPaste.Data = ((object)(null));
            niceMenuItemPaste.Description = "paste";
            niceMenuItemPaste.Enabled = true;
            niceMenuItemPaste.Id = "PasteFromClipBoard";
            niceMenuItemPaste.Image = null;
            niceMenuItemPaste.ImageIndex = -1;
            niceMenuItemPaste.ImageList = ((System.Windows.Forms.ImageList)(null));
            niceMenuItemPaste.ImageSelected = ((System.Drawing.Image)(null));
            niceMenuItemPaste.ImageSelectedIndex = 0;
            niceMenuItemPaste.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItemPaste.Parent = niceMenuItemMemoryCodes;
            niceMenuItemPaste.Tag = ((object)(null));
            niceMenuItemMemoryCodes.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem25,
        niceMenuItemEditMemory,
        niceMenuItem28,
        niceMenuItemAddvancedSettings,
        niceMenuItem31,
        niceMenuItemLoadFromFile,
        niceMenuItemSaveToFile,
        niceMenuItemCopy,
        niceMenuItemPaste};
            niceMenuItemMemoryCodes.Parent = null;
            niceMenuItemMemoryCodes.Tag = ((object)(null));
            niceMenuItem25.Parent = niceMenuItemMemoryCodes;
            niceMenuItem25.Tag = ((object)(null));
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem25,
        niceMenuItemEditMemory,
        niceMenuItem28,
        niceMenuItemAddvancedSettings,
        niceMenuItem31,
        niceMenuItemLoadFromFile,
        niceMenuItemSaveToFile,
        niceMenuItemCopy,
        niceMenuItemPaste};
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.ConfigurationPanel);
            this.MainPanel.Controls.Add(this.CUDetailPanel);
            this.MainPanel.Controls.Add(this.WizardToolbar);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.CUDetailPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.ConfigurationPanel, 0);
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            // 
            // CUDetailPanel
            // 
            this.CUDetailPanel.Controls.Add(this.tableLayoutPanel2);
            this.CUDetailPanel.Controls.Add(this.label12);
            resources.ApplyResources(this.CUDetailPanel, "CUDetailPanel");
            this.CUDetailPanel.Name = "CUDetailPanel";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtDescription, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.imageBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblType, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label10, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblCUModel, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtDescription
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtDescription, 2);
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageBox
            // 
            this.imageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.Name = "imageBox";
            this.tableLayoutPanel2.SetRowSpan(this.imageBox, 3);
            this.imageBox.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblType
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lblType, 2);
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblCUModel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lblCUModel, 2);
            resources.ApplyResources(this.lblCUModel, "lblCUModel");
            this.lblCUModel.Name = "lblCUModel";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.Window;
            this.label12.Name = "label12";
            // 
            // ConfigurationPanel
            // 
            this.ConfigurationPanel.Controls.Add(this.SettingsPanel);
            this.ConfigurationPanel.Controls.Add(this.InsertCodePanel);
            this.ConfigurationPanel.Controls.Add(this.MemoryPanel);
            this.ConfigurationPanel.Controls.Add(this.Empty);
            resources.ApplyResources(this.ConfigurationPanel, "ConfigurationPanel");
            this.ConfigurationPanel.Name = "ConfigurationPanel";
            // 
            // SettingsPanel
            // 
            this.SettingsPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SettingsPanel, "SettingsPanel");
            this.SettingsPanel.Name = "SettingsPanel";
            // 
            // InsertCodePanel
            // 
            this.InsertCodePanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.InsertCodePanel, "InsertCodePanel");
            this.InsertCodePanel.Name = "InsertCodePanel";
            // 
            // MemoryPanel
            // 
            this.MemoryPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MemoryPanel, "MemoryPanel");
            this.MemoryPanel.Name = "MemoryPanel";
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            // 
            // WizardToolbar
            // 
            this.WizardToolbar.BackgroundImage = global::Nice.BluePC.ControlUnits.Moon.Resources.sfondo_wizard1;
            resources.ApplyResources(this.WizardToolbar, "WizardToolbar");
            this.WizardToolbar.Controls.Add(this.btnCancel, 3, 0);
            this.WizardToolbar.Controls.Add(this.btnNext, 1, 0);
            this.WizardToolbar.Controls.Add(this.btnOK, 2, 0);
            this.WizardToolbar.Controls.Add(this.btnPrevious, 0, 0);
            this.WizardToolbar.Name = "WizardToolbar";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnCancel.GlassEffect = false;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 3;
            this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundFactor;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.BorderColor = System.Drawing.Color.Black;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ExtraData = null;
            this.btnNext.Focusable = true;
            this.btnNext.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnNext.GlassEffect = false;
            this.btnNext.ImageIndex = 3;
            this.btnNext.ImageList = null;
            this.btnNext.IsDefault = false;
            this.btnNext.IsTabButton = false;
            this.btnNext.KeyCode = System.Windows.Forms.Keys.None;
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundFactor = 3;
            this.btnNext.ShadowColor = System.Drawing.Color.Empty;
            this.btnNext.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundFactor;
            this.btnNext.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnNext.TextColor = System.Drawing.Color.White;
            this.btnNext.ToggleButton = false;
            this.btnNext.UseDisabledImage = false;
            this.btnNext.UseStyle = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ExtraData = null;
            this.btnOK.Focusable = true;
            this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnOK.GlassEffect = false;
            this.btnOK.ImageIndex = 3;
            this.btnOK.ImageList = null;
            this.btnOK.IsDefault = false;
            this.btnOK.IsTabButton = false;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundFactor = 3;
            this.btnOK.ShadowColor = System.Drawing.Color.Empty;
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundFactor;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.White;
            this.btnPrevious.BorderColor = System.Drawing.Color.Black;
            this.btnPrevious.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrevious.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.ExtraData = null;
            this.btnPrevious.Focusable = true;
            this.btnPrevious.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnPrevious.GlassEffect = false;
            this.btnPrevious.ImageIndex = 3;
            this.btnPrevious.ImageList = null;
            this.btnPrevious.IsDefault = false;
            this.btnPrevious.IsTabButton = false;
            this.btnPrevious.KeyCode = System.Windows.Forms.Keys.None;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.RoundFactor = 3;
            this.btnPrevious.ShadowColor = System.Drawing.Color.Empty;
            this.btnPrevious.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundFactor;
            this.btnPrevious.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnPrevious.TextColor = System.Drawing.Color.White;
            this.btnPrevious.ToggleButton = false;
            this.btnPrevious.UseDisabledImage = false;
            this.btnPrevious.UseStyle = true;
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // SaveFileDialog
            // 
            resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MoonCUPanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.CUDetailPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ConfigurationPanel.ResumeLayout(false);
            this.WizardToolbar.ResumeLayout(false);
            this.ResumeLayout(false);
		}

    }
}
