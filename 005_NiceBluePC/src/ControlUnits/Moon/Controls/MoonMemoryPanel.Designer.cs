namespace Nice.BluePC.ControlUnits.Moon.Controls
{
    partial class MoonMemoryPanel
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
            this.components = new System.ComponentModel.Container();
            this.Header = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCodesNumber = new System.Windows.Forms.Label();
            this.lblMemorySize = new System.Windows.Forms.Label();
            this.bsMemory = new System.Windows.Forms.BindingSource(this.components);
            this.Footer = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAddSequence = new System.Windows.Forms.Button();
            this.btnAddAuto = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgMemory = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Counter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Channel1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Channel2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyCodesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox.SuspendLayout();
            this.Header.SuspendLayout();
            this.Footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Memory codes";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.dgMemory);
            this.groupBox.Controls.Add(this.Footer);
            this.groupBox.Controls.Add(this.Header);
            // 
            // Header
            // 
            this.Header.Controls.Add(this.lblMemorySize);
            this.Header.Controls.Add(this.lblCodesNumber);
            this.Header.Controls.Add(this.label3);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Height = 28;
            this.Header.Name = "Header";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Text = "Codes";
            // 
            // lblCodesNumber
            // 
            this.lblCodesNumber.AutoSize = true;
            this.lblCodesNumber.Location = new System.Drawing.Point(60, 7);
            this.lblCodesNumber.Name = "lblCodesNumber";
            // 
            // lblMemorySize
            // 
            this.lblMemorySize.AutoSize = true;
            this.lblMemorySize.Location = new System.Drawing.Point(100, 7);
            this.lblMemorySize.Name = "lblMemorySize";
            // 
            // bsMemory
            // 
            this.bsMemory.CurrentChanged += new System.EventHandler(this.bsMemory_CurrentChanged);
            this.bsMemory.PositionChanged += new System.EventHandler(this.bsMemory_CurrentChanged);
            // 
            // Footer
            // 
            this.Footer.Controls.Add(this.btnAdd);
            this.Footer.Controls.Add(this.btnAddSequence);
            this.Footer.Controls.Add(this.btnAddAuto);
            this.Footer.Controls.Add(this.btnSearch);
            this.Footer.Controls.Add(this.btnDelete);
            this.Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Footer.Height = 34;
            this.Footer.Name = "Footer";
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 26);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddSequence
            // 
            this.btnAddSequence.Name = "btnAddSequence";
            this.btnAddSequence.Size = new System.Drawing.Size(100, 26);
            this.btnAddSequence.Text = "Add sequence";
            this.btnAddSequence.Click += new System.EventHandler(this.btnAddSequence_Click);
            // 
            // btnAddAuto
            // 
            this.btnAddAuto.Name = "btnAddAuto";
            this.btnAddAuto.Size = new System.Drawing.Size(100, 26);
            this.btnAddAuto.Text = "Add from TX";
            this.btnAddAuto.Click += new System.EventHandler(this.btnAddAuto_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 26);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 26);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.Code,
            this.Counter,
            this.Channel1,
            this.Channel2,
            this.Id,
            this.Description,
            this.Notes});
            this.dgMemory.ContextMenuStrip = this.contextMenuStrip1;
            this.dgMemory.DataSource = this.bsMemory;
            this.dgMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMemory.Name = "dgMemory";
            this.dgMemory.ReadOnly = true;
            this.dgMemory.RowHeadersVisible = false;
            this.dgMemory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMemory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMemory_CellDoubleClick);
            this.dgMemory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMemory_CellFormatting);
            // 
            // Position
            // 
            this.Position.DataPropertyName = "Address";
            this.Position.FillWeight = 7F;
            this.Position.HeaderText = "#";
            this.Position.Name = "Position";
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.FillWeight = 20F;
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Counter
            // 
            this.Counter.DataPropertyName = "Counter";
            this.Counter.FillWeight = 10F;
            this.Counter.HeaderText = "Counter";
            this.Counter.Name = "Counter";
            // 
            // Channel1
            // 
            this.Channel1.DataPropertyName = "Channel1";
            this.Channel1.FillWeight = 7F;
            this.Channel1.HeaderText = "Ch. 1";
            this.Channel1.Name = "Channel1";
            // 
            // Channel2
            // 
            this.Channel2.DataPropertyName = "Channel2";
            this.Channel2.FillWeight = 7F;
            this.Channel2.HeaderText = "Ch. 2";
            this.Channel2.Name = "Channel2";
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.FillWeight = 7F;
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 25F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Notes
            // 
            this.Notes.DataPropertyName = "Notes";
            this.Notes.FillWeight = 25F;
            this.Notes.HeaderText = "Notes";
            this.Notes.Name = "Notes";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCodesMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // modifyCodesMenuItem
            // 
            this.modifyCodesMenuItem.Name = "modifyCodesMenuItem";
            this.modifyCodesMenuItem.Text = "Modify codes";
            this.modifyCodesMenuItem.Click += new System.EventHandler(this.modifyCodesMenuItem_Click);
            // 
            // MoonMemoryPanel
            // 
            this.Name = "MoonMemoryPanel";
            this.groupBox.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.Header.PerformLayout();
            this.Footer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel Header;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCodesNumber;
        private System.Windows.Forms.Label lblMemorySize;
        private System.Windows.Forms.BindingSource bsMemory;
        private System.Windows.Forms.FlowLayoutPanel Footer;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddSequence;
        private System.Windows.Forms.Button btnAddAuto;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgMemory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Channel1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Channel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modifyCodesMenuItem;
    }
}
