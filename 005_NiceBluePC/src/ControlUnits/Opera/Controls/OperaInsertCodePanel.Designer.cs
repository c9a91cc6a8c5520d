namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    partial class OperaInsertCodePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaInsertCodePanel));
            this.FunctionSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.ButtonsPanel = new System.Windows.Forms.Panel();
            this.rbButton4 = new System.Windows.Forms.RadioButton();
            this.rbButton3 = new System.Windows.Forms.RadioButton();
            this.rbButton2 = new System.Windows.Forms.RadioButton();
            this.rbButton1 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ButtonsCheck = new System.Windows.Forms.CheckBox();
            this.lblButtons = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.FunctionsCheck = new System.Windows.Forms.CheckBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.AuthGroupPanel = new System.Windows.Forms.Panel();
            this.cbHour4 = new System.Windows.Forms.CheckBox();
            this.cbHour2 = new System.Windows.Forms.CheckBox();
            this.cbHour3 = new System.Windows.Forms.CheckBox();
            this.cbHour1 = new System.Windows.Forms.CheckBox();
            this.lblT48 = new System.Windows.Forms.Label();
            this.cbT4Group = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.cbPriority = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFunctionsHeader = new System.Windows.Forms.Label();
            this.lblOperaHeader = new System.Windows.Forms.Label();
            this.OperaSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.t4panel = new System.Windows.Forms.Panel();
            this.T4GroupCheck = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.authGroupCheck = new System.Windows.Forms.CheckBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.PriorityCheck = new System.Windows.Forms.CheckBox();
            this.groupBox.SuspendLayout();
            this.FunctionSettingsPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.AuthGroupPanel.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.OperaSettingsPanel.SuspendLayout();
            this.t4panel.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.OperaSettingsPanel);
            this.groupBox.Controls.Add(this.lblOperaHeader);
            this.groupBox.Controls.Add(this.FunctionSettingsPanel);
            this.groupBox.Controls.Add(this.lblFunctionsHeader);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.SetChildIndex(this.lblFunctionsHeader, 0);
            this.groupBox.Controls.SetChildIndex(this.FunctionSettingsPanel, 0);
            this.groupBox.Controls.SetChildIndex(this.lblOperaHeader, 0);
            this.groupBox.Controls.SetChildIndex(this.OperaSettingsPanel, 0);
            // 
            // FunctionSettingsPanel
            // 
            resources.ApplyResources(this.FunctionSettingsPanel, "FunctionSettingsPanel");
            this.FunctionSettingsPanel.Controls.Add(this.cbMode, 3, 0);
            this.FunctionSettingsPanel.Controls.Add(this.cbFunction, 4, 0);
            this.FunctionSettingsPanel.Controls.Add(this.ButtonsPanel, 1, 0);
            this.FunctionSettingsPanel.Controls.Add(this.panel2, 0, 0);
            this.FunctionSettingsPanel.Controls.Add(this.panel6, 2, 0);
           
            this.FunctionSettingsPanel.Name = "FunctionSettingsPanel";
            // 
            // cbMode
            // 
            resources.ApplyResources(this.cbMode, "cbMode");
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Items.AddRange(new object[] {
            resources.GetString("cbMode.Items"),
            resources.GetString("cbMode.Items1")});
            this.cbMode.Name = "cbMode";
            this.cbMode.SelectionChangeCommitted += new System.EventHandler(this.cbMode_SelectionChangeCommitted);
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // cbFunction
            // 
            this.FunctionSettingsPanel.SetColumnSpan(this.cbFunction, 2);
            resources.ApplyResources(this.cbFunction, "cbFunction");
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.Items.AddRange(new object[] {
            resources.GetString("cbFunction.Items"),
            resources.GetString("cbFunction.Items1"),
            resources.GetString("cbFunction.Items2"),
            resources.GetString("cbFunction.Items3"),
            resources.GetString("cbFunction.Items4"),
            resources.GetString("cbFunction.Items5"),
            resources.GetString("cbFunction.Items6"),
            resources.GetString("cbFunction.Items7"),
            resources.GetString("cbFunction.Items8"),
            resources.GetString("cbFunction.Items9"),
            resources.GetString("cbFunction.Items10"),
            resources.GetString("cbFunction.Items11"),
            resources.GetString("cbFunction.Items12"),
            resources.GetString("cbFunction.Items13"),
            resources.GetString("cbFunction.Items14")});
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbFunction_MouseDown);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.rbButton4);
            this.ButtonsPanel.Controls.Add(this.rbButton3);
            this.ButtonsPanel.Controls.Add(this.rbButton2);
            this.ButtonsPanel.Controls.Add(this.rbButton1);
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            this.ButtonsPanel.Name = "ButtonsPanel";
            // 
            // rbButton4
            // 
            resources.ApplyResources(this.rbButton4, "rbButton4");
            this.rbButton4.Name = "rbButton4";
            this.rbButton4.UseVisualStyleBackColor = true;
            this.rbButton4.Click += new System.EventHandler(this.rbButton1_Click);
            // 
            // rbButton3
            // 
            resources.ApplyResources(this.rbButton3, "rbButton3");
            this.rbButton3.Name = "rbButton3";
            this.rbButton3.UseVisualStyleBackColor = true;
            this.rbButton3.Click += new System.EventHandler(this.rbButton1_Click);
            // 
            // rbButton2
            // 
            resources.ApplyResources(this.rbButton2, "rbButton2");
            this.rbButton2.Name = "rbButton2";
            this.rbButton2.UseVisualStyleBackColor = true;
            this.rbButton2.Click += new System.EventHandler(this.rbButton1_Click);
            this.rbButton2.CheckedChanged += new System.EventHandler(this.rbButton2_CheckedChanged);
            // 
            // rbButton1
            // 
            resources.ApplyResources(this.rbButton1, "rbButton1");
            this.rbButton1.Name = "rbButton1";
            this.rbButton1.UseVisualStyleBackColor = true;
            this.rbButton1.Click += new System.EventHandler(this.rbButton1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ButtonsCheck);
            this.panel2.Controls.Add(this.lblButtons);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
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
            // panel6
            // 
            this.panel6.Controls.Add(this.FunctionsCheck);
            this.panel6.Controls.Add(this.lblFunction);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // FunctionsCheck
            // 
            resources.ApplyResources(this.FunctionsCheck, "FunctionsCheck");
            this.FunctionsCheck.Name = "FunctionsCheck";
            this.FunctionsCheck.UseVisualStyleBackColor = true;
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            this.lblFunction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFunction.Name = "lblFunction";
            // 
            // AuthGroupPanel
            // 
            resources.ApplyResources(this.AuthGroupPanel, "AuthGroupPanel");
            this.OperaSettingsPanel.SetColumnSpan(this.AuthGroupPanel, 2);
            this.AuthGroupPanel.Controls.Add(this.cbHour4);
            this.AuthGroupPanel.Controls.Add(this.cbHour2);
            this.AuthGroupPanel.Controls.Add(this.cbHour3);
            this.AuthGroupPanel.Controls.Add(this.cbHour1);
            this.AuthGroupPanel.Name = "AuthGroupPanel";
            // 
            // cbHour4
            // 
            resources.ApplyResources(this.cbHour4, "cbHour4");
            this.cbHour4.Name = "cbHour4";
            this.cbHour4.UseVisualStyleBackColor = true;
            this.cbHour4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbHour2_MouseDown);
            // 
            // cbHour2
            // 
            resources.ApplyResources(this.cbHour2, "cbHour2");
            this.cbHour2.Name = "cbHour2";
            this.cbHour2.UseVisualStyleBackColor = true;
            this.cbHour2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbHour2_MouseDown);
            // 
            // cbHour3
            // 
            resources.ApplyResources(this.cbHour3, "cbHour3");
            this.cbHour3.Name = "cbHour3";
            this.cbHour3.UseVisualStyleBackColor = true;
            this.cbHour3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbHour2_MouseDown);
            // 
            // cbHour1
            // 
            resources.ApplyResources(this.cbHour1, "cbHour1");
            this.cbHour1.Name = "cbHour1";
            this.cbHour1.UseVisualStyleBackColor = true;
            this.cbHour1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbHour2_MouseDown);
            // 
            // lblT48
            // 
            resources.ApplyResources(this.lblT48, "lblT48");
            this.lblT48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblT48.Name = "lblT48";
            // 
            // cbT4Group
            // 
            this.cbT4Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbT4Group, "cbT4Group");
            this.cbT4Group.FormattingEnabled = true;
            this.cbT4Group.Items.AddRange(new object[] {
            resources.GetString("cbT4Group.Items"),
            resources.GetString("cbT4Group.Items1"),
            resources.GetString("cbT4Group.Items2"),
            resources.GetString("cbT4Group.Items3"),
            resources.GetString("cbT4Group.Items4"),
            resources.GetString("cbT4Group.Items5"),
            resources.GetString("cbT4Group.Items6"),
            resources.GetString("cbT4Group.Items7"),
            resources.GetString("cbT4Group.Items8"),
            resources.GetString("cbT4Group.Items9"),
            resources.GetString("cbT4Group.Items10"),
            resources.GetString("cbT4Group.Items11"),
            resources.GetString("cbT4Group.Items12"),
            resources.GetString("cbT4Group.Items13"),
            resources.GetString("cbT4Group.Items14"),
            resources.GetString("cbT4Group.Items15")});
            this.cbT4Group.Name = "cbT4Group";
            this.cbT4Group.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbT4Group_MouseDown);
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPriority.Name = "lblPriority";
            // 
            // cbPriority
            // 
            this.cbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPriority, "cbPriority");
            this.cbPriority.FormattingEnabled = true;
            this.cbPriority.Items.AddRange(new object[] {
            resources.GetString("cbPriority.Items"),
            resources.GetString("cbPriority.Items1"),
            resources.GetString("cbPriority.Items2"),
            resources.GetString("cbPriority.Items3")});
            this.cbPriority.Name = "cbPriority";
            this.cbPriority.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbPriority_MouseDown);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.textBox3, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.SetColumnSpan(this.textBox3, 3);
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // lblFunctionsHeader
            // 
            this.lblFunctionsHeader.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblFunctionsHeader, "lblFunctionsHeader");
            this.lblFunctionsHeader.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFunctionsHeader.Name = "lblFunctionsHeader";
            // 
            // lblOperaHeader
            // 
            this.lblOperaHeader.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblOperaHeader, "lblOperaHeader");
            this.lblOperaHeader.ForeColor = System.Drawing.SystemColors.Window;
            this.lblOperaHeader.Name = "lblOperaHeader";
            // 
            // OperaSettingsPanel
            // 
            resources.ApplyResources(this.OperaSettingsPanel, "OperaSettingsPanel");
            this.OperaSettingsPanel.Controls.Add(this.t4panel, 0, 0);
            this.OperaSettingsPanel.Controls.Add(this.cbT4Group, 1, 0);
            this.OperaSettingsPanel.Controls.Add(this.cbPriority, 1, 1);
            this.OperaSettingsPanel.Controls.Add(this.AuthGroupPanel, 4, 0);
            this.OperaSettingsPanel.Controls.Add(this.panel8, 2, 0);
            this.OperaSettingsPanel.Controls.Add(this.panel9, 0, 1);
            this.OperaSettingsPanel.Name = "OperaSettingsPanel";
            // 
            // t4panel
            // 
            this.t4panel.Controls.Add(this.T4GroupCheck);
            this.t4panel.Controls.Add(this.lblT48);
            resources.ApplyResources(this.t4panel, "t4panel");
            this.t4panel.Name = "t4panel";
            // 
            // T4GroupCheck
            // 
            resources.ApplyResources(this.T4GroupCheck, "T4GroupCheck");
            this.T4GroupCheck.Name = "T4GroupCheck";
            this.T4GroupCheck.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.OperaSettingsPanel.SetColumnSpan(this.panel8, 2);
            this.panel8.Controls.Add(this.authGroupCheck);
            this.panel8.Controls.Add(this.lblHour);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // authGroupCheck
            // 
            resources.ApplyResources(this.authGroupCheck, "authGroupCheck");
            this.authGroupCheck.Name = "authGroupCheck";
            this.authGroupCheck.UseVisualStyleBackColor = true;
            // 
            // lblHour
            // 
            resources.ApplyResources(this.lblHour, "lblHour");
            this.lblHour.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHour.Name = "lblHour";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.PriorityCheck);
            this.panel9.Controls.Add(this.lblPriority);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // PriorityCheck
            // 
            resources.ApplyResources(this.PriorityCheck, "PriorityCheck");
            this.PriorityCheck.Name = "PriorityCheck";
            this.PriorityCheck.UseVisualStyleBackColor = true;
            // 
            // OperaInsertCodePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperaInsertCodePanel";
            this.groupBox.ResumeLayout(false);
            this.FunctionSettingsPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.ButtonsPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.AuthGroupPanel.ResumeLayout(false);
            this.AuthGroupPanel.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.OperaSettingsPanel.ResumeLayout(false);
            this.t4panel.ResumeLayout(false);
            this.t4panel.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel FunctionSettingsPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
       
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.ComboBox cbT4Group;
        private System.Windows.Forms.Label lblT48;
        private System.Windows.Forms.ComboBox cbPriority;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Panel AuthGroupPanel;
        private System.Windows.Forms.CheckBox cbHour4;
        private System.Windows.Forms.CheckBox cbHour3;
        private System.Windows.Forms.CheckBox cbHour2;
        private System.Windows.Forms.CheckBox cbHour1;
        private System.Windows.Forms.Panel ButtonsPanel;
        public System.Windows.Forms.Label lblFunctionsHeader;
        public System.Windows.Forms.Label lblOperaHeader;
        private System.Windows.Forms.TableLayoutPanel OperaSettingsPanel;
        private System.Windows.Forms.RadioButton rbButton1;
        private System.Windows.Forms.RadioButton rbButton4;
        private System.Windows.Forms.RadioButton rbButton3;
        private System.Windows.Forms.RadioButton rbButton2;
        private System.Windows.Forms.Panel t4panel;
        private System.Windows.Forms.CheckBox T4GroupCheck;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ButtonsCheck;
        private System.Windows.Forms.Label lblButtons;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox FunctionsCheck;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.CheckBox authGroupCheck;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox PriorityCheck;
        private System.Windows.Forms.ComboBox cbMode;
    }
}
