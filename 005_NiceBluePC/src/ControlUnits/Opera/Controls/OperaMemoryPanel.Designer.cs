namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    partial class OperaMemoryPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaMemoryPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Header = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCodesNumber = new System.Windows.Forms.Label();
            this.lblMemorySize = new System.Windows.Forms.Label();
            this.Footer = new System.Windows.Forms.Panel();
            this.ToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.btnProgramTXCert = new Nice.Windows.Controls.NiceButton();
            this.btnReplaceTX = new Nice.Windows.Controls.NiceButton();
            this.btnReplaceTXPriority = new Nice.Windows.Controls.NiceButton();
            this.btnSearch = new Nice.Windows.Controls.NiceButton();
            this.btnAddAuto = new Nice.Windows.Controls.NiceButton();
            this.btnAddSequence = new Nice.Windows.Controls.NiceButton();
            this.btnAdd = new Nice.Windows.Controls.NiceButton();
            this.btnDelete = new Nice.Windows.Controls.NiceButton();
            this.Body = new System.Windows.Forms.Panel();
            this.CodesList = new System.Windows.Forms.Panel();
            this.dgMemory = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Original = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyCodesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsMemory = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Footer.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.Body.SuspendLayout();
            this.CodesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMemory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.Body);
            this.groupBox.Controls.Add(this.Footer);
            this.groupBox.Controls.Add(this.Header);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // Header
            // 
            this.Header.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Name = "Header";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblCodesNumber);
            this.panel2.Controls.Add(this.lblMemorySize);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblCodesNumber
            // 
            resources.ApplyResources(this.lblCodesNumber, "lblCodesNumber");
            this.lblCodesNumber.Name = "lblCodesNumber";
            // 
            // lblMemorySize
            // 
            resources.ApplyResources(this.lblMemorySize, "lblMemorySize");
            this.lblMemorySize.Name = "lblMemorySize";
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
            this.ToolBar.Controls.Add(this.btnProgramTXCert, 4, 1);
            this.ToolBar.Controls.Add(this.btnReplaceTX, 0, 1);
            this.ToolBar.Controls.Add(this.btnReplaceTXPriority, 2, 1);
            this.ToolBar.Controls.Add(this.btnSearch, 6, 1);
            this.ToolBar.Controls.Add(this.btnAddAuto, 4, 0);
            this.ToolBar.Controls.Add(this.btnAddSequence, 2, 0);
            this.ToolBar.Controls.Add(this.btnAdd, 0, 0);
            this.ToolBar.Controls.Add(this.btnDelete, 6, 0);
            this.ToolBar.Name = "ToolBar";
            // 
            // btnProgramTXCert
            // 
            this.btnProgramTXCert.BackColor = System.Drawing.Color.White;
            this.btnProgramTXCert.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnProgramTXCert, 2);
            this.btnProgramTXCert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProgramTXCert.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnProgramTXCert, "btnProgramTXCert");
            this.btnProgramTXCert.ExtraData = null;
            this.btnProgramTXCert.Focusable = true;
            this.btnProgramTXCert.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnProgramTXCert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnProgramTXCert.GlassEffect = false;
            this.btnProgramTXCert.ImageIndex = 3;
            this.btnProgramTXCert.ImageList = null;
            this.btnProgramTXCert.IsDefault = false;
            this.btnProgramTXCert.IsTabButton = false;
            this.btnProgramTXCert.KeyCode = System.Windows.Forms.Keys.None;
            this.btnProgramTXCert.Name = "btnProgramTXCert";
            this.btnProgramTXCert.RoundFactor = 3;
            this.btnProgramTXCert.ShadowColor = System.Drawing.Color.Empty;
            this.btnProgramTXCert.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnProgramTXCert.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnProgramTXCert.TextColor = System.Drawing.Color.White;
            this.btnProgramTXCert.ToggleButton = false;
            this.btnProgramTXCert.UseDisabledImage = false;
            this.btnProgramTXCert.UseStyle = true;
            this.btnProgramTXCert.Click += new System.EventHandler(this.btnProgramTXCert_Click);
            // 
            // btnReplaceTX
            // 
            this.btnReplaceTX.BackColor = System.Drawing.Color.White;
            this.btnReplaceTX.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnReplaceTX, 2);
            this.btnReplaceTX.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReplaceTX.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnReplaceTX, "btnReplaceTX");
            this.btnReplaceTX.ExtraData = null;
            this.btnReplaceTX.Focusable = true;
            this.btnReplaceTX.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReplaceTX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnReplaceTX.GlassEffect = false;
            this.btnReplaceTX.ImageIndex = 3;
            this.btnReplaceTX.ImageList = null;
            this.btnReplaceTX.IsDefault = false;
            this.btnReplaceTX.IsTabButton = false;
            this.btnReplaceTX.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReplaceTX.Name = "btnReplaceTX";
            this.btnReplaceTX.RoundFactor = 3;
            this.btnReplaceTX.ShadowColor = System.Drawing.Color.Empty;
            this.btnReplaceTX.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnReplaceTX.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReplaceTX.TextColor = System.Drawing.Color.White;
            this.btnReplaceTX.ToggleButton = false;
            this.btnReplaceTX.UseDisabledImage = false;
            this.btnReplaceTX.UseStyle = true;
            this.btnReplaceTX.Click += new System.EventHandler(this.btnReplaceTX_Click);
            // 
            // btnReplaceTXPriority
            // 
            this.btnReplaceTXPriority.BackColor = System.Drawing.Color.White;
            this.btnReplaceTXPriority.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnReplaceTXPriority, 2);
            this.btnReplaceTXPriority.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReplaceTXPriority.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnReplaceTXPriority, "btnReplaceTXPriority");
            this.btnReplaceTXPriority.ExtraData = null;
            this.btnReplaceTXPriority.Focusable = true;
            this.btnReplaceTXPriority.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReplaceTXPriority.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnReplaceTXPriority.GlassEffect = false;
            this.btnReplaceTXPriority.ImageIndex = 3;
            this.btnReplaceTXPriority.ImageList = null;
            this.btnReplaceTXPriority.IsDefault = false;
            this.btnReplaceTXPriority.IsTabButton = false;
            this.btnReplaceTXPriority.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReplaceTXPriority.Name = "btnReplaceTXPriority";
            this.btnReplaceTXPriority.RoundFactor = 3;
            this.btnReplaceTXPriority.ShadowColor = System.Drawing.Color.Empty;
            this.btnReplaceTXPriority.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnReplaceTXPriority.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReplaceTXPriority.TextColor = System.Drawing.Color.White;
            this.btnReplaceTXPriority.ToggleButton = false;
            this.btnReplaceTXPriority.UseDisabledImage = false;
            this.btnReplaceTXPriority.UseStyle = true;
            this.btnReplaceTXPriority.Click += new System.EventHandler(this.btnProgramTX_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnSearch, 2);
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
            this.btnSearch.IsDefault = false;
            this.btnSearch.IsTabButton = false;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RoundFactor = 3;
            this.btnSearch.ShadowColor = System.Drawing.Color.Empty;
            this.btnSearch.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseDisabledImage = false;
            this.btnSearch.UseStyle = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAddAuto
            // 
            this.btnAddAuto.BackColor = System.Drawing.Color.White;
            this.btnAddAuto.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnAddAuto, 2);
            this.btnAddAuto.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddAuto.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnAddAuto, "btnAddAuto");
            this.btnAddAuto.ExtraData = null;
            this.btnAddAuto.Focusable = true;
            this.btnAddAuto.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAddAuto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnAddAuto.GlassEffect = false;
            this.btnAddAuto.ImageIndex = 3;
            this.btnAddAuto.ImageList = null;
            this.btnAddAuto.IsDefault = false;
            this.btnAddAuto.IsTabButton = false;
            this.btnAddAuto.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAddAuto.Name = "btnAddAuto";
            this.btnAddAuto.RoundFactor = 3;
            this.btnAddAuto.ShadowColor = System.Drawing.Color.Empty;
            this.btnAddAuto.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnAddAuto.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAddAuto.TextColor = System.Drawing.Color.White;
            this.btnAddAuto.ToggleButton = false;
            this.btnAddAuto.UseDisabledImage = false;
            this.btnAddAuto.UseStyle = true;
            this.btnAddAuto.Click += new System.EventHandler(this.btnAddAuto_Click);
            // 
            // btnAddSequence
            // 
            this.btnAddSequence.BackColor = System.Drawing.Color.White;
            this.btnAddSequence.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnAddSequence, 2);
            this.btnAddSequence.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddSequence.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnAddSequence, "btnAddSequence");
            this.btnAddSequence.ExtraData = null;
            this.btnAddSequence.Focusable = true;
            this.btnAddSequence.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAddSequence.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnAddSequence.GlassEffect = false;
            this.btnAddSequence.ImageIndex = 3;
            this.btnAddSequence.ImageList = null;
            this.btnAddSequence.IsDefault = false;
            this.btnAddSequence.IsTabButton = false;
            this.btnAddSequence.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAddSequence.Name = "btnAddSequence";
            this.btnAddSequence.RoundFactor = 3;
            this.btnAddSequence.ShadowColor = System.Drawing.Color.Empty;
            this.btnAddSequence.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnAddSequence.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAddSequence.TextColor = System.Drawing.Color.White;
            this.btnAddSequence.ToggleButton = false;
            this.btnAddSequence.UseDisabledImage = false;
            this.btnAddSequence.UseStyle = true;
            this.btnAddSequence.Click += new System.EventHandler(this.btnAddSequence_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnAdd, 2);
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
            this.btnAdd.IsDefault = false;
            this.btnAdd.IsTabButton = false;
            this.btnAdd.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RoundFactor = 3;
            this.btnAdd.ShadowColor = System.Drawing.Color.Empty;
            this.btnAdd.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnAdd.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.ToggleButton = false;
            this.btnAdd.UseDisabledImage = false;
            this.btnAdd.UseStyle = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click_1);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.ToolBar.SetColumnSpan(this.btnDelete, 2);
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
            this.btnDelete.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnDelete.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.ToggleButton = false;
            this.btnDelete.UseDisabledImage = false;
            this.btnDelete.UseStyle = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // Body
            // 
            this.Body.Controls.Add(this.CodesList);
            resources.ApplyResources(this.Body, "Body");
            this.Body.Name = "Body";
            // 
            // CodesList
            // 
            this.CodesList.Controls.Add(this.dgMemory);
            resources.ApplyResources(this.CodesList, "CodesList");
            this.CodesList.Name = "CodesList";
            // 
            // dgMemory
            // 
            this.dgMemory.AllowUserToAddRows = false;
            this.dgMemory.AllowUserToDeleteRows = false;
            this.dgMemory.AllowUserToResizeRows = false;
            this.dgMemory.AutoGenerateColumns = false;
            this.dgMemory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMemory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position,
            this.Original,
            this.Priority,
            this.Code,
            this.RND,
            this.Description,
            this.Notes});
            this.dgMemory.ContextMenuStrip = this.contextMenuStrip1;
            this.dgMemory.DataSource = this.bsMemory;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMemory.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgMemory, "dgMemory");
            this.dgMemory.Name = "dgMemory";
            this.dgMemory.RowHeadersVisible = false;
            this.dgMemory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMemory.ShowCellErrors = false;
            this.dgMemory.ShowRowErrors = false;
            this.dgMemory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMemory_KeyDown);
            this.dgMemory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMemory_CellDoubleClick);
            this.dgMemory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMemory_CellFormatting);
            // 
            // Position
            // 
            this.Position.DataPropertyName = "Address";
            this.Position.FillWeight = 11.8611F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            // 
            // Original
            // 
            this.Original.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Original.DataPropertyName = "Original";
            this.Original.FillWeight = 7F;
            resources.ApplyResources(this.Original, "Original");
            this.Original.Name = "Original";
            this.Original.ReadOnly = true;
            this.Original.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Original.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Priority
            // 
            this.Priority.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Priority.DataPropertyName = "Priority";
            this.Priority.FillWeight = 7F;
            resources.ApplyResources(this.Priority, "Priority");
            this.Priority.Name = "Priority";
            this.Priority.ReadOnly = true;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "VirtualCode";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "00000000";
            this.Code.DefaultCellStyle = dataGridViewCellStyle3;
            this.Code.FillWeight = 20.33331F;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // RND
            // 
            this.RND.DataPropertyName = "Rnd";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RND.DefaultCellStyle = dataGridViewCellStyle4;
            this.RND.FillWeight = 13.55554F;
            resources.ApplyResources(this.RND, "RND");
            this.RND.Name = "RND";
            this.RND.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 59.3055F;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            // 
            // Notes
            // 
            this.Notes.DataPropertyName = "Notes";
            this.Notes.FillWeight = 59.3055F;
            resources.ApplyResources(this.Notes, "Notes");
            this.Notes.Name = "Notes";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCodesMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // modifyCodesMenuItem
            // 
            this.modifyCodesMenuItem.Name = "modifyCodesMenuItem";
            resources.ApplyResources(this.modifyCodesMenuItem, "modifyCodesMenuItem");
            this.modifyCodesMenuItem.Click += new System.EventHandler(this.modifyCodesMenuItem_Click);
            // 
            // bsMemory
            // 
            this.bsMemory.CurrentChanged += new System.EventHandler(this.bsMemory_CurrentChanged);
            // 
            // OperaMemoryPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperaMemoryPanel";
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.groupBox.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.Footer.ResumeLayout(false);
            this.ToolBar.ResumeLayout(false);
            this.Body.ResumeLayout(false);
            this.CodesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsMemory)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCodesNumber;
        private System.Windows.Forms.Label lblMemorySize;
        private System.Windows.Forms.Panel Body;
        private System.Windows.Forms.Panel CodesList;
        private System.Windows.Forms.DataGridView dgMemory;
        private System.Windows.Forms.Panel Footer;
        private System.Windows.Forms.TableLayoutPanel ToolBar;
        private Nice.Windows.Controls.NiceButton btnAddAuto;
        private Nice.Windows.Controls.NiceButton btnAddSequence;
        private Nice.Windows.Controls.NiceButton btnAdd;
        private Nice.Windows.Controls.NiceButton btnDelete;
        private System.Windows.Forms.BindingSource bsMemory;
        private Nice.Windows.Controls.NiceButton btnSearch;
        private Nice.Windows.Controls.NiceButton btnReplaceTXPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Original;
        private System.Windows.Forms.DataGridViewTextBoxColumn Priority;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn RND;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private Nice.Windows.Controls.NiceButton btnReplaceTX;
        private Nice.Windows.Controls.NiceButton btnProgramTXCert;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modifyCodesMenuItem;
    }
}
