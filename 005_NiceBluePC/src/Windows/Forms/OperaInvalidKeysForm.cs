using System;
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC;
using Nice.Windows.Controls;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Tells the user that the keys of an Opera device differ from the O-Box keys. From a
	/// receiver each of the four keys is marked as matching or not; from a transmitter the four
	/// key bytes it reported are shown as read.
	/// </summary>
	public class OperaInvalidKeysForm : Form
	{
		private static readonly string[] KEY_NAMES = new string[] { "Distributor", "Installer", "Installation", "Altera" };

		private ApplicationData applicationData;
		private Label lblMessage;
		private Label lblKeys;
		private RenvaLia btnOK;

		/// <summary>
		/// cdk, cik, ciak and calk tell whether the distributor, installer, installation and
		/// Altera keys of the receiver match the O-Box ones.
		/// </summary>
		public OperaInvalidKeysForm(ApplicationData applicationData, bool cdk, bool cik, bool ciak, bool calk)
		{
			this.applicationData = applicationData;
			InitializeComponent();
			bool[] ok = new bool[] { cdk, cik, ciak, calk };
			string text = "";
			for (int i = 0; i < ok.Length; i++)
				text += KEY_NAMES[i] + ": " + (ok[i] ? "OK" : "X") + Environment.NewLine;
			lblKeys.Text = text;
		}

		/// <summary>
		/// tempKeys are the four decoded key bytes a transmitter reported.
		/// </summary>
		public OperaInvalidKeysForm(ApplicationData applicationData, byte[] tempKeys)
		{
			this.applicationData = applicationData;
			InitializeComponent();
			lblKeys.Text = BitConverter.ToString(tempKeys).Replace("-", " ");
		}

		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.lblKeys = new Label();
			this.btnOK = new RenvaLia();
			this.SuspendLayout();
			this.lblMessage.Text = "The keys of the device differ from the O-Box keys.";
			this.lblMessage.Location = new Point(15, 15);
			this.lblMessage.Size = new Size(300, 40);
			this.lblKeys.Location = new Point(15, 60);
			this.lblKeys.Size = new Size(300, 75);
			this.btnOK.Text = ModuleResources.ok;
			this.btnOK.Location = new Point(120, 145);
			this.btnOK.Size = new Size(80, 26);
			this.btnOK.BackColor = Color.White;
			this.btnOK.DialogResult = DialogResult.OK;
			this.AcceptButton = this.btnOK;
			this.ClientSize = new Size(330, 185);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblKeys);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Keys";
			this.ResumeLayout(false);
		}
	}
}
