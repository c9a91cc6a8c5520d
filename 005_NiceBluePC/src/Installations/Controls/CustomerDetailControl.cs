using System;
using System.Data;
using System.Windows.Forms;

namespace Nice.BluePC.Installations.Controls
{
    /// <summary>
    /// The contact fields of the current customer row of a binding source, shown read-only or edited,
    /// and saved to the data store.
    /// </summary>
    public partial class CustomerDetailControl : UserControl
    {
        private ApplicationData applicationData;
        private BindingSource bindingSource;

        public CustomerDetailControl()
        {
            InitializeComponent();
        }

        #region Public Methods

        public void Init(BaseForm parentBaseForm, ApplicationData applicationData)
        {
            this.applicationData = applicationData;
        }

        /// <summary>
        /// Shows the current row of the binding source without letting it change.
        /// </summary>
        public void View(BindingSource bindingSource)
        {
            Bind(bindingSource, true);
        }

        /// <summary>
        /// Edits the current row of the binding source; Save stores it, CancelEdit drops the changes.
        /// </summary>
        public void Edit(BindingSource bindingSource)
        {
            Bind(bindingSource, false);
        }

        /// <summary>
        /// Ends the edit of the current row, stamps who changed it and when (and who made it, for a
        /// customer not stored yet), and writes it to the data store, which gives a new customer its
        /// key. False when the store does not write it.
        /// </summary>
        public bool Save()
        {
            this.bindingSource.EndEdit();
            DataRow row = ((DataRowView)this.bindingSource.Current).Row;
            string user = this.applicationData.CurrentProfile.Username;

            if ((int)row["Id"] == -1)
                row["CreateUser"] = user;
            row["UpdateDate"] = DateTime.Now;
            row["UpdateUser"] = user;

            return this.applicationData.DataAccessManager.UpdateCustomer(row);
        }

        /// <summary>
        /// Drops the changes not saved yet; a row added and never saved goes away.
        /// </summary>
        public void CancelEdit()
        {
            if (this.bindingSource != null)
                this.bindingSource.CancelEdit();
        }

        #endregion

        #region Private Methods

        private void Bind(BindingSource bindingSource, bool readOnly)
        {
            this.bindingSource = bindingSource;
            Bind(this.txtName, "Name", readOnly);
            Bind(this.txtAddress, "Address", readOnly);
            Bind(this.txtCity, "City", readOnly);
            Bind(this.txtPostcode, "Postcode", readOnly);
            Bind(this.txtState, "State", readOnly);
            Bind(this.txtCountry, "Country", readOnly);
            Bind(this.txtPhone, "Phone", readOnly);
            Bind(this.txtFax, "Fax", readOnly);
            Bind(this.txtEMail, "EMail", readOnly);
            // The edit of the row begins here, so that CancelEdit can drop every change typed
            // since, also where the runtime's binding writes the values without beginning it.
            if (!readOnly && this.bindingSource.Current != null)
                ((DataRowView)this.bindingSource.Current).BeginEdit();
        }

        private void Bind(TextBox textBox, string column, bool readOnly)
        {
            // Bindings are cleared first, so the control can be bound again by a refresh. Values
            // reach the row as they are typed, so Save does not depend on the focus leaving the box.
            textBox.DataBindings.Clear();
            textBox.DataBindings.Add("Text", this.bindingSource, column, true, DataSourceUpdateMode.OnPropertyChanged);
            textBox.ReadOnly = readOnly;
        }

        #endregion
    }
}
