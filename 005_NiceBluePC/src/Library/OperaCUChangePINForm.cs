/*
 * A fixed-size modal dialog. When it returns DialogResult.OK, the caller reads OldPIN and NewPIN,
 * which btnOK_Click fills through ParsePIN. A failed parse shows an error through the parent
 * BaseForm and leaves the dialog open. Cancel or Escape closes it through btnCancel's
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nice.Windows.Controls;
using Nice.Windows.Forms;

namespace Nice.BluePC.Library
{
	/// <summary>
	/// Asks for the receiver's current PIN and the new one (0 disables the PIN). The caller
	/// disables txtOldPin when the receiver has no PIN; a disabled or empty field reads as 0.
	/// OK closes only when both fields hold numbers.
	/// </summary>
	public class OperaCUChangePINForm : Form
	{
		private BaseForm baseForm;
		public TextBox txtOldPin;
		private TextBox txtNewPin;
		private Label lblOldPin;
		private Label lblNewPin;
		private NiceButton btnOK;
		private NiceButton btnCancel;
		private uint oldPIN;
		private uint newPIN;

		public OperaCUChangePINForm(BaseForm baseForm)
		{
			this.baseForm = baseForm;
			InitializeComponent();
		}

		public uint OldPIN
		{
			get { return oldPIN; }
		}

		public uint NewPIN
		{
			get { return newPIN; }
		}

		/// <summary>
		/// The text is trimmed first. Example: " 1234 " gives 1234, while "12a" or 4294967296 makes
		/// TryParse fail, returning false with pin left at 0.
		/// </summary>
		private static bool ParsePIN(TextBox t, out uint pin)
		{
			pin = 0;
			if (!t.Enabled || t.Text.Trim().Length == 0)
				return true;
			return uint.TryParse(t.Text.Trim(), out pin);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!ParsePIN(txtOldPin, out oldPIN) || !ParsePIN(txtNewPin, out newPIN))
			{
				baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.change_pin_error);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblOldPin = new Label();
			this.lblNewPin = new Label();
			this.txtOldPin = new TextBox();
			this.txtNewPin = new TextBox();
			this.btnOK = new NiceButton();
			this.btnCancel = new NiceButton();
			this.SuspendLayout();
			this.lblOldPin.Text = "PIN";
			this.lblOldPin.Location = new Point(15, 18);
			this.lblOldPin.Size = new Size(110, 20);
			this.txtOldPin.Location = new Point(130, 15);
			this.txtOldPin.UseSystemPasswordChar = true;
			this.lblNewPin.Text = "New PIN";
			this.lblNewPin.Location = new Point(15, 48);
			this.lblNewPin.Size = new Size(110, 20);
			this.txtNewPin.Location = new Point(130, 45);
			this.txtNewPin.UseSystemPasswordChar = true;
			this.btnOK.Text = ModuleResources.ok;
			this.btnOK.Location = new Point(60, 85);
			this.btnOK.Size = new Size(80, 26);
			this.btnOK.BackColor = Color.White;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Text = ModuleResources.cancel;
			this.btnCancel.Location = new Point(150, 85);
			this.btnCancel.Size = new Size(80, 26);
			this.btnCancel.BackColor = Color.White;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(260, 125);
			this.Controls.Add(this.lblOldPin);
			this.Controls.Add(this.txtOldPin);
			this.Controls.Add(this.lblNewPin);
			this.Controls.Add(this.txtNewPin);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = ModuleResources.change_password;
			this.ResumeLayout(false);
		}
	}
}
