/*
 * Password dialog that closes with OK only when the typed number equals the client's
 * DistributorKey. ButtonOKClicked sets pswOK on a match, and the FormClosing handler reads it to
 * stop any OK close that did not come from a match. Cancel always closes.
 */
using System;
using System.Windows.Forms;

namespace Nice.BluePC
{
    public partial class OBoxPasswordForm : Form
    {
        private string password;
        public string Password
        {
            set { this.password = value; }
            get { return password; }
        }

        public string NewPassword
        {
            set { this.txtNewPassword.Text = value; }
            get { return txtNewPassword.Text; }
        }

        private ApplicationData applicationData;
        private bool pswOK;

        public OBoxPasswordForm(ApplicationData applicationData)
        {
            InitializeComponent();

            this.applicationData = applicationData;
            this.lblError.Visible = false;
            this.pswOK = false;
        }

        private void ButtonOKClicked(object sender, EventArgs e)
        {
            try
            {
                int dk = applicationData.Client.DistributorKey;
                // UInt16.Parse throws on empty, non-numeric or out-of-range input such as 70000,
                // and the catch treats that the same as a wrong key.
                int ukIn = UInt16.Parse(NewPassword);
                if (dk == ukIn)
                {
                    this.DialogResult = DialogResult.OK;
                    this.pswOK = true;
                    this.Close();
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                pswOK = false;
                lblError.Visible = true;
                txtNewPassword.SelectAll();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InputPasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnOK carries DialogResult.OK, so a click closes the form even after a failed check;
            // this handler cancels that close while pswOK is false.
            if (this.DialogResult == DialogResult.OK && !this.pswOK)
            {
                e.Cancel = true;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
