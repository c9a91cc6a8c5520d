using System;
using System.Windows.Forms;
using Nice.Windows.Forms;

namespace Nice.BluePC
{
    /// <summary>
    /// Asked at start when the profile has a password: the program starts only if it is closed
    /// with OK, which the password form allows only when the typed text equals the profile's
    /// password.
    /// </summary>
    public class LoginForm : InputPasswordForm
    {
        public LoginForm(ApplicationData applicationData)
            : base(delegate(string password) { return password == applicationData.CurrentProfile.GetClearPassword(); })
        {
            this.Text = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
