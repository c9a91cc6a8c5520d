/*
 * Panel for choosing a control unit family and model, optionally detecting the device that is
 * actually connected, and then switching to a functions view from which a configuration panel is
 * opened. Picking a family reloads the model list, and picking a model rebuilds the shared
 * controlUnit through ControlUnitsFactory and shows its picture. SearchControlUnit asks a
 * family-specific controller for the connected unit, selects its model and copies the detected
 * details into controlUnit. flagInit keeps that search from running while the constructor binds
 * the combo boxes. The function links build a family-specific CUPanel from controlUnit and push it
 * onto the parent form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.Common.Log;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Windows;
using Nice.Windows.Forms;
using Nice.Windows.Controls;
using Nice.BluePC.Opera.Controls;
using Nice.BluePC.ControlUnits.Opera;
using Nice.BluePC.ControlUnits.BM;
using Nice.BluePC.ControlUnits.SMXI;
using Nice.BluePC.ControlUnits.Moon;
using Nice.Common.Utils;
using Nice.BluePC.Controls;
using static Nice.BluePC.IO.BluePCClient;

namespace Nice.BluePC.ControlUnits
{
    public partial class SelectControlUnitsPanel : BasePanel
    {
        /// <summary>
        /// Passed as the class tag when cbModel_SelectedValueChanged logs an image loading error.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.ControlUnits.SelectControlUnitsPanel";

        /// <summary>
        /// Stays true until the end of the full constructor, and while it is true SearchControlUnit
        /// returns at once, so selection events raised during binding never start a device search;
        /// the parameterless constructor never clears it.
        /// </summary>
        bool flagInit = true;

        /// <summary>
        /// The currently selected unit. cbModel_SelectedValueChanged rebuilds it from the model
        /// row, SearchControlUnit copies detected data into it, and SelectFunctionPanel and
        /// CreateCUPanel choose their branch from its Family.
        /// </summary>
        private ControlUnit controlUnit;

        public SelectControlUnitsPanel()
        {
            InitializeComponent();
        }

        public SelectControlUnitsPanel(BaseForm parentBaseForm, ApplicationData applicationData, ControlUnit cu)
            : base(parentBaseForm, applicationData)
        {

            InitializeComponent();

            Title = ModuleResources.select_receiver;

            SuspendLayout();

            // Each family row has Id and Description columns; the Id is the family code (such as
            // "BM" or "OPERA") that every switch in this class compares against.
            DataTable dt = applicationData.DataAccessManager.GetControlUnitsFamiliesList();

            cbFamily.ValueMember = "Id";
            cbFamily.DisplayMember = "Description";
            cbFamily.DataSource = dt;

            cbModel.ValueMember = "Id";
            cbModel.DisplayMember = "Description";

            // GetOperaController maps index 0 to a plain OperaCUController and index 1 to an
            // OperaCURadioController, so 0 is the default.
            cbConnMode.SelectedIndex = 0;

            ResumeLayout();

            // Without a given unit the panel falls back to "OPERA". Assigning the value runs
            // cbFamily_SelectedValueChanged, which reloads the models, but its search is skipped
            // because flagInit is still true.
            if (cu != null)
                cbFamily.SelectedValue = cu.Family;
            else
                cbFamily.SelectedValue = "OPERA";

            // Called directly so that controlUnit and the picture match the selected model even if
            // binding raised no change event; the handler ignores sender and args, so nulls are
            // enough.
            cbModel_SelectedValueChanged(null, null);

            txtCertificate.InsertCertificate += new EventHandler(txtCertificate_InsertCertificate);

            // Clearing the flag before the first search matters. That search passes false, so a
            // failed detection at startup returns null without a message.
            flagInit = false;

            SearchControlUnit(false);
        }

        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();

            // A manual refresh repeats the search but passes true, so a failure now shows the
            // unknown-model warning.
            SearchControlUnit(true);
        }

        /// <summary>
        /// Returns controlUnit after a successful detection, or null on any exception, including
        /// the one thrown for an unrecognised Opera unit. The toolbar is disabled and the wait
        /// panel shown meanwhile; the finally block undoes both on every exit, including the early
        /// return in the Opera radio branch.
        /// </summary>
        private ControlUnit SearchControlUnit(bool showWarning)
        {
            //sometimes this actions generats an event that calls this function.
            //in this case I have to do the return
            if (flagInit)
                return null;

            string model;

            OperaCUController oCUController;
            OneXIControlUnit oCU;

            BMController bmController;
            BMControlUnit bmCU;

            SMXIController smxiController;
            SMXIControlUnit smxiCU;

            MoonController moonController;
            MoonControlUnit moonCU;

            try
            {
                MainToolStrip.Enabled = false;

                ShowWaitPanel(ModuleResources.wait);

                DataTable cbModelDt = ((DataTable)cbModel.DataSource).DefaultView.ToTable();

                model = cbFamily.SelectedValue.ToString();

                oCUController = null;
                oCU = null;

                switch (model)
                {
                    #region BM
                    case "BM":
                        bmController = new BMController(this, applicationData, null);
                        bmCU = bmController.SearchControlUnit(CUController.SearchModeEnum.Read);

                        // The explicit handler call makes sure controlUnit is rebuilt for bmCU's
                        // model before its memory type is overwritten with the detected one; the
                        // MOON branch follows the same order.
                        cbModel.SelectedValue = bmCU.Id;
                        cbModel_SelectedValueChanged(null, null);

                        ((BMMemory)(this.controlUnit.InternalMemory)).MemoryType = ((BMMemory)(bmCU.InternalMemory)).MemoryType;
                        break;
                    #endregion

                    #region OPERA
                    case "OPERA":
                    case "OPERA_868":
                        // Index 0 always proceeds. Any other mode also requires
                        // CheckRequiredRadioType to pass for RC868 when the family is OPERA_868,
                        // and for RC433 otherwise; if it fails, the method returns null and shows
                        // no warning.
                        if (this.cbConnMode.SelectedIndex == 0 ||
                            this.applicationData.CheckRequiredRadioType(
                                model.Equals("OPERA_868") ? RadioTypeEnum.RC868 : RadioTypeEnum.RC433))
                        {
                            oCUController = GetOperaController();
                            oCU = (OneXIControlUnit)oCUController.SearchControlUnit();
                            if (oCU == null)
                            {
                                // Caught by the catch block below, which turns it into the
                                // unknown-model warning (when showWarning is set) and a null
                                // result.
                                throw new NullReferenceException("Tipo dispositivo non riconsciuto nella famiglia selezionata");
                            }
                            else
                            {
                                // When the model value changes, the cbModel handler rebuilds
                                // controlUnit for the new model. The detected data is then copied
                                // in, and the detected unit's managers are reused so that later
                                // panels work through them.
                                cbModel.SelectedValue = oCU.Id;

                                this.controlUnit.Copy(oCU);
                                ((OneXIControlUnit)(this.controlUnit)).ControlUnitManager = oCU.ControlUnitManager;
                                ((OneXIControlUnit)(this.controlUnit)).InternalMemory.MemoryManager = ((ControlUnit)oCU).InternalMemory.MemoryManager;
                            }
                        }
                        else 
                        {
                            return null;
                        }
                        break;
                    #endregion

                    #region SMX
                    case "SMX":
                        smxiController = GetSMXIController();
                        smxiCU = (SMXIControlUnit)smxiController.SearchControlUnit();

                        // Unlike the BM and MOON branches, the handler is not called explicitly
                        // here; only CodingType is copied from the detected unit.
                        cbModel.SelectedValue = smxiCU.Id;
                        ((SMXIControlUnit)this.controlUnit).CodingType = smxiCU.CodingType;

                        break;
                    #endregion

                    #region MOON
                    case "MOON":
                        moonController = new MoonController(this, applicationData, null);
                        moonCU = moonController.SearchControlUnit(CUController.SearchModeEnum.Read);

                        cbModel.SelectedValue = moonCU.Id;
                        cbModel_SelectedValueChanged(null, null);

                        ((MoonMemory)(this.controlUnit.InternalMemory)).MemoryType = ((MoonMemory)(moonCU.InternalMemory)).MemoryType;
                        break;
                        #endregion
                }
                return this.controlUnit;
            }
            catch
            {
                if (showWarning)
                    this.parentBaseForm.ShowMessage(MessageTypeEnum.STOP, MessageBoxButtons.OK, ModuleResources.unknown_cu_model);
                return null;
            }
            finally
            {
                this.MainToolStrip.Enabled = true;

                HideWaitPanel();
            }
        }

        /// <summary>
        /// A failing Certificate getter counts as 0. In radio mode a zero certificate shows a
        /// warning but still builds the radio controller, and Is868 is set from the family
        /// currently selected in cbFamily.
        /// </summary>
        private OperaCUController GetOperaController()
        {
            int certificate = 0;
            try
            {
                certificate = this.txtCertificate.Certificate;
            }
            catch
            {
                certificate = 0;
            }

            string family = cbFamily.SelectedValue.ToString();

            OperaCUSettings settings = new OperaCUSettings();

            OperaCUController opController = null;

            if (this.cbConnMode.SelectedIndex == 0)
            {
                opController = new OperaCUController(this, this.applicationData, settings);
            }
            else if (this.cbConnMode.SelectedIndex == 1)
            {
                if (certificate == 0)
                {
                    this.applicationData.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, ModuleResources.error_cert_value);
                }
                opController = new OperaCURadioController(this, this.applicationData, settings, certificate);
            }
            else
            {
                throw new NotSupportedException("Tipo connettore non supportato");
            }

            opController.Is868 = family.Equals("OPERA_868");
            return opController;
        }

        private SMXIController GetSMXIController()
        {
            SMXISettings settings = new SMXISettings();

            SMXIController controller = null;

            controller = new SMXIController(this, this.applicationData, settings);

            return controller;
        }

        protected override void OnButtonForwardClick()
        {
            base.OnButtonForwardClick();

            // SelectFunctionPanel does nothing for an unlisted family or when the functions view
            // is already showing.
            SelectFunctionPanel();
        }

        /// <summary>
        /// While the functions view is showing, Back returns to the selection view instead of
        /// leaving the panel; the base behaviour runs only from the selection view.
        /// </summary>
        protected override void OnButtonBackClick()
        {
            if (!FunctionsPanel.Visible)
            {
                base.OnButtonBackClick();
                return;
            }

            FunctionsPanel.Visible = false;
            FunctionsPanel.SendToBack();

            STDPanel.Visible = true;
            STDPanel.BringToFront();

            toolBtnForward.Visible = true;
        }

        /// <summary>
        /// Loads every coding type for the selected family. For models "A" and "B", chips becomes
        /// "A, B, " and is trimmed to "A, B"; with no models the label keeps its previous text. The
        /// connection mode is reset to 0 each time.
        /// </summary>
        private void UpdateModelsList()
        {
            DataTable dt = applicationData.DataAccessManager.GetControlUnitsList(CodingTypeEnum.ALL, (string)cbFamily.SelectedValue);

            // build the list of the model descriptions of the family
            string chips = "";
            foreach (DataRow row in dt.Rows)
                chips += row["Description"] + ", ";
            // remove the final ", ", if list is not empty
            if (chips.Length > 0)
            {
                chips = chips.Substring(0, chips.Length - 2);
                this.lblfamilyDescr.Text = chips;
            }

            cbModel.DataSource = dt;
            cbConnMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Empty text occurs while the list is being bound, and the handler skips that case. The
        /// connection widgets and the illustration appear only for the two Opera families. The
        /// search that follows shows a warning if it fails.
        /// </summary>
        private void cbFamily_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbFamily.Text != null && cbFamily.Text.Length > 0)
            {
                string family = cbFamily.SelectedValue.ToString();
                bool visible = 
                    family.Equals("OPERA") ||
                    family.Equals("OPERA_868");
                ConnectionPanel.Visible = visible;
                this.lblConnection.Visible = visible;
                this.pbIllustration.Visible = visible;

                UpdateModelsList();
                SearchControlUnit(true);
            }
        }

        /// <summary>
        /// If the factory throws, the previous controlUnit is kept. The picture is loaded from the
        /// images\controlunits folder plus the row's ImageFile; an empty name or a failed load
        /// leaves no picture, and a failure is logged.
        /// </summary>
        private void cbModel_SelectedValueChanged(object sender, EventArgs e)
        {
            DataRow r = ((DataRowView)cbModel.SelectedItem).Row;

            try
            {
                controlUnit = ControlUnitsFactory.getControlUnit(r);
            }
            catch(Exception)
            {
                //exception is handled. controlUnit will remain the same.
                //no need to log in this case
            }

            string imgName = r["ImageFile"].ToString();
            try
            {
                if (imgName != null && imgName.Length > 0)
                    this.imageBox.Image = new Bitmap(FileUtils.getFilePath("images\\controlunits\\" + imgName));
                else
                    this.imageBox.Image = null;
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "cbModel_SelectedValueChanged", "Errore nel caricamento immagine dispositivo [imgname={0}]", imgName);
                this.imageBox.Image = null;
            }
        }

        /// <summary>
        /// Hides the selection view and shows the functions view; the fast memory modify link and
        /// its icon are shown only for OneXIControlUnit units, and Forward is hidden.
        /// </summary>
        private void SelectFunctionPanel()
        {
            string cuFamily = controlUnit.Family;

            switch (cuFamily)
            {
                case ("BM"):
                case ("SMX"):
                case ("OPERA"):
                case ("OPERA_868"):
                case ("MOON"):
                    break;
                default:
                    return;
            }

            if (FunctionsPanel.Visible)
                return;

            STDPanel.Visible = false;
            STDPanel.SendToBack();

            this.lblFastMemModify.Visible = this.pictureBox4.Visible = 
                this.controlUnit is OneXIControlUnit;

            FunctionsPanel.Visible = true;
            FunctionsPanel.BringToFront();

            this.toolBtnForward.Visible = false;
        }

        /// <summary>
        /// Builds the configuration panel that matches controlUnit's family with the given modes.
        /// Any other family returns null. The SMX and Opera panels get a newly built controller,
        /// configured from the current form state.
        /// </summary>
        private CUPanel CreateCUPanel(
            bool advancedMode,
            bool editMode,
            bool newControlUnit)
        {
            CUPanel pnl = null;
            switch (controlUnit.Family)
            {
                case ("BM"):
                    pnl = new BMCUPanel(
                        ParentBaseForm, 
                        applicationData,
                        (BMControlUnit)this.controlUnit, 
                        newControlUnit);
                    break;
                case ("MOON"):
                    pnl = new MoonCUPanel(
                        ParentBaseForm,
                        applicationData,
                        (MoonControlUnit)this.controlUnit,
                        newControlUnit);
                    break;
                case("SMX"):
                    pnl = new SMXICUPanel(
                        ParentBaseForm, 
                        applicationData, 
                        (SMXIControlUnit)this.controlUnit,
                        GetSMXIController(),
                        newControlUnit);
                    break;
                case ("OPERA"):
                case ("OPERA_868"):
                    pnl = new OperaCUPanel(
                        ParentBaseForm,
                        applicationData,
                        (OneXIControlUnit)this.controlUnit, 
                        GetOperaController(), 
                        advancedMode,
                        editMode,
                        newControlUnit);
                    break;
            }
            return pnl;
        }

        public void ViewControUnit(ControlUnit cu)
        {
            // -1 is passed on as the memory index to select.
            ViewControUnit(cu, -1);
        }

        /// <summary>
        /// Pushes the panel before OnSelectInstallationCU and SelectMemoryIndex are called on it.
        /// Is868 is set again from cu.Family because GetOperaController takes it from the cbFamily
        /// selection, which can differ from cu.
        /// </summary>
        public void ViewControUnit(ControlUnit cu, int selectedMemoryIndex) {
            CUPanel cuPanel = null;
            switch (cu.Family) {
                case "BM":
                    cuPanel = new BMCUPanel(ParentBaseForm, applicationData,
                        (BMControlUnit)cu, false);
                    break;
                case ("MOON"):
                    cuPanel = new MoonCUPanel(
                        ParentBaseForm,
                        applicationData,
                        (MoonControlUnit)cu,
                        false);
                    break;
                case "SMX":
                    cuPanel = new SMXICUPanel(ParentBaseForm, applicationData,
                     (SMXIControlUnit)cu, GetSMXIController(), false);
                    break;
                case "OPERA":
                case "OPERA_868":
                    OperaCUController viewController = GetOperaController();
                    viewController.Is868 = cu.Family.Equals("OPERA_868");
                    cuPanel = new OperaCUPanel(ParentBaseForm, applicationData,
                       (OneXIControlUnit)cu, viewController, true, false, false
                        );
                    break;
            }
            ParentBaseForm.PushPanel(cuPanel);
            cuPanel.OnSelectInstallationCU(cu);
            cuPanel.SelectMemoryIndex(selectedMemoryIndex);
        }

        /// <summary>
        /// Units without a transmitter are forced back to index 0, which makes the handler run
        /// again with that index. The certificate field, its label and the connect button show only
        /// for modes other than 0, and the field gets focus.
        /// </summary>
        private void cbConnMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (
                this.controlUnit is OneXIControlUnit &&
                ((OneXIControlUnit)this.controlUnit).HasTrasmitter == false)
                 this.cbConnMode.SelectedIndex = 0;

            this.txtCertificate.Visible = this.lblCertificate.Visible = this.btnConnect.Visible = 
                !(cbConnMode.SelectedIndex == 0);

            if (this.txtCertificate.Visible)
                this.txtCertificate.Select();
        }

        /// <summary>
        /// The details message appears only for OneXIControlUnit units with a nonzero MAC, which a
        /// successful Opera detection copies in.
        /// </summary>
        private void imageBox_Click(object sender, EventArgs e)
        {
            if (this.controlUnit is OneXIControlUnit && ((OneXIControlUnit)this.controlUnit).MACAddress != 0)
            {
                string msg = controlUnit.Description + " (v. " + controlUnit.FirmwareVersion + ")" +
                    "\nCodingType = " + controlUnit.CodingType +
                    "\nMAC = " + ((OneXIControlUnit)this.controlUnit).MACAddress;
                parentBaseForm.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, msg);
            }
        }

        /// <summary>
        /// Entering a certificate repeats the search with a warning, the same as a refresh.
        /// </summary>
        void txtCertificate_InsertCertificate(object sender, EventArgs e)
        {
            this.OnButtonRefreshClick();
        }

        /// <summary>
        /// Opens the panel in advanced, non-edit mode as a new unit, pushes it, and then starts a
        /// new configuration on it; the finally block hides the wait panel even if this throws.
        /// </summary>
        private void lblNewConfig_Click(object sender, EventArgs e)
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);

                CUPanel cuPanel = CreateCUPanel(true, false, true);

                ParentBaseForm.PushPanel(cuPanel);

                cuPanel.New();
            }
            finally
            {
                HideWaitPanel();
            }
        }

        /// <summary>
        /// Same flow as creating a new configuration, but the panel is in edit mode for an existing
        /// unit and Read is called on it.
        /// </summary>
        private void lblReadConfig_Click(object sender, EventArgs e)
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);
                CUPanel cuPanel = CreateCUPanel(true, true, false);
                ParentBaseForm.PushPanel(cuPanel);
                cuPanel.Read();
            }
            finally
            {
                HideWaitPanel();
            }
        }

        /// <summary>
        /// The panel is built with the same flags as for a new configuration but is never pushed;
        /// Reset runs only if the panel reports its execution was not cancelled.
        /// </summary>
        private void lblFormatAll_Click(object sender, EventArgs e)
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);
                CUPanel controller = CreateCUPanel(true, false, true);

                if (!controller.IsExecutionCancelled)
                    controller.Reset();
            }
            finally
            {
                HideWaitPanel();
            }
        }

        /// <summary>
        /// The cast holds only for Opera units; SelectFunctionPanel shows this link only when
        /// controlUnit is a OneXIControlUnit. The panel is built with advanced mode off and edit
        /// mode on.
        /// </summary>
        private void lblFastMemModify_Click(object sender, EventArgs e)
        {
            try
            {
                ShowWaitPanel(ModuleResources.wait);

                OperaCUPanel cuPanel = new OperaCUPanel(ParentBaseForm, applicationData,
                       (OneXIControlUnit)this.controlUnit, GetOperaController(), false, true, false
                        );
                ParentBaseForm.PushPanel(cuPanel);
                
            }
            finally
            {
                HideWaitPanel();
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            OnButtonRefreshClick();
        }

        /// <summary>
        /// Loads a TransponderMemory through the client's memory manager, writes its Mode to the
        /// console, then dumps its contents.
        /// </summary>
        private void niceButton1_Click(object sender, EventArgs e)
        {
            TransponderMemory mem = new TransponderMemory(4, 128);
            mem.MemoryManager = applicationData.Client.MemoryManager;
            mem.Load();
            System.Console.WriteLine(mem.Mode);
            mem.DumpMemory();
        }

    }
}
