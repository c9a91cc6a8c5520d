/*
 * Shows and edits one customer's installation. The customer fields go through a
 * CustomerDetailControl bound to the caller's BindingSource. The installation's contact fields,
 * keys, date and control-unit tiles are bound to the OBoxInstallation held by an
 * OBoxInstController. The constructor picks View, Edit or New; Edit, New and SetInstallation load
 * or create the installation, then call InitBindings and ConfigureButtons. Control units are
 * imported from files, removed, exported, renamed or viewed, and after each change
 * LoadControlUnits rebuilds the tiles and EnableControls locks the key fields while any unit
 * exists. Save copies the customer's name and address onto the installation and writes it through
 * the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nice.Common.Log;
using Nice.Common.Utils;
using Nice.BluePC.Opera.Controls;
using Nice.Systems;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.Configurations.Installations;
using Nice.Systems.ControlUnits;
using Nice.Windows.Forms;
using Nice.BluePC.ControlUnits;
using Nice.BluePC.Installations.Controls;
using Nice.BluePC.Installations.Reports;

namespace Nice.BluePC.Installations
{
    public partial class CustomerDetailPanel : BasePanel, IOBoxInstallationObserver
    {
        /// <summary>
        /// Passed to CommonLogger.Error so that logged errors identify this panel.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.Installations.CustomerDetailPanel";

        /// <summary>
        /// The customer row being shown. GetCustomer, New and Save cast Current to DataRowView, so
        /// the source must be positioned on a row of a DataTable.
        /// </summary>
        private BindingSource bindingSource;
        /// <summary>
        /// Starts as the constructor's mode; a successful Save switches it to Edit.
        /// ConfigureButtons reads it to enable Set-current and Import.
        /// </summary>
        private DetailMode mode;
        /// <summary>
        /// Holds the installation being edited in its Installation property, which every binding,
        /// list refresh and save goes through. The code casts that property to OBoxInstallation
        /// everywhere, so it must hold one.
        /// </summary>
        private OBoxInstController controller;
        /// <summary>
        /// A toggle button; SetAsCurrent reads its Checked state to decide between setting and
        /// clearing the current installation.
        /// </summary>
        private ToolStripButton toolBtnSetCurrent;
        private ToolStripButton toolBtnReadFile;
        private ToolStripButton toolBtnWriteFile;
        private ToolStripButton toolBtnSave;
        private ToolStripButton toolBtnSearchRemote;
        private ToolStripDropDownButton printButton;
        private ToolStripMenuItem summaryPrintButton;
        private ToolStripMenuItem detailPrintButton;

        #region Constructor.

        public event EventHandler CustomerUpdated;
        /// <summary>
        /// Raises CustomerUpdated with this panel as sender; the null check skips the call when no
        /// handler is attached.
        /// </summary>
        public void OnCustomerUpdated()
        {
            if (CustomerUpdated != null)
                CustomerUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the toolbar first, then the child controls, then loads data for the chosen mode;
        /// each step depends on the one before it.
        /// </summary>
        public CustomerDetailPanel(BaseForm parentBaseForm, ApplicationData applicationData, BindingSource bindingSource, DetailMode mode) : base(parentBaseForm, applicationData)
        {
            this.mode = mode;

            // Hides inherited toolbar buttons that this panel does not use.
            this.toolBtnForward.Visible = false;
            this.toolBtnRefresh.Visible = false;
            this.toolBtnOBoxKeys.Visible = false;

            functionSeparator.Visible = true;

            // CheckOnClick makes Set-current a toggle, and its state is flipped before Click runs.
            this.toolBtnSetCurrent = AddFunctionButton(ModuleResources.work_on_this, Resources.select_inst, "toolBtnSetCurrent");
            this.toolBtnSetCurrent.CheckOnClick = true;
            this.toolBtnSetCurrent.Click += new EventHandler(toolBtnSetCurrent_Click);

            this.toolBtnReadFile = AddFunctionButton(ModuleResources.import_from_file, Resources.read_file, "toolBtnReadFile");
            this.toolBtnReadFile.Click += new EventHandler(toolBtnReadFile_Click);

            this.toolBtnWriteFile = AddFunctionButton(ModuleResources.save_to_file, Resources.write_file, "toolBtnWriteFile");
            this.toolBtnWriteFile.Click += new EventHandler(toolBtnWriteFile_Click);

            this.toolBtnSave = AddFunctionButton(ModuleResources.save_changes, Resources.save, "toolBtnSave");
            this.toolBtnSave.Click += new EventHandler(toolBtnSave_Click);
            this.MainToolStrip.Click += new EventHandler(MainToolStrip_Click);

            // Adds the right-aligned Print drop-down after the function buttons.
            AddPrintButtons();

            // Creates the key fields, the unit list and the dialogs, so every line below that
            // touches them must come after this call.
            this.InitializeComponent();
            // Clears the title assigned during layout; a MenuPanel width of 0 collapses the side
            // menu.
            this.Title = "";
            this.MenuPanel.Width = 0;
            // Limits each key field to five characters, enough for the 65535 and 99999 maxima set
            // in the layout.
            this.txtAlteraKey.MaxLength = 5;
            this.txtInstallationKey.MaxLength = 5;
            this.txtInstallerKey.MaxLength = 5;

            // With the profile's InstallationKeys flag set, '\0' turns masking off and the keys
            // show as plain digits; otherwise each key is masked with '*', overriding the layout's
            // setting.
            if (applicationData.CurrentProfile.InstallationKeys)
            {
                this.txtInstallerKey.PasswordChar = '\0';
                this.txtInstallationKey.PasswordChar = '\0';
                this.txtAlteraKey.PasswordChar = '\0';
            }
            else
            {
                this.txtInstallerKey.PasswordChar = '*';
                this.txtInstallationKey.PasswordChar = '*';
                this.txtAlteraKey.PasswordChar = '*';
            }

            // Stored before the mode switch because Edit, New and GetCustomer read
            // bindingSource.Current.
            this.bindingSource = bindingSource;
            // The customer control is initialised before the View or Edit calls below use it.
            this.customerDetailControl1.Init(parentBaseForm, applicationData);
            this.controller = new OBoxInstController(parentBaseForm, applicationData);

            // View only shows the customer and loads no installation here; SetInstallation assigns
            // and binds one from outside. Edit reads the stored installation, and New creates an
            // empty one.
            switch (mode)
            {
                case DetailMode.View:
                    this.customerDetailControl1.View(bindingSource);
                    break;
                case DetailMode.Edit:
                    this.customerDetailControl1.Edit(bindingSource);
                    Edit();
                    break;
                case DetailMode.New:
                    this.customerDetailControl1.Edit(bindingSource);
                    this.New();
                    break;
            }

            // Called with null arguments only to set the Write-file button's starting state; with
            // nothing selected it starts disabled.
            this.lwControlUnits_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Builds a Print drop-down with Summary and Detailed entries; both call
        /// OnPrintInstallation and differ only in the flag they pass.
        /// </summary>
        private void AddPrintButtons()
        {
            printButton = new ToolStripDropDownButton();

            printButton.Image = (Image)Resources.print;
            printButton.Text = ModuleResources.print;
            printButton.ImageScaling = ToolStripItemImageScaling.None;
            printButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            printButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            printButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            printButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printButton.AutoSize = true;
            printButton.Alignment = ToolStripItemAlignment.Right;
            printButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            printButton.Margin = new Padding(4, 1, 0, 2);

            summaryPrintButton = new ToolStripMenuItem();
            summaryPrintButton.Text = ModuleResources.print_summary;
            summaryPrintButton.Click += new EventHandler(this.summaryPrintButton_Click);
            printButton.DropDownItems.Add(summaryPrintButton);

            detailPrintButton = new ToolStripMenuItem();
            detailPrintButton.Text = ModuleResources.print_detailed;
            detailPrintButton.Click += new EventHandler(this.detailPrintButton_Click);
            printButton.DropDownItems.Add(detailPrintButton);

            MainToolStrip.Items.Add(printButton);
        }

        void summaryPrintButton_Click(object sender, EventArgs e)
        {
            OnPrintInstallation(false);
        }

        void detailPrintButton_Click(object sender, EventArgs e)
        {
            OnPrintInstallation(true);
        }
                
        /// <summary>
        /// The report form sits in a using block so it is disposed after viewing. A failure is
        /// logged and shown as a generic error instead of being propagated. The parent form is then
        /// activated again so focus returns to it.
        /// </summary>
        private void OnPrintInstallation(bool detailedPrint)
        {
            using (InstallationReportForm frm = new InstallationReportForm())
            {
                try
                {
                    frm.ViewReport((OBoxInstallation)this.controller.Installation, detailedPrint);
                }
                catch (Exception ex)
                {
                    CommonLogger.Error(ex, CLASS_NAME, "printButton_Click", "Errore nella visualizzazione del report");
                    this.ParentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.error);
                }
            }
            ((Form)this.ParentBaseForm).Activate();
        }

        #endregion

        #region Override.

        /// <summary>
        /// Gives the tool strip keyboard focus whenever it is clicked.
        /// </summary>
        private void MainToolStrip_Click(object sender, EventArgs e)
        {
            this.MainToolStrip.Select();
        }

        private void toolBtnSave_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        private void toolBtnSetCurrent_Click(object sender, EventArgs e)
        {
            this.SetAsCurrent();
        }

        private void toolBtnReadFile_Click(object sender, EventArgs e)
        {
            this.ImportFromFile();
        }

        private void toolBtnWriteFile_Click(object sender, EventArgs e)
        {
            this.ExportToFile();
        }

        private void toolBtnSearchRemote_Click(object sender, EventArgs e)
        {
            this.SearchRemote();
        }

        private void SearchRemote()
        {
        }

        #endregion

        #region Public.

        /// <summary>
        /// Same sequence as Edit, but with an installation supplied by the caller. inst must not be
        /// null, because the current customer is attached to it before it becomes the controller's
        /// installation.
        /// </summary>
        public void SetInstallation(OBoxInstallation inst)
        {
            Nice.Systems.Configurations.Installations.Customer customer = this.GetCustomer();
            inst.Customer = customer;
            this.controller.Installation = inst;
            this.InitBindings();
            this.ConfigureButtons();
        }

        #endregion

        #region Event Handler.

        /// <summary>
        /// Moves focus to the customer fields each time the panel is entered.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.customerDetailControl1.Focus();
        }

        /// <summary>
        /// Looks up the stored installation by the customer's DeviceId and Id, attaches the
        /// customer object, then binds the controls and refreshes the buttons.
        /// </summary>
        private void Edit()
        {
            Nice.Systems.Configurations.Installations.Customer customer = this.GetCustomer();

            OBoxInstallation inst = this.controller.ReadOBoxInstallation(customer.DeviceId, customer.Id);

            inst.Customer = customer;
            this.controller.Installation = inst;
            this.InitBindings();
            this.ConfigureButtons();
        }

        /// <summary>
        /// Stamps CreateDate on the new customer row. Save later copies it into the installation's
        /// Date when the installation's Id is still -1.
        /// </summary>
        private void New()
        {
            DataRow rowCustomer = ((DataRowView)this.bindingSource.Current).Row;

            rowCustomer["CreateDate"] = DateTime.Now;

            OBoxInstallation inst = new OBoxInstallation();

            this.controller.Installation = inst;
            this.InitBindings();
            this.ConfigureButtons();
        }

        /// <summary>
        /// The Save button is disabled for the duration to block a second click; finally re-enables
        /// it even after an exception. Any exception is logged and shown as a warning with its
        /// message.
        /// </summary>
        internal void Save()
        {
            try
            {
                this.toolBtnSave.Enabled = false;

                // The && short-circuits, so the customer control saves only when validation
                // passes, and the installation is written only when both succeed.
                if ((this.Validate()) && this.customerDetailControl1.Save())
                {
                    DataRow rowCustomer;
                    Nice.Systems.Configurations.Installations.Customer cus;

                    rowCustomer = ((DataRowView)this.bindingSource.Current).Row;
                    cus = this.GetCustomer();
                    // An Id of -1 marks an installation not yet tied to a customer. On its first
                    // save it takes the customer's DeviceId and Id, the CreateDate stamped in New
                    // as its Date, and the customer object itself.
                    if (this.controller.Installation.Id == -1)
                    {
                        this.controller.Installation.DeviceId = cus.DeviceId;
                        this.controller.Installation.Id = cus.Id;
                        this.controller.Installation.Date = (DateTime)rowCustomer["CreateDate"];
                        this.controller.Installation.Customer = cus;
                    }
                    // Copied on every save, so later edits to the customer's name, address or
                    // contact data are carried onto the installation as well.
                    this.controller.Installation.Description = cus.Name;
                    this.controller.Installation.Address = cus.Address;
                    this.controller.Installation.City = cus.City;
                    this.controller.Installation.ZipCode = cus.ZipCode;
                    this.controller.Installation.Country = cus.Country;
                    this.controller.Installation.State = cus.State;
                    this.controller.Installation.Phone = cus.Phone;
                    this.controller.Installation.Fax = cus.Fax;
                    this.controller.Installation.Email = cus.Email;

                    // Only a successful controller save switches the mode to Edit. For a New
                    // installation this enables Set-current and keeps Import enabled.
                    if (this.controller.Save((OBoxInstallation)this.controller.Installation))
                    {
                        this.mode = DetailMode.Edit;
                        this.ConfigureButtons();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Save", "Error on save:");
                this.ParentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ex.Message);
            }
            finally
            {
                this.toolBtnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Inizializza i binding
        /// </summary>
        private void InitBindings()
        {
            // Existing bindings are cleared first because Edit, New and SetInstallation all call
            // this method. Adding a second binding to the same property would throw.
            this.txtReferencePerson.DataBindings.Clear();
            this.txtReferenceFunction.DataBindings.Clear();
            this.txtNotes.DataBindings.Clear();
            this.dtDate.DataBindings.Clear();
            this.txtInstallationKey.DataBindings.Clear();
            this.txtInstallerKey.DataBindings.Clear();
            this.txtAlteraKey.DataBindings.Clear();

            // Each control binds to a named property of the installation object. The key fields
            // bind IntValue, so keys move as integers, and the unit list is rebuilt from the new
            // installation.
            if (this.controller.Installation != null)
            {
                this.txtReferencePerson.DataBindings.Add("Text", this.controller.Installation, "ReferencePerson");
                this.txtReferenceFunction.DataBindings.Add("Text", this.controller.Installation, "ReferenceFunction");
                this.txtNotes.DataBindings.Add("Text", this.controller.Installation, "Notes");
                this.dtDate.DataBindings.Add("Value", this.controller.Installation, "Date");
                this.txtInstallerKey.DataBindings.Add("IntValue", this.controller.Installation, "InstallerKey");
                this.txtInstallationKey.DataBindings.Add("IntValue", this.controller.Installation, "InstallationKey");
                this.txtAlteraKey.DataBindings.Add("IntValue", this.controller.Installation, "AlteraKeyValue");

                this.LoadControlUnits();
            }

            // Updates the key group's state for the installation just bound.
            this.EnableControls();
        }

        private void EnableControls()
        {
            // The key group stays editable only while the installation has no control units.
            // Importing the first unit locks it, and removing the last one unlocks it.
            this.gbKeys.Enabled = ((OBoxInstallation)this.controller.Installation).ControlUnits.Count == 0;
        }

        /// <summary>
        /// Importa da file
        /// </summary>
        private void ImportFromFile()
        {
            // The outer try covers the dialog itself. Each selected file is imported inside its
            // own try, so one bad file shows a message naming it and the loop moves on to the next
            // file.
            try
            {
                if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (string fileName in this.openFileDialog.FileNames)
                    {
                        try
                        {
                            ((OBoxInstallation)this.controller.Installation).Observer = null;

                            // carico il file
                            ControlUnit cu = new CUSerializer().ReadFromFile(fileName);

                            // non posso avere la descrizione vuota
                            if (cu.Description == null || cu.Description.Trim().Length == 0)
                            {
                                // This exception is caught by the per-file catch below, so the
                                // user sees the generic import error with the file name, not this
                                // text.
                                throw new Exception(ModuleResources.specify_cu_descr);
                            }

                            // Descriptions are kept unique within an installation because RemoveCU
                            // finds units by their description.
                            int idx = ((OBoxInstallation)this.controller.Installation).FindCUByDescription(cu.Description);
                            if (idx >= 0)
                            {
                                throw new Exception(ModuleResources.cu_descr_exists);
                            }

                            // The unit's Id must match a known model row. If it does not, a
                            // warning is shown and the file is skipped without the per-file error
                            // message.
                            DataRow rowControlUnit = this.applicationData.DataAccessManager.GetControlUnit(cu.Id);
                            if (rowControlUnit == null)
                            {
                                this.ParentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.unknown_cu_model);
                            }
                            else
                            {
                                ((OBoxInstallation)this.controller.Installation).AddControlUnit(cu);

                                // After each added unit the tiles are rebuilt and the key group is
                                // locked.
                                this.LoadControlUnits();

                                this.EnableControls();
                            }
                        }
                        catch (Exception)
                        {
                            // FileInfo is used only to show the bare file name, without its
                            // folder, in the message.
                            FileInfo fi = new FileInfo(fileName);

                            this.ParentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, string.Format(ModuleResources.error_import_file, fi.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ParentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ex.Message);
            }
        }

        /// <summary>
        /// Esporta su file
        /// </summary>
        private void ExportToFile()
        {
            // Exports each selected unit through its own save dialog. Filter and extension follow
            // the unit's runtime type, and the suggested file name is the tile's text. A unit of
            // any other type keeps whatever filter is already set.
            try
            {
                CUSerializer serializer = new CUSerializer();

                foreach (ListViewItem lw in this.lwControlUnits.SelectedItems)
                {
                    ControlUnit cu = (ControlUnit)lw.Tag;

                    if (cu is OneXIControlUnit)
                    {
                        this.saveFileDialog.Filter = "OXI (*.oxi)|*.oxi";
                        this.saveFileDialog.DefaultExt = ".oxi";
                    }
                    else if (cu is BMControlUnit)
                    {
                        this.saveFileDialog.Filter = "BM Memory (*.bm)|*.bm";
                        this.saveFileDialog.DefaultExt = ".bm";
                    }
                    else if (cu is SMXIControlUnit)
                    {
                        this.saveFileDialog.Filter = "SMXI (*.smx)|*.smx";
                        this.saveFileDialog.DefaultExt = ".smx";
                    }
                    else if (cu is MoonControlUnit)
                    {
                        this.saveFileDialog.Filter = "MOON (*.moo)|*.moo";
                        this.saveFileDialog.DefaultExt = ".moo";
                    }

                    this.saveFileDialog.FileName = lw.Text;

                    if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            // The wait panel is shown only during the write and hidden in finally.
                            // A write exception escapes to the outer catch, which sits outside the
                            // loop, so any remaining selected units are not exported.
                            this.ShowWaitPanel(ModuleResources.wait);

                            serializer.WriteToFile(this.saveFileDialog.FileName, cu);
                        }
                        finally
                        {
                            this.HideWaitPanel();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ParentBaseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ex.Message);
            }
            finally
            {
                // Clears the filter after every export, so the next export starts with no filter.
                saveFileDialog.Filter = String.Empty;
            }
        }

        /// <summary>
        /// Checked here already reflects the click. A checked button makes this installation
        /// current, and an unchecked one clears the current installation. The panel then navigates
        /// home, which also cancels pending customer edits.
        /// </summary>
        private void SetAsCurrent()
        {
            if (this.toolBtnSetCurrent.Checked)
            {
                this.controller.SetCurrentInstallation((OBoxInstallation)this.controller.Installation);
            }
            else
            {
                this.controller.SetCurrentInstallation(null);
            }
            this.OnButtonHomeClick();
        }

        /// <summary>
        /// Carica le control unit
        /// </summary>
        private void LoadControlUnits()
        {
            // The list is rebuilt from scratch on every change to the installation.
            this.lwControlUnits.Clear();

            if (this.controller.Installation != null)
            {
                List<ControlUnit> lstCu = ((OBoxInstallation)this.controller.Installation).ControlUnits;
                int idx = 0;

                foreach (ControlUnit cu in lstCu)
                {
                    string description = cu.Description;

                    // Only units with a non-empty Id get a tile. Units without one stay in the
                    // installation but are not listed.
                    if (cu.Id != null && cu.Id.Length > 0)
                    {
                        DataRow rowControlUnit = this.applicationData.DataAccessManager.GetControlUnit(cu.Id);

                        if (rowControlUnit != null)
                        {
                            // Also writes the model's description into the unit's Model property,
                            // so loading the list changes the unit objects.
                            description += " [" + (String)rowControlUnit["Description"] + "]";
                            cu.Model = (String)rowControlUnit["Description"];

                            String fileImage = (String)rowControlUnit["ImageFile"];
                            String imageKey = (fileImage != null && fileImage.Length > 0) ? fileImage : "?";
                            System.Drawing.Bitmap bm = null;

                            // Images are cached in the image list by file name, so each bitmap is
                            // loaded from disk only once per panel. A model with an empty image
                            // file name gets the help icon, stored under a key no file name can have.
                            idx = this.imageList.Images.IndexOfKey(imageKey);

                            // On a cache miss the bitmap is read from images\controlunits, or
                            // Resources.help is used. It is added under its key, and its index is
                            // then looked up again.
                            if (idx < 0)
                            {
                                if (fileImage != null && fileImage.Length > 0)
                                {
                                    bm = new Bitmap(FileUtils.getFilePath("images\\controlunits\\" + fileImage));
                                }
                                else
                                {
                                    bm = Resources.help;
                                }

                                this.imageList.Images.Add(imageKey, bm);
                                idx = this.imageList.Images.IndexOfKey(imageKey);
                            }
                        }

                        // Tag holds the ControlUnit itself. The export, view, remove, rename and
                        // info handlers read the unit back from the selected tile.
                        DeviceListItem item = new DeviceListItem(cu);
                        item.ImageIndex = idx;
                        item.Tag = cu;
                        this.lwControlUnits.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Back and Home both discard pending customer edits before the base navigation runs.
        /// </summary>
        protected override void OnButtonBackClick()
        {
            CancelEdit();
            base.OnButtonBackClick();
        }

        protected override void OnButtonHomeClick()
        {
            CancelEdit();
            base.OnButtonHomeClick();
        }

        /// <summary>
        /// Here the base refresh runs first, then pending edits are discarded and the customer
        /// control is reopened for editing on the same row.
        /// </summary>
        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            CancelEdit();
            this.customerDetailControl1.Edit(this.bindingSource);
        }

        private void CancelEdit()
        {
            this.customerDetailControl1.CancelEdit();
        }

        private Nice.Systems.Configurations.Installations.Customer GetCustomer()
        {
            // Converts the row the binding source currently points at; Edit, Save and
            // SetInstallation call this anew to pick up the row's current values.
            DataRow rowCustomer = ((DataRowView)this.bindingSource.Current).Row;
            Nice.Systems.Configurations.Installations.Customer cus = this.controller.GetCustomerFromDataRow(rowCustomer);

            return cus;
        }

        #region Button Events.

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Set-current is enabled in Edit and View, and Import in Edit and New, so a New
        /// installation cannot be made current until Save switches the mode to Edit. The toggle
        /// shows checked when the application's current installation equals this one.
        /// </summary>
        private void ConfigureButtons()
        {
            this.toolBtnSetCurrent.Enabled = (this.mode == DetailMode.Edit || this.mode == DetailMode.View);
            this.toolBtnReadFile.Enabled = (this.mode == DetailMode.Edit || this.mode == DetailMode.New);
            this.toolBtnSetCurrent.Checked = this.applicationData.CurrentInstallation != null && this.applicationData.CurrentInstallation.Equals(this.controller.Installation);
        }

        private void lwControlUnits_ItemActivate(object sender, EventArgs e)
        {
            this.ViewCU();
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ViewCU();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.RemoveCU();
        }

        /// <summary>
        /// Only the first selected tile is opened. Before opening it, this installation is made
        /// current and the toggle is checked. The panel registers as observer, so changes made
        /// while viewing reload the tiles through the observer callbacks below. finally always
        /// hides the wait panel.
        /// </summary>
        private void ViewCU()
        {
            if (this.lwControlUnits.SelectedItems.Count > 0)
            {
                try
                {
                    this.ShowWaitPanel(ModuleResources.wait);

                    this.controller.SetCurrentInstallation((OBoxInstallation)this.controller.Installation);
                    this.toolBtnSetCurrent.Checked = true;

                    ((OBoxInstallation)this.controller.Installation).Observer = this;

                    ControlUnit cu = (ControlUnit)this.lwControlUnits.SelectedItems[0].Tag;

                    SelectControlUnitsPanel scu = new SelectControlUnitsPanel(this.parentBaseForm, this.applicationData, cu);

                    scu.ViewControUnit(cu);
                }
                finally
                {
                    this.HideWaitPanel();
                }
            }
        }

        /// <summary>
        /// Removes the first selected unit by its description. If the lookup fails nothing is
        /// removed, but the list is still rebuilt and the key group re-evaluated. The observer is
        /// detached first.
        /// </summary>
        private void RemoveCU()
        {
            if (this.lwControlUnits.SelectedItems.Count > 0)
            {
                ((OBoxInstallation)this.controller.Installation).Observer = null;

                ControlUnit cu = (ControlUnit)this.lwControlUnits.SelectedItems[0].Tag;

                // ottengo il dispositivo dalla collection
                int idx = ((OBoxInstallation)this.controller.Installation).FindCUByDescription(cu.Description);

                if (idx >= 0)
                {
                    // rimuovo la control unit
                    ((OBoxInstallation)this.controller.Installation).RemoveControlUnit(idx);
                }

                this.LoadControlUnits();

                this.EnableControls();
            }
        }

        /// <summary>
        /// Shows the selected unit's description, family, number of codes in internal memory and
        /// firmware version in an information box.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.lwControlUnits.SelectedItems.Count > 0)
            {
                ControlUnit cu = (ControlUnit)this.lwControlUnits.SelectedItems[0].Tag;

                String msg = cu.Description +
                             "\nFamily: " + cu.Family +
                             "\n Internal Memory: " + cu.InternalMemory.CodesCount + " codes." +
                             "\n Firmware: " + cu.FirmwareVersion;

                this.parentBaseForm.ShowMessage(
                    MessageTypeEnum.Information, MessageBoxButtons.OK, msg);
            }
        }

        private void dtDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Delete key removes the selected unit, the same as the context-menu entry.
        /// </summary>
        private void lwControlUnits_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.RemoveCU();
        }

        #endregion

        private void lwControlUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Write-file is enabled only while at least one tile is selected.
            this.toolBtnWriteFile.Enabled = this.lwControlUnits.SelectedItems.Count > 0;
        }

        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion

        #region IOBoxInstallationObserver Members

        /// <summary>
        /// Each observer callback rebuilds the whole list, ignoring which unit or index changed.
        /// </summary>
        public void ControlUnitAdded(OBoxInstallation installation, ControlUnit newCU, int idx)
        {
            this.LoadControlUnits();
        }

        public void ControlUnitUpdated(OBoxInstallation installation, ControlUnit newCU, int idx)
        {
            this.LoadControlUnits();
        }

        public void ControlUnitRemoved(OBoxInstallation installation, ControlUnit cu, int idx)
        {
            this.LoadControlUnits();
        }

        #endregion


        /// <summary>
        /// The list is owner-drawn: DeviceListItem tiles paint themselves, and any other item falls
        /// back to default drawing.
        /// </summary>
        private void lwControlUnits_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.Item is DeviceListItem)
            {
                ((DeviceListItem)e.Item).DrawItem(sender, e);
                // Turning off default drawing keeps the framework from painting over the tile the
                // item just drew.
                e.DrawDefault = false;
            }
            else
                e.DrawDefault = true;
        }

        /// <summary>
        /// Opens the rename form for the first selected tile. On OK the tile re-reads its unit and
        /// only that one row is redrawn. Errors are logged without any message to the user.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lwControlUnits.SelectedItems.Count > 0)
                {
                    DeviceListItem item = (DeviceListItem)this.lwControlUnits.SelectedItems[0];
                    ControlUnit cu = (ControlUnit)item.Tag;

                    using (CustomerCURenameForm frm = new CustomerCURenameForm(this.parentBaseForm, cu))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            item.RefreshControlUnit();
                            this.lwControlUnits.RedrawItems(item.Index, item.Index, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "toolStripMenuItem3_Click", "Errore nella funzione rinomina control-unit");
            }
        }
    }
}
