namespace Nice.BluePC.Remotes.Opera.Controls
{
    partial class KeysPanel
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

		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeysPanel));
            this.chkSkip = new System.Windows.Forms.CheckBox();
            this.btnResetConfig = new Nice.Windows.Controls.NiceButton();
            this.lblKeyWarning = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.txtNewInstallerKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtNewInstallationKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtNewAlteraKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            groupBox.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.MainPanel);
            this.groupBox.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_Paint);
            // 
            // chkSkip
            // 
            resources.ApplyResources(this.chkSkip, "chkSkip");
            this.chkSkip.Checked = true;
            this.chkSkip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSkip.Name = "chkSkip";
            this.chkSkip.UseVisualStyleBackColor = true;
            this.chkSkip.CheckStateChanged += new System.EventHandler(this.chkSkip_CheckStateChanged);
            // 
            // btnResetConfig
            // 
            this.btnResetConfig.BackColor = System.Drawing.Color.White;
            this.btnResetConfig.BorderColor = System.Drawing.Color.Black;
            this.btnResetConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnResetConfig.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnResetConfig, "btnResetConfig");
            this.btnResetConfig.ExtraData = null;
            this.btnResetConfig.Focusable = true;
            this.btnResetConfig.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnResetConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnResetConfig.GlassEffect = false;
            this.btnResetConfig.ImageIndex = 3;
            this.btnResetConfig.ImageList = null;
            this.btnResetConfig.IsDefault = false;
            this.btnResetConfig.IsTabButton = false;
            this.btnResetConfig.KeyCode = System.Windows.Forms.Keys.None;
            this.btnResetConfig.Name = "btnResetConfig";
            this.btnResetConfig.RoundFactor = 3;
            this.btnResetConfig.ShadowColor = System.Drawing.Color.Empty;
            this.btnResetConfig.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
            this.btnResetConfig.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnResetConfig.TextColor = System.Drawing.Color.White;
            this.btnResetConfig.ToggleButton = false;
            this.btnResetConfig.UseDisabledImage = false;
            this.btnResetConfig.UseStyle = true;
            this.btnResetConfig.Click += new System.EventHandler(this.btnResetConfig_Click);
            // 
            // lblKeyWarning
            // 
            resources.ApplyResources(this.lblKeyWarning, "lblKeyWarning");
            this.lblKeyWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainPanel.SetColumnSpan(this.lblKeyWarning, 4);
            this.lblKeyWarning.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblKeyWarning.Name = "lblKeyWarning";
            this.MainPanel.SetRowSpan(this.lblKeyWarning, 2);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.Add(this.lblKeyWarning, 0, 0);
            this.MainPanel.Controls.Add(this.label9, 0, 2);
            this.MainPanel.Controls.Add(this.label10, 0, 3);
            this.MainPanel.Controls.Add(this.label11, 0, 4);
            this.MainPanel.Controls.Add(this.txtNewInstallerKey, 2, 2);
            this.MainPanel.Controls.Add(this.txtNewInstallationKey, 2, 3);
            this.MainPanel.Controls.Add(this.txtNewAlteraKey, 2, 4);
            this.MainPanel.Controls.Add(this.lblWarning, 0, 5);
            this.MainPanel.Name = "MainPanel";
            // 
            // txtNewInstallerKey
            // 
            this.txtNewInstallerKey.AllowDecimal = false;
            this.txtNewInstallerKey.AllowSpace = false;
            resources.ApplyResources(this.txtNewInstallerKey, "txtNewInstallerKey");
            this.txtNewInstallerKey.DoubleValue = 0D;
            this.txtNewInstallerKey.IntValue = 0;
            this.txtNewInstallerKey.LongValue = 0L;
            this.txtNewInstallerKey.MaxLength = 5;
            this.txtNewInstallerKey.MaxValue = 65535;
            this.txtNewInstallerKey.MinValue = -1;
            this.txtNewInstallerKey.Name = "txtNewInstallerKey";
            this.txtNewInstallerKey.UIntValue = ((uint)(0u));
            // 
            // txtNewInstallationKey
            // 
            this.txtNewInstallationKey.AllowDecimal = false;
            this.txtNewInstallationKey.AllowSpace = false;
            resources.ApplyResources(this.txtNewInstallationKey, "txtNewInstallationKey");
            this.txtNewInstallationKey.DoubleValue = 0D;
            this.txtNewInstallationKey.IntValue = 0;
            this.txtNewInstallationKey.LongValue = 0L;
            this.txtNewInstallationKey.MaxLength = 5;
            this.txtNewInstallationKey.MaxValue = 65535;
            this.txtNewInstallationKey.MinValue = -1;
            this.txtNewInstallationKey.Name = "txtNewInstallationKey";
            this.txtNewInstallationKey.UIntValue = ((uint)(0u));
            this.txtNewInstallationKey.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtNewInstallationKey_MaskInputRejected);
            // 
            // txtNewAlteraKey
            // 
            this.txtNewAlteraKey.AllowDecimal = false;
            this.txtNewAlteraKey.AllowSpace = false;
            resources.ApplyResources(this.txtNewAlteraKey, "txtNewAlteraKey");
            this.txtNewAlteraKey.DoubleValue = 0D;
            this.txtNewAlteraKey.IntValue = 0;
            this.txtNewAlteraKey.LongValue = 0L;
            this.txtNewAlteraKey.MaximumValueCheckEnabled = false;
            this.txtNewAlteraKey.MaxLength = 5;
            this.txtNewAlteraKey.MaxValue = 99999;
            this.txtNewAlteraKey.MinValue = -1;
            this.txtNewAlteraKey.Name = "txtNewAlteraKey";
            this.txtNewAlteraKey.PasswordChar = '*';
            this.txtNewAlteraKey.UIntValue = ((uint)(0u));
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.MainPanel.SetColumnSpan(this.lblWarning, 4);
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Name = "lblWarning";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chkSkip, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnResetConfig, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // KeysPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "KeysPanel";
            groupBox.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.CheckBox chkSkip;
        private Nice.Windows.Controls.NiceButton btnResetConfig;
        private System.Windows.Forms.Label lblKeyWarning;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel MainPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtNewInstallerKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtNewAlteraKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtNewInstallationKey;
        private System.Windows.Forms.Label lblWarning;
    }
}
