namespace Nice.BluePC.ControlUnits.BM.Controls
{
    partial class BMAdvancedSettingsPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbLocked = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblTimer = new System.Windows.Forms.Label();
            this.udTimerH = new System.Windows.Forms.NumericUpDown();
            this.udTimerM = new System.Windows.Forms.NumericUpDown();
            this.udTimerS = new System.Windows.Forms.NumericUpDown();
            this.btnFactoryValues = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerS)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Advanced settings";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cbLocked);
            this.groupBox.Controls.Add(this.lblPassword);
            this.groupBox.Controls.Add(this.txtPassword);
            this.groupBox.Controls.Add(this.lblTimer);
            this.groupBox.Controls.Add(this.udTimerH);
            this.groupBox.Controls.Add(this.udTimerM);
            this.groupBox.Controls.Add(this.udTimerS);
            this.groupBox.Controls.Add(this.btnFactoryValues);
            // 
            // cbLocked
            // 
            this.cbLocked.AutoSize = true;
            this.cbLocked.Location = new System.Drawing.Point(16, 28);
            this.cbLocked.Name = "cbLocked";
            this.cbLocked.Text = "Locked";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(16, 62);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 59);
            this.txtPassword.MaxLength = 8;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            // 
            // lblTimer
            // 
            this.lblTimer.AutoSize = true;
            this.lblTimer.Location = new System.Drawing.Point(16, 96);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Text = "Timer (h:m:s)";
            // 
            // udTimerH
            // 
            this.udTimerH.Location = new System.Drawing.Point(110, 94);
            this.udTimerH.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.udTimerH.Name = "udTimerH";
            this.udTimerH.Size = new System.Drawing.Size(45, 20);
            // 
            // udTimerM
            // 
            this.udTimerM.Location = new System.Drawing.Point(161, 94);
            this.udTimerM.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.udTimerM.Name = "udTimerM";
            this.udTimerM.Size = new System.Drawing.Size(45, 20);
            // 
            // udTimerS
            // 
            this.udTimerS.Location = new System.Drawing.Point(212, 94);
            this.udTimerS.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.udTimerS.Name = "udTimerS";
            this.udTimerS.Size = new System.Drawing.Size(45, 20);
            // 
            // btnFactoryValues
            // 
            this.btnFactoryValues.Location = new System.Drawing.Point(16, 132);
            this.btnFactoryValues.Name = "btnFactoryValues";
            this.btnFactoryValues.Size = new System.Drawing.Size(120, 23);
            this.btnFactoryValues.Text = "Factory values";
            this.btnFactoryValues.Click += new System.EventHandler(this.btnFactoryValues_Click);
            // 
            // BMAdvancedSettingsPanel
            // 
            this.Name = "BMAdvancedSettingsPanel";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerS)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox cbLocked;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblTimer;
        private System.Windows.Forms.NumericUpDown udTimerH;
        private System.Windows.Forms.NumericUpDown udTimerM;
        private System.Windows.Forms.NumericUpDown udTimerS;
        private System.Windows.Forms.Button btnFactoryValues;
    }
}
