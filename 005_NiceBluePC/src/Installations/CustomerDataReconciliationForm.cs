/*
 * Dialog holding one reconciliation panel that fills the form. The five-argument constructor runs
 * the designer setup first through this(), so the panel exists before its Init receives the column
 * set and the old and new rows.
 */
using System.Data;
using System.Windows.Forms;

namespace Nice.BluePC.Installations
{
    public partial class CustomerDataReconciliationForm : Nice.Windows.Forms.STDForm
    {
        private BaseForm parentBaseForm;
        private ApplicationData applicationData;

        public CustomerDataReconciliationForm()
        {
            InitializeComponent();
        }

        public CustomerDataReconciliationForm(BaseForm parentBaseForm, ApplicationData applicationData, DataColumnCollection columns, DataRow oldRow, DataRow newRow)
            : this()
        {
            this.parentBaseForm = parentBaseForm;
            this.applicationData = applicationData;
            this.dataReconciliationPanel1.Init(parentBaseForm, applicationData, columns, oldRow, newRow);
        }
    }
}
