namespace Nice.BluePC.Installations {
	partial class CustomerCURenameForm {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.btnCancel = new Nice.Windows.Controls.NiceButton();
			this.btnSave = new Nice.Windows.Controls.NiceButton();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
			this.btnCancel.ExtraData = null;
			this.btnCancel.Focusable = true;
			this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.btnCancel.GlassEffect = false;
			this.btnCancel.ImageIndex = 0;
			this.btnCancel.ImageList = null;
			this.btnCancel.IsDefault = false;
			this.btnCancel.IsTabButton = false;
			this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
			this.btnCancel.Location = new System.Drawing.Point(42, 62);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundFactor = 3;
			this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
			this.btnCancel.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.btnCancel.Size = new System.Drawing.Size(70, 35);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnCancel.TextColor = System.Drawing.Color.White;
			this.btnCancel.ToggleButton = false;
			this.btnCancel.UseDisabledImage = false;
			this.btnCancel.UseStyle = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnSave.BackColor = System.Drawing.Color.White;
			this.btnSave.BorderColor = System.Drawing.Color.Black;
			this.btnSave.DisabledColor = System.Drawing.Color.LightGray;
			this.btnSave.ExtraData = null;
			this.btnSave.Focusable = true;
			this.btnSave.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.btnSave.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.btnSave.GlassEffect = false;
			this.btnSave.ImageIndex = 0;
			this.btnSave.ImageList = null;
			this.btnSave.IsDefault = false;
			this.btnSave.IsTabButton = false;
			this.btnSave.KeyCode = System.Windows.Forms.Keys.None;
			this.btnSave.Location = new System.Drawing.Point(183, 62);
			this.btnSave.Name = "btnSave";
			this.btnSave.RoundFactor = 3;
			this.btnSave.ShadowColor = System.Drawing.Color.Empty;
			this.btnSave.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.btnSave.Size = new System.Drawing.Size(70, 35);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnSave.TextColor = System.Drawing.Color.White;
			this.btnSave.ToggleButton = false;
			this.btnSave.UseDisabledImage = false;
			this.btnSave.UseStyle = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtDescription
			// 
			this.txtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtDescription.Location = new System.Drawing.Point(12, 30);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(270, 24);
			this.txtDescription.TabIndex = 6;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDescription.Location = new System.Drawing.Point(12, 9);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(99, 18);
			this.lblDescription.TabIndex = 5;
			this.lblDescription.Text = "Description:";
			// 
			// CustomerCURenameForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(294, 108);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblDescription);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomerCURenameForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Nice.Windows.Controls.NiceButton btnCancel;
		private Nice.Windows.Controls.NiceButton btnSave;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescription;
	}
}
