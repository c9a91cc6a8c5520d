using System;
using System.Data;
using System.Windows.Forms;
using Nice.Common.Log;

namespace Nice.BluePC.Data
{
	/// <summary>
	/// The synchronisation state of the customer data on the main window: how many customers
	/// carry changes not synchronised yet (SynchState inserted or updated).
	/// </summary>
	public partial class SynchStatusControl : UserControl
	{
		private const string CLASS_NAME = "Nice.BluePC.Data.SynchStatusControl";

		private ApplicationData applicationData;

		public SynchStatusControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the state of the data store at start; a store that cannot be read leaves the state
		/// unknown (logged), and the main window opens all the same.
		/// </summary>
		public void Init(MainForm mainForm, ApplicationData applicationData)
		{
			this.applicationData = applicationData;
			try
			{
				ForceUpdate();
			}
			catch (Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "Init", "Error reading the synchronisation state");
			}
		}

		/// <summary>
		/// Reads the state again from the data store now.
		/// </summary>
		public void ForceUpdate()
		{
			DataTable customers = this.applicationData.DataAccessManager.GetCustomersList("", "\uFFFF", null, null);
			int pending = 0;
			foreach (DataRow row in customers.Rows)
			{
				if (!BaseDataAccessManager.SYNCH_STATE_NONE.Equals(row["SynchState"]))
					pending++;
			}
			this.lblStatus.Text = String.Format("{0}: {1}", ModuleResources.synchronize, pending);
		}

		/// <summary>
		/// A click on the text is a click on the control, which the main window handles.
		/// </summary>
		private void lblStatus_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}
	}
}
