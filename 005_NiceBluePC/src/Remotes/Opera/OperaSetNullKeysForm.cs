using System;
using System.Windows.Forms;
using Nice.Windows.Controls;

namespace Nice.BluePC.Remotes.Opera
{
	public partial class OperaSetNullKeysForm : Form
	{
		public OperaSetNullKeysForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// True unless the "don't ask again" box was checked; read after the dialog closes to
		/// decide whether to prompt next time.
		/// </summary>
		public bool AskAgain
		{
			get { return !cbDontAskAgain.Checked; }
		}

		/// <summary>
		/// Closing with OK comes from the button's DialogResult, so this handler adds nothing to
		/// that.
		/// </summary>
		void btnOK_Click(object sender, EventArgs e)
		{
			
		}
	}
}
