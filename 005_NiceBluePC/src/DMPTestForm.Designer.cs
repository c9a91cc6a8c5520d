namespace Nice.BluePC
{
    partial class DMPTestForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Params");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.txtSrc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSrcInterface = new System.Windows.Forms.TextBox();
            this.txtDestInterface = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSend = new Nice.Windows.Controls.NiceButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.niceButton5 = new Nice.Windows.Controls.NiceButton();
            this.niceButton4 = new Nice.Windows.Controls.NiceButton();
            this.gvDmpLog = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Flags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxMenuDMP = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnReceive = new Nice.Windows.Controls.NiceButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.responsePanel = new Nice.BluePC.DMPCommandPanel();
            this.requestPanel = new Nice.BluePC.DMPCommandPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbSys = new System.Windows.Forms.CheckBox();
            this.cbEvt = new System.Windows.Forms.CheckBox();
            this.cbSet = new System.Windows.Forms.CheckBox();
            this.cbGet = new System.Windows.Forms.CheckBox();
            this.cbVis = new System.Windows.Forms.CheckBox();
            this.niceButton2 = new Nice.Windows.Controls.NiceButton();
            this.niceButton1 = new Nice.Windows.Controls.NiceButton();
            this.label8 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLoadParams = new Nice.Windows.Controls.NiceButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gvDepLog = new System.Windows.Forms.DataGridView();
            this.Timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Profile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxMenuDep = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Clera = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStopDEP = new Nice.Windows.Controls.NiceButton();
            this.txtDEPLog = new System.Windows.Forms.TextBox();
            this.btnStartDEP = new Nice.Windows.Controls.NiceButton();
            this.niceButton3 = new Nice.Windows.Controls.NiceButton();
            this.DEPTimer = new System.Windows.Forms.Timer(this.components);
            this.DMPTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDmpLog)).BeginInit();
            this.ctxMenuDMP.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepLog)).BeginInit();
            this.ctxMenuDep.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 21);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(498, 70);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(242, 218);
            this.textBox1.TabIndex = 11;
            // 
            // txtDest
            // 
            this.txtDest.Location = new System.Drawing.Point(311, 18);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new System.Drawing.Size(37, 20);
            this.txtDest.TabIndex = 14;
            this.txtDest.Text = "1";
            this.txtDest.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // txtSrc
            // 
            this.txtSrc.Location = new System.Drawing.Point(42, 18);
            this.txtSrc.Name = "txtSrc";
            this.txtSrc.Size = new System.Drawing.Size(39, 20);
            this.txtSrc.TabIndex = 15;
            this.txtSrc.Text = "1";
            this.txtSrc.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(267, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Dest. :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Src:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(82, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Src. EndPoint:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(354, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Dest. EndPoint:";
            // 
            // txtSrcInterface
            // 
            this.txtSrcInterface.Location = new System.Drawing.Point(162, 18);
            this.txtSrcInterface.Name = "txtSrcInterface";
            this.txtSrcInterface.Size = new System.Drawing.Size(39, 20);
            this.txtSrcInterface.TabIndex = 22;
            this.txtSrcInterface.Text = "4";
            this.txtSrcInterface.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // txtDestInterface
            // 
            this.txtDestInterface.Location = new System.Drawing.Point(440, 18);
            this.txtDestInterface.Name = "txtDestInterface";
            this.txtDestInterface.Size = new System.Drawing.Size(37, 20);
            this.txtDestInterface.TabIndex = 21;
            this.txtDestInterface.Text = "2";
            this.txtDestInterface.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSrcInterface);
            this.groupBox1.Controls.Add(this.txtDestInterface);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSrc);
            this.groupBox1.Controls.Add(this.txtDest);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(756, 46);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address";
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.BackColor = System.Drawing.Color.White;
            this.btnSend.BorderColor = System.Drawing.Color.Black;
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSend.DisabledColor = System.Drawing.Color.LightGray;
            this.btnSend.ExtraData = null;
            this.btnSend.Focusable = true;
            this.btnSend.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnSend.ImageIndex = 0;
            this.btnSend.ImageList = null;
            this.btnSend.IsDefault = false;
            this.btnSend.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSend.Location = new System.Drawing.Point(560, 6);
            this.btnSend.Name = "btnSend";
            this.btnSend.RoundFactor = 3;
            this.btnSend.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnSend.Size = new System.Drawing.Size(80, 25);
            this.btnSend.TabIndex = 12;
            this.btnSend.Text = "Send Cmd";
            this.btnSend.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSend.TextColor = System.Drawing.Color.White;
            this.btnSend.ToggleButton = false;
            this.btnSend.UseStyle = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(756, 522);
            this.tabControl1.TabIndex = 28;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.niceButton5);
            this.tabPage1.Controls.Add(this.niceButton4);
            this.tabPage1.Controls.Add(this.gvDmpLog);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.btnReceive);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.responsePanel);
            this.tabPage1.Controls.Add(this.requestPanel);
            this.tabPage1.Controls.Add(this.btnSend);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(748, 496);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Test DMP  Protocol";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // niceButton5
            // 
            this.niceButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.niceButton5.BackColor = System.Drawing.Color.White;
            this.niceButton5.BorderColor = System.Drawing.Color.Black;
            this.niceButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton5.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton5.ExtraData = null;
            this.niceButton5.Focusable = true;
            this.niceButton5.FocusedBorderColor = System.Drawing.Color.Orange;
            this.niceButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.niceButton5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.niceButton5.ImageIndex = 0;
            this.niceButton5.ImageList = null;
            this.niceButton5.IsDefault = false;
            this.niceButton5.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton5.Location = new System.Drawing.Point(380, 6);
            this.niceButton5.Name = "niceButton5";
            this.niceButton5.RoundFactor = 3;
            this.niceButton5.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.niceButton5.Size = new System.Drawing.Size(80, 25);
            this.niceButton5.TabIndex = 34;
            this.niceButton5.Text = "Load";
            this.niceButton5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton5.TextColor = System.Drawing.Color.White;
            this.niceButton5.ToggleButton = false;
            this.niceButton5.UseStyle = true;
            this.niceButton5.Click += new System.EventHandler(this.niceButton5_Click);
            // 
            // niceButton4
            // 
            this.niceButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.niceButton4.BackColor = System.Drawing.Color.White;
            this.niceButton4.BorderColor = System.Drawing.Color.Black;
            this.niceButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton4.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton4.ExtraData = null;
            this.niceButton4.Focusable = true;
            this.niceButton4.FocusedBorderColor = System.Drawing.Color.Orange;
            this.niceButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.niceButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.niceButton4.ImageIndex = 0;
            this.niceButton4.ImageList = null;
            this.niceButton4.IsDefault = false;
            this.niceButton4.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton4.Location = new System.Drawing.Point(294, 6);
            this.niceButton4.Name = "niceButton4";
            this.niceButton4.RoundFactor = 3;
            this.niceButton4.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.niceButton4.Size = new System.Drawing.Size(80, 25);
            this.niceButton4.TabIndex = 33;
            this.niceButton4.Text = "Format";
            this.niceButton4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton4.TextColor = System.Drawing.Color.White;
            this.niceButton4.ToggleButton = false;
            this.niceButton4.UseStyle = true;
            this.niceButton4.Click += new System.EventHandler(this.niceButton4_Click);
            // 
            // gvDmpLog
            // 
            this.gvDmpLog.AllowUserToAddRows = false;
            this.gvDmpLog.AllowUserToDeleteRows = false;
            this.gvDmpLog.AllowUserToOrderColumns = true;
            this.gvDmpLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvDmpLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDmpLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.Flags,
            this.Sequence,
            this.Length,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.gvDmpLog.ContextMenuStrip = this.ctxMenuDMP;
            this.gvDmpLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gvDmpLog.Location = new System.Drawing.Point(3, 294);
            this.gvDmpLog.MultiSelect = false;
            this.gvDmpLog.Name = "gvDmpLog";
            this.gvDmpLog.ReadOnly = true;
            this.gvDmpLog.RowHeadersVisible = false;
            this.gvDmpLog.RowHeadersWidth = 30;
            this.gvDmpLog.Size = new System.Drawing.Size(742, 199);
            this.gvDmpLog.TabIndex = 32;
            this.gvDmpLog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvDmpLog_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Timestamp";
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.FillWeight = 60.27264F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Timestamp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Profile";
            this.dataGridViewTextBoxColumn2.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Profile";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Command";
            this.dataGridViewTextBoxColumn3.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Command";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Flags
            // 
            this.Flags.DataPropertyName = "Flags";
            this.Flags.FillWeight = 56.27264F;
            this.Flags.HeaderText = "Flags";
            this.Flags.Name = "Flags";
            this.Flags.ReadOnly = true;
            // 
            // Sequence
            // 
            this.Sequence.DataPropertyName = "Sequence";
            this.Sequence.FillWeight = 56.27264F;
            this.Sequence.HeaderText = "Sequence";
            this.Sequence.Name = "Sequence";
            this.Sequence.ReadOnly = true;
            // 
            // Length
            // 
            this.Length.DataPropertyName = "Length";
            this.Length.FillWeight = 56.27264F;
            this.Length.HeaderText = "Length/Error";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Data";
            this.dataGridViewTextBoxColumn4.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Data";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Checksum";
            this.dataGridViewTextBoxColumn5.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn5.HeaderText = "CheckSum";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // ctxMenuDMP
            // 
            this.ctxMenuDMP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Clear});
            this.ctxMenuDMP.Name = "contextMenuStrip1";
            this.ctxMenuDMP.Size = new System.Drawing.Size(111, 26);
            // 
            // Clear
            // 
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(110, 22);
            this.Clear.Text = "Clear";
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "(0x00-0x0B) GetFirmwareVersion",
            "(0x0a-0x26) EnableRadio",
            "(0x0a-0x25) GetCode"});
            this.comboBox1.Location = new System.Drawing.Point(8, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(125, 21);
            this.comboBox1.TabIndex = 31;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btnReceive
            // 
            this.btnReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReceive.BackColor = System.Drawing.Color.White;
            this.btnReceive.BorderColor = System.Drawing.Color.Black;
            this.btnReceive.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReceive.DisabledColor = System.Drawing.Color.LightGray;
            this.btnReceive.ExtraData = null;
            this.btnReceive.Focusable = true;
            this.btnReceive.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnReceive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnReceive.ImageIndex = 0;
            this.btnReceive.ImageList = null;
            this.btnReceive.IsDefault = false;
            this.btnReceive.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReceive.Location = new System.Drawing.Point(646, 6);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.RoundFactor = 3;
            this.btnReceive.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnReceive.Size = new System.Drawing.Size(99, 25);
            this.btnReceive.TabIndex = 30;
            this.btnReceive.Text = "Receive Cmd";
            this.btnReceive.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReceive.TextColor = System.Drawing.Color.White;
            this.btnReceive.ToggleButton = false;
            this.btnReceive.UseStyle = true;
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label6.Location = new System.Drawing.Point(250, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(242, 30);
            this.label6.TabIndex = 29;
            this.label6.Text = "Response";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label3.Location = new System.Drawing.Point(68, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 30);
            this.label3.TabIndex = 28;
            this.label3.Text = "Request";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // responsePanel
            // 
            this.responsePanel.Command = 0;
            this.responsePanel.Data = new byte[] {
        ((byte)(0))};
            this.responsePanel.Location = new System.Drawing.Point(251, 70);
            this.responsePanel.Name = "responsePanel";
            this.responsePanel.Profile = Nice.Systems.Protocols.DNP.ProfileTypeEnum.General;
            this.responsePanel.Sequence = 0;
            this.responsePanel.Size = new System.Drawing.Size(241, 218);
            this.responsePanel.TabIndex = 27;
            // 
            // requestPanel
            // 
            this.requestPanel.Command = 0;
            this.requestPanel.Data = new byte[] {
        ((byte)(0))};
            this.requestPanel.Location = new System.Drawing.Point(3, 70);
            this.requestPanel.Name = "requestPanel";
            this.requestPanel.Profile = Nice.Systems.Protocols.DNP.ProfileTypeEnum.General;
            this.requestPanel.Sequence = 0;
            this.requestPanel.Size = new System.Drawing.Size(242, 218);
            this.requestPanel.TabIndex = 26;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(748, 496);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Test Params";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(106, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(639, 247);
            this.panel2.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Params";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.Size = new System.Drawing.Size(637, 245);
            this.treeView1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cbSys);
            this.panel3.Controls.Add(this.cbEvt);
            this.panel3.Controls.Add(this.cbSet);
            this.panel3.Controls.Add(this.cbGet);
            this.panel3.Controls.Add(this.cbVis);
            this.panel3.Controls.Add(this.niceButton2);
            this.panel3.Controls.Add(this.niceButton1);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtValue);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(106, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(639, 490);
            this.panel3.TabIndex = 2;
            // 
            // cbSys
            // 
            this.cbSys.AutoSize = true;
            this.cbSys.Location = new System.Drawing.Point(182, 338);
            this.cbSys.Name = "cbSys";
            this.cbSys.Size = new System.Drawing.Size(43, 17);
            this.cbSys.TabIndex = 19;
            this.cbSys.Tag = "128";
            this.cbSys.Text = "Sys";
            this.cbSys.UseVisualStyleBackColor = true;
            // 
            // cbEvt
            // 
            this.cbEvt.AutoSize = true;
            this.cbEvt.Location = new System.Drawing.Point(126, 338);
            this.cbEvt.Name = "cbEvt";
            this.cbEvt.Size = new System.Drawing.Size(42, 17);
            this.cbEvt.TabIndex = 18;
            this.cbEvt.Tag = "64";
            this.cbEvt.Text = "Evt";
            this.cbEvt.UseVisualStyleBackColor = true;
            // 
            // cbSet
            // 
            this.cbSet.AutoSize = true;
            this.cbSet.Location = new System.Drawing.Point(66, 338);
            this.cbSet.Name = "cbSet";
            this.cbSet.Size = new System.Drawing.Size(42, 17);
            this.cbSet.TabIndex = 17;
            this.cbSet.Tag = "32";
            this.cbSet.Text = "Set";
            this.cbSet.UseVisualStyleBackColor = true;
            // 
            // cbGet
            // 
            this.cbGet.AutoSize = true;
            this.cbGet.Location = new System.Drawing.Point(9, 338);
            this.cbGet.Name = "cbGet";
            this.cbGet.Size = new System.Drawing.Size(43, 17);
            this.cbGet.TabIndex = 16;
            this.cbGet.Tag = "16";
            this.cbGet.Text = "Get";
            this.cbGet.UseVisualStyleBackColor = true;
            // 
            // cbVis
            // 
            this.cbVis.AutoSize = true;
            this.cbVis.Location = new System.Drawing.Point(234, 338);
            this.cbVis.Name = "cbVis";
            this.cbVis.Size = new System.Drawing.Size(40, 17);
            this.cbVis.TabIndex = 15;
            this.cbVis.Tag = "8";
            this.cbVis.Text = "Vis";
            this.cbVis.UseVisualStyleBackColor = true;
            // 
            // niceButton2
            // 
            this.niceButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.niceButton2.BackColor = System.Drawing.Color.White;
            this.niceButton2.BorderColor = System.Drawing.Color.Black;
            this.niceButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton2.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton2.ExtraData = null;
            this.niceButton2.Focusable = true;
            this.niceButton2.FocusedBorderColor = System.Drawing.Color.Orange;
            this.niceButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.niceButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.niceButton2.ImageIndex = 0;
            this.niceButton2.ImageList = null;
            this.niceButton2.IsDefault = false;
            this.niceButton2.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton2.Location = new System.Drawing.Point(428, 300);
            this.niceButton2.Name = "niceButton2";
            this.niceButton2.RoundFactor = 3;
            this.niceButton2.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.niceButton2.Size = new System.Drawing.Size(60, 20);
            this.niceButton2.TabIndex = 14;
            this.niceButton2.Text = "Get";
            this.niceButton2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton2.TextColor = System.Drawing.Color.White;
            this.niceButton2.ToggleButton = false;
            this.niceButton2.UseStyle = true;
            // 
            // niceButton1
            // 
            this.niceButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.niceButton1.BackColor = System.Drawing.Color.White;
            this.niceButton1.BorderColor = System.Drawing.Color.Black;
            this.niceButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton1.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton1.ExtraData = null;
            this.niceButton1.Focusable = true;
            this.niceButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            this.niceButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.niceButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.niceButton1.ImageIndex = 0;
            this.niceButton1.ImageList = null;
            this.niceButton1.IsDefault = false;
            this.niceButton1.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton1.Location = new System.Drawing.Point(362, 300);
            this.niceButton1.Name = "niceButton1";
            this.niceButton1.RoundFactor = 3;
            this.niceButton1.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.niceButton1.Size = new System.Drawing.Size(60, 20);
            this.niceButton1.TabIndex = 13;
            this.niceButton1.Text = "Set";
            this.niceButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton1.TextColor = System.Drawing.Color.White;
            this.niceButton1.ToggleButton = false;
            this.niceButton1.UseStyle = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 303);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Value:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(54, 300);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(44, 20);
            this.txtValue.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnLoadParams);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(103, 490);
            this.panel1.TabIndex = 0;
            // 
            // btnLoadParams
            // 
            this.btnLoadParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadParams.BackColor = System.Drawing.Color.White;
            this.btnLoadParams.BorderColor = System.Drawing.Color.Black;
            this.btnLoadParams.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoadParams.DisabledColor = System.Drawing.Color.LightGray;
            this.btnLoadParams.ExtraData = null;
            this.btnLoadParams.Focusable = true;
            this.btnLoadParams.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnLoadParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnLoadParams.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnLoadParams.ImageIndex = 0;
            this.btnLoadParams.ImageList = null;
            this.btnLoadParams.IsDefault = false;
            this.btnLoadParams.KeyCode = System.Windows.Forms.Keys.None;
            this.btnLoadParams.Location = new System.Drawing.Point(4, 3);
            this.btnLoadParams.Name = "btnLoadParams";
            this.btnLoadParams.RoundFactor = 3;
            this.btnLoadParams.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnLoadParams.Size = new System.Drawing.Size(92, 38);
            this.btnLoadParams.TabIndex = 13;
            this.btnLoadParams.Text = "Load Params";
            this.btnLoadParams.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnLoadParams.TextColor = System.Drawing.Color.White;
            this.btnLoadParams.ToggleButton = false;
            this.btnLoadParams.UseStyle = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gvDepLog);
            this.tabPage3.Controls.Add(this.btnStopDEP);
            this.tabPage3.Controls.Add(this.txtDEPLog);
            this.tabPage3.Controls.Add(this.btnStartDEP);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(748, 496);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Test DEP Protocol";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gvDepLog
            // 
            this.gvDepLog.AllowUserToAddRows = false;
            this.gvDepLog.AllowUserToDeleteRows = false;
            this.gvDepLog.AllowUserToOrderColumns = true;
            this.gvDepLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvDepLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDepLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Timestamp,
            this.Profile,
            this.Type,
            this.Data,
            this.CheckSum});
            this.gvDepLog.ContextMenuStrip = this.ctxMenuDep;
            this.gvDepLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gvDepLog.Location = new System.Drawing.Point(3, 46);
            this.gvDepLog.Name = "gvDepLog";
            this.gvDepLog.ReadOnly = true;
            this.gvDepLog.RowHeadersVisible = false;
            this.gvDepLog.RowHeadersWidth = 30;
            this.gvDepLog.Size = new System.Drawing.Size(742, 393);
            this.gvDepLog.TabIndex = 16;
            this.gvDepLog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvDepLog_CellFormatting);
            // 
            // Timestamp
            // 
            this.Timestamp.DataPropertyName = "Timestamp";
            dataGridViewCellStyle2.Format = "g";
            dataGridViewCellStyle2.NullValue = null;
            this.Timestamp.DefaultCellStyle = dataGridViewCellStyle2;
            this.Timestamp.HeaderText = "Timestamp";
            this.Timestamp.Name = "Timestamp";
            this.Timestamp.ReadOnly = true;
            // 
            // Profile
            // 
            this.Profile.DataPropertyName = "Profile";
            this.Profile.HeaderText = "Profile";
            this.Profile.Name = "Profile";
            this.Profile.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "DataAsString";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            // 
            // CheckSum
            // 
            this.CheckSum.DataPropertyName = "CheckSum";
            this.CheckSum.HeaderText = "CheckSum";
            this.CheckSum.Name = "CheckSum";
            this.CheckSum.ReadOnly = true;
            // 
            // ctxMenuDep
            // 
            this.ctxMenuDep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Clera});
            this.ctxMenuDep.Name = "contextMenuStrip1";
            this.ctxMenuDep.Size = new System.Drawing.Size(111, 26);
            // 
            // Clera
            // 
            this.Clera.Name = "Clera";
            this.Clera.Size = new System.Drawing.Size(110, 22);
            this.Clera.Text = "Clear";
            this.Clera.Click += new System.EventHandler(this.Clera_Click);
            // 
            // btnStopDEP
            // 
            this.btnStopDEP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopDEP.BackColor = System.Drawing.Color.White;
            this.btnStopDEP.BorderColor = System.Drawing.Color.Black;
            this.btnStopDEP.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStopDEP.DisabledColor = System.Drawing.Color.LightGray;
            this.btnStopDEP.Enabled = false;
            this.btnStopDEP.ExtraData = null;
            this.btnStopDEP.Focusable = true;
            this.btnStopDEP.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnStopDEP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnStopDEP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnStopDEP.ImageIndex = 0;
            this.btnStopDEP.ImageList = null;
            this.btnStopDEP.IsDefault = false;
            this.btnStopDEP.KeyCode = System.Windows.Forms.Keys.None;
            this.btnStopDEP.Location = new System.Drawing.Point(680, 6);
            this.btnStopDEP.Name = "btnStopDEP";
            this.btnStopDEP.RoundFactor = 3;
            this.btnStopDEP.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnStopDEP.Size = new System.Drawing.Size(60, 34);
            this.btnStopDEP.TabIndex = 15;
            this.btnStopDEP.Text = "Stop";
            this.btnStopDEP.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnStopDEP.TextColor = System.Drawing.Color.White;
            this.btnStopDEP.ToggleButton = false;
            this.btnStopDEP.UseStyle = true;
            this.btnStopDEP.Click += new System.EventHandler(this.btnStopDEP_Click);
            // 
            // txtDEPLog
            // 
            this.txtDEPLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtDEPLog.Location = new System.Drawing.Point(3, 439);
            this.txtDEPLog.Multiline = true;
            this.txtDEPLog.Name = "txtDEPLog";
            this.txtDEPLog.Size = new System.Drawing.Size(742, 54);
            this.txtDEPLog.TabIndex = 13;
            // 
            // btnStartDEP
            // 
            this.btnStartDEP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartDEP.BackColor = System.Drawing.Color.White;
            this.btnStartDEP.BorderColor = System.Drawing.Color.Black;
            this.btnStartDEP.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartDEP.DisabledColor = System.Drawing.Color.LightGray;
            this.btnStartDEP.ExtraData = null;
            this.btnStartDEP.Focusable = true;
            this.btnStartDEP.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnStartDEP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnStartDEP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnStartDEP.ImageIndex = 0;
            this.btnStartDEP.ImageList = null;
            this.btnStartDEP.IsDefault = false;
            this.btnStartDEP.KeyCode = System.Windows.Forms.Keys.None;
            this.btnStartDEP.Location = new System.Drawing.Point(614, 6);
            this.btnStartDEP.Name = "btnStartDEP";
            this.btnStartDEP.RoundFactor = 3;
            this.btnStartDEP.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnStartDEP.Size = new System.Drawing.Size(60, 34);
            this.btnStartDEP.TabIndex = 14;
            this.btnStartDEP.Text = "Start";
            this.btnStartDEP.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnStartDEP.TextColor = System.Drawing.Color.White;
            this.btnStartDEP.ToggleButton = false;
            this.btnStartDEP.UseStyle = true;
            this.btnStartDEP.Click += new System.EventHandler(this.niceButton3_Click);
            // 
            // niceButton3
            // 
            this.niceButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.niceButton3.BackColor = System.Drawing.Color.White;
            this.niceButton3.BorderColor = System.Drawing.Color.Black;
            this.niceButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton3.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton3.ExtraData = null;
            this.niceButton3.Focusable = true;
            this.niceButton3.FocusedBorderColor = System.Drawing.Color.Orange;
            this.niceButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.niceButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.niceButton3.ImageIndex = 0;
            this.niceButton3.ImageList = null;
            this.niceButton3.IsDefault = false;
            this.niceButton3.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton3.Location = new System.Drawing.Point(253, 6);
            this.niceButton3.Name = "niceButton3";
            this.niceButton3.RoundFactor = 3;
            this.niceButton3.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.niceButton3.Size = new System.Drawing.Size(120, 34);
            this.niceButton3.TabIndex = 14;
            this.niceButton3.Text = "Send Command";
            this.niceButton3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton3.TextColor = System.Drawing.Color.White;
            this.niceButton3.ToggleButton = false;
            this.niceButton3.UseStyle = true;
            // 
            // DEPTimer
            // 
            this.DEPTimer.Interval = 250;
            this.DEPTimer.Tick += new System.EventHandler(this.DEPTimer_Tick);
            // 
            // DMPTimer
            // 
            this.DMPTimer.Tick += new System.EventHandler(this.DMPTimer_Tick);
            // 
            // DMPTestForm
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(756, 568);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DMPTestForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDmpLog)).EndInit();
            this.ctxMenuDMP.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepLog)).EndInit();
            this.ctxMenuDep.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private Nice.Windows.Controls.NiceButton btnSend;
        private System.Windows.Forms.TextBox txtDest;
        private System.Windows.Forms.TextBox txtSrc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSrcInterface;
        private System.Windows.Forms.TextBox txtDestInterface;
        private System.Windows.Forms.GroupBox groupBox1;
        private DMPCommandPanel requestPanel;
        private DMPCommandPanel responsePanel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        private Nice.Windows.Controls.NiceButton btnLoadParams;
        private Nice.Windows.Controls.NiceButton niceButton2;
        private Nice.Windows.Controls.NiceButton niceButton1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtValue;
        public System.Windows.Forms.CheckBox cbSys;
        public System.Windows.Forms.CheckBox cbEvt;
        public System.Windows.Forms.CheckBox cbSet;
        public System.Windows.Forms.CheckBox cbGet;
        public System.Windows.Forms.CheckBox cbVis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage3;
        private Nice.Windows.Controls.NiceButton btnStopDEP;
        private System.Windows.Forms.TextBox txtDEPLog;
        private Nice.Windows.Controls.NiceButton btnStartDEP;
        private Nice.Windows.Controls.NiceButton niceButton3;
        private System.Windows.Forms.Timer DEPTimer;
        private Nice.Windows.Controls.NiceButton btnReceive;
        private System.Windows.Forms.Timer DMPTimer;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.DataGridView gvDepLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Timestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Profile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckSum;
        private System.Windows.Forms.DataGridView gvDmpLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Flags;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sequence;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.ContextMenuStrip ctxMenuDMP;
        private System.Windows.Forms.ToolStripMenuItem Clear;
        private System.Windows.Forms.ContextMenuStrip ctxMenuDep;
        private System.Windows.Forms.ToolStripMenuItem Clera;
        private Nice.Windows.Controls.NiceButton niceButton4;
        private Nice.Windows.Controls.NiceButton niceButton5;
    }
}
