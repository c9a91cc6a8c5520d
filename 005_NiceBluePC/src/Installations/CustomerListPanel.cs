/*
 * Lists customer installations and lets the user switch between the customer list and a
 * search-by-code view, both created by InitializeComponent and stacked in the same panel. Toolbar
 * buttons and menu items lead to insert, copy, edit and delete, which push a CustomerDetailPanel
 * built on the list's BindingSource. Insert and copy subscribe to the detail panel's
 * CustomerUpdated event, which reloads the list. Whichever of the two controls is visible is the
 * shared state that decides what Modify and Back do and which selection ConfigureButtons counts.
 */
namespace Nice.BluePC.Installations
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Nice.Windows;
    using Nice.BluePC;
    using Nice.BluePC.ControlUnits;
    using Nice.BluePC.Installations.Controls;
    using Nice.Systems.Configurations.Installations;
    using FilterItemHandler = Nice.Windows.Controls.FilterItemHandler;
    using Resources = Nice.BluePC.Resources;

    public partial class CustomerListPanel : BasePanel
    {
        /// <summary>
        /// Created once in the constructor; used to read a full installation for copying, to delete
        /// installations after the customer row is removed, and to set the current installation
        /// before a control unit is shown.
        /// </summary>
        private OBoxInstController controller;

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="CustomerListPanel"/>.
        /// </summary>
        public CustomerListPanel(
            BaseForm parentBaseForm,
            ApplicationData applicationData)
            : base(parentBaseForm, applicationData)
        {
            toolBtnOBoxKeys.Visible = false;
            toolBtnForward.Visible = false;
            functionSeparator.Visible = true;

            // The four button fields are declared in the designer part but not created by
            // InitializeComponent, so they are created here; each one gets its click handler as
            // soon as it exists.
            toolBtnModify = AddFunctionButton(
                ModuleResources.modify,
                Resources.freccia_dx,
                "toolBtnModify");
            toolBtnModify.Click += this.btnModifyClick;
            toolBtnNew = AddFunctionButton(
                ModuleResources.new_installation,
                Resources._new,
                "toolBtnNew");
            toolBtnNew.Click += this.btnNewClick;
            toolBtnCopy = AddFunctionButton(
                ModuleResources.copy,
                Resources._new,
                "toolBtnCopy");
            toolBtnCopy.Click += this.toolBtnCopy_Click;
            toolBtnDelete = AddFunctionButton(
                ModuleResources.delete,
                Resources.reset,
                "toolBtnDelete");
            toolBtnDelete.Click += this.btnDeleteClick;

            // Must run before the Init calls below, because it creates customerListControl and
            // searchCodeControl and wires their events.
            InitializeComponent();
            Title = ModuleResources.Installations;

            this.customerListControl.Init(parentBaseForm, applicationData);
            this.searchCodeControl.Init(parentBaseForm, applicationData);
            // The panel opens on the customer list; the search view only appears through
            // SearchCodeClick.
            this.searchCodeControl.Visible = false;

            this.controller = new OBoxInstController(
                parentBaseForm, applicationData);

            // Called last, because it reads the Visible state and selection of the controls set up
            // above.
            ConfigureButtons();
        }

        private void toolBtnCopy_Click(object sender, EventArgs e)
        {
            CopyRow();
        }

        /// <summary>
        /// In the search view, Modify shows the selected result's control unit; in the list view it
        /// opens the selected customer for editing.
        /// </summary>
        private void btnModifyClick(object sender, EventArgs e)
        {
            if (this.searchCodeControl.Visible)
            {
                ViewControlUnitDetail();
            }
            else
            {
                EditRow();
            }
        }

        private void btnDeleteClick(object sender, EventArgs e)
        {
            DeleteRow();
        }

        private void btnNewClick(object sender, EventArgs e)
        {
            InsertRow();
        }

        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            ReloadList();
        }

        /// <summary>
        /// The buttons follow the selection of the visible control. For example, in the list view
        /// with three rows selected, Modify and Copy are disabled while New and Delete are enabled;
        /// in the search view only Modify can be enabled, and only when exactly one result is
        /// selected.
        /// </summary>
        private void ConfigureButtons()
        {
            if (this.searchCodeControl.Visible)
            {
                int count = this.searchCodeControl.DataGridView.SelectedRows.Count;

                this.toolBtnModify.Enabled = count == 1;
                this.toolBtnNew.Enabled = false;
                this.toolBtnDelete.Enabled = false;
                this.toolBtnCopy.Enabled = false;
            }
            else
            {
                int count = this.customerListControl.DataGridView.SelectedRows.Count;

                this.toolBtnModify.Enabled = count == 1;
                this.toolBtnNew.Enabled = true;
                this.toolBtnDelete.Enabled = count >= 1;
                this.toolBtnCopy.Enabled = count == 1;
            }
        }

        /// <summary>
        /// Ids not matched by any case do nothing, and every call returns true.
        /// </summary>
        private bool MainMenuControl_ClickItem(Nice.Windows.Controls.NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "Exit":
                    Dispose();
                    break;
                case "Refresh":
                    ReloadList();
                    break;
                case "Insert":
                    InsertRow();
                    break;
                case "Delete":
                    DeleteRow();
                    break;
                case "Edit":
                    EditRow();
                    break;
                case "SynchronizeRows":
                    SynchronizeRows();
                    break;                
            }
            return true;
        }

        private void SynchronizeRows()
        {            
            
        }

        /// <summary>
        /// The list control's Insert runs first, and the detail panel is then built on the same
        /// BindingSource in Insert mode.
        /// </summary>
        public void InsertRow()
        {
            this.customerListControl.Insert();

            CustomerDetailPanel panel = new CustomerDetailPanel(
                    ParentBaseForm, applicationData, this.customerListControl.BindingSource, Windows.Forms.DetailMode.Insert);

            panel.CustomerUpdated += this.CustomerUpdated;

            ParentBaseForm.PushPanel(panel);
        }

        /// <summary>
        /// The source row's DeviceId and Id are used to read the complete installation, so the copy
        /// carries all of its data and not just the grid columns.
        /// </summary>
        public void CopyRow()
        {
            DataRow dataRow = ((DataRowView)this.customerListControl.BindingSource.Current).Row;
            OBoxInstallation inst = (OBoxInstallation)this.controller.ReadOBoxInstallation(
                (string)dataRow["DeviceId"], (int)dataRow["Id"]);
            // The read installation gets Id -1 and DeviceId "-1" in place of the source row's
            // values before it goes to the detail panel, which opens in Insert mode.
            inst.Id = -1;
            inst.DeviceId = "-1";

            this.customerListControl.Copy();

            CustomerDetailPanel panel = new CustomerDetailPanel(
                    ParentBaseForm, applicationData, this.customerListControl.BindingSource, Windows.Forms.DetailMode.Insert);
            panel.SetInstallation(inst);
            panel.CustomerUpdated += this.CustomerUpdated;

            ParentBaseForm.PushPanel(panel);
        }

        /// <summary>
        /// Handler for the detail panels opened by insert and copy, so the list is rebuilt after
        /// they report a change.
        /// </summary>
        private void CustomerUpdated(object sender, EventArgs e)
        {
            ReloadList();
        }

        private void ReloadList()
        {
            this.customerListControl.Reload();
        }

        /// <summary>
        /// The wait cursor covers building and pushing the detail panel, which opens in Edit mode
        /// on the row current in the BindingSource.
        /// </summary>
        private void EditRow()
        {
            ParentBaseForm.ShowWaitCursor();
            ParentBaseForm.PushPanel(new CustomerDetailPanel(
                ParentBaseForm, applicationData, this.customerListControl.BindingSource, Windows.Forms.DetailMode.Edit));
            ParentBaseForm.HideWaitCursor();
        }

        private void ViewRow()
        {
            ParentBaseForm.ShowWaitCursor();
            ParentBaseForm.PushPanel(new CustomerDetailPanel(
                ParentBaseForm, applicationData, this.customerListControl.BindingSource, Windows.Forms.DetailMode.ReadOnly));
            ParentBaseForm.HideWaitCursor();
        }

        /// <summary>
        /// The wait cursor is shown before the confirmation question. Choosing Cancel deletes
        /// nothing.
        /// </summary>
        private void DeleteRow()
        {
            ParentBaseForm.ShowWaitCursor();
            if (ParentBaseForm.ShowMessage(Windows.Forms.MessageTypeEnum.Question, 
                MessageBoxButtons.OKCancel, ModuleResources.confirm_delete) == System.Windows.Forms.DialogResult.OK)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in this.customerListControl.DataGridView.SelectedRows)
                {
                    // An OBoxInstallation with only Id and DeviceId is built for each selected
                    // grid row from the row's bound data.
                    DataRow dataRow = ((DataRowView)row.DataBoundItem).Row;
                    OBoxInstallation inst = new OBoxInstallation();
                    inst.Id = (int) dataRow["Id"];
                    inst.DeviceId = (string) dataRow["DeviceId"];

                    // The controller deletes the installation only when the data access manager
                    // reports that it deleted the customer row; rows where it returns false are
                    // skipped.
                    if (applicationData.DataAccessManager.DeleteCustomer(dataRow))
                    {
                        this.controller.Delete(inst);
                    }
                }
            }
            ParentBaseForm.HideWaitCursor();
        }

        private void customerListControl_DoubleClickRow(DataRow row)
        {
            EditRow();
        }

        private void customerListControl_SelectionChanged(object sender, EventArgs e)
        {
            ConfigureButtons();
        }

        /// <summary>
        /// Enablement always counts selected rows of the customer list, even while the search view
        /// is shown; ids without a case stay enabled.
        /// </summary>
        private bool MainMenuControl_FilterItem(Nice.Windows.Controls.NiceMenuItem item)
        {
            int count = this.customerListControl.DataGridView.SelectedRows.Count;

            switch (item.Id)
            {
                case "Edit":
                    return count == 1;
                case "Delete":
                    return count >= 1;
                case "SynchronizeRows":
                    return count >= 1;
            }
            return true;
        }

        private void customerListControl_CurrentChanged(DataRow row)
        {
            ConfigureButtons();
        }

        /// <summary>
        /// Hides the list and shows the search view, with layout suspended so both changes are
        /// applied in one pass; the buttons are then recomputed for the search selection.
        /// </summary>
        private void customerListControl_SearchCodeClick(object sender, EventArgs e)
        {
            SuspendLayout();
            this.customerListControl.Visible = false;
            this.customerListControl.SendToBack();
            this.searchCodeControl.Visible = true;
            this.searchCodeControl.BringToFront();
            ConfigureButtons();
            ResumeLayout();
        }

        /// <summary>
        /// Back first returns from the search view to the list; only when the list is already
        /// showing does the base class handle it. The buttons are recomputed in both cases.
        /// </summary>
        protected override void OnButtonBackClick()
        {
            if (this.searchCodeControl.Visible)
            {
                SuspendLayout();
                this.searchCodeControl.Visible = false;
                this.searchCodeControl.SendToBack();
                this.customerListControl.Visible = true;
                this.customerListControl.BringToFront();
                ResumeLayout();
            }
            else
            {
                base.OnButtonBackClick();
            }
            ConfigureButtons();
        }

        private void SearchCodeControl_SelectionChanged(object sender, EventArgs e)
        {
            ConfigureButtons();
        }

        private void SearchCodeControl_ResultDoubleClick(object sender, EventArgs e)
        {
            ViewControlUnitDetail();
        }

        /// <summary>
        /// The wait panel is hidden in the finally block, so it closes even if reading the result
        /// throws. When no result is selected, nothing else happens.
        /// </summary>
        private void ViewControlUnitDetail()
        {
            ShowWaitPanel(ModuleResources.wait);

            try
            {
                SearchCodeControl.SearchResult result = searchCodeControl.GetCurrentResult();

                if (result != null)
                {
                    // The controller's current installation is set to the result's installation
                    // before the panel shows the control unit at the result's memory index.
                    this.controller.SetCurrentInstallation(result.Installation);

                    SelectControlUnitsPanel panel = new SelectControlUnitsPanel(parentBaseForm, applicationData, null);
                    panel.ViewControUnit(result.ControlUnit, result.MemoryIndex);
                }
            }
            finally
            {
                HideWaitPanel();
            }
        }
    }
}
