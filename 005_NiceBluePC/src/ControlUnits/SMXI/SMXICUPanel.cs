/*
 * Edits the memory of an SMXI control unit in a panel that sits on the shared CUPanel base. The
 * constructor wires the controller and binds the detail labels to the selected unit's Id,
 * Description and coding type. It then starts a new memory and looks for the device. Menu clicks
 * and toolbar buttons run new, read, write, reset, load, save, copy and paste through the
 * controller, then refresh the memory panel and rebind the description. SelectFunctionPanel
 * switches the configuration area between the memory panel and the insert-code panel, and keeps
 * the shown one in currentPanel. Perform, StartPerform and EndPerform share the ok and
 * workInProgress flags with the menu and Cancel handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nice.Windows;
using Nice.Systems;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Systems.ControlUnits;
using System.IO;
using Nice.BluePC.ControlUnits.SMXI.Controls;
using Nice.Windows.Forms;
using Nice.Windows.Controls;
using Nice.BluePC;
using Nice.BluePC.ControlUnits;
using log4net;
using Nice.Common.Utils;

namespace Nice.BluePC.ControlUnits.SMXI
{
    public partial class SMXICUPanel : CUPanel
    {
        /// <summary>
        /// If no controller is passed, a new SMXIController is built around fresh SMXISettings.
        /// Otherwise the given one is reused and pointed at cu and this panel. InitMemory runs
        /// before InitBindings and New, which bind to and reset the controller's memory. The Filter
        /// call comes after SearchControlUnit, so the Paste item reflects the controller's state
        /// once setup ends.
        /// </summary>
        public SMXICUPanel (BaseForm parentBaseForm, ApplicationData applicationData, SMXIControlUnit cu, SMXIController controller, bool newControlUnit)
            : base(parentBaseForm, applicationData, newControlUnit)
        {
            this.toolBtnForward.Visible = false;
            this.functionSeparator.Visible = true;

            this.Title = cu.Description;
            if (controller != null)
                controller.ParentPanel = this;

            ToolStripButton btn = null;
           
            btn = AddFunctionButton(ModuleResources.write_data, Nice.BluePC.ControlUnits.SMXI.Resources.write, "toolBtnWrite");
            btn.Click += new System.EventHandler(this.btnWrite_Click);

            CreateInstallationMenu(cu);
            

            this.InitializeComponent();

            this.MainMenuControl.Traslate(ModuleResources.ResourceManager);

            if (controller == null)
            {
                SMXISettings s = new SMXISettings();
                s.SelectedCU = cu;
                this.controller = new SMXIController(this, applicationData, s);
            }
            else
            {
                controller.CurrentSettings.SelectedCU = cu;
                this.controller = controller;
            }
           
            this.controller.InitMemory();

            InitBindings(cu);
            New();
            SearchControlUnit();

            this.MainMenuControl.Filter();

            // The internal unit's description is blanked once setup is done, so the panel does not
            // open with text carried over from earlier.
            if (this.controller.CurrentSettings.InternalCU != null)
            {
                this.controller.CurrentSettings.InternalCU.Description = "";
            }

        }

        /// <summary>
        /// The binding is rebuilt because new, paste, load, read and reset can each change
        /// InternalCU. DataBindings.Add throws if Text is already bound, so the old binding is
        /// cleared first. OnPropertyChanged writes each keystroke into Description, and SaveToFile
        /// checks that value.
        /// </summary>
        private void UpdateDescriptionBinding()
        {
            this.txtDescription.DataBindings.Clear();
            txtDescription.DataBindings.Add("Text", this.controller.CurrentSettings.InternalCU, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Index 0 is the first entry of MainMenuControl.Items. The memory panel is shown and focus
        /// returns to the menu.
        /// </summary>
        public void SelectDefaultMenuItem()
        {
            this.MainMenuControl.SelectedIndex = 0;
            SelectFunctionPanel("EditMemory");
            this.MainMenuControl.Focus();

        }

        /// <summary>
        /// Returns false and leaves every binding and panel untouched when the controller's
        /// UpdateControlUnit rejects cu. Labels bind to SelectedCU, while the description box binds
        /// to InternalCU.
        /// </summary>
        private bool InitBindings(SMXIControlUnit cu)
        {

           
            if (this.CUController.UpdateControlUnit(cu))
            {
                
                this.lblCUModel.DataBindings.Clear();
                this.lblCUModel.DataBindings.Add("Text", this.controller.CurrentSettings.SelectedCU, "Id", true, DataSourceUpdateMode.OnPropertyChanged);
                this.lblDescr.DataBindings.Clear();
                this.lblDescr.DataBindings.Add("Text", this.controller.CurrentSettings.SelectedCU, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
                
                UpdateDescriptionBinding();

                // SMILO shows "Smilo", the three traditional coding types all show "FloR", and any
                // other value shows "?".
                switch (this.controller.CurrentSettings.SelectedCU.CodingType)
                {
                    case CodingTypeEnum.SMILO:
                        {
                            this.lblCodingType.Text = "Smilo";
                            break;
                        }
                    case CodingTypeEnum.TraditionalMonoDir:
                    case CodingTypeEnum.TraditionalBiDir:
                    case CodingTypeEnum.TraditionalRadioBox:
                    {
                        this.lblCodingType.Text = "FloR";
                        break;
    
                    }
                    default:
                    {
                        this.lblCodingType.Text = "?";
                        break;
                    }
                }

                string image = cu.Image;
                // The image name is resolved under images\controlunits\ through FileUtils. A null
                // or empty name clears the picture instead of loading a file.
                if ((image != null)&&(image.Length>0))
                {
                    this.imageBox.Image = new Bitmap(FileUtils.getFilePath("images\\controlunits\\" + image));
                }
                else
                {
                    this.imageBox.Image = null;
                }

                InitPanels();

                return true;
            }
            return false;

            
        }

        private void InitPanels()
        {
            // The memory panel gets the SMXI-typed controller, while the insert-code panel gets
            // the base controller reference.
            MemoryPanel.Init(this, this.applicationData, this.CUController);
            InsertCodePanel.Init(this, this.applicationData, this.controller);
            // InitPanels runs on every device search, so the handlers are removed before they are
            // added again.
            InsertCodePanel.InsertCode -= new EventHandler(this.InsertCode);
            InsertCodePanel.OKPressed -= new EventHandler(this.InsertCodePanelOK);
            InsertCodePanel.CancelPressed -= new EventHandler(this.InsertCodePanelCancel);
            InsertCodePanel.InsertCode += new EventHandler(this.InsertCode);
            InsertCodePanel.OKPressed += new EventHandler(this.InsertCodePanelOK);
            InsertCodePanel.CancelPressed += new EventHandler(this.InsertCodePanelCancel);
        }

        /// <summary>
        /// After the base refresh, the device is searched again, which also re-runs InitBindings
        /// and InitPanels.
        /// </summary>
        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            SearchControlUnit();
        }

        private void InsertCode(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Confirming in the insert-code panel puts the memory panel back into edit mode and shows
        /// it again.
        /// </summary>
        private void InsertCodePanelOK(object sender, EventArgs e)
        {
            this.MemoryPanel.Edit();
            SelectFunctionPanel("EditMemory");
        }

        /// <summary>
        /// Cancel does the same as OK here: the memory panel is refreshed for editing and shown
        /// again.
        /// </summary>
        private void InsertCodePanelCancel(object sender, EventArgs e)
        {
            this.MemoryPanel.Edit();
            SelectFunctionPanel("EditMemory");
        }

        /// <summary>
        /// Gates the loop in Perform. StartPerform and EndPerform set it from the current function
        /// panel, and menu clicks and Cancel clear it.
        /// </summary>
        private bool ok = true;

        /// <summary>
        /// Asks the controller for the connected unit. A null result shows the unknown-model error
        /// and returns false. A found unit is rebound, and the data source is marked Device only if
        /// InitBindings accepts it. The finally block hides the wait panel on every path, including
        /// when an exception propagates.
        /// </summary>
        private bool SearchControlUnit()
        {
            try
            {
                SMXIControlUnit cu = this.CUController.SearchControlUnit();
                
                if (cu != null)
                {
                    if (InitBindings(cu))
                    {
                        this.CUDataSourceChange(CUPanel.ControlUnitDataSources.Device);
                        return true;
                    }
                    else return false;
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
        /// Each click resets the wizard status and clears ok before dispatching on the item Id. Ids
        /// without their own case, such as "EditMemory" or the "_" entries, go to
        /// SelectFunctionPanel, which ignores separators. The handler always returns true.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            this.CUController.WizardStatus = WizardStatusEnum.None;
            this.ok = false;

            switch (item.Id)
            {
                case "NewData":
                {
                    New();
                    break;
                }
                case "LoadFromFile":
                {
                    LoadFromFile();
                    break;
                }
                case "SaveToFile":
                {
                    SaveToFile();
                    break;
                }
                case "Copy":
                {
                    CopyToClipBoard();
                    break;
                }
                case "Paste":
                {
                    PasteFromClipBoard();
                    break;
                }
                
                default:
                {
                    SelectFunctionPanel(item.Id);
                    break;
                }
            }

            return true;
         }
    
        /// <summary>
        /// Refiltering after a successful copy lets MainMenuControl_FilterItem re-evaluate whether
        /// Paste is enabled.
        /// </summary>
        protected override bool CopyToClipBoard()
        {
            if (this.controller.Copy())
            {
                MainMenuControl.Filter();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A paste replaces the memory contents, so the memory panel is redrawn and the description
        /// box is rebound.
        /// </summary>
        protected override bool PasteFromClipBoard()
        {
            if (this.controller.Paste())
            {
                this.MemoryPanel.UpdatePanel();
                UpdateDescriptionBinding();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The file filter follows the internal unit's coding type: SMILO uses the hcs filter, and
        /// every other type uses the FloR filter. If the dialog is cancelled, nothing changes.
        /// Otherwise the file is read, the panel is refreshed and rebound, and the data source
        /// becomes File.
        /// </summary>
        private void LoadFromFile()
        {
            switch (this.controller.CurrentSettings.InternalCU.CodingType)
            {
                case CodingTypeEnum.SMILO :
                {
                    this.openFileDialog.Filter = ModuleResources.smxi_hcs_file_filter;
                    break;
                }
                case CodingTypeEnum.TraditionalMonoDir :
                {
                    this.openFileDialog.Filter = ModuleResources.smxi_flor_file_filter;
                    break;
                }
                default:
                {
                    this.openFileDialog.Filter = ModuleResources.smxi_flor_file_filter;
                    break;
                }
            }
            

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.CUController.ReadFile(openFileDialog.FileName);
                this.MemoryPanel.UpdatePanel();
                UpdateDescriptionBinding();
                this.CUDataSourceChange(CUPanel.ControlUnitDataSources.File);
            }
        }

        /// <summary>
        /// Saving requires a description with at least one non-space character; for example, "  "
        /// trims to length 0 and triggers the warning. The dialog's default name is taken from the
        /// last file chosen in the open dialog, without its extension. Changes are accepted as File
        /// only when WriteFile returns true.
        /// </summary>
        private void SaveToFile()
        {
            if ((this.controller.CurrentSettings.InternalCU.Description == null)||(this.controller.CurrentSettings.InternalCU.Description.Trim().Length==0))
            {
                this.parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.specify_descr);
                return;
            }

            switch (this.controller.CurrentSettings.InternalCU.CodingType)
            {
                case CodingTypeEnum.SMILO:
                    {
                        this.SaveFileDialog.Filter = ModuleResources.smxi_hcs_file_filter;
                        break;
                    }
                case CodingTypeEnum.TraditionalMonoDir:
                {
                    this.SaveFileDialog.Filter = ModuleResources.smxi_flor_file_filter;
                    break;
                }
                default:
                {
                    this.SaveFileDialog.Filter = ModuleResources.smxi_flor_file_filter;
                    break;
                }

            }

            this.SaveFileDialog.FileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.controller.WriteFile(SaveFileDialog.FileName))
                {
                    this.CUDataSourceAcceptChanges(CUPanel.ControlUnitDataSources.File);
                }
            }
        }

        /// <summary>
        /// The device is searched again before writing, so nothing is saved when no unit answers.
        /// In that case SearchControlUnit has already shown its error for a missing unit.
        /// </summary>
        protected override void Write()
        {

            if (SearchControlUnit())
            {
                this.SelectFunctionPanel("EditMemory");
                this.controller.Save();
                this.CUDataSourceAcceptChanges(CUPanel.ControlUnitDataSources.Device);
            } 
        }

        /// <summary>
        /// The memory panel is shown first, then the controller and memory panel are reset. The
        /// description is rebound, and the base is told that a new memory exists.
        /// </summary>
        public override void New()
        {
            SelectFunctionPanel("EditMemory");
            this.controller.NewMemory();
            this.MemoryPanel.New();
            UpdateDescriptionBinding();
            this.CUDataSourceNewMemoryNotify();
        }

        /// <summary>
        /// On success, the description is cleared before ReadMemory, so a description only survives
        /// if the read supplies one. On failure, the controller's ErrorDetail is shown only when it
        /// is not empty.
        /// </summary>
        public override void Read()
        {
            if (SearchControlUnit())
            {
                if (this.controller.CurrentSettings.InternalCU != null)
                {
                    this.controller.CurrentSettings.InternalCU.Description = "";
                }

                this.controller.ReadMemory();
                SelectFunctionPanel("EditMemory");
                this.MemoryPanel.Edit();
                UpdateDescriptionBinding();
                this.CUDataSourceChange(CUPanel.ControlUnitDataSources.Device);
            }
            else
            {
                if (!string.IsNullOrEmpty(this.CUController.ErrorDetail))
                {
                    this.parentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, this.CUController.ErrorDetail);
                }
            }
        }

        /// <summary>
        /// After formatting, the device is searched again so the labels follow the connected unit.
        /// The data source is then left Undefined.
        /// </summary>
        public override void Reset()
        {
            SelectFunctionPanel("EditMemory");
            this.controller.FormatMemory();
            this.MemoryPanel.Reset();
            this.SearchControlUnit();
            UpdateDescriptionBinding();
            this.CUDataSourceChange(CUPanel.ControlUnitDataSources.Undefined);
        }

       
        /// <summary>
        /// The function panel currently shown. It is null until the first SelectFunctionPanel call,
        /// then it always holds MemoryPanel or InsertCodePanel.
        /// </summary>
        Control currentPanel = null;

        /// <summary>
        /// Separator ids return without changing anything. The previous panel is hidden, sent back
        /// and, if it is a CUFunctionPanel, closed before the next one is opened. "EditRemote"
        /// selects the insert-code panel; every other id falls back to the memory panel.
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            if (this.IsFunctionMenuSeparator(functionId))
            {
                return;
            }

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

            Control panelToShow = null;
            switch (functionId)
            {
                case "EditMemory":
                {
                    panelToShow = this.MemoryPanel;
                    break;
                }
                case "EditRemote" :
                {
                    panelToShow = this.InsertCodePanel;
                    break;
                }
                default:
                {
                    panelToShow = this.MemoryPanel;
                    break;
                }
            }
            panelToShow.BringToFront();
            panelToShow.Visible = true;

            if (panelToShow is CUFunctionPanel)
            {
                (panelToShow as CUFunctionPanel).Open();
            }
            


            currentPanel = panelToShow;

            this.UpdateWizardToolBar();
        }

        /// <summary>
        /// Only WizardStatusEnum.None has a case, and it returns to the default menu item. Other
        /// statuses leave the shown panel as it is.
        /// </summary>
        private void SelectFunctionPanel(WizardStatusEnum next)
        {
            switch (next)
            {
                case WizardStatusEnum.None:
                {
                    SelectDefaultMenuItem();
                    break;
                }
            }
        }
 
        /// <summary>
        /// Stores the given status in the controller and reselects the panel for it.
        /// </summary>
        private void SelectNextWizardPanel(WizardStatusEnum current)
        {
            this.CUController.WizardStatus = current;
            
            SelectFunctionPanel(this.CUController.WizardStatus);
        }

        private void SelectPreviousWizardPanel(WizardStatusEnum current)
        {
            this.CUController.WizardStatus = current;

            SelectFunctionPanel(this.CUController.WizardStatus);
        }

        private void UpdateWizardToolBar()
        {
        }

        /// <summary>
        /// The controller's current status is passed back in, so the panel for that same status is
        /// reselected.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            SelectPreviousWizardPanel(this.CUController.WizardStatus);
        }

        /// <summary>
        /// OK stays disabled while Perform runs, and Perform's finally block enables it again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.btnOK.Enabled = false;
            this.Perform();
        }

        /// <summary>
        /// A click that arrives during Perform, through the DoEvents call there, only clears ok so
        /// the work stops. Otherwise the wizard is reset and the default menu item is shown.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (workInProgress)
            {
                this.ok = false;
                return;
            }

            this.CUController.WizardStatus = WizardStatusEnum.None;
            SelectDefaultMenuItem();
        }

        private bool workInProgress = false;

        /// <summary>
        /// StartPerform decides ok first; if the current panel refuses, the loop body never runs.
        /// The body sets ok to false at its end, so it runs at most one pass. That pass searches
        /// the device, rebinds if one is found, and calls the panel's Perform when the status is
        /// None. It then pumps events and waits 250 ms if ok is still set. The finally block
        /// restores the wait panel, the OK button, workInProgress and EndPerform even when an
        /// exception is thrown.
        /// </summary>
        private void Perform()
        {
            try
            {
                workInProgress = true;
                StartPerform();
                string keepWaitMessage = ModuleResources.wait;

                while (this.ok)
                {
                    ShowWaitPanel(keepWaitMessage);
                    SMXIControlUnit cu = this.CUController.SearchControlUnit();
                    if (cu != null)
                    {
                        InitBindings(cu);
                    }

                    if (currentPanel is CUFunctionPanel)
                    {
                        if (this.CUController.WizardStatus == WizardStatusEnum.None)
                        {
                            (currentPanel as CUFunctionPanel).Perform();
                        }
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
                HideWaitPanel();
                
                this.btnOK.Enabled = true;
                this.workInProgress = false;
                EndPerform();
            }
        }

        /// <summary>
        /// Only acts when the wizard status is None. A current panel that is not a CUFunctionPanel
        /// forces ok to false, and any other status leaves ok unchanged.
        /// </summary>
        private void StartPerform()
        {
            if (this.CUController.WizardStatus == WizardStatusEnum.None)
            {
                if (currentPanel is CUFunctionPanel)
                {
                    ok = (currentPanel as CUFunctionPanel).StartPerform();
                }
                else ok = false;
            }
        }

        /// <summary>
        /// Mirrors StartPerform. The panel's EndPerform result overwrites ok after the work
        /// finishes.
        /// </summary>
        private void EndPerform()
        {
            if (this.CUController.WizardStatus == WizardStatusEnum.None)
            {
                if (currentPanel is CUFunctionPanel)
                {
                    ok = (currentPanel as CUFunctionPanel).EndPerform();
                }
                else ok = false;
            }

        }





        /// <summary>
        /// Paste is shown only while the controller reports paste data. All other items always pass
        /// the filter.
        /// </summary>
        private bool MainMenuControl_FilterItem(NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "Paste":
                    {
                        return this.controller.IsPasteEnabled();
                    }
                default:
                    {
                        break;
                    }
            }
            return true;
        }

        private void MainMenuControl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prepares the insert-code panel for a manual entry and then switches to it. The flag is
        /// forwarded unchanged.
        /// </summary>
        public void AddRemote(bool sequence)
        {
            this.InsertCodePanel.AddManual(sequence);
            SelectFunctionPanel("EditRemote");
        }

        /// <summary>
        /// Prepares the insert-code panel to take a code from a transmitter and then shows it.
        /// </summary>
        public void AddRemoteFromTX()
        {
            this.InsertCodePanel.AddFromTX();
            SelectFunctionPanel("EditRemote");
        }

        /// <summary>
        /// Loads one memory record into the insert-code panel and then shows that panel.
        /// </summary>
        public void EditRecord(MemoryRecord r)
        {
            this.InsertCodePanel.Edit(r);
            SelectFunctionPanel("EditRemote");
        }

        /// <summary>
        /// The label is made visible on first use. It shows the number of records covered by the
        /// blocks done so far; for example, CurrentBlock 3 with BlockRecordsNumber 16 shows "(48)".
        /// DoEvents lets the label and progress bar repaint during a long transfer.
        /// </summary>
        public override void Progress(int value, int total)
        {
            if (!lblProgressValue.Visible)
            {
                lblProgressValue.Visible = true;
            }

            Memory m = this.controller.CurrentSettings.InternalMemory;


            lblProgressValue.Text = "(" + (m.CurrentBlock*m.BlockRecordsNumber).ToString() + ")";
            base.Progress(value, total);
            Application.DoEvents();
        }

        /// <summary>
        /// Index selection is passed straight to the memory panel.
        /// </summary>
        public override void SelectMemoryIndex(int index)
        {
            
            this.MemoryPanel.SelectMemoryIndex(index);
        }

        /// <summary>
        /// Same as EditRecord, but several records are loaded into the insert-code panel at once.
        /// </summary>
        public void EditRecords(MemoryRecord[] r)
        {
            this.InsertCodePanel.Edit(r);
            SelectFunctionPanel("EditRemote");
        }


        /// <summary>
        /// Selecting the default item first runs SelectFunctionPanel. That closes whichever
        /// function panel is open before the designer components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            this.SelectDefaultMenuItem();
          
              if (disposing && components != null)
              {
                  components.Dispose();
              }

            base.Dispose(disposing);

        }


    }
}
