/*
 * Shows a customer record's old row read-only and its new row for editing on two tabs, then closes
 * the parent form with OK or Cancel. Init must run after construction: it stores the form,
 * application data and rows, puts a binding source on each row, and hands the old one to a viewer
 * and the new one to an editor. The menu and the toolbar buttons both set the parent form's dialog
 * result before closing it.
 */
using log4net;
using Nice.Windows;
using System;
using System.Data;
using System.Windows.Forms;

namespace Nice.BluePC.Installations
{
	public partial class CustomerDataReconciliationPanel : BasePanel
	{
		

        private DataColumnCollection columns;
        private DataRow oldRow;
        private DataRow newRow;


        #region Init
        public CustomerDataReconciliationPanel()
		{
			InitializeComponent();
			MainMenuControl.Traslate(ModuleResources.ResourceManager);
			// Index 1 is the "New Data" tab, so the editable copy shows first.
			tabControl1.SelectedIndex = 1;
		}

		public void Init(BaseForm parentBaseForm, ApplicationData applicationData, DataColumnCollection columns, DataRow oldRow, DataRow newRow)
		{
			this.parentBaseForm = parentBaseForm;
			this.applicationData = applicationData;
			this.columns = columns;
			this.oldRow = oldRow;
			this.newRow = newRow;

			BindingSource oldBinding = new BindingSource(oldRow.Table, "");
			// Moves the binding's current item onto oldRow by its index in its table's row
			// collection.
			oldBinding.Position = oldRow.Table.Rows.IndexOf(oldRow);
			// This binds to newRow's whole table, so the binding's current row is moved onto
			// newRow before the editor takes it.
			BindingSource newBinding = new BindingSource(newRow.Table, "");
			// Searches the binding's row views for the one wrapping newRow; if none matches,
			// Position stays where it was.
			for (int i = 0; i < newBinding.Count; i++)
			{
				DataRowView rowView = newBinding[i] as DataRowView;
				if (rowView != null && rowView.Row == newRow)
				{
					newBinding.Position = i;
					break;
				}
			}

            customerDetailOld.Init(parentBaseForm, applicationData);
            customerDetailOld.View(oldBinding);

            customerDetailNew.Init(parentBaseForm, applicationData);
            customerDetailNew.Edit(newBinding);

        }
        #endregion

        /// <summary>
        /// Items are matched by Id; any Id other than "OK" or "Cancel" does nothing, and true is
        /// returned for every item.
        /// </summary>
        bool MainMenuControl_ClickItem(Nice.Windows.Controls.NiceMenuItem item)
		{
			switch (item.Id)
			{
                case "OK":
                    ParentForm.DialogResult = DialogResult.OK;
                    ParentForm.Close();
                    break;
                case "Cancel":
                    ParentForm.DialogResult = DialogResult.Cancel;
                    ParentForm.Close();
                    break;
			}
			return true;
		}

		private bool CopyData()
		{
			return true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (CopyData())
			{
				ParentForm.DialogResult = DialogResult.OK;
				ParentForm.Close();
			} 
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close lets whoever showed the form read Cancel.
			ParentForm.DialogResult = DialogResult.Cancel;
			ParentForm.Close();
		}
	}
}
