using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nice.BluePC;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Tells which of the four keys (distributor, installer, installation, altera) of an Opera
	/// device differ from the keys of the O-Box, so the installer knows which keys to enter.
	/// </summary>
	public partial class OperaInvalidKeysForm : Form
	{
		/// <summary>
		/// tempKeys holds one byte per key in the order distributor, installer, installation,
		/// altera, as the remote reports them: not 0 when the key equals the O-Box key.
		/// </summary>
		public OperaInvalidKeysForm(ApplicationData applicationData, byte[] tempKeys)
			: this(applicationData, tempKeys[0] != 0, tempKeys[1] != 0, tempKeys[2] != 0, tempKeys[3] != 0)
		{
		}

		/// <summary>
		/// Each flag is true when that key of the device equals the O-Box key.
		/// </summary>
		public OperaInvalidKeysForm(ApplicationData applicationData, bool cdk, bool cik, bool ciak, bool calk)
		{
			InitializeComponent();

			ShowKey(lblDistributorState, cdk);
			ShowKey(lblInstallerState, cik);
			ShowKey(lblInstallationState, ciak);
			ShowKey(lblAlteraState, calk);
		}

		private void ShowKey(Label state, bool valid)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OperaInvalidKeysForm));
			state.Text = resources.GetString(valid ? "KeyValid" : "KeyInvalid");
			state.ForeColor = valid ? System.Drawing.Color.Green : System.Drawing.Color.Red;
		}
	}
}
