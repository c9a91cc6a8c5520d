using System.Windows.Forms;
using Nice.Windows.Controls;
namespace Nice.BluePC.ControlUnits.BM.Controls
{
    partial class BMMemoryPanel
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code

        /// <summary> 
        /// Richiesto per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BMMemoryPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Header = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCodesNumber = new System.Windows.Forms.Label();
            this.lblMemorySize = new System.Windows.Forms.Label();
            this.bsMemory = new System.Windows.Forms.BindingSource(this.components);
            this.btnDelete = new Nice.Windows.Controls.NiceButton();
            this.Footer = new System.Windows.Forms.Panel();
            this.ToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.btnReplaceTX = new Nice.Windows.Controls.NiceButton();
            this.btnSearch = new Nice.Windows.Controls.NiceButton();
            this.btnAddAuto = new Nice.Windows.Controls.NiceButton();
            this.btnAddSequence = new Nice.Windows.Controls.NiceButton();
            this.btnAdd = new Nice.Windows.Controls.NiceButton();
            this.Body = new System.Windows.Forms.Panel();
            this.CodesList = new System.Windows.Forms.Panel();
            this.dgMemory = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Original = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RND = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyCodesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMemory)).BeginInit();
            this.Footer.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.Body.SuspendLayout();
            this.CodesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblCodesNumber);
            this.panel1.Controls.Add(this.lblMemorySize);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // bsMemory
            // 
            this.bsMemory.CurrentChanged += new System.EventHandler(this.bsMemory_CurrentChanged);
            this.bsMemory.PositionChanged += new System.EventHandler(this.bsMemory_CurrentChanged);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisabledColor = System.Drawing.Color.LightGray;
            this.btnDelete.ExtraData = null;
            this.btnDelete.Focusable = true;
            this.btnDelete.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnDelete.GlassEffect = false;
            this.btnDelete.ImageIndex = 3;
            this.btnDelete.ImageList = null;
            this.btnDelete.IsDefault = false;
            this.btnDelete.IsTabButton = false;
            this.btnDelete.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RoundFactor = 3;
            this.btnDelete.ShadowColor = System.Drawing.Color.Empty;
            this.btnDelete.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnDelete.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.ToggleButton = false;
            this.btnDelete.UseDisabledImage = false;
            this.btnDelete.UseStyle = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // Footer
            // 
            this.Footer.Controls.Add(this.ToolBar);
            resources.ApplyResources(this.Footer, "Footer");
            this.Footer.Name = "Footer";
            // 
            // ToolBar
            // 
            resources.ApplyResources(this.ToolBar, "ToolBar");
            this.ToolBar.Controls.Add(this.btnReplaceTX, 0, 1);
            this.ToolBar.Controls.Add(this.btnSearch, 3, 1);
            this.ToolBar.Controls.Add(this.btnAddAuto, 2, 0);
            this.ToolBar.Controls.Add(this.btnAddSequence, 1, 0);
            this.ToolBar.Controls.Add(this.btnAdd, 0, 0);
            this.ToolBar.Controls.Add(this.btnDelete, 3, 0);
            this.ToolBar.Name = "ToolBar";
            // 
            // btnReplaceTX
            // 
            resources.ApplyResources(this.btnReplaceTX, "btnReplaceTX");
            this.btnReplaceTX.BackColor = System.Drawing.Color.White;
            this.btnReplaceTX.BorderColor = System.Drawing.Color.Black;
            this.btnReplaceTX.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReplaceTX.DisabledColor = System.Drawing.Color.LightGray;
            this.btnReplaceTX.ExtraData = null;
            this.btnReplaceTX.Focusable = true;
            this.btnReplaceTX.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReplaceTX.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnReplaceTX.GlassEffect = false;
            this.btnReplaceTX.ImageIndex = 3;
            this.btnReplaceTX.ImageList = null;
            this.btnReplaceTX.IsDefault = false;
            this.btnReplaceTX.IsTabButton = false;
            this.btnReplaceTX.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReplaceTX.Name = "btnReplaceTX";
            this.btnReplaceTX.RoundFactor = 3;
            this.btnReplaceTX.ShadowColor = System.Drawing.Color.Empty;
            this.btnReplaceTX.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnReplaceTX.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReplaceTX.TextColor = System.Drawing.Color.White;
            this.btnReplaceTX.ToggleButton = false;
            this.btnReplaceTX.UseDisabledImage = false;
            this.btnReplaceTX.UseStyle = true;
            this.btnReplaceTX.Click += new System.EventHandler(this.btnReplaceTX_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BorderColor = System.Drawing.Color.Black;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.DisabledColor = System.Drawing.Color.LightGray;
            this.btnSearch.ExtraData = null;
            this.btnSearch.Focusable = true;
            this.btnSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnSearch.GlassEffect = false;
            this.btnSearch.ImageIndex = 3;
            this.btnSearch.ImageList = null;
            this.btnSearch.IsDefault = false;
            this.btnSearch.IsTabButton = false;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RoundFactor = 3;
            this.btnSearch.ShadowColor = System.Drawing.Color.Empty;
            this.btnSearch.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseDisabledImage = false;
            this.btnSearch.UseStyle = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAddAuto
            // 
            resources.ApplyResources(this.btnAddAuto, "btnAddAuto");
            this.btnAddAuto.BackColor = System.Drawing.Color.White;
            this.btnAddAuto.BorderColor = System.Drawing.Color.Black;
            this.btnAddAuto.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddAuto.DisabledColor = System.Drawing.Color.LightGray;
            this.btnAddAuto.ExtraData = null;
            this.btnAddAuto.Focusable = true;
            this.btnAddAuto.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAddAuto.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnAddAuto.GlassEffect = false;
            this.btnAddAuto.ImageIndex = 3;
            this.btnAddAuto.ImageList = null;
            this.btnAddAuto.IsDefault = false;
            this.btnAddAuto.IsTabButton = false;
            this.btnAddAuto.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAddAuto.Name = "btnAddAuto";
            this.btnAddAuto.RoundFactor = 3;
            this.btnAddAuto.ShadowColor = System.Drawing.Color.Empty;
            this.btnAddAuto.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnAddAuto.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAddAuto.TextColor = System.Drawing.Color.White;
            this.btnAddAuto.ToggleButton = false;
            this.btnAddAuto.UseDisabledImage = false;
            this.btnAddAuto.UseStyle = true;
            this.btnAddAuto.Click += new System.EventHandler(this.btnAddAuto_Click);
            // 
            // btnAddSequence
            // 
            resources.ApplyResources(this.btnAddSequence, "btnAddSequence");
            this.btnAddSequence.BackColor = System.Drawing.Color.White;
            this.btnAddSequence.BorderColor = System.Drawing.Color.Black;
            this.btnAddSequence.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddSequence.DisabledColor = System.Drawing.Color.LightGray;
            this.btnAddSequence.ExtraData = null;
            this.btnAddSequence.Focusable = true;
            this.btnAddSequence.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAddSequence.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnAddSequence.GlassEffect = false;
            this.btnAddSequence.ImageIndex = 3;
            this.btnAddSequence.ImageList = null;
            this.btnAddSequence.IsDefault = false;
            this.btnAddSequence.IsTabButton = false;
            this.btnAddSequence.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAddSequence.Name = "btnAddSequence";
            this.btnAddSequence.RoundFactor = 3;
            this.btnAddSequence.ShadowColor = System.Drawing.Color.Empty;
            this.btnAddSequence.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnAddSequence.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAddSequence.TextColor = System.Drawing.Color.White;
            this.btnAddSequence.ToggleButton = false;
            this.btnAddSequence.UseDisabledImage = false;
            this.btnAddSequence.UseStyle = true;
            this.btnAddSequence.Click += new System.EventHandler(this.btnAddSequence_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BorderColor = System.Drawing.Color.Black;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisabledColor = System.Drawing.Color.LightGray;
            this.btnAdd.ExtraData = null;
            this.btnAdd.Focusable = true;
            this.btnAdd.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnAdd.GlassEffect = false;
            this.btnAdd.ImageIndex = 3;
            this.btnAdd.ImageList = null;
            this.btnAdd.IsDefault = false;
            this.btnAdd.IsTabButton = false;
            this.btnAdd.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RoundFactor = 3;
            this.btnAdd.ShadowColor = System.Drawing.Color.Empty;
            this.btnAdd.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnAdd.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.ToggleButton = false;
            this.btnAdd.UseDisabledImage = false;
            this.btnAdd.UseStyle = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click_1);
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
            this.dgMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position,
            this.Original,
            this.Code,
            this.RND,
            this.Description,
            this.Notes});
            this.dgMemory.ContextMenuStrip = this.contextMenuStrip1;
            this.dgMemory.DataSource = this.bsMemory;
            resources.ApplyResources(this.dgMemory, "dgMemory");
            this.dgMemory.Name = "dgMemory";
            this.dgMemory.RowHeadersVisible = false;
            this.dgMemory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMemory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMemory_CellDoubleClick);
            this.dgMemory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMemory_CellFormatting);
            // 
            // Position
            // 
            this.Position.DataPropertyName = "Address";
            this.Position.FillWeight = 7F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            // 
            // Original
            // 
            this.Original.DataPropertyName = "Original";
            this.Original.FillWeight = 7F;
            resources.ApplyResources(this.Original, "Original");
            this.Original.IndeterminateValue = "false";
            this.Original.Name = "Original";
            this.Original.ReadOnly = true;
            this.Original.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Original.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "VirtualCode";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "00000000";
            this.Code.DefaultCellStyle = dataGridViewCellStyle1;
            this.Code.FillWeight = 12F;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            // 
            // RND
            // 
            this.RND.DataPropertyName = "Rnd";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RND.DefaultCellStyle = dataGridViewCellStyle2;
            this.RND.FillWeight = 8F;
            resources.ApplyResources(this.RND, "RND");
            this.RND.Name = "RND";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 35F;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            // 
            // Notes
            // 
            this.Notes.DataPropertyName = "Notes";
            this.Notes.FillWeight = 35F;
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
            // BMMemoryPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BMMemoryPanel";
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.groupBox.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMemory)).EndInit();
            this.Footer.ResumeLayout(false);
            this.ToolBar.ResumeLayout(false);
            this.Body.ResumeLayout(false);
            this.CodesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMemory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel Header;
        private BindingSource bsMemory;
        private Nice.Windows.Controls.NiceButton btnDelete;
        private Panel Footer;
        private TableLayoutPanel ToolBar;
        private Nice.Windows.Controls.NiceButton btnAdd;
        private Panel Body;
        private Panel CodesList;
        private DataGridView dgMemory;
        private Nice.Windows.Controls.NiceButton btnAddSequence;
        private Nice.Windows.Controls.NiceButton btnAddAuto;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Label label3;
        private Label lblCodesNumber;
        private Label lblMemorySize;
        private Nice.Windows.Controls.NiceButton btnSearch;
        private DataGridViewTextBoxColumn Position;
        private DataGridViewCheckBoxColumn Original;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn RND;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Notes;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem modifyCodesMenuItem;
        private Nice.Windows.Controls.NiceButton btnReplaceTX;
    }
}
