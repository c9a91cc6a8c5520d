namespace Nice.Windows.Forms
{
	partial class OperaInvalidKeysForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblDistributor;
		private System.Windows.Forms.Label lblDistributorState;
		private System.Windows.Forms.Label lblInstaller;
		private System.Windows.Forms.Label lblInstallerState;
		private System.Windows.Forms.Label lblInstallation;
		private System.Windows.Forms.Label lblInstallationState;
		private System.Windows.Forms.Label lblAltera;
		private System.Windows.Forms.Label lblAlteraState;
		private Nice.Windows.Controls.NiceButton btnOK;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaInvalidKeysForm));
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblDistributor = new System.Windows.Forms.Label();
			this.lblDistributorState = new System.Windows.Forms.Label();
			this.lblInstaller = new System.Windows.Forms.Label();
			this.lblInstallerState = new System.Windows.Forms.Label();
			this.lblInstallation = new System.Windows.Forms.Label();
			this.lblInstallationState = new System.Windows.Forms.Label();
			this.lblAltera = new System.Windows.Forms.Label();
			this.lblAlteraState = new System.Windows.Forms.Label();
			this.btnOK = new Nice.Windows.Controls.NiceButton();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// lblDistributor
			// 
			resources.ApplyResources(this.lblDistributor, "lblDistributor");
			this.lblDistributor.Name = "lblDistributor";
			// 
			// lblDistributorState
			// 
			resources.ApplyResources(this.lblDistributorState, "lblDistributorState");
			this.lblDistributorState.Name = "lblDistributorState";
			// 
			// lblInstaller
			// 
			resources.ApplyResources(this.lblInstaller, "lblInstaller");
			this.lblInstaller.Name = "lblInstaller";
			// 
			// lblInstallerState
			// 
			resources.ApplyResources(this.lblInstallerState, "lblInstallerState");
			this.lblInstallerState.Name = "lblInstallerState";
			// 
			// lblInstallation
			// 
			resources.ApplyResources(this.lblInstallation, "lblInstallation");
			this.lblInstallation.Name = "lblInstallation";
			// 
			// lblInstallationState
			// 
			resources.ApplyResources(this.lblInstallationState, "lblInstallationState");
			this.lblInstallationState.Name = "lblInstallationState";
			// 
			// lblAltera
			// 
			resources.ApplyResources(this.lblAltera, "lblAltera");
			this.lblAltera.Name = "lblAltera";
			// 
			// lblAlteraState
			// 
			resources.ApplyResources(this.lblAlteraState, "lblAlteraState");
			this.lblAlteraState.Name = "lblAlteraState";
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
			// 
			// OperaInvalidKeysForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblDistributor);
			this.Controls.Add(this.lblDistributorState);
			this.Controls.Add(this.lblInstaller);
			this.Controls.Add(this.lblInstallerState);
			this.Controls.Add(this.lblInstallation);
			this.Controls.Add(this.lblInstallationState);
			this.Controls.Add(this.lblAltera);
			this.Controls.Add(this.lblAlteraState);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OperaInvalidKeysForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
