using System;
using System.Windows.Forms;

namespace Nice.BluePC
{
    /// <summary>
    /// Asked at start when the profile has a password: the program starts only if it is closed
    /// with OK, which it is only when the typed text equals the profile's password.
    /// </summary>
    public partial class LoginForm : Form
    {
        private ApplicationData applicationData;
        private bool pswOK;

        public LoginForm(ApplicationData applicationData)
        {
            InitializeComponent();

            this.applicationData = applicationData;
            this.lblError.Visible = false;
            this.pswOK = false;
        }

        private void ButtonOKClicked(object sender, EventArgs e)
        {
            if (txtPassword.Text == applicationData.CurrentProfile.GetClearPassword())
            {
                this.pswOK = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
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
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The OK button has DialogResult OK, so without this check a wrong password would still
        /// close the form.
        /// </summary>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK && !this.pswOK)
            {
                e.Cancel = true;
            }
        }
    }
}
