/*
 * Shows the program's name and version above the three version strings passed in, one per line.
 * The OK button closes the dialog with DialogResult.OK and also answers Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nice.Systems.Activation
{
	/// <summary>
	/// About box: the program's name and version and the versions the O-Box reported (firmware,
	/// boot loader, hardware), "?" for one that could not be read.
	/// </summary>
	public class AboutForm : Form
	{
		private Label lblProduct;
		private Label lblVersions;
		private Button btnOK;

		public AboutForm(string firmware, string boot, string hardware)
		{
			// Must run first, since it creates the labels whose texts are set below.
			InitializeComponent();

			this.Text = Application.ProductName;
			this.lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
			this.lblVersions.Text = "O-Box firmware: " + firmware + Environment.NewLine +
				"Boot: " + boot + Environment.NewLine +
				"Hardware: " + hardware;
		}

		private void InitializeComponent()
		{
			this.lblProduct = new Label();
			this.lblVersions = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
			this.lblProduct.Location = new Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new Size(296, 24);
			this.lblProduct.TabIndex = 0;
			// 
			// lblVersions
			// 
			this.lblVersions.Location = new Point(12, 44);
			this.lblVersions.Name = "lblVersions";
			this.lblVersions.Size = new Size(296, 56);
			this.lblVersions.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(218, 108);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(90, 28);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(320, 148);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersions);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
