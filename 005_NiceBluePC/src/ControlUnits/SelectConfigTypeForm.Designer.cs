namespace Nice.BluePC.ControlUnits
{
    partial class SelectConfigTypeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectConfigTypeForm));
            this.rbSettings = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbMemory = new System.Windows.Forms.RadioButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.SuspendLayout();
            // 
            // rbSettings
            // 
            resources.ApplyResources(this.rbSettings, "rbSettings");
            this.rbSettings.Name = "rbSettings";
            this.rbSettings.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.Checked = true;
            this.rbAll.Name = "rbAll";
            this.rbAll.TabStop = true;
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // rbMemory
            // 
            resources.ApplyResources(this.rbMemory, "rbMemory");
            this.rbMemory.Name = "rbMemory";
            this.rbMemory.UseVisualStyleBackColor = true;
            this.rbMemory.CheckedChanged += new System.EventHandler(this.rbMemory_CheckedChanged);
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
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
            this.btnOK.IsDefault = true;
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
            // SelectConfigTypeForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.rbMemory);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.rbSettings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectConfigTypeForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rbSettings;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbMemory;
        private System.Windows.Forms.Label lblMsg;
        private Nice.Windows.Controls.NiceButton btnCancel;
        private Nice.Windows.Controls.NiceButton btnOK;
    }
}
