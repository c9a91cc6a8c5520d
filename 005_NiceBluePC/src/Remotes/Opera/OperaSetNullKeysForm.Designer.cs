namespace Nice.BluePC.Remotes.Opera
{
	partial class OperaSetNullKeysForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbDontAskAgain;
		private Nice.Windows.Controls.NiceButton btnCancel;
		private Nice.Windows.Controls.NiceButton btnOK;
		private System.Windows.Forms.Label label2;
		
		/// <summary>
		/// Disposing resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaSetNullKeysForm));
			this.label1 = new System.Windows.Forms.Label();
			this.cbDontAskAgain = new System.Windows.Forms.CheckBox();
			this.btnCancel = new Nice.Windows.Controls.NiceButton();
			this.btnOK = new Nice.Windows.Controls.NiceButton();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cbDontAskAgain
			// 
			resources.ApplyResources(this.cbDontAskAgain, "cbDontAskAgain");
			this.cbDontAskAgain.Name = "cbDontAskAgain";
			this.cbDontAskAgain.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
			this.btnCancel.ExtraData = null;
			this.btnCancel.Focusable = true;
			this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.btnCancel.GlassEffect = false;
			this.btnCancel.ImageIndex = 0;
			this.btnCancel.ImageList = null;
			this.btnCancel.IsDefault = false;
			this.btnCancel.IsTabButton = false;
			this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundFactor = 3;
			this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
			this.btnCancel.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnCancel.TextColor = System.Drawing.Color.White;
			this.btnCancel.ToggleButton = false;
			this.btnCancel.UseStyle = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = System.Drawing.Color.White;
			this.btnOK.BorderColor = System.Drawing.Color.Black;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
			this.btnOK.ExtraData = null;
			this.btnOK.Focusable = true;
			this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.btnOK.GlassEffect = false;
			this.btnOK.ImageIndex = 0;
			this.btnOK.ImageList = null;
			this.btnOK.IsDefault = false;
			this.btnOK.IsTabButton = false;
			this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundFactor = 3;
			this.btnOK.ShadowColor = System.Drawing.Color.Empty;
			this.btnOK.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOK.TextColor = System.Drawing.Color.White;
			this.btnOK.ToggleButton = false;
			this.btnOK.UseStyle = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// OperaSetNullKeysForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cbDontAskAgain);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OperaSetNullKeysForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
