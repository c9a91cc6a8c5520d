namespace Nice.BluePC.ControlUnits.Moon.Controls
{
    partial class MoonSettingsPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoonSettingsPanel));
            this.ChannelsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.udTimerS1 = new System.Windows.Forms.NumericUpDown();
            this.udTimerM1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.udTimerH1 = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.udTimerS2 = new System.Windows.Forms.NumericUpDown();
            this.udTimerM2 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.udTimerH2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbCh1Functions = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbCh2Functions = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLocked = new System.Windows.Forms.CheckBox();
            this.txtPassword = new Nice.Windows.Controls.NumericTextBox();
            this.cbCardType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TransponderSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MOTSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblProgMode = new System.Windows.Forms.Label();
            this.txtPrgrPassw = new Nice.Windows.Controls.NumericTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.BBChannelsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbCh2FunctionsBB = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbCh1FunctionsBB = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox.SuspendLayout();
            this.ChannelsPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerH1)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerH2)).BeginInit();
            this.TransponderSettingsPanel.SuspendLayout();
            this.MOTSettingsPanel.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.BBChannelsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.TransponderSettingsPanel);
            this.groupBox.Controls.Add(this.MOTSettingsPanel);
            this.groupBox.Controls.Add(this.BBChannelsPanel);
            this.groupBox.Controls.Add(this.ChannelsPanel);
            this.groupBox.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // ChannelsPanel
            // 
            resources.ApplyResources(this.ChannelsPanel, "ChannelsPanel");
            this.ChannelsPanel.Controls.Add(this.label2, 0, 0);
            this.ChannelsPanel.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.ChannelsPanel.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.ChannelsPanel.Controls.Add(this.label6, 0, 2);
            this.ChannelsPanel.Controls.Add(this.label10, 0, 1);
            this.ChannelsPanel.Controls.Add(this.cbCh1Functions, 1, 1);
            this.ChannelsPanel.Controls.Add(this.label11, 0, 3);
            this.ChannelsPanel.Controls.Add(this.cbCh2Functions, 1, 3);
            this.ChannelsPanel.Name = "ChannelsPanel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.ChannelsPanel.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.udTimerS1, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.udTimerM1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.udTimerH1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // udTimerS1
            // 
            resources.ApplyResources(this.udTimerS1, "udTimerS1");
            this.udTimerS1.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udTimerS1.Name = "udTimerS1";
            this.udTimerS1.Leave += new System.EventHandler(this.udTimerH1_Leave);
            // 
            // udTimerM1
            // 
            resources.ApplyResources(this.udTimerM1, "udTimerM1");
            this.udTimerM1.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udTimerM1.Name = "udTimerM1";
            this.udTimerM1.Leave += new System.EventHandler(this.udTimerH1_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // udTimerH1
            // 
            resources.ApplyResources(this.udTimerH1, "udTimerH1");
            this.udTimerH1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udTimerH1.Name = "udTimerH1";
            this.udTimerH1.Leave += new System.EventHandler(this.udTimerH1_Leave);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.ChannelsPanel.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.Controls.Add(this.udTimerS2, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.udTimerM2, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.udTimerH2, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // udTimerS2
            // 
            resources.ApplyResources(this.udTimerS2, "udTimerS2");
            this.udTimerS2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udTimerS2.Name = "udTimerS2";
            this.udTimerS2.Leave += new System.EventHandler(this.udTimerH1_Leave);
            // 
            // udTimerM2
            // 
            resources.ApplyResources(this.udTimerM2, "udTimerM2");
            this.udTimerM2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.udTimerM2.Name = "udTimerM2";
            this.udTimerM2.Leave += new System.EventHandler(this.udTimerH1_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // udTimerH2
            // 
            resources.ApplyResources(this.udTimerH2, "udTimerH2");
            this.udTimerH2.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udTimerH2.Name = "udTimerH2";
            this.udTimerH2.Leave += new System.EventHandler(this.udTimerH1_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbCh1Functions
            // 
            resources.ApplyResources(this.cbCh1Functions, "cbCh1Functions");
            this.cbCh1Functions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCh1Functions.FormattingEnabled = true;
            this.cbCh1Functions.Items.AddRange(new object[] {
            resources.GetString("cbCh1Functions.Items"),
            resources.GetString("cbCh1Functions.Items1"),
            resources.GetString("cbCh1Functions.Items2"),
            resources.GetString("cbCh1Functions.Items3")});
            this.cbCh1Functions.Name = "cbCh1Functions";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cbCh2Functions
            // 
            resources.ApplyResources(this.cbCh2Functions, "cbCh2Functions");
            this.cbCh2Functions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCh2Functions.FormattingEnabled = true;
            this.cbCh2Functions.Items.AddRange(new object[] {
            resources.GetString("cbCh2Functions.Items"),
            resources.GetString("cbCh2Functions.Items1"),
            resources.GetString("cbCh2Functions.Items2"),
            resources.GetString("cbCh2Functions.Items3")});
            this.cbCh2Functions.Name = "cbCh2Functions";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbLocked
            // 
            resources.ApplyResources(this.cbLocked, "cbLocked");
            this.cbLocked.Name = "cbLocked";
            this.cbLocked.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            this.txtPassword.AllowDecimal = false;
            this.txtPassword.AllowSpace = false;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.DoubleValue = 0D;
            this.txtPassword.IntValue = 0;
            this.txtPassword.LongValue = ((long)(0));
            this.txtPassword.MaxLength = 6;
            this.txtPassword.MaxValue = 999999D;
            this.txtPassword.MinValue = 0D;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UIntValue = ((uint)(0u));
            this.txtPassword.OnNumericConstaintApplied += new Nice.Windows.Controls.NumericTextBox.NumericConstraintHandler(this.OnNumericConstaintApplied);
            // 
            // cbCardType
            // 
            this.cbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCardType, "cbCardType");
            this.cbCardType.FormattingEnabled = true;
            this.cbCardType.Items.AddRange(new object[] {
            resources.GetString("cbCardType.Items"),
            resources.GetString("cbCardType.Items1"),
            resources.GetString("cbCardType.Items2")});
            this.cbCardType.Name = "cbCardType";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // TransponderSettingsPanel
            // 
            resources.ApplyResources(this.TransponderSettingsPanel, "TransponderSettingsPanel");
            this.TransponderSettingsPanel.Controls.Add(this.label12, 0, 0);
            this.TransponderSettingsPanel.Controls.Add(this.cbCardType, 1, 0);
            this.TransponderSettingsPanel.Name = "TransponderSettingsPanel";
            // 
            // MOTSettingsPanel
            // 
            resources.ApplyResources(this.MOTSettingsPanel, "MOTSettingsPanel");
            this.MOTSettingsPanel.Controls.Add(this.lblProgMode, 2, 0);
            this.MOTSettingsPanel.Controls.Add(this.txtPrgrPassw, 0, 0);
            this.MOTSettingsPanel.Controls.Add(this.label13, 0, 0);
            this.MOTSettingsPanel.Name = "MOTSettingsPanel";
            // 
            // lblProgMode
            // 
            resources.ApplyResources(this.lblProgMode, "lblProgMode");
            this.lblProgMode.Name = "lblProgMode";
            // 
            // txtPrgrPassw
            // 
            this.txtPrgrPassw.AllowDecimal = false;
            this.txtPrgrPassw.AllowSpace = false;
            resources.ApplyResources(this.txtPrgrPassw, "txtPrgrPassw");
            this.txtPrgrPassw.DoubleValue = 0D;
            this.txtPrgrPassw.IntValue = 0;
            this.txtPrgrPassw.LongValue = ((long)(0));
            this.txtPrgrPassw.MaxLength = 7;
            this.txtPrgrPassw.MaxValue = 9999999D;
            this.txtPrgrPassw.MinValue = 0D;
            this.txtPrgrPassw.Name = "txtPrgrPassw";
            this.txtPrgrPassw.UIntValue = ((uint)(0u));
            this.txtPrgrPassw.OnNumericConstaintApplied += new Nice.Windows.Controls.NumericTextBox.NumericConstraintHandler(this.OnNumericConstaintApplied);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbLocked, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtPassword, 3, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // BBChannelsPanel
            // 
            resources.ApplyResources(this.BBChannelsPanel, "BBChannelsPanel");
            this.BBChannelsPanel.Controls.Add(this.cbCh2FunctionsBB, 3, 0);
            this.BBChannelsPanel.Controls.Add(this.label15, 2, 0);
            this.BBChannelsPanel.Controls.Add(this.cbCh1FunctionsBB, 1, 0);
            this.BBChannelsPanel.Controls.Add(this.label14, 0, 0);
            this.BBChannelsPanel.Name = "BBChannelsPanel";
            // 
            // cbCh2FunctionsBB
            // 
            resources.ApplyResources(this.cbCh2FunctionsBB, "cbCh2FunctionsBB");
            this.cbCh2FunctionsBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCh2FunctionsBB.FormattingEnabled = true;
            this.cbCh2FunctionsBB.Items.AddRange(new object[] {
            resources.GetString("cbCh2FunctionsBB.Items"),
            resources.GetString("cbCh2FunctionsBB.Items1"),
            resources.GetString("cbCh2FunctionsBB.Items2"),
            resources.GetString("cbCh2FunctionsBB.Items3"),
            resources.GetString("cbCh2FunctionsBB.Items4"),
            resources.GetString("cbCh2FunctionsBB.Items5")});
            this.cbCh2FunctionsBB.Name = "cbCh2FunctionsBB";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cbCh1FunctionsBB
            // 
            resources.ApplyResources(this.cbCh1FunctionsBB, "cbCh1FunctionsBB");
            this.cbCh1FunctionsBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCh1FunctionsBB.FormattingEnabled = true;
            this.cbCh1FunctionsBB.Items.AddRange(new object[] {
            resources.GetString("cbCh1FunctionsBB.Items"),
            resources.GetString("cbCh1FunctionsBB.Items1"),
            resources.GetString("cbCh1FunctionsBB.Items2"),
            resources.GetString("cbCh1FunctionsBB.Items3"),
            resources.GetString("cbCh1FunctionsBB.Items4"),
            resources.GetString("cbCh1FunctionsBB.Items5")});
            this.cbCh1FunctionsBB.Name = "cbCh1FunctionsBB";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // MoonSettingsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MoonSettingsPanel";
            this.groupBox.ResumeLayout(false);
            this.ChannelsPanel.ResumeLayout(false);
            this.ChannelsPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerH1)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTimerH2)).EndInit();
            this.TransponderSettingsPanel.ResumeLayout(false);
            this.TransponderSettingsPanel.PerformLayout();
            this.MOTSettingsPanel.ResumeLayout(false);
            this.MOTSettingsPanel.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.BBChannelsPanel.ResumeLayout(false);
            this.BBChannelsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel ChannelsPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.NumericUpDown udTimerS1;
        private System.Windows.Forms.NumericUpDown udTimerM1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown udTimerH1;
        private System.Windows.Forms.CheckBox cbLocked;
        private Nice.Windows.Controls.NumericTextBox txtPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.NumericUpDown udTimerS2;
        private System.Windows.Forms.NumericUpDown udTimerM2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown udTimerH2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbCh1Functions;
        private System.Windows.Forms.ComboBox cbCh2Functions;
        private System.Windows.Forms.ComboBox cbCardType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel TransponderSettingsPanel;
        private System.Windows.Forms.TableLayoutPanel MOTSettingsPanel;
        private Nice.Windows.Controls.NumericTextBox txtPrgrPassw;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel BBChannelsPanel;
        private System.Windows.Forms.ComboBox cbCh2FunctionsBB;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbCh1FunctionsBB;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblProgMode;
        private System.Windows.Forms.Label label16;
    }
}
