namespace Nice.BluePC.ControlUnits.Controls
{
    partial class InsertCodePanel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertCodePanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Footer = new System.Windows.Forms.Panel();
            this.ToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelete = new Nice.Windows.Controls.NiceButton();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnUpdate = new Nice.Windows.Controls.NiceButton();
            this.btnAdd = new Nice.Windows.Controls.NiceButton();
            this.cbAutoInsert = new System.Windows.Forms.CheckBox();
            this.CodePanel = new System.Windows.Forms.TableLayoutPanel();
            this.chkOrig = new System.Windows.Forms.CheckBox();
            this.txtRND = new Nice.Windows.Controls.NumericTextBox();
            this.txtCode = new Nice.Windows.Controls.NumericTextBox();
            this.lblOrig = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRND = new System.Windows.Forms.Label();
            this.SelectRemotePanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbRemoteFamily = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ReceiveTimer = new System.Windows.Forms.Timer(this.components);
            this.DescriptionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.NameCheck = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.NotesCheck = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ToCodePanel = new System.Windows.Forms.TableLayoutPanel();
            this.txtCodesAmount = new Nice.Windows.Controls.NumericTextBox();
            this.txtStep = new Nice.Windows.Controls.NumericTextBox();
            this.txtToCode = new Nice.Windows.Controls.NumericTextBox();
            this.btnVerify = new Nice.Windows.Controls.NiceButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.niceButton1 = new Nice.Windows.Controls.NiceButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SearchFooter = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancelSearch = new Nice.Windows.Controls.NiceButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSearch = new Nice.Windows.Controls.NiceButton();
            this.cbAutoSearch = new System.Windows.Forms.CheckBox();
            this.dgMemory = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Original = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Buttons = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Function = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsSearch = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox.SuspendLayout();
            this.Footer.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.CodePanel.SuspendLayout();
            this.SelectRemotePanel.SuspendLayout();
            this.DescriptionPanel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.ToCodePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SearchFooter.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.dgMemory);
            this.groupBox.Controls.Add(this.panel3);
            this.groupBox.Controls.Add(this.DescriptionPanel);
            this.groupBox.Controls.Add(this.ToCodePanel);
            this.groupBox.Controls.Add(this.CodePanel);
            this.groupBox.Controls.Add(this.SelectRemotePanel);
            this.groupBox.Controls.Add(this.Footer);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // Footer
            // 
            this.Footer.Controls.Add(this.ToolBar);
            resources.ApplyResources(this.Footer, "Footer");
            this.Footer.Name = "Footer";
            // 
            // ToolBar
            // 
            this.ToolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            resources.ApplyResources(this.ToolBar, "ToolBar");
            this.ToolBar.Controls.Add(this.btnDelete, 1, 0);
            this.ToolBar.Controls.Add(this.btnCancel, 2, 0);
            this.ToolBar.Controls.Add(this.panel1, 3, 0);
            this.ToolBar.Controls.Add(this.cbAutoInsert, 0, 0);
            this.ToolBar.Name = "ToolBar";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ExtraData = null;
            this.btnDelete.Focusable = true;
            this.btnDelete.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnDelete.GlassEffect = false;
            this.btnDelete.ImageIndex = 3;
            this.btnDelete.ImageList = null;
            this.btnDelete.IsDefault = false;
            this.btnDelete.IsTabButton = false;
            this.btnDelete.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RoundFactor = 3;
            this.btnDelete.ShadowColor = System.Drawing.Color.Empty;
            this.btnDelete.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnDelete.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.ToggleButton = false;
            this.btnDelete.UseDisabledImage = false;
            this.btnDelete.UseStyle = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnCancel.GlassEffect = false;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 3;
            this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnUpdate);
            this.panel5.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.White;
            this.btnUpdate.BorderColor = System.Drawing.Color.Black;
            this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdate.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.ExtraData = null;
            this.btnUpdate.Focusable = true;
            this.btnUpdate.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnUpdate.GlassEffect = false;
            this.btnUpdate.ImageIndex = 3;
            this.btnUpdate.ImageList = null;
            this.btnUpdate.IsDefault = true;
            this.btnUpdate.IsTabButton = false;
            this.btnUpdate.KeyCode = System.Windows.Forms.Keys.None;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.RoundFactor = 3;
            this.btnUpdate.ShadowColor = System.Drawing.Color.Empty;
            this.btnUpdate.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnUpdate.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnUpdate.TextColor = System.Drawing.Color.White;
            this.btnUpdate.ToggleButton = false;
            this.btnUpdate.UseDisabledImage = false;
            this.btnUpdate.UseStyle = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BorderColor = System.Drawing.Color.Black;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ExtraData = null;
            this.btnAdd.Focusable = true;
            this.btnAdd.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnAdd.GlassEffect = false;
            this.btnAdd.ImageIndex = 3;
            this.btnAdd.ImageList = null;
            this.btnAdd.IsDefault = true;
            this.btnAdd.IsTabButton = false;
            this.btnAdd.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RoundFactor = 3;
            this.btnAdd.ShadowColor = System.Drawing.Color.Empty;
            this.btnAdd.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnAdd.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.ToggleButton = false;
            this.btnAdd.UseDisabledImage = false;
            this.btnAdd.UseStyle = true;
            this.btnAdd.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbAutoInsert
            // 
            resources.ApplyResources(this.cbAutoInsert, "cbAutoInsert");
            this.cbAutoInsert.Name = "cbAutoInsert";
            this.cbAutoInsert.UseVisualStyleBackColor = true;
            this.cbAutoInsert.CheckStateChanged += new System.EventHandler(this.cbAutoInsert_CheckStateChanged);
            // 
            // CodePanel
            // 
            resources.ApplyResources(this.CodePanel, "CodePanel");
            this.CodePanel.Controls.Add(this.chkOrig, 3, 0);
            this.CodePanel.Controls.Add(this.txtRND, 5, 0);
            this.CodePanel.Controls.Add(this.txtCode, 1, 0);
            this.CodePanel.Controls.Add(this.lblOrig, 2, 0);
            this.CodePanel.Controls.Add(this.lblCode, 0, 0);
            this.CodePanel.Controls.Add(this.lblRND, 4, 0);
            this.CodePanel.Name = "CodePanel";
            // 
            // chkOrig
            // 
            resources.ApplyResources(this.chkOrig, "chkOrig");
            this.chkOrig.BackColor = System.Drawing.SystemColors.Window;
            this.chkOrig.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.chkOrig.FlatAppearance.BorderSize = 0;
            this.chkOrig.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.chkOrig.ForeColor = System.Drawing.Color.Black;
            this.chkOrig.Name = "chkOrig";
            this.chkOrig.UseVisualStyleBackColor = false;
            // 
            // txtRND
            // 
            this.txtRND.AllowDecimal = false;
            this.txtRND.AllowSpace = false;
            resources.ApplyResources(this.txtRND, "txtRND");
            this.txtRND.DoubleValue = 0D;
            this.txtRND.IntValue = 0;
            this.txtRND.LongValue = ((long)(0));
            this.txtRND.MaxLength = 32767;
            this.txtRND.MaxValue = 65535D;
            this.txtRND.MinValue = 0D;
            this.txtRND.Name = "txtRND";
            this.txtRND.UIntValue = ((uint)(0u));
            // 
            // txtCode
            // 
            this.txtCode.AllowDecimal = false;
            this.txtCode.AllowSpace = false;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.DoubleValue = 0D;
            this.txtCode.IntValue = 0;
            this.txtCode.LongValue = ((long)(0));
            this.txtCode.MaxLength = 8;
            this.txtCode.MaxValue = 99999999D;
            this.txtCode.MinValue = 0D;
            this.txtCode.Name = "txtCode";
            this.txtCode.UIntValue = ((uint)(0u));
            this.txtCode.OnNumericConstaintApplied += new Nice.Windows.Controls.NumericTextBox.NumericConstraintHandler(this.OnNumericConstaintApplied);
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // lblOrig
            // 
            resources.ApplyResources(this.lblOrig, "lblOrig");
            this.lblOrig.Name = "lblOrig";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblRND
            // 
            resources.ApplyResources(this.lblRND, "lblRND");
            this.lblRND.Name = "lblRND";
            // 
            // SelectRemotePanel
            // 
            resources.ApplyResources(this.SelectRemotePanel, "SelectRemotePanel");
            this.SelectRemotePanel.Controls.Add(this.cbRemoteFamily, 2, 0);
            this.SelectRemotePanel.Controls.Add(this.label4, 0, 0);
            this.SelectRemotePanel.Name = "SelectRemotePanel";
            // 
            // cbRemoteFamily
            // 
            this.cbRemoteFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbRemoteFamily.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.SelectRemotePanel.SetColumnSpan(this.cbRemoteFamily, 3);
            resources.ApplyResources(this.cbRemoteFamily, "cbRemoteFamily");
            this.cbRemoteFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRemoteFamily.Items.AddRange(new object[] {
            resources.GetString("cbRemoteFamily.Items"),
            resources.GetString("cbRemoteFamily.Items1")});
            this.cbRemoteFamily.Name = "cbRemoteFamily";
            this.cbRemoteFamily.SelectionChangeCommitted += new System.EventHandler(this.cbRemoteFamily_SelectionChangeCommitted);
            this.cbRemoteFamily.SelectedIndexChanged += new System.EventHandler(this.cbRemoteFamily_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.SelectRemotePanel.SetColumnSpan(this.label4, 2);
            this.label4.Name = "label4";
            // 
            // DescriptionPanel
            // 
            resources.ApplyResources(this.DescriptionPanel, "DescriptionPanel");
            this.DescriptionPanel.Controls.Add(this.txtNotes, 1, 1);
            this.DescriptionPanel.Controls.Add(this.txtDescription, 1, 0);
            this.DescriptionPanel.Controls.Add(this.panel6, 0, 0);
            this.DescriptionPanel.Controls.Add(this.panel7, 0, 1);
            this.DescriptionPanel.Name = "DescriptionPanel";
            // 
            // txtNotes
            // 
            this.DescriptionPanel.SetColumnSpan(this.txtNotes, 5);
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            // 
            // txtDescription
            // 
            this.DescriptionPanel.SetColumnSpan(this.txtDescription, 5);
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.NameCheck);
            this.panel6.Controls.Add(this.label7);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // NameCheck
            // 
            resources.ApplyResources(this.NameCheck, "NameCheck");
            this.NameCheck.BackColor = System.Drawing.SystemColors.Window;
            this.NameCheck.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.NameCheck.FlatAppearance.BorderSize = 0;
            this.NameCheck.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.NameCheck.ForeColor = System.Drawing.Color.Black;
            this.NameCheck.Name = "NameCheck";
            this.NameCheck.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.NotesCheck);
            this.panel7.Controls.Add(this.label5);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // NotesCheck
            // 
            resources.ApplyResources(this.NotesCheck, "NotesCheck");
            this.NotesCheck.BackColor = System.Drawing.SystemColors.Window;
            this.NotesCheck.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.NotesCheck.FlatAppearance.BorderSize = 0;
            this.NotesCheck.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.NotesCheck.ForeColor = System.Drawing.Color.Black;
            this.NotesCheck.Name = "NotesCheck";
            this.NotesCheck.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // ToCodePanel
            // 
            resources.ApplyResources(this.ToCodePanel, "ToCodePanel");
            this.ToCodePanel.Controls.Add(this.txtCodesAmount, 1, 1);
            this.ToCodePanel.Controls.Add(this.txtStep, 3, 0);
            this.ToCodePanel.Controls.Add(this.txtToCode, 1, 0);
            this.ToCodePanel.Controls.Add(this.btnVerify, 3, 1);
            this.ToCodePanel.Controls.Add(this.label2, 0, 0);
            this.ToCodePanel.Controls.Add(this.label3, 2, 0);
            this.ToCodePanel.Controls.Add(this.label1, 0, 1);
            this.ToCodePanel.Name = "ToCodePanel";
            // 
            // txtCodesAmount
            // 
            this.txtCodesAmount.AllowDecimal = false;
            this.txtCodesAmount.AllowSpace = false;
            this.txtCodesAmount.DoubleValue = 0D;
            resources.ApplyResources(this.txtCodesAmount, "txtCodesAmount");
            this.txtCodesAmount.IntValue = 0;
            this.txtCodesAmount.LongValue = ((long)(0));
            this.txtCodesAmount.MaxLength = 32767;
            this.txtCodesAmount.MaxValue = 65534D;
            this.txtCodesAmount.MinValue = 0D;
            this.txtCodesAmount.Name = "txtCodesAmount";
            this.txtCodesAmount.UIntValue = ((uint)(0u));
            // 
            // txtStep
            // 
            this.txtStep.AllowDecimal = false;
            this.txtStep.AllowSpace = false;
            this.ToCodePanel.SetColumnSpan(this.txtStep, 2);
            resources.ApplyResources(this.txtStep, "txtStep");
            this.txtStep.DoubleValue = 0D;
            this.txtStep.IntValue = 0;
            this.txtStep.LongValue = ((long)(0));
            this.txtStep.MaxLength = 32767;
            this.txtStep.MaxValue = double.MaxValue;
            this.txtStep.MinValue = 0D;
            this.txtStep.Name = "txtStep";
            this.txtStep.UIntValue = ((uint)(0u));
            this.txtStep.OnNumericConstaintApplied += new Nice.Windows.Controls.NumericTextBox.NumericConstraintHandler(this.OnNumericConstaintApplied);
            // 
            // txtToCode
            // 
            this.txtToCode.AllowDecimal = false;
            this.txtToCode.AllowSpace = false;
            resources.ApplyResources(this.txtToCode, "txtToCode");
            this.txtToCode.DoubleValue = 0D;
            this.txtToCode.IntValue = 0;
            this.txtToCode.LongValue = ((long)(0));
            this.txtToCode.MaxLength = 8;
            this.txtToCode.MaxValue = 99999999D;
            this.txtToCode.MinValue = 0D;
            this.txtToCode.Name = "txtToCode";
            this.txtToCode.UIntValue = ((uint)(0u));
            this.txtToCode.OnNumericConstaintApplied += new Nice.Windows.Controls.NumericTextBox.NumericConstraintHandler(this.OnNumericConstaintApplied);
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = System.Drawing.Color.White;
            this.btnVerify.BorderColor = System.Drawing.Color.Black;
            this.ToCodePanel.SetColumnSpan(this.btnVerify, 2);
            this.btnVerify.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVerify.DisabledColor = System.Drawing.Color.LightGray;
            this.btnVerify.ExtraData = null;
            this.btnVerify.Focusable = true;
            this.btnVerify.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnVerify, "btnVerify");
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
            this.btnVerify.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnVerify.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnVerify.TextColor = System.Drawing.Color.White;
            this.btnVerify.ToggleButton = false;
            this.btnVerify.UseDisabledImage = false;
            this.btnVerify.UseStyle = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.tableLayoutPanel1.SetColumnSpan(this.checkBox1, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // niceButton1
            // 
            this.niceButton1.BackColor = System.Drawing.Color.White;
            this.niceButton1.BorderColor = System.Drawing.Color.Black;
            this.niceButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton1.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.niceButton1, "niceButton1");
            this.niceButton1.ExtraData = null;
            this.niceButton1.Focusable = true;
            this.niceButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            this.niceButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.niceButton1.GlassEffect = false;
            this.niceButton1.ImageIndex = 3;
            this.niceButton1.ImageList = null;
            this.niceButton1.IsDefault = false;
            this.niceButton1.IsTabButton = false;
            this.niceButton1.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton1.Name = "niceButton1";
            this.niceButton1.RoundFactor = 3;
            this.niceButton1.ShadowColor = System.Drawing.Color.Empty;
            this.niceButton1.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.niceButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton1.TextColor = System.Drawing.Color.White;
            this.niceButton1.ToggleButton = false;
            this.niceButton1.UseDisabledImage = false;
            this.niceButton1.UseStyle = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.SearchFooter);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // SearchFooter
            // 
            this.SearchFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            resources.ApplyResources(this.SearchFooter, "SearchFooter");
            this.SearchFooter.Controls.Add(this.btnCancelSearch, 2, 0);
            this.SearchFooter.Controls.Add(this.panel4, 3, 0);
            this.SearchFooter.Controls.Add(this.cbAutoSearch, 0, 0);
            this.SearchFooter.Name = "SearchFooter";
            // 
            // btnCancelSearch
            // 
            this.btnCancelSearch.BackColor = System.Drawing.Color.White;
            this.btnCancelSearch.BorderColor = System.Drawing.Color.Black;
            this.btnCancelSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelSearch.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
            this.btnCancelSearch.ExtraData = null;
            this.btnCancelSearch.Focusable = true;
            this.btnCancelSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancelSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnCancelSearch.GlassEffect = false;
            this.btnCancelSearch.ImageIndex = 3;
            this.btnCancelSearch.ImageList = null;
            this.btnCancelSearch.IsDefault = false;
            this.btnCancelSearch.IsTabButton = false;
            this.btnCancelSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancelSearch.Name = "btnCancelSearch";
            this.btnCancelSearch.RoundFactor = 3;
            this.btnCancelSearch.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancelSearch.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnCancelSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancelSearch.TextColor = System.Drawing.Color.White;
            this.btnCancelSearch.ToggleButton = false;
            this.btnCancelSearch.UseDisabledImage = false;
            this.btnCancelSearch.UseStyle = true;
            this.btnCancelSearch.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BorderColor = System.Drawing.Color.Black;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ExtraData = null;
            this.btnSearch.Focusable = true;
            this.btnSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnSearch.GlassEffect = false;
            this.btnSearch.ImageIndex = 3;
            this.btnSearch.ImageList = null;
            this.btnSearch.IsDefault = true;
            this.btnSearch.IsTabButton = false;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RoundFactor = 3;
            this.btnSearch.ShadowColor = System.Drawing.Color.Empty;
            this.btnSearch.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseDisabledImage = false;
            this.btnSearch.UseStyle = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbAutoSearch
            // 
            resources.ApplyResources(this.cbAutoSearch, "cbAutoSearch");
            this.cbAutoSearch.Name = "cbAutoSearch";
            this.cbAutoSearch.UseVisualStyleBackColor = true;
            // 
            // dgMemory
            // 
            this.dgMemory.AllowUserToAddRows = false;
            this.dgMemory.AllowUserToDeleteRows = false;
            this.dgMemory.AllowUserToResizeRows = false;
            this.dgMemory.AutoGenerateColumns = false;
            this.dgMemory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position,
            this.Original,
            this.Code,
            this.RND,
            this.Buttons,
            this.Function});
            this.dgMemory.DataSource = this.bsSearch;
            resources.ApplyResources(this.dgMemory, "dgMemory");
            this.dgMemory.Name = "dgMemory";
            this.dgMemory.RowHeadersVisible = false;
            this.dgMemory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMemory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMemory_CellDoubleClick);
            this.dgMemory.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgMemory_CellPainting);
            this.dgMemory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMemory_CellFormatting);
            // 
            // Position
            // 
            this.Position.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Position.DataPropertyName = "Address";
            this.Position.FillWeight = 7.472457F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            // 
            // Original
            // 
            this.Original.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Original.DataPropertyName = "Original";
            this.Original.FillWeight = 5.177665F;
            resources.ApplyResources(this.Original, "Original");
            this.Original.Name = "Original";
            this.Original.ReadOnly = true;
            this.Original.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Original.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Code
            // 
            this.Code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Code.DataPropertyName = "VirtualCode";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "00000000";
            this.Code.DefaultCellStyle = dataGridViewCellStyle1;
            this.Code.FillWeight = 12.80993F;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // RND
            // 
            this.RND.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RND.DataPropertyName = "Rnd";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RND.DefaultCellStyle = dataGridViewCellStyle2;
            this.RND.FillWeight = 8.539951F;
            resources.ApplyResources(this.RND, "RND");
            this.RND.Name = "RND";
            this.RND.ReadOnly = true;
            // 
            // Buttons
            // 
            this.Buttons.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Buttons.DataPropertyName = "Buttons";
            resources.ApplyResources(this.Buttons, "Buttons");
            this.Buttons.Name = "Buttons";
            this.Buttons.ReadOnly = true;
            // 
            // Function
            // 
            this.Function.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Function.DataPropertyName = "Function";
            resources.ApplyResources(this.Function, "Function");
            this.Function.Name = "Function";
            this.Function.ReadOnly = true;
            // 
            // InsertCodePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "InsertCodePanel";
            this.groupBox.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.CodePanel.ResumeLayout(false);
            this.CodePanel.PerformLayout();
            this.SelectRemotePanel.ResumeLayout(false);
            this.SelectRemotePanel.PerformLayout();
            this.DescriptionPanel.ResumeLayout(false);
            this.DescriptionPanel.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ToCodePanel.ResumeLayout(false);
            this.ToCodePanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.SearchFooter.ResumeLayout(false);
            this.SearchFooter.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSearch)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel Footer;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblRND;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TableLayoutPanel CodePanel;
        public System.Windows.Forms.TableLayoutPanel SelectRemotePanel;
        public System.Windows.Forms.TableLayoutPanel ToolBar;
        public Nice.Windows.Controls.NiceButton btnAdd;
        public Nice.Windows.Controls.NiceButton btnCancel;
        private System.Windows.Forms.Timer ReceiveTimer;
        public System.Windows.Forms.TableLayoutPanel DescriptionPanel;
        public System.Windows.Forms.TextBox txtNotes;
        public System.Windows.Forms.TextBox txtDescription;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TableLayoutPanel ToCodePanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Nice.Windows.Controls.NumericTextBox txtRND;
        private Nice.Windows.Controls.NumericTextBox txtStep;
        private System.Windows.Forms.CheckBox cbAutoInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBox1;
        public Nice.Windows.Controls.NiceButton niceButton1;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.TableLayoutPanel SearchFooter;
        private System.Windows.Forms.CheckBox cbAutoSearch;
        public Nice.Windows.Controls.NiceButton btnCancelSearch;
        private System.Windows.Forms.Panel panel4;
        public Nice.Windows.Controls.NiceButton btnSearch;
        public Nice.Windows.Controls.NiceButton btnDelete;
        private System.Windows.Forms.Panel panel5;
        public Nice.Windows.Controls.NiceButton btnUpdate;
        private System.Windows.Forms.ComboBox cbRemoteFamily;
        private System.Windows.Forms.BindingSource bsSearch;
        public System.Windows.Forms.DataGridView dgMemory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Original;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn RND;
        private System.Windows.Forms.DataGridViewTextBoxColumn Buttons;
        private System.Windows.Forms.DataGridViewTextBoxColumn Function;
        private System.Windows.Forms.Label label1;
        private Nice.Windows.Controls.NumericTextBox txtCodesAmount;
        private Nice.Windows.Controls.NiceButton btnVerify;
        protected Nice.Windows.Controls.NumericTextBox txtCode;
        protected Nice.Windows.Controls.NumericTextBox txtToCode;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox NameCheck;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox NotesCheck;
        private System.Windows.Forms.Label lblOrig;
        private System.Windows.Forms.CheckBox chkOrig;
    }
}
