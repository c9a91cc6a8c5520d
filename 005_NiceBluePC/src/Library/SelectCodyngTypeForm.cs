/*
 * A fixed dialog with three radio buttons and OK/Cancel buttons. The CodingType setter checks the
 * button that matches the value. The OK click handler maps the checked button back into the field
 * before the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Nice.Systems;
using Nice.Windows.Controls;

namespace Nice.BluePC.Library
{
	/// <summary>
	/// Asks for the coding type of a new Opera 433 receiver: rolling FLOR (Era64k), FLO or HCS,
	/// the three the receiver's coding type byte can hold. The choice is read back from
	/// CodingType, which the caller presets with the current one; Cancel keeps the preset.
	/// </summary>
	public class SelectCodyngTypeForm : Form
	{
		private RadioButton rbFlor;
		private RadioButton rbFlo;
		private RadioButton rbHcs;
		private NiceButton btnOK;
		private NiceButton btnCancel;
		/// <summary>
		/// This default matches the FLOR button that InitializeComponent checks, so a caller that
		/// never sets CodingType gets Era64k.
		/// </summary>
		private CodingTypeEnum codingType = CodingTypeEnum.Era64k;

		public SelectCodyngTypeForm()
		{
			InitializeComponent();
		}

		public CodingTypeEnum CodingType
		{
			get { return codingType; }
			set
			{
				codingType = value;
				rbFlo.Checked = value == CodingTypeEnum.Flo;
				rbHcs.Checked = value == CodingTypeEnum.HCS;
				// FLOR is the fallback: any value other than Flo or HCS, Era64k included, checks
				// FLOR.
				rbFlor.Checked = !rbFlo.Checked && !rbHcs.Checked;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The field is written only here and in the setter.
			if (rbFlo.Checked)
				codingType = CodingTypeEnum.Flo;
			else if (rbHcs.Checked)
				codingType = CodingTypeEnum.HCS;
			else
				codingType = CodingTypeEnum.Era64k;
		}

		private void InitializeComponent()
		{
			this.rbFlor = new RadioButton();
			this.rbFlo = new RadioButton();
			this.rbHcs = new RadioButton();
			this.btnOK = new NiceButton();
			this.btnCancel = new NiceButton();
			this.SuspendLayout();
			this.rbFlor.Text = "FLOR";
			this.rbFlor.Location = new Point(20, 15);
			this.rbFlor.Checked = true;
			this.rbFlo.Text = "FLO";
			this.rbFlo.Location = new Point(20, 40);
			this.rbHcs.Text = "HCS";
			this.rbHcs.Location = new Point(20, 65);
			this.btnOK.Text = ModuleResources.ok;
			this.btnOK.Location = new Point(20, 100);
			this.btnOK.Size = new Size(80, 26);
			this.btnOK.BackColor = Color.White;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Text = ModuleResources.cancel;
			this.btnCancel.Location = new Point(110, 100);
			this.btnCancel.Size = new Size(80, 26);
			this.btnCancel.BackColor = Color.White;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(210, 140);
			this.Controls.Add(this.rbFlor);
			this.Controls.Add(this.rbFlo);
			this.Controls.Add(this.rbHcs);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Coding";
			this.ResumeLayout(false);
		}
	}
}
