/*
 * Provides the editing screen for one control unit: the constructor binds to a given
 * OperaCUController or builds one, wires the insert-code, certificate and menu events, and starts
 * a new memory when the unit has no codes. Device actions first call SearchControlUnit, which
 * shows a wait panel, asks the controller for the connected unit and rebinds the labels; most
 * actions go ahead only when it returns true. Menu clicks dispatch by item Id either to those
 * actions or to SelectFunctionPanel, which keeps one child of ConfigurationPanel in front and
 * tracks it in currentPanel. MainMenuControl_FilterItem decides which menu items show, from the
 * controller's config-type flags, the activation key and the unit model. The wizard OK button runs
 * Perform, which wraps the current panel's Perform between StartPerform and EndPerform,
 * coordinated through the shared ok and workInProgress fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Security;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits.Controls;
using Nice.BluePC.ControlUnits.Opera.Controls;
using Nice.BluePC.Opera.Controls;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Windows.Controls;
using Nice.Windows.Forms;

namespace Nice.BluePC.ControlUnits.Opera
{
    public class OperaCUPanel : CUPanel
    {
        /// <summary>
        /// Passed to the logger as the source class in EditRecord and EditRecords.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.ControlUnits.Opera.OperaCUPanel";

        /// <summary>
        /// Open-dialog filter used by LoadFromFile when the controller is not Is868; each
        /// description|pattern pair is one choice, four in all.
        /// </summary>
        private const string READFILEFILTER_ALL = "OXI (*.oxi)|*.oxi|SMXI (*.smx)|*.smx|BM Memory  (*.bm)|*.bm|Flor (Old BUBC Format *.cor)|*.cor";

        /// <summary>
        /// The only filter offered when the controller is Is868: a single choice.
        /// </summary>
        private const string READFILEFILTER_868 = "OXI (*.oxi)|*.oxi";

        /// <summary>
        /// Casts the base-class controller field, so it throws InvalidCastException if that field
        /// ever holds a controller of another type.
        /// </summary>
        public OperaCUController CUController
        {
            get
            {
                return (OperaCUController)controller;
            }
        }

        /// <summary>
        /// The panel most recently brought to front by SelectFunctionPanel; null until the first
        /// selection. It is hidden and closed on the next selection, and it is the panel that
        /// Perform, StartPerform and EndPerform act on.
        /// </summary>
        private Control currentPanel;

        /// <summary>
        /// True only while Perform runs; btnCancel_Click uses it to choose between stopping the
        /// running loop and leaving the wizard.
        /// </summary>
        private bool workInProgress = false;

        /// <summary>
        /// Copy of the constructor flag; when true, the fast-memory actions skip the password
        /// dialog and AddTXWithCertificate is allowed.
        /// </summary>
        private bool advancedMode;

        private bool editMode;

        /// <summary>
        /// Flag shared by Perform, StartPerform, EndPerform, btnCancel_Click and
        /// MainMenuControl_ClickItem; Perform's loop runs only while it is true.
        /// </summary>
        private bool ok = true;

        private System.ComponentModel.IContainer components = null;

        #region Initialization

        /// <summary>
        /// The order of steps matters: the advanced-mode write button and installation menu are
        /// added before InitializeComponent, and everything that touches designer-created children
        /// (MenuPanel, OperaInsertCodePanel, txtCertificate) comes after it.
        /// </summary>
        public OperaCUPanel(BaseForm parentBaseForm, ApplicationData applicationData, OneXIControlUnit cu, OperaCUController controller,
            bool advancedMode, bool editMode, bool newControlUnit)
            : base(parentBaseForm, applicationData, newControlUnit)
        {

            this.toolBtnForward.Visible = false;

            this.Title = cu.Description;

            // Links a passed-in controller to this panel before it is stored; a controller built
            // below receives the panel through its constructor instead.
            if (controller != null)
                controller.ParentPanel = this;

            this.MainToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.MainToolStrip_ItemClicked);

            this.advancedMode = advancedMode;
            this.editMode = editMode;
            if (advancedMode)
            {
                this.functionSeparator.Visible = true;

                // toolBtnWrite is created only here, so it stays null outside advanced mode; this
                // is why DisableNavigation and EnableNavigation check it for null.
                this.toolBtnWrite = AddFunctionButton(ModuleResources.write_data, Resources.write, "toolBtnWrite");

                this.toolBtnWrite.Click += new EventHandler(btnWrite_Click);

                CreateInstallationMenu(cu);
            }

            this.InitializeComponent();

            this.MainMenuControl.Traslate(ModuleResources.ResourceManager);

            // Outside advanced mode the side menu is hidden, leaving only the panel chosen through
            // SelectFunctionPanel.
            this.MenuPanel.Visible = advancedMode;

            // Without a controller, a fresh OperaCUSettings pointing at cu backs a new controller;
            // otherwise the passed controller's settings are pointed at cu. Both paths copy Is868
            // from the unit.
            if (controller == null)
            {
                OperaCUSettings settings = new OperaCUSettings();

                settings.SelectedCU = cu;

                this.controller = new OperaCUController(this, applicationData, settings);
                CUController.Is868 = cu.Is868;
            }
            else
            {
                controller.CurrentSettings.SelectedCU = cu;
                this.controller = controller;
                CUController.Is868 = cu.Is868;
            }

            // AdvancedMode must be set before any panel is selected, because SelectFunctionPanel
            // reads it to pick MemoryPanel or FastMemoryPanel for "EditMemory".
            CUController.AdvancedMode = advancedMode;
            CUController.InitMemory();

            this.OperaInsertCodePanel.InsertCode += new EventHandler(this.InsertCode);

            this.OperaInsertCodePanel.OKPressed += new EventHandler(this.InsertCodePanelOK);

            this.OperaInsertCodePanel.CancelPressed += new EventHandler(this.InsertCodePanelCancel);

            this.OperaInsertCodePanel.SearchControlUnit += new ControlUnits.Controls.InsertCodePanel.SearchControlUnitHandler(this.OperaInsertCodePanel_SearchControlUnit);

            this.txtCertificate.InsertCertificate += new EventHandler(this.txtCertificate_InsertCertificate);

            // The TX-certificate panel shares the insert-code panel's OK and Cancel handlers, so
            // both panels return to the memory view the same way.
            this.OperaProgamTXCertPanel.OKPressed += new EventHandler(this.InsertCodePanelOK);

            this.OperaProgamTXCertPanel.CancelPressed += new EventHandler(this.InsertCodePanelCancel);

            // The && short-circuits: New runs only when the bindings succeed and the unit's memory
            // holds 0 codes. New then searches for the unit again itself.
            if (this.InitBindings(cu) && cu.InternalMemory.CodesCount == 0)
            {
                this.New();
            }

            // Re-evaluates every menu item through MainMenuControl_FilterItem now that the
            // controller and unit are set.
            this.MainMenuControl.Filter();

            // With true, a non-empty description on the selected unit is first copied onto the
            // internal unit, then the text box is bound.
            UpdateDescriptionBinding(true);
        }

        private void OperaCUPanel_VisibleChanged(object sender, EventArgs e)
        {
        }

        public override void DisableNavigation()
        {
            base.DisableNavigation();
            if (toolBtnWrite != null) toolBtnWrite.Enabled = false;
        }

        public override void EnableNavigation()
        {
            base.EnableNavigation();
            if (toolBtnWrite != null) toolBtnWrite.Enabled = true;
        }

        /// <summary>
        /// Any toolbar click takes focus and closes both code-entry panels, so an open entry does
        /// not stay in front of the toolbar action.
        /// </summary>
        private void MainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.MainToolStrip.Select();
            OperaInsertCodePanel.Close();
            OperaProgamTXCertPanel.Close();
        }

        /// <summary>
        /// Seleziona il menu di default
        /// </summary>
        /// <remarks></remarks>
        public void SelectDefaultMenuItem()
        {
            // GetConfigType returns flags; when the MemoryCodes bit is set the memory editor
            // opens, otherwise the certificates panel. For example, a value with only the Settings
            // bit set opens "EditCertificates". Both branches select menu index 1.
            if ((this.CUController.GetConfigType() & SelectConfigTypeForm.ConfigTypeEnum.MemoryCodes) != 0)
            {
                this.MainMenuControl.SelectedIndex = 1;
                SelectFunctionPanel("EditMemory");
            }
            else
            {
                this.MainMenuControl.SelectedIndex = 1;
                SelectFunctionPanel("EditCertificates");
            }
            this.MainMenuControl.Focus();
        }

        #endregion

        #region Binding
        /// <summary>
        /// Inizializza il controller ed i binding 
        /// </summary>
        /// <remarks></remarks>
        private bool InitBindings(OneXIControlUnit cu)
        {
            // Returns true only when the controller accepts cu. Each binding is cleared before it
            // is added again because WinForms throws ArgumentException when two bindings target
            // the same property, and this method runs on every search.
            bool ok = false;
            if (this.CUController.UpdateControlUnit(cu))
            {
                //Descrizione
                this.lblDescr.DataBindings.Clear();

                this.lblDescr.DataBindings.Add("Text", this.CUController.CurrentSettings.SelectedCU, "ProductInfo", true, DataSourceUpdateMode.OnPropertyChanged);

                this.lblAddress.DataBindings.Clear();

                this.lblAddress.DataBindings.Add("Text", this.CUController.CurrentSettings.SelectedCU, "Address");

                // The MAC label is shown and bound only when the activation key has RXTest.
                if ((applicationData.ActivationKey.RXTest))
                {
                    this.lblMAC.Visible = true;
                    this.lblMAC.DataBindings.Clear();
                    this.lblMAC.DataBindings.Add("Text", this.CUController.CurrentSettings.SelectedCU, "MACAddress");
                }
                else
                {
                    this.lblMAC.Visible = false;
                }

                // Maps the coding type to label text; FLAMP reads "Opera" only for Is868 units.
                // Values with no case leave the previous text in place.
                switch (this.CUController.CurrentSettings.SelectedCU.CodingType)
                {
                    case CodingTypeEnum.SMILO:
                        lblCodingType.Text = "Smilo";
                        break;
                    case CodingTypeEnum.FLOR:
                    case CodingTypeEnum.FLOR2:
                        lblCodingType.Text = "FloR";
                        break;
                    case CodingTypeEnum.FLAMP:
                        lblCodingType.Text = cu.Is868 ? "Opera" : "FloR";
                        break;
                    case CodingTypeEnum.FLO:
                        lblCodingType.Text = "Flo";
                        break;
                    case CodingTypeEnum.UNKNOWN:
                    case CodingTypeEnum.UNDEFINED:
                        lblCodingType.Text = "?";
                        break;
                }

                // The image path is built under images\controlunits; the Bitmap constructor throws
                // when that file cannot be loaded.
                string fileName = cu.Image;
                if (fileName != null && fileName.Length > 0)
                    this.imageBox.Image = new Bitmap(Nice.Common.Utils.FileUtils.getFilePath("images\\controlunits\\" + fileName));
                else
                    this.imageBox.Image = null;

                this.lblLocked.Visible = applicationData.Client.IsLocked();
                    
                ok = true;
            }
            else
            {
                // On failure only the lock label is reset; the connection panel and InitPanels
                // below still run on both paths.
                this.lblLocked.Visible = false;
                ok = false;
            }

            // The certificate field and ConnectionPanel appear only for an OperaCURadioController,
            // which txtCertificate_InsertCertificate relies on when it casts the controller.
            if (this.controller is OperaCURadioController)
            {
                this.txtCertificate.Certificate = ((OperaCURadioController)controller).Certificate;
                this.ConnectionPanel.Visible = true;
            }
            else
            {
                this.ConnectionPanel.Visible = false;
            }


            // Inizializzo i pannelli
            InitPanels();

            return ok;
        }

        /// <summary>
        /// Inizializza i pannelli
        /// </summary>
        /// <remarks></remarks>
        private void InitPanels()
        {
            // Every child panel receives the same controller instance, so they all see the same
            // settings and memory.
            this.MemoryPanel.Init(this, applicationData, this.CUController);
            this.CertificatesPanel.Init(this, applicationData, this.CUController);
            this.KeysPanel.Init(this, applicationData, this.CUController);
            this.SettingsPanel.Init(this, applicationData, this.CUController);
            this.OperaInsertCodePanel.Init(this, applicationData, this.CUController);
            this.OperaProgamTXCertPanel.Init(this, applicationData, this.CUController);
            this.OX4TestPanel.Init(this, applicationData, this.CUController);
            this.ExtendedSettingsPanel.Init(this, applicationData, this.CUController);
        }
        #endregion

        /// <summary>
        /// Refresh runs the base handling, searches the unit again, then rebinds the description,
        /// preferring the unit's own description when it is not empty.
        /// </summary>
        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            this.SearchControlUnit();
            UpdateDescriptionBinding(true);
        }

        #region OperaInsertCodePanel_events

        private void InsertCode(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OK and Cancel both return to the memory editor in edit state; any saving happens inside
        /// the code panel before it raises these events.
        /// </summary>
        private void InsertCodePanelOK(object sender, EventArgs e)
        {
            MemoryPanel.Edit();
            this.SelectFunctionPanel("EditMemory");
        }

        private void InsertCodePanelCancel(object sender, EventArgs e)
        {
            MemoryPanel.Edit();
            this.SelectFunctionPanel("EditMemory");
        }

        private bool OperaInsertCodePanel_SearchControlUnit()
        {
            return SearchControlUnit();
        }
        #endregion

        #region Helper routines

        /// <summary>
        /// The finally block hides the wait panel even when the controller throws. Returns true
        /// only when a unit is found and InitBindings accepts it; the data source is then marked
        /// Device. A null unit shows an information message and returns false.
        /// </summary>
        private bool SearchControlUnit()
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);
                OneXIControlUnit cu = this.CUController.SearchControlUnit();

                if (cu != null)
                {
                    if (this.InitBindings(cu))
                    {
                        CUDataSourceChange(ControlUnitDataSources.Device);
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    parentBaseForm.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, ModuleResources.unknown_cu_model);
                    return false;
                }

            }
            finally
            {
                this.HideWaitPanel();
            }
        }

        private void UpdateDescriptionBinding()
        {
            this.UpdateDescriptionBinding(false);
        }

        /// <summary>
        /// A Binding holds the object it was given, so txtDescription is rebound to the current
        /// InternalCU; if the controller holds a new InternalCU object, this rebinding is what
        /// makes the text box follow it. The copy from SelectedCU happens only with the flag set
        /// and a non-empty source description.
        /// </summary>
        private void UpdateDescriptionBinding(bool useSelecteCUDescription)
        {
            //if no description is set, the sel¡ected CU Description 
            //Redo blindng due to cu reset
            //Redo blindng due to cu reset
            if (useSelecteCUDescription && ((Device)this.CUController.CurrentSettings.SelectedCU).Description.Length > 0)
            {
                ((Device)this.CUController.CurrentSettings.InternalCU).Description = ((Device)this.CUController.CurrentSettings.SelectedCU).Description;
            }
            txtDescription.DataBindings.Clear();
            txtDescription.DataBindings.Add("Text",
                this.CUController.CurrentSettings.InternalCU, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Data Button events

        /// <summary>
        /// Gestione bottone new in ToolBar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.New();
        }

        /// <summary>
        /// Gestione bottone read in ToolBar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnRead_Click(object sender, EventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Gestione bottone write in ToolBar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            Write();
        }

        /// <summary>
        /// Gestione bottone erase in ToolBar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnErase_Click(object sender, EventArgs e)
        {
            Reset();
        }

        #endregion

        #region General Menu Events

        /// <summary>
        /// The wizard status is reset to None and ok is cleared before dispatching. Known Ids run
        /// an action; any other Id, including the section items, goes to SelectFunctionPanel. The
        /// method returns true in every case.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            // Chiudo i pannelli wizard
            this.CUController.WizardStatus = WizardStatusEnum.None;
            this.MainMenuControl.Select();

            ok = false;
            switch (item.Id)
            {
                case "ReadData":
                    Read();
                    break;
                case "WriteData":
                    Write();
                    break;
                case "ResetData":
                    Reset();
                    break;
                case "NewData":
                    New();
                    break;
                case "ChangePassword":
                    ChangePassword();
                    break;
                case "ResetKeys":
                    ResetKeys();
                    break;
                case "LoadFromFile":
                    LoadFromFile();
                    break;
                case "LoadFromXls":
                    LoadFromExcel();
                    break;
                case "SaveToFile":
                    SaveToFile();
                    break;
                case "Copy":
                    CopyToClipBoard();
                    break;
                case "Paste":
                    PasteFromClipBoard();
                    break;
                case "Print":
                    Print();
                    break;
                default:
                    SelectFunctionPanel(item.Id);
                    break;
            }

            return true;
        }

        /// <summary>
        /// SearchControlUnit is evaluated first and always runs; RXResetKeys on the activation key
        /// lets the reset go ahead even when the search fails.
        /// </summary>
        private void ResetKeys()
        {
            if (SearchControlUnit() || applicationData.ActivationKey.RXResetKeys)
                this.CUController.ResetKeys();
        }

        /// <summary>
        /// The menu is filtered after a successful copy, so the Paste item, gated by
        /// IsPasteEnabled, can appear.
        /// </summary>
        protected override bool CopyToClipBoard()
        {
            if (this.CUController.Copy())
            {
                this.MemoryPanel.Copy();
                this.MainMenuControl.Filter();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// After a paste the menu, default panel and description binding are refreshed as after a
        /// file load, but the data source is not changed.
        /// </summary>
        protected override bool PasteFromClipBoard()
        {
            if (this.CUController.Paste())
            {
                MemoryPanel.Paste();

                this.MainMenuControl.Filter();

                SelectDefaultMenuItem();

                UpdateDescriptionBinding();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The filter depends on Is868 and is reset on each call, which also restores it after
        /// LoadFromExcel.
        /// </summary>
        private void LoadFromFile()
        {
            if (this.CUController.Is868)
            {
                this.openFileDialog.Filter = READFILEFILTER_868;
            }
            else
            {
                this.openFileDialog.Filter = READFILEFILTER_ALL;
            }

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.CUController.ReadFile(openFileDialog.FileName);
                this.MemoryPanel.UpdatePanel();
                this.MainMenuControl.Filter();
                SelectDefaultMenuItem();
                UpdateDescriptionBinding();
                // Marks the data as coming from a file, after the panels and the description
                // binding have been refreshed.
                CUDataSourceChange(ControlUnitDataSources.File);
            }
        }

        /// <summary>
        /// The dialog's filter and default extension are saved and then restored in finally, so
        /// LoadFromFile's settings are back even when reading the workbook throws. This path does
        /// not change the data source.
        /// </summary>
        private void LoadFromExcel()
        {
            string filter = this.openFileDialog.Filter;
            string ext = this.openFileDialog.DefaultExt;
            try
            {
                this.openFileDialog.DefaultExt = "xls";
                this.openFileDialog.Filter = "Excel file (*.xls)|*.xls";
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.CUController.LoadFromExcel(openFileDialog.FileName);
                    this.MemoryPanel.UpdatePanel();
                    this.MainMenuControl.Filter();

                    SelectDefaultMenuItem();

                    UpdateDescriptionBinding();
                }
            }
            finally
            {
                this.openFileDialog.DefaultExt = ext;
                this.openFileDialog.Filter = filter;
            }
        }

        /// <summary>
        /// Saving needs a description that is neither null nor whitespace. The suggested name is
        /// the last opened file's name without its extension, and changes are accepted only when
        /// WriteFile returns true.
        /// </summary>
        private void SaveToFile()
        {
            if (this.controller.CurrentSettings.InternalCU.Description == null || this.controller.CurrentSettings.InternalCU.Description.Trim().Length == 0)
            {
                this.parentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.specify_descr);
                return;
            }
            SaveFileDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.CUController.WriteFile(this.SaveFileDialog.FileName))
                {
                    CUDataSourceAcceptChanges(ControlUnitDataSources.File);
                }
            }
        }

        private void ChangePassword()
        {
            if (SearchControlUnit())
                this.CUController.ChangePassword();
        }

        /// <summary>
        /// Writing needs a found unit; the device data source accepts changes after Save returns.
        /// </summary>
        protected override void Write()
        {
            if (SearchControlUnit())
            {
                this.CUController.Save();
                CUDataSourceAcceptChanges(ControlUnitDataSources.Device);
            }
        }

        /// <summary>
        /// NewMemory receives true when the selected unit's MACAddress is 0. The bindings are then
        /// rebuilt from the selected unit before the memory panel, menu and description are
        /// refreshed.
        /// </summary>
        public override void New()
        {
            if (SearchControlUnit())
            {
                this.CUController.NewMemory(((DNPControlUnit)this.CUController.CurrentSettings.SelectedCU).MACAddress == 0);

                this.InitBindings((OneXIControlUnit)this.CUController.CurrentSettings.SelectedCU);

                MemoryPanel.New();
                this.MainMenuControl.Filter();

                SelectDefaultMenuItem();

                UpdateDescriptionBinding();

                CUDataSourceNewMemoryNotify();
            }
        }

        /// <summary>
        /// When the search fails, the controller's ErrorDetail is shown only if it is not empty.
        /// </summary>
        public override void Read()
        {
            if (SearchControlUnit())
            {
                this.CUController.ReadMemory();
                this.MainMenuControl.Filter();

                SelectDefaultMenuItem();

                this.MemoryPanel.Edit();

                // Redo blindng due to cu reset
                UpdateDescriptionBinding();

                CUDataSourceChange(ControlUnitDataSources.Device);
            }
            else
            {
                if (!string.IsNullOrEmpty(CUController.ErrorDetail))
                    parentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, CUController.ErrorDetail);
            } 
        }

        /// <summary>
        /// The default menu item is selected first. The memory is formatted only when the unit is
        /// found, but the memory panel is reset and the data source is set to Undefined in either
        /// case.
        /// </summary>
        public override void Reset()
        {
            this.SelectDefaultMenuItem();
            if (SearchControlUnit())
                this.CUController.FormatMemory();
            this.MemoryPanel.Reset();
            CUDataSourceChange(ControlUnitDataSources.Undefined);
        }

        #endregion

        #region Menu Navigation Events

        /// <summary>
        /// Apre il pannello della funzione richiesta
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            // Separator Ids return at once and leave the current panel as it is. Otherwise the
            // previous panel is hidden, sent back and closed (for a CUFunctionPanel) before the
            // new one is chosen.
            if (IsFunctionMenuSeparator(functionId))
                return;

            if (currentPanel != null)
            {
                currentPanel.Visible = false;
                currentPanel.Hide();
                currentPanel.SendToBack();
                if (currentPanel is CUFunctionPanel)
                    ((CUFunctionPanel)currentPanel).Close();
            }

            Control panelToSet = null;
            switch (functionId)
            {
                // "EditMemory" opens the full editor in advanced mode and the link-label fast
                // panel otherwise.
                case "EditMemory":
                    if (this.CUController.AdvancedMode)
                        panelToSet = this.MemoryPanel;
                    else
                        panelToSet = this.FastMemoryPanel;
                    break;
                case "FastMemoryPanel":
                    panelToSet = this.FastMemoryPanel;
                    break;
                case "EditRemote":
                    panelToSet = this.OperaInsertCodePanel;
                    break;
                case "AddTXCert":
                    panelToSet = this.OperaProgamTXCertPanel;
                    break;
                case "EditCertificates":
                    panelToSet = this.CertificatesPanel;
                    break;
                case "EditKeys":
                    panelToSet = this.KeysPanel;
                    break;
                case "EditAdvancedSettings":
                    panelToSet = this.SettingsPanel;
                    break;
                case "EditExtendedSettings":
                    panelToSet = this.ExtendedSettingsPanel;
                    break;
                case "TestOX4":
                    // The test panel opens only while the controller reports a connected device;
                    // otherwise a message is shown.
                    if (!this.CUController.DeviceConnected)
                    {
                        parentBaseForm.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                        return;
                    }
                    panelToSet = this.OX4TestPanel;
                    break;
                default:
                    // An unknown Id reopens the current panel, or MemoryPanel when there is none
                    // yet.
                    if (currentPanel == null)
                        panelToSet = MemoryPanel;
                    else
                        panelToSet = currentPanel;
                    break;
            }

            // The new panel is brought to front and shown before Open is called on it, and it is
            // recorded as currentPanel last.
            panelToSet.BringToFront();
            panelToSet.Visible = true;
            panelToSet.Refresh();
            if (panelToSet is CUFunctionPanel)
                ((CUFunctionPanel)panelToSet).Open();
            currentPanel = panelToSet;
            UpdateWizardToolBar();
        }

        /// <summary>
        /// Apre il pannello richiesto
        /// </summary>
        /// <remarks></remarks>
        private void SelectFunctionPanel(WizardStatusEnum next)
        {
            // Only WizardStatusEnum.None is handled, by returning to the default menu item; other
            // states select nothing.
            switch (next)
            {
                case WizardStatusEnum.None:
                    SelectDefaultMenuItem();
                    break;
            }
        }

        /// <summary>
        /// Apre il pannello successivo
        /// </summary>
        /// <remarks></remarks>
        private void SelectNextWizardPanel(WizardStatusEnum current)
        {
            // Stores the given status on the controller and selects the panel for it.
            WizardStatusEnum next = current;
            this.CUController.WizardStatus = next;
            SelectFunctionPanel(this.CUController.WizardStatus);
        }

        /// <summary>
        /// Apre il pannello precedente
        /// </summary>
        /// <remarks></remarks>
        private void SelectPreviousWizardPanel(WizardStatusEnum current)
        {
            WizardStatusEnum previous = current;
            this.CUController.WizardStatus = previous;
            SelectFunctionPanel(this.CUController.WizardStatus);
        }

        private void UpdateWizardToolBar()
        {
        }

        #endregion

        #region Wizard Events

        /// <summary>
        /// Gestisce il pulsante Previous
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            SelectPreviousWizardPanel(this.CUController.WizardStatus);
        }

        /// <summary>
        /// Gestione pulsante OK Wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Perform pumps messages through Application.DoEvents, so disabling OK keeps a second
            // click from starting a nested Perform; its finally block enables the button again.
            btnOK.Enabled = false;
            Perform();
        }

        /// <summary>
        /// Gestisce il pulsante Cancel del wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // During Perform, Cancel only clears ok so the loop stops; otherwise it leaves the
            // wizard and returns to the default menu item.
            if (this.workInProgress)
                this.ok = false;
            else
            {
                this.CUController.WizardStatus = WizardStatusEnum.None;
                this.SelectDefaultMenuItem();
            }
        }

        /// <summary>
        /// Esegue il wizard, ovvero invia i comandi alla centralina
        /// </summary>
        /// <remarks></remarks>
        private void Perform()
        {
            // StartPerform may clear ok first (Configure status with a failed or absent function
            // panel), and then the loop does not run. Each pass searches the unit, rebinds when
            // one is found, runs the panel's Perform only in Configure status, and pauses 250 ms
            // with message pumping if ok is still set. The pass ends by clearing ok, so the body
            // runs at most once per call.
            try
            {
                this.workInProgress = true;

                StartPerform();
                string message = ModuleResources.wait;
                while (this.ok)
                {
                    ShowWaitPanel(message);
                    OneXIControlUnit cu = this.CUController.SearchControlUnit();
                    if (cu != null) this.InitBindings(cu);

                    if (currentPanel is CUFunctionPanel)
                    {
                        if (this.CUController.WizardStatus == WizardStatusEnum.Configure)
                            ((CUFunctionPanel)currentPanel).Perform();
                        if (ok)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(250);
                        }
                    }
                    this.ok = false;
                }
            }
            finally
            {
                // Cleanup always runs: the wait panel is hidden, OK re-enabled and workInProgress
                // cleared before EndPerform, whose result overwrites ok in Configure status.
                this.HideWaitPanel();
                this.btnOK.Enabled = true;
                this.workInProgress = false;
                EndPerform();
            }
        }

        private void StartPerform()
        {
            // Outside Configure status ok keeps its previous value.
            if (this.CUController.WizardStatus == WizardStatusEnum.Configure)
            {
                if (this.currentPanel is CUFunctionPanel)
                    this.ok = ((CUFunctionPanel)this.currentPanel).StartPerform();
                else
                    this.ok = false;
            }
        }

        private void EndPerform()
        {
            if (this.CUController.WizardStatus == WizardStatusEnum.Configure)
            {
                if (this.currentPanel is CUFunctionPanel)
                    this.ok = ((CUFunctionPanel)this.currentPanel).EndPerform();
                else
                    this.ok = false;
            }
        }

        #endregion

        #region Debug & Utils

        /// <summary>
        /// filtra l'aplicazione integrata
        /// </summary>
        /// <remarks></remarks>
        private bool MainMenuControl_FilterItem(NiceMenuItem item)
        {
            // Returning false hides an item. Both flags come from the same GetConfigType bit set,
            // read twice.
            bool hasAdvancedConfiguration = (this.CUController.GetConfigType() & SelectConfigTypeForm.ConfigTypeEnum.Settings) != 0;
            bool hasMemoryConfiguration = (this.CUController.GetConfigType() & SelectConfigTypeForm.ConfigTypeEnum.MemoryCodes) != 0;

            switch (item.Id)
            {
                case "_settings":
                case "EditCertificates":
                case "EditAdvancedSettings":
                case "ChangePassword":
                    return hasAdvancedConfiguration;
                case "EditKeys":
                    // The keys item is hidden in every case.
                    return false;
                case "_memory":
                case "EditMemory":
                    return hasMemoryConfiguration;
                case "Paste":
                    return CUController.IsPasteEnabled();
                case "ResetKeys":
                    // The lock-and-key-check condition or RXResetKeys only makes the item
                    // possible; it still needs the Settings flag. For example, RXResetKeys with no
                    // Settings bit hides it.
                    if ((applicationData.Client.IsLocked() && CUController.LastCheckKeysOk) ||
                        applicationData.ActivationKey.RXResetKeys)
                        return hasAdvancedConfiguration;
                    else
                        return false;
                case "LoadFromXls":
                    return applicationData.ActivationKey.RXTest;
                // Test and extended-settings items appear only when the selected unit reports
                // IsOX4.
                case "TestOX4":
                case "EditExtendedSettings":
                    return ((OneXIControlUnit)this.CUController.CurrentSettings.SelectedCU).IsOX4();
                default:
                    return true;
            }
        }

        private void MainMenuControl_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region FastMemory
        public void AddRemote(bool sequence)
        {
            // In advanced mode the || short-circuits and no password dialog is shown; a refused
            // password stops the action before the code panel opens.
            bool pwdok = advancedMode || this.CUController.ShowPasswordDialog((OneXIControlUnit)this.CUController.CurrentSettings.SelectedCU);

            if (!pwdok)
                return;

            OperaInsertCodePanel.AddManual(sequence);

            SelectFunctionPanel("EditRemote");
        }

        public void AddRemoteFromTX()
        {
            bool pwdok = advancedMode || this.CUController.ShowPasswordDialog((OneXIControlUnit)this.CUController.CurrentSettings.SelectedCU);

            if (!pwdok)
                return;

            OperaInsertCodePanel.AddFromTX();

            SelectFunctionPanel("EditRemote");
        }

        public void FindRemote()
        {
            bool pwdok = advancedMode || this.CUController.ShowPasswordDialog((OneXIControlUnit)this.CUController.CurrentSettings.SelectedCU);

            if (!pwdok)
                return;

            OperaInsertCodePanel.Find();

            SelectFunctionPanel("EditRemote");
        }

        /// <summary>
        /// Any exception from opening the record is logged with the record's VirtualCode and shown
        /// as a generic error, so none reach the caller.
        /// </summary>
        public void EditRecord(MemoryRecord r)
        {
            try
            {
                OperaInsertCodePanel.Edit(r);
                SelectFunctionPanel("EditRemote");
            }
            catch (System.Exception ex)
            {
                Nice.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "EditRecord", "Errore nella modifica di una riga [codice={0}]", r.VirtualCode);
                parentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error);
            }
        }

        public void EditRecords(MemoryRecord[] r)
        {
            try
            {
                OperaInsertCodePanel.Edit(r);
                SelectFunctionPanel("EditRemote");
            }
            catch (System.Exception ex)
            {
                if (Nice.Common.Log.CommonLogger.IsErrorEnabled)
                {
                    // The code list is built only when error logging is on; each code is followed
                    // by ", ", so two codes A and B give "A, B, ".
                    string codici = "";
                    for (int i = 0; i < r.Length; i++)
                    {
                        codici += r[i].VirtualCode + ", ";
                    }
                    Nice.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "EditRecords", "Errore nella modifica delle righe [codici={0}]", codici);
                }
                parentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error);
            }
        }

        /// <summary>
        /// Available only in advanced mode; otherwise the call does nothing.
        /// </summary>
        public void AddTXWithCertificate()
        {
            if (!advancedMode)
                return;

            OperaProgamTXCertPanel.AddFromTX();
            SelectFunctionPanel("AddTXCert");
        }
        #endregion

        #region Events

        private void lblFastInsert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddRemote(false);
        }

        private void lblFastAddSequence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddRemote(true);
        }

        private void lblFastAddFromTX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddRemoteFromTX();
        }

        private void lblFastFind_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FindRemote();
        }

        private void lblFastErase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Stores the entered certificate on the radio controller, then refreshes, which searches
        /// the unit again with the new certificate.
        /// </summary>
        private void txtCertificate_InsertCertificate(object sender, EventArgs e)
        {
            ((OperaCURadioController)controller).Certificate = txtCertificate.Certificate;
            this.OnButtonRefreshClick();
        }

        private void imageBox_Click(object sender, EventArgs e)
        {
            OneXIControlUnit cu = (OneXIControlUnit)this.CUController.CurrentSettings.SelectedCU;

            // The first line is the description, or the model when the description is empty;
            // firmware version, coding type and MAC follow on separate lines.
            string s = string.IsNullOrEmpty(cu.Description) ? cu.Model : cu.Description;
            s += String.Format(" (v. {0})\nCodingType = {1}\nMAC = {2}",
                cu.FirmwareVersion,
                cu.CodingType,
                cu.MACAddress);

            parentBaseForm.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, s);
        }

        public override void Progress(int value, int total)
        {

            if (!lblProgressValue.Visible)
                lblProgressValue.Visible = true;
            Memory m = CUController.CurrentSettings.InternalMemory;
            // Shows the number of records reached as the current block times records per block;
            // for example, block 3 with 16 records per block shows "(48)".
            lblProgressValue.Text = "(" + (m.CurrentBlock * m.BlockRecordsNumber) + ")";

            base.Progress(value, total);
        }

        private void lblCertificate_Click(object sender, EventArgs e)
        {

        }

        private void Print()
        {
        }

        #endregion

        #region CUPanel implementation

        /// <summary>
        /// Forwards the index to the full memory editor, whichever panel is currently shown.
        /// </summary>
        public override void SelectMemoryIndex(int index)
        {
            this.MemoryPanel.SelectMemoryIndex(index);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. The menu is built as a "Menu" root item with sixteen
        /// children, and the same sixteen items are also set as the control's flat item list;
        /// ClickItem and FilterItem are wired to this panel's handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaCUPanel));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem4 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem7 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem8 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem9 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem10 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem11 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem12 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem13 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem14 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem15 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem16 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem17 = new Nice.Windows.Controls.NiceMenuItem();
            this.CUDetailPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocked = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCodingType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblMAC = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnNext = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.btnPrevious = new Nice.Windows.Controls.NiceButton();
            this.ConfigurationPanel = new System.Windows.Forms.Panel();
            this.MemoryPanel = new Nice.BluePC.ControlUnits.Opera.Controls.OperaMemoryPanel();
            this.FastMemoryPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFastAdd = new System.Windows.Forms.LinkLabel();
            this.lblFastFind = new System.Windows.Forms.LinkLabel();
            this.lblFastAddSequence = new System.Windows.Forms.LinkLabel();
            this.lblFastAddFromTX = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.OX4TestPanel = new Nice.BluePC.ControlUnits.Opera.Controls.OX4TestPanel();
            this.ExtendedSettingsPanel = new Nice.BluePC.ControlUnits.Opera.Controls.ExtendedSettingsPanel();
            this.CertificatesPanel = new Nice.BluePC.ControlUnits.Opera.Controls.CertificatesPanel();
            this.OperaInsertCodePanel = new Nice.BluePC.ControlUnits.Opera.Controls.OperaInsertCodePanel();
            this.SettingsPanel = new Nice.BluePC.ControlUnits.Opera.Controls.OperaCUSettingsPanel();
            this.Empty = new System.Windows.Forms.Panel();
            this.KeysPanel = new Nice.BluePC.ControlUnits.Opera.Controls.OperaCUKeysPanel();
            this.OperaProgamTXCertPanel = new Nice.BluePC.ControlUnits.Opera.Controls.OperaProgamTXCertPanel();
            this.ConnectionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.txtCertificate = new Nice.BluePC.Opera.Controls.OperaCertificateControl();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.CUDetailPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.WizardToolbar.SuspendLayout();
            this.ConfigurationPanel.SuspendLayout();
            this.FastMemoryPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ConnectionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.ConfigurationPanel);
            this.MainPanel.Controls.Add(this.WizardToolbar);
            this.MainPanel.Controls.Add(this.ConnectionPanel);
            this.MainPanel.Controls.Add(this.CUDetailPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.CUDetailPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.ConnectionPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
            this.MainPanel.Controls.SetChildIndex(this.ConfigurationPanel, 0);
            // 
            // inputKeyboard
            // 
            resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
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
            this.tableLayoutPanel2.Controls.Add(this.lblLocked, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtDescription, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.label3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblCodingType, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.imageBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblDescr, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label10, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMAC, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAddress, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblLocked
            // 
            resources.ApplyResources(this.lblLocked, "lblLocked");
            this.lblLocked.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLocked.Name = "lblLocked";
            // 
            // txtDescription
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtDescription, 2);
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblCodingType
            // 
            resources.ApplyResources(this.lblCodingType, "lblCodingType");
            this.lblCodingType.Name = "lblCodingType";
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
            this.tableLayoutPanel2.SetRowSpan(this.imageBox, 4);
            this.imageBox.TabStop = false;
            this.imageBox.Click += new System.EventHandler(this.imageBox_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblDescr
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lblDescr, 2);
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblMAC
            // 
            resources.ApplyResources(this.lblMAC, "lblMAC");
            this.lblMAC.Name = "lblMAC";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.ForeColor = System.Drawing.SystemColors.Window;
            this.label12.Name = "label12";
            // 
            // WizardToolbar
            // 
            this.WizardToolbar.BackgroundImage = global::Nice.BluePC.ControlUnits.Opera.Resources.sfondo_wizard1;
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
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundRectangle;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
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
            this.btnNext.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundRectangle;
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
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundRectangle;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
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
            this.btnPrevious.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundRectangle;
            this.btnPrevious.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnPrevious.TextColor = System.Drawing.Color.White;
            this.btnPrevious.ToggleButton = false;
            this.btnPrevious.UseDisabledImage = false;
            this.btnPrevious.UseStyle = true;
            // 
            // niceMenuControl1
            // 
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.Click += new System.EventHandler(this.MainMenuControl_Click);
            niceMenuItem1.Data = null;
            niceMenuItem1.Description = "memory_codes";
            niceMenuItem1.Enabled = true;
            niceMenuItem1.Id = "_memory";
            niceMenuItem1.Image = null;
            niceMenuItem1.ImageIndex = -1;
            niceMenuItem1.ImageList = null;
            niceMenuItem1.ImageSelected = null;
            niceMenuItem1.ImageSelectedIndex = 0;
            niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem2.Data = null;
            niceMenuItem2.Description = "Menu";
            niceMenuItem2.Enabled = true;
            niceMenuItem2.Id = "";
            niceMenuItem2.Image = null;
            niceMenuItem2.ImageIndex = -1;
            niceMenuItem2.ImageList = null;
            niceMenuItem2.ImageSelected = null;
            niceMenuItem2.ImageSelectedIndex = 0;
            niceMenuItem3.Data = null;
            niceMenuItem3.Description = "test_control_unit";
            niceMenuItem3.Enabled = true;
            niceMenuItem3.Id = "TestOX4";
            niceMenuItem3.Image = null;
            niceMenuItem3.ImageIndex = -1;
            niceMenuItem3.ImageList = null;
            niceMenuItem3.ImageSelected = null;
            niceMenuItem3.ImageSelectedIndex = 0;
            niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem3.Parent = niceMenuItem2;
            niceMenuItem3.Tag = null;
            niceMenuItem4.Data = null;
            niceMenuItem4.Description = "edit_memory";
            niceMenuItem4.Enabled = true;
            niceMenuItem4.Id = "EditMemory";
            niceMenuItem4.Image = null;
            niceMenuItem4.ImageIndex = -1;
            niceMenuItem4.ImageList = null;
            niceMenuItem4.ImageSelected = null;
            niceMenuItem4.ImageSelectedIndex = 0;
            niceMenuItem4.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem4.Parent = niceMenuItem2;
            niceMenuItem4.Tag = null;
            niceMenuItem5.Data = null;
            niceMenuItem5.Description = "settings";
            niceMenuItem5.Enabled = true;
            niceMenuItem5.Id = "_settings";
            niceMenuItem5.Image = null;
            niceMenuItem5.ImageIndex = -1;
            niceMenuItem5.ImageList = null;
            niceMenuItem5.ImageSelected = null;
            niceMenuItem5.ImageSelectedIndex = 0;
            niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem5.Parent = niceMenuItem2;
            niceMenuItem5.Tag = null;
            niceMenuItem6.Data = null;
            niceMenuItem6.Description = "certificates";
            niceMenuItem6.Enabled = true;
            niceMenuItem6.Id = "EditCertificates";
            niceMenuItem6.Image = null;
            niceMenuItem6.ImageIndex = -1;
            niceMenuItem6.ImageList = null;
            niceMenuItem6.ImageSelected = null;
            niceMenuItem6.ImageSelectedIndex = 0;
            niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem6.Parent = niceMenuItem2;
            niceMenuItem6.Tag = null;
            niceMenuItem7.Data = null;
            niceMenuItem7.Description = "keys";
            niceMenuItem7.Enabled = true;
            niceMenuItem7.Id = "EditKeys";
            niceMenuItem7.Image = null;
            niceMenuItem7.ImageIndex = -1;
            niceMenuItem7.ImageList = null;
            niceMenuItem7.ImageSelected = null;
            niceMenuItem7.ImageSelectedIndex = 0;
            niceMenuItem7.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem7.Parent = niceMenuItem2;
            niceMenuItem7.Tag = null;
            niceMenuItem8.Data = null;
            niceMenuItem8.Description = "reset_keys";
            niceMenuItem8.Enabled = true;
            niceMenuItem8.Id = "ResetKeys";
            niceMenuItem8.Image = null;
            niceMenuItem8.ImageIndex = -1;
            niceMenuItem8.ImageList = null;
            niceMenuItem8.ImageSelected = null;
            niceMenuItem8.ImageSelectedIndex = 0;
            niceMenuItem8.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem8.Parent = niceMenuItem2;
            niceMenuItem8.Tag = null;
            niceMenuItem9.Data = null;
            niceMenuItem9.Description = "advanced_settings";
            niceMenuItem9.Enabled = true;
            niceMenuItem9.Id = "EditAdvancedSettings";
            niceMenuItem9.Image = null;
            niceMenuItem9.ImageIndex = -1;
            niceMenuItem9.ImageList = null;
            niceMenuItem9.ImageSelected = null;
            niceMenuItem9.ImageSelectedIndex = 0;
            niceMenuItem9.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem9.Parent = niceMenuItem2;
            niceMenuItem9.Tag = null;
            niceMenuItem10.Data = null;
            niceMenuItem10.Description = "extended_settings";
            niceMenuItem10.Enabled = true;
            niceMenuItem10.Id = "EditExtendedSettings";
            niceMenuItem10.Image = null;
            niceMenuItem10.ImageIndex = -1;
            niceMenuItem10.ImageList = null;
            niceMenuItem10.ImageSelected = null;
            niceMenuItem10.ImageSelectedIndex = 0;
            niceMenuItem10.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem10.Parent = niceMenuItem2;
            niceMenuItem10.Tag = null;
            niceMenuItem11.Data = null;
            niceMenuItem11.Description = "change_password";
            niceMenuItem11.Enabled = true;
            niceMenuItem11.Id = "ChangePassword";
            niceMenuItem11.Image = null;
            niceMenuItem11.ImageIndex = -1;
            niceMenuItem11.ImageList = null;
            niceMenuItem11.ImageSelected = null;
            niceMenuItem11.ImageSelectedIndex = 0;
            niceMenuItem11.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem11.Parent = niceMenuItem2;
            niceMenuItem11.Tag = null;
            niceMenuItem12.Data = null;
            niceMenuItem12.Description = "import_export";
            niceMenuItem12.Enabled = true;
            niceMenuItem12.Id = "_";
            niceMenuItem12.Image = null;
            niceMenuItem12.ImageIndex = -1;
            niceMenuItem12.ImageList = null;
            niceMenuItem12.ImageSelected = null;
            niceMenuItem12.ImageSelectedIndex = 0;
            niceMenuItem12.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem12.Parent = niceMenuItem2;
            niceMenuItem12.Tag = null;
            niceMenuItem13.Data = null;
            niceMenuItem13.Description = "load_from_file";
            niceMenuItem13.Enabled = true;
            niceMenuItem13.Id = "LoadFromFile";
            niceMenuItem13.Image = null;
            niceMenuItem13.ImageIndex = -1;
            niceMenuItem13.ImageList = null;
            niceMenuItem13.ImageSelected = null;
            niceMenuItem13.ImageSelectedIndex = 0;
            niceMenuItem13.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem13.Parent = niceMenuItem2;
            niceMenuItem13.Tag = null;
            niceMenuItem14.Data = null;
            niceMenuItem14.Description = "load_from_xls";
            niceMenuItem14.Enabled = true;
            niceMenuItem14.Id = "LoadFromXls";
            niceMenuItem14.Image = null;
            niceMenuItem14.ImageIndex = -1;
            niceMenuItem14.ImageList = null;
            niceMenuItem14.ImageSelected = null;
            niceMenuItem14.ImageSelectedIndex = 0;
            niceMenuItem14.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem14.Parent = niceMenuItem2;
            niceMenuItem14.Tag = null;
            niceMenuItem15.Data = null;
            niceMenuItem15.Description = "save_to_file";
            niceMenuItem15.Enabled = true;
            niceMenuItem15.Id = "SaveToFile";
            niceMenuItem15.Image = null;
            niceMenuItem15.ImageIndex = -1;
            niceMenuItem15.ImageList = null;
            niceMenuItem15.ImageSelected = null;
            niceMenuItem15.ImageSelectedIndex = 0;
            niceMenuItem15.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem15.Parent = niceMenuItem2;
            niceMenuItem15.Tag = null;
            niceMenuItem16.Data = null;
            niceMenuItem16.Description = "copy";
            niceMenuItem16.Enabled = true;
            niceMenuItem16.Id = "Copy";
            niceMenuItem16.Image = null;
            niceMenuItem16.ImageIndex = -1;
            niceMenuItem16.ImageList = null;
            niceMenuItem16.ImageSelected = null;
            niceMenuItem16.ImageSelectedIndex = 0;
            niceMenuItem16.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem16.Parent = niceMenuItem2;
            niceMenuItem16.Tag = null;
            niceMenuItem17.Data = null;
            niceMenuItem17.Description = "paste";
            niceMenuItem17.Enabled = true;
            niceMenuItem17.Id = "Paste";
            niceMenuItem17.Image = null;
            niceMenuItem17.ImageIndex = -1;
            niceMenuItem17.ImageList = null;
            niceMenuItem17.ImageSelected = null;
            niceMenuItem17.ImageSelectedIndex = 0;
            niceMenuItem17.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem17.Parent = niceMenuItem2;
            niceMenuItem17.Tag = null;
            niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[] {
            niceMenuItem1,
            niceMenuItem3,
            niceMenuItem4,
            niceMenuItem5,
            niceMenuItem6,
            niceMenuItem7,
            niceMenuItem8,
            niceMenuItem9,
            niceMenuItem10,
            niceMenuItem11,
            niceMenuItem12,
            niceMenuItem13,
            niceMenuItem14,
            niceMenuItem15,
            niceMenuItem16,
            niceMenuItem17};
            niceMenuItem2.Parent = null;
            niceMenuItem2.Tag = null;
            niceMenuItem1.Parent = niceMenuItem2;
            niceMenuItem1.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
            niceMenuItem1,
            niceMenuItem3,
            niceMenuItem4,
            niceMenuItem5,
            niceMenuItem6,
            niceMenuItem7,
            niceMenuItem8,
            niceMenuItem9,
            niceMenuItem10,
            niceMenuItem11,
            niceMenuItem12,
            niceMenuItem13,
            niceMenuItem14,
            niceMenuItem15,
            niceMenuItem16,
            niceMenuItem17};
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // ConfigurationPanel
            // 
            this.ConfigurationPanel.Controls.Add(this.MemoryPanel);
            this.ConfigurationPanel.Controls.Add(this.FastMemoryPanel);
            this.ConfigurationPanel.Controls.Add(this.OX4TestPanel);
            this.ConfigurationPanel.Controls.Add(this.ExtendedSettingsPanel);
            this.ConfigurationPanel.Controls.Add(this.CertificatesPanel);
            this.ConfigurationPanel.Controls.Add(this.OperaInsertCodePanel);
            this.ConfigurationPanel.Controls.Add(this.SettingsPanel);
            this.ConfigurationPanel.Controls.Add(this.Empty);
            this.ConfigurationPanel.Controls.Add(this.KeysPanel);
            this.ConfigurationPanel.Controls.Add(this.OperaProgamTXCertPanel);
            resources.ApplyResources(this.ConfigurationPanel, "ConfigurationPanel");
            this.ConfigurationPanel.Name = "ConfigurationPanel";
            // 
            // MemoryPanel
            // 
            this.MemoryPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MemoryPanel, "MemoryPanel");
            this.MemoryPanel.Name = "MemoryPanel";
            // 
            // FastMemoryPanel
            // 
            this.FastMemoryPanel.Controls.Add(this.tableLayoutPanel1);
            this.FastMemoryPanel.Controls.Add(this.label2);
            resources.ApplyResources(this.FastMemoryPanel, "FastMemoryPanel");
            this.FastMemoryPanel.Name = "FastMemoryPanel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblFastAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFastFind, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblFastAddSequence, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFastAddFromTX, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblFastAdd
            // 
            resources.ApplyResources(this.lblFastAdd, "lblFastAdd");
            this.lblFastAdd.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblFastAdd.Name = "lblFastAdd";
            this.lblFastAdd.TabStop = true;
            this.lblFastAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFastInsert_LinkClicked);
            // 
            // lblFastFind
            // 
            resources.ApplyResources(this.lblFastFind, "lblFastFind");
            this.lblFastFind.Image = global::Nice.BluePC.ControlUnits.Opera.Resources.search;
            this.lblFastFind.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblFastFind.Name = "lblFastFind";
            this.lblFastFind.TabStop = true;
            this.lblFastFind.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFastFind_LinkClicked);
            // 
            // lblFastAddSequence
            // 
            resources.ApplyResources(this.lblFastAddSequence, "lblFastAddSequence");
            this.lblFastAddSequence.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblFastAddSequence.Name = "lblFastAddSequence";
            this.lblFastAddSequence.TabStop = true;
            this.lblFastAddSequence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFastAddSequence_LinkClicked);
            // 
            // lblFastAddFromTX
            // 
            resources.ApplyResources(this.lblFastAddFromTX, "lblFastAddFromTX");
            this.lblFastAddFromTX.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblFastAddFromTX.Name = "lblFastAddFromTX";
            this.lblFastAddFromTX.TabStop = true;
            this.lblFastAddFromTX.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFastAddFromTX_LinkClicked);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Name = "label2";
            // 
            // OX4TestPanel
            // 
            this.OX4TestPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OX4TestPanel, "OX4TestPanel");
            this.OX4TestPanel.Name = "OX4TestPanel";
            // 
            // ExtendedSettingsPanel
            // 
            this.ExtendedSettingsPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ExtendedSettingsPanel, "ExtendedSettingsPanel");
            this.ExtendedSettingsPanel.Name = "ExtendedSettingsPanel";
            // 
            // CertificatesPanel
            // 
            this.CertificatesPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.CertificatesPanel, "CertificatesPanel");
            this.CertificatesPanel.Name = "CertificatesPanel";
            // 
            // OperaInsertCodePanel
            // 
            this.OperaInsertCodePanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OperaInsertCodePanel, "OperaInsertCodePanel");
            this.OperaInsertCodePanel.Name = "OperaInsertCodePanel";
            // 
            // SettingsPanel
            // 
            this.SettingsPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SettingsPanel, "SettingsPanel");
            this.SettingsPanel.Name = "SettingsPanel";
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            // 
            // KeysPanel
            // 
            this.KeysPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.KeysPanel, "KeysPanel");
            this.KeysPanel.Name = "KeysPanel";
            // 
            // OperaProgamTXCertPanel
            // 
            this.OperaProgamTXCertPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OperaProgamTXCertPanel, "OperaProgamTXCertPanel");
            this.OperaProgamTXCertPanel.Name = "OperaProgamTXCertPanel";
            // 
            // ConnectionPanel
            // 
            resources.ApplyResources(this.ConnectionPanel, "ConnectionPanel");
            this.ConnectionPanel.Controls.Add(this.txtCertificate, 2, 0);
            this.ConnectionPanel.Controls.Add(this.lblCertificate, 1, 0);
            this.ConnectionPanel.Name = "ConnectionPanel";
            // 
            // txtCertificate
            // 
            this.txtCertificate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCertificate.Certificate = 0;
            resources.ApplyResources(this.txtCertificate, "txtCertificate");
            this.txtCertificate.InsertCertificate = null;
            this.txtCertificate.Name = "txtCertificate";
            // 
            // lblCertificate
            // 
            resources.ApplyResources(this.lblCertificate, "lblCertificate");
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Click += new System.EventHandler(this.lblCertificate_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "oxi";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // SaveFileDialog
            // 
            resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            // 
            // OperaCUPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperaCUPanel";
            this.VisibleChanged += new System.EventHandler(this.OperaCUPanel_VisibleChanged);
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.CUDetailPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.WizardToolbar.ResumeLayout(false);
            this.ConfigurationPanel.ResumeLayout(false);
            this.FastMemoryPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ConnectionPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel CUDetailPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblCodingType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel WizardToolbar;
        private NiceButton btnCancel;
        private NiceButton btnNext;
        private NiceButton btnOK;
        private NiceButton btnPrevious;
        private System.Windows.Forms.Panel ConfigurationPanel;
        /// <summary>
        /// Full memory editor, used for "EditMemory" in advanced mode and as the fallback panel for
        /// unknown Ids.
        /// </summary>
        private OperaMemoryPanel MemoryPanel;
        private System.Windows.Forms.Panel Empty;
        private CertificatesPanel CertificatesPanel;
        private OperaCUKeysPanel KeysPanel;
        private OperaCUSettingsPanel SettingsPanel;
        /// <summary>
        /// Visible only when the controller is an OperaCURadioController.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel ConnectionPanel;
        private System.Windows.Forms.Label lblCertificate;
        private OperaInsertCodePanel OperaInsertCodePanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblMAC;
        /// <summary>
        /// Link-label panel shown for "EditMemory" outside advanced mode; its links call AddRemote,
        /// AddRemoteFromTX and FindRemote.
        /// </summary>
        private System.Windows.Forms.Panel FastMemoryPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.LinkLabel lblFastFind;
        private System.Windows.Forms.LinkLabel lblFastAdd;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lblFastAddFromTX;
        private System.Windows.Forms.LinkLabel lblFastAddSequence;
        private Nice.BluePC.Opera.Controls.OperaCertificateControl txtCertificate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDescription;
        private OX4TestPanel OX4TestPanel;
        private ExtendedSettingsPanel ExtendedSettingsPanel;
        private OperaProgamTXCertPanel OperaProgamTXCertPanel;
        /// <summary>
        /// Created by the constructor only in advanced mode rather than by InitializeComponent, so
        /// it is null otherwise.
        /// </summary>
        private ToolStripButton toolBtnWrite;
        private System.Windows.Forms.Label lblLocked;
    }
}
