using System;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Asks for the password of a receiver. OK closes the dialog only when the check given by the
	/// caller accepts the typed password; otherwise the error is shown and the field selected.
	/// </summary>
	public partial class InputPasswordForm : Form
	{
		private CheckPasswordDelegate checkPassword;

		public InputPasswordForm(CheckPasswordDelegate checkPassword)
		{
			InitializeComponent();
			this.checkPassword = checkPassword;
		}

		/// <summary>
		/// The typed password; setting it fills the field in advance.
		/// </summary>
		public string Password
		{
			get { return txtPassword.Text; }
			set { txtPassword.Text = value; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (checkPassword(txtPassword.Text))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				lblError.Visible = true;
				txtPassword.SelectAll();
				txtPassword.Focus();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
