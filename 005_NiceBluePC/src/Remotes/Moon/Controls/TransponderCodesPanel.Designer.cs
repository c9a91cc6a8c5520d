namespace Nice.BluePC.Remotes.Moon.Controls
{
    partial class TransponderCodesPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransponderCodesPanel));
            this.btnSeqProg = new Nice.Windows.Controls.NiceButton();
            this.lblToCode = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.btnNormalProg = new Nice.Windows.Controls.NiceButton();
            this.btnResetConfig = new Nice.Windows.Controls.NiceButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnVerify = new Nice.Windows.Controls.NiceButton();
            this.txtCode = new Nice.Windows.Controls.NumericTextBox();
            this.txtToCode = new Nice.Windows.Controls.NumericTextBox();
            this.txtCodeStep = new Nice.Windows.Controls.NumericTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodesAmount = new Nice.Windows.Controls.NumericTextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox.SuspendLayout();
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
            // 
            // btnSeqProg
            // 
            this.btnSeqProg.BackColor = System.Drawing.Color.White;
            this.btnSeqProg.BorderColor = System.Drawing.Color.Black;
            this.btnSeqProg.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSeqProg.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnSeqProg, "btnSeqProg");
            this.btnSeqProg.ExtraData = null;
            this.btnSeqProg.Focusable = true;
            this.btnSeqProg.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSeqProg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnSeqProg.GlassEffect = false;
            this.btnSeqProg.ImageIndex = 3;
            this.btnSeqProg.ImageList = null;
            this.btnSeqProg.IsDefault = false;
            this.btnSeqProg.IsTabButton = false;
            this.btnSeqProg.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSeqProg.Name = "btnSeqProg";
            this.btnSeqProg.RoundFactor = 3;
            this.btnSeqProg.ShadowColor = System.Drawing.Color.Empty;
            this.btnSeqProg.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
            this.btnSeqProg.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSeqProg.TextColor = System.Drawing.Color.White;
            this.btnSeqProg.ToggleButton = false;
            this.btnSeqProg.UseStyle = true;
            this.btnSeqProg.Click += new System.EventHandler(this.btnSeqProg_Click);
            // 
            // lblToCode
            // 
            resources.ApplyResources(this.lblToCode, "lblToCode");
            this.lblToCode.ForeColor = System.Drawing.Color.LightGray;
            this.lblToCode.Name = "lblToCode";
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.ForeColor = System.Drawing.Color.LightGray;
            this.lblStep.Name = "lblStep";
            // 
            // btnNormalProg
            // 
            this.btnNormalProg.BackColor = System.Drawing.Color.White;
            this.btnNormalProg.BorderColor = System.Drawing.Color.Black;
            this.btnNormalProg.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNormalProg.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnNormalProg, "btnNormalProg");
            this.btnNormalProg.ExtraData = null;
            this.btnNormalProg.Focusable = true;
            this.btnNormalProg.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnNormalProg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnNormalProg.GlassEffect = false;
            this.btnNormalProg.ImageIndex = 3;
            this.btnNormalProg.ImageList = null;
            this.btnNormalProg.IsDefault = false;
            this.btnNormalProg.IsTabButton = false;
            this.btnNormalProg.KeyCode = System.Windows.Forms.Keys.None;
            this.btnNormalProg.Name = "btnNormalProg";
            this.btnNormalProg.RoundFactor = 3;
            this.btnNormalProg.ShadowColor = System.Drawing.Color.Empty;
            this.btnNormalProg.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
            this.btnNormalProg.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnNormalProg.TextColor = System.Drawing.Color.White;
            this.btnNormalProg.ToggleButton = false;
            this.btnNormalProg.UseStyle = true;
            this.btnNormalProg.Click += new System.EventHandler(this.btnNormalProg_Click);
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
            this.btnResetConfig.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
            this.btnResetConfig.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnResetConfig.TextColor = System.Drawing.Color.White;
            this.btnResetConfig.ToggleButton = false;
            this.btnResetConfig.UseStyle = true;
            this.btnResetConfig.Click += new System.EventHandler(this.btnResetConfig_Click);
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.Add(this.btnVerify, 3, 4);
            this.MainPanel.Controls.Add(this.lblCode, 0, 1);
            this.MainPanel.Controls.Add(this.btnNormalProg, 1, 0);
            this.MainPanel.Controls.Add(this.btnSeqProg, 2, 0);
            this.MainPanel.Controls.Add(this.lblStep, 3, 1);
            this.MainPanel.Controls.Add(this.lblToCode, 2, 1);
            this.MainPanel.Controls.Add(this.txtCode, 0, 2);
            this.MainPanel.Controls.Add(this.txtToCode, 2, 2);
            this.MainPanel.Controls.Add(this.txtCodeStep, 3, 2);
            this.MainPanel.Controls.Add(this.panel1, 0, 6);
            this.MainPanel.Controls.Add(this.label1, 2, 3);
            this.MainPanel.Controls.Add(this.txtCodesAmount, 2, 4);
            this.MainPanel.Name = "MainPanel";
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = System.Drawing.Color.White;
            this.btnVerify.BorderColor = System.Drawing.Color.Black;
            this.btnVerify.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVerify.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnVerify, "btnVerify");
            this.btnVerify.ExtraData = null;
            this.btnVerify.Focusable = true;
            this.btnVerify.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnVerify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnVerify.GlassEffect = false;
            this.btnVerify.ImageIndex = 3;
            this.btnVerify.ImageList = null;
            this.btnVerify.IsDefault = false;
            this.btnVerify.IsTabButton = false;
            this.btnVerify.KeyCode = System.Windows.Forms.Keys.None;
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.RoundFactor = 3;
            this.btnVerify.ShadowColor = System.Drawing.Color.Empty;
            this.btnVerify.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
            this.btnVerify.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnVerify.TextColor = System.Drawing.Color.White;
            this.btnVerify.ToggleButton = false;
            this.btnVerify.UseStyle = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // txtCode
            // 
            this.txtCode.AllowDecimal = false;
            this.txtCode.AllowSpace = false;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.DoubleValue = ((double)(1));
            this.txtCode.IntValue = 1;
            this.txtCode.LongValue = ((long)(1));
            this.txtCode.MaxLength = 10;
            this.txtCode.MaxValue = ((double)(4294967293));
            this.txtCode.MinValue = ((double)(1));
            this.txtCode.Name = "txtCode";
            this.txtCode.UIntValue = ((uint)(1));
            // 
            // txtToCode
            // 
            this.txtToCode.AllowDecimal = false;
            this.txtToCode.AllowSpace = false;
            resources.ApplyResources(this.txtToCode, "txtToCode");
            this.txtToCode.DoubleValue = ((double)(0));
            this.txtToCode.IntValue = 0;
            this.txtToCode.LongValue = ((long)(0));
            this.txtToCode.MaxLength = 10;
            this.txtToCode.MaxValue = ((double)(4294967293));
            this.txtToCode.MinValue = ((double)(0));
            this.txtToCode.Name = "txtToCode";
            this.txtToCode.UIntValue = ((uint)(0));
            this.txtToCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtToCode_KeyPress);
            // 
            // txtCodeStep
            // 
            this.txtCodeStep.AllowDecimal = false;
            this.txtCodeStep.AllowSpace = false;
            resources.ApplyResources(this.txtCodeStep, "txtCodeStep");
            this.txtCodeStep.DoubleValue = ((double)(0));
            this.txtCodeStep.IntValue = 0;
            this.txtCodeStep.LongValue = ((long)(0));
            this.txtCodeStep.MaxLength = 32767;
            this.txtCodeStep.MaxValue = ((double)(99999999));
            this.txtCodeStep.MinValue = ((double)(0));
            this.txtCodeStep.Name = "txtCodeStep";
            this.txtCodeStep.UIntValue = ((uint)(0));
            this.txtCodeStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodeStep_KeyPress);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCodesAmount
            // 
            this.txtCodesAmount.AllowDecimal = false;
            this.txtCodesAmount.AllowSpace = false;
            this.txtCodesAmount.DoubleValue = ((double)(0));
            resources.ApplyResources(this.txtCodesAmount, "txtCodesAmount");
            this.txtCodesAmount.IntValue = 0;
            this.txtCodesAmount.LongValue = ((long)(0));
            this.txtCodesAmount.MaxLength = 32767;
            this.txtCodesAmount.MaxValue = ((double)(65534));
            this.txtCodesAmount.MinValue = ((double)(0));
            this.txtCodesAmount.Name = "txtCodesAmount";
            this.txtCodesAmount.UIntValue = ((uint)(0));
            this.txtCodesAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodesAmount_KeyPress);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnResetConfig, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // TransponderCodesPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TransponderCodesPanel";
            this.groupBox.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nice.Windows.Controls.NiceButton btnSeqProg;
        private System.Windows.Forms.Label lblToCode;
        private System.Windows.Forms.Label lblStep;
        private Nice.Windows.Controls.NiceButton btnNormalProg;
        private Nice.Windows.Controls.NiceButton btnResetConfig;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TableLayoutPanel MainPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Nice.Windows.Controls.NumericTextBox txtCode;
        private Nice.Windows.Controls.NumericTextBox txtToCode;
        private Nice.Windows.Controls.NumericTextBox txtCodeStep;
        private System.Windows.Forms.Panel panel1;
        private Nice.Windows.Controls.NiceButton btnVerify;
        private System.Windows.Forms.Label label1;
        private Nice.Windows.Controls.NumericTextBox txtCodesAmount;

    }
}
