#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1584

namespace Nice.BluePC.ControlUnits.SMXI.Controls
{
    partial class SMXIInsertCodePanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMXIInsertCodePanel));
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ButtonsCheck = new System.Windows.Forms.CheckBox();
            this.lblButtons = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbButton4 = new System.Windows.Forms.RadioButton();
            this.cbButton3 = new System.Windows.Forms.RadioButton();
            this.cbButton2 = new System.Windows.Forms.RadioButton();
            this.cbButton1 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.btnAdd, "btnAdd");
            resources.ApplyResources(this.btnSearch, "btnSearch");
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            resources.ApplyResources(this.lblTitle, "lblTitle");

            this.groupBox.Controls.Add(this.tableLayoutPanel6);
            this.groupBox.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.SetChildIndex(this.label6, 0);
            this.groupBox.Controls.SetChildIndex(this.tableLayoutPanel6, 0);

            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cbFunction, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblFunction, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.ButtonsCheck);
            this.panel8.Controls.Add(this.lblButtons);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // ButtonsCheck
            // 
            resources.ApplyResources(this.ButtonsCheck, "ButtonsCheck");
            this.ButtonsCheck.BackColor = System.Drawing.SystemColors.Window;
            this.ButtonsCheck.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ButtonsCheck.FlatAppearance.BorderSize = 0;
            this.ButtonsCheck.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.ButtonsCheck.ForeColor = System.Drawing.Color.Black;
            this.ButtonsCheck.Name = "ButtonsCheck";
            this.ButtonsCheck.UseVisualStyleBackColor = false;
            // 
            // lblButtons
            // 
            resources.ApplyResources(this.lblButtons, "lblButtons");
            this.lblButtons.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblButtons.Name = "lblButtons";
            // 
            // cbFunction
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.cbFunction, 2);
            resources.ApplyResources(this.cbFunction, "cbFunction");
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Items.AddRange(new object[] {
            resources.GetString("cbFunction.Items"),
            resources.GetString("cbFunction.Items1"),
            resources.GetString("cbFunction.Items2"),
            resources.GetString("cbFunction.Items3"),
            resources.GetString("cbFunction.Items4")});
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbFunction_DrawItem);
            this.cbFunction.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbFunction_MouseUp);
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            this.lblFunction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFunction.Name = "lblFunction";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbButton4);
            this.panel2.Controls.Add(this.cbButton3);
            this.panel2.Controls.Add(this.cbButton2);
            this.panel2.Controls.Add(this.cbButton1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // cbButton4
            // 
            resources.ApplyResources(this.cbButton4, "cbButton4");
            this.cbButton4.Name = "cbButton4";
            this.cbButton4.TabStop = true;
            this.cbButton4.UseVisualStyleBackColor = true;
            this.cbButton4.Click += new System.EventHandler(this.cbButton1_Click);
            // 
            // cbButton3
            // 
            resources.ApplyResources(this.cbButton3, "cbButton3");
            this.cbButton3.Name = "cbButton3";
            this.cbButton3.TabStop = true;
            this.cbButton3.UseVisualStyleBackColor = true;
            this.cbButton3.Click += new System.EventHandler(this.cbButton1_Click);
            // 
            // cbButton2
            // 
            resources.ApplyResources(this.cbButton2, "cbButton2");
            this.cbButton2.Name = "cbButton2";
            this.cbButton2.TabStop = true;
            this.cbButton2.UseVisualStyleBackColor = true;
            this.cbButton2.Click += new System.EventHandler(this.cbButton1_Click);
            // 
            // cbButton1
            // 
            resources.ApplyResources(this.cbButton1, "cbButton1");
            this.cbButton1.Name = "cbButton1";
            this.cbButton1.TabStop = true;
            this.cbButton1.UseVisualStyleBackColor = true;
            this.cbButton1.Click += new System.EventHandler(this.cbButton1_Click);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.textBox3, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // textBox3
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.textBox3, 3);
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.Window;
            this.label6.Name = "label6";
            // 
            // SMXIInsertCodePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SMXIInsertCodePanel";
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton cbButton4;
        private System.Windows.Forms.RadioButton cbButton3;
        private System.Windows.Forms.RadioButton cbButton2;
        private System.Windows.Forms.RadioButton cbButton1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox ButtonsCheck;
        private System.Windows.Forms.Label lblButtons;
    }
}
#pragma warning restore 1591
#pragma warning restore 1587
#pragma warning restore 1584
