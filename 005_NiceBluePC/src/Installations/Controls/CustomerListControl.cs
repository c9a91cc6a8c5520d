using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Nice.BluePC.Installations.Controls
{
    /// <summary>
    /// The customers (one installation each) of the data store in a grid, filtered by name and city,
    /// with the button that switches the panel to the code search.
    /// </summary>
    public partial class CustomerListControl : UserControl
    {
        /// <summary>
        /// The bounds of the names listed: all of them.
        /// </summary>
        private const string FROM_NAME = "";
        private const string TO_NAME = "\uFFFF";

        public delegate void DoubleClickRowHandler(DataRow row);
        public delegate void CurrentChangedHandler(DataRow row);

        #region Events
        public event DoubleClickRowHandler DoubleClickRow;
        public event CurrentChangedHandler CurrentChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler SearchCodeClick;
        #endregion

        private ApplicationData applicationData;

        public CustomerListControl()
        {
            InitializeComponent();
        }

        #region Public Methods

        public void Init(BaseForm parentBaseForm, ApplicationData applicationData)
        {
            this.applicationData = applicationData;
            this.btnSearch.Text = ModuleResources.refresh;
            this.btnSearchCode.Text = ModuleResources.search_code;
            Reload();
        }

        /// <summary>
        /// The customers of the store that match the name and city filters, sorted by name.
        /// </summary>
        public void Reload()
        {
            this.bindingSource.DataSource = this.applicationData.DataAccessManager.GetCustomersList(
                FROM_NAME, TO_NAME, this.txtName.Text, this.txtCity.Text);
        }

        /// <summary>
        /// Adds a new customer row, made current, with the key that marks a customer not stored
        /// yet: the store gives it its own key when it is first saved.
        /// </summary>
        public void Insert()
        {
            DataRow row = AddNew();
            row["DeviceId"] = "-1";
            row["Id"] = -1;
        }

        /// <summary>
        /// Adds a new customer row, made current, holding the customer data of the current row.
        /// </summary>
        public void Copy()
        {
            DataRow source = ((DataRowView)this.bindingSource.Current).Row;
            DataRow row = AddNew();
            foreach (string column in new string[] { "Name", "Address", "City", "Country", "State", "Postcode", "Phone", "EMail", "Fax" })
                row[column] = source[column];
            row["DeviceId"] = "-1";
            row["Id"] = -1;
        }

        public BindingSource BindingSource
        {
            get { return this.bindingSource; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The row added to the list, made the current one.
        /// </summary>
        private DataRow AddNew()
        {
            DataRowView view = (DataRowView)this.bindingSource.AddNew();
            // Position is set again because not every runtime moves it onto the added row.
            this.bindingSource.Position = this.bindingSource.IndexOf(view);
            return view.Row;
        }

        private static DataRow GetRow(object item)
        {
            return item == null ? null : ((DataRowView)item).Row;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Reload();
        }

        private void btnSearchCode_Click(object sender, EventArgs e)
        {
            if (this.SearchCodeClick != null)
                this.SearchCodeClick(this, EventArgs.Empty);
        }

        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column headers opens nothing.
            if (e.RowIndex >= 0 && this.DoubleClickRow != null)
                this.DoubleClickRow(GetRow(this.DataGridView.Rows[e.RowIndex].DataBoundItem));
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.SelectionChanged != null)
                this.SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mono's grid adds a second, empty row when a row added with Insert or Copy is saved; the
        /// grid is bound again so that it shows the rows of the list (the position stays).
        /// </summary>
        private void bindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && this.DataGridView.Rows.Count > this.bindingSource.Count)
                this.bindingSource.ResetBindings(false);
        }

        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (this.CurrentChanged != null)
                this.CurrentChanged(GetRow(this.bindingSource.Current));
        }

        #endregion
    }
}
