namespace Nice.BluePC.ControlUnits.Controls {
	partial class CUFunctionPanel {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CUFunctionPanel));
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.ForeColor = System.Drawing.SystemColors.Window;
			this.lblTitle.Name = "lblTitle";
			// 
			// groupBox
			// 
			resources.ApplyResources(this.groupBox, "groupBox");
			this.groupBox.Name = "groupBox";
			// 
			// CUFunctionPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.lblTitle);
			this.Name = "CUFunctionPanel";
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.Panel groupBox;
	}
}
