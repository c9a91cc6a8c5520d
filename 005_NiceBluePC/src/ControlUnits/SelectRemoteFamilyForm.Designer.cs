namespace Nice.BluePC.ControlUnits
{
	partial class SelectRemoteFamilyForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRemoteFamilyForm));
			this.cancelBtn = new Nice.Windows.Controls.NiceButton();
			this.selectBtn = new Nice.Windows.Controls.NiceButton();
			this.lblMsg = new System.Windows.Forms.Label();
			this.cbRemoteFamily = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.BackColor = System.Drawing.Color.White;
			this.cancelBtn.BorderColor = System.Drawing.Color.Black;
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.DisabledColor = System.Drawing.Color.LightGray;
			this.cancelBtn.ExtraData = null;
			this.cancelBtn.Focusable = true;
			this.cancelBtn.FocusedBorderColor = System.Drawing.Color.Orange;
			this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.cancelBtn.GlassEffect = false;
			this.cancelBtn.ImageIndex = 0;
			this.cancelBtn.ImageList = null;
			this.cancelBtn.IsDefault = false;
			this.cancelBtn.IsTabButton = false;
			this.cancelBtn.KeyCode = System.Windows.Forms.Keys.None;
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.RoundFactor = 3;
			this.cancelBtn.ShadowColor = System.Drawing.Color.Empty;
			this.cancelBtn.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.cancelBtn.TextAlignment = System.Drawing.StringAlignment.Center;
			this.cancelBtn.TextColor = System.Drawing.Color.White;
			this.cancelBtn.ToggleButton = false;
			this.cancelBtn.UseDisabledImage = false;
			this.cancelBtn.UseStyle = true;
			// 
			// selectBtn
			// 
			resources.ApplyResources(this.selectBtn, "selectBtn");
			this.selectBtn.BackColor = System.Drawing.Color.White;
			this.selectBtn.BorderColor = System.Drawing.Color.Black;
			this.selectBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.selectBtn.DisabledColor = System.Drawing.Color.LightGray;
			this.selectBtn.ExtraData = null;
			this.selectBtn.Focusable = true;
			this.selectBtn.FocusedBorderColor = System.Drawing.Color.Orange;
			this.selectBtn.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.selectBtn.GlassEffect = false;
			this.selectBtn.ImageIndex = 0;
			this.selectBtn.ImageList = null;
			this.selectBtn.IsDefault = true;
			this.selectBtn.IsTabButton = false;
			this.selectBtn.KeyCode = System.Windows.Forms.Keys.None;
			this.selectBtn.Name = "selectBtn";
			this.selectBtn.RoundFactor = 3;
			this.selectBtn.ShadowColor = System.Drawing.Color.Empty;
			this.selectBtn.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.selectBtn.TextAlignment = System.Drawing.StringAlignment.Center;
			this.selectBtn.TextColor = System.Drawing.Color.White;
			this.selectBtn.ToggleButton = false;
			this.selectBtn.UseDisabledImage = false;
			this.selectBtn.UseStyle = true;
			// 
			// lblMsg
			// 
			resources.ApplyResources(this.lblMsg, "lblMsg");
			this.lblMsg.Name = "lblMsg";
			// 
			// cbRemoteFamily
			// 
			resources.ApplyResources(this.cbRemoteFamily, "cbRemoteFamily");
			this.cbRemoteFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cbRemoteFamily.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbRemoteFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRemoteFamily.Items.AddRange(new object[] {
			resources.GetString("cbRemoteFamily.Items"),
			resources.GetString("cbRemoteFamily.Items1")});
			this.cbRemoteFamily.Name = "cbRemoteFamily";
			// 
			// SelectRemoteFamilyForm
			// 
			this.AcceptButton = this.selectBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.cancelBtn;
			this.ControlBox = false;
			this.Controls.Add(this.cbRemoteFamily);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.selectBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectRemoteFamilyForm";
			this.ResumeLayout(false);

		}

		#endregion

		private Nice.Windows.Controls.NiceButton cancelBtn;
		private Nice.Windows.Controls.NiceButton selectBtn;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.ComboBox cbRemoteFamily;
	}
}
