/*
 * Shows a control unit's internal memory of remote codes in a grid and routes the toolbar and
 * context-menu actions to the owning SMXICUPanel and SMXIController. Init must run first: it
 * stores the controller and panel, binds an empty list, sets the replace button by coding type and
 * fills the grid. UpdateGrid rebuilds the binding source from the controller's memory and restores
 * the previous selection; Edit, New, Reset and UpdatePanel only call it. Delete, modify and
 * replace act on the bound records of the selected rows, while add and edit dialogs are handled by
 * cuPanel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Nice.BluePC.ControlUnits.Controls;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.BluePC.Remotes.Opera;
using Nice.BluePC.Remotes.FlorBIO;

namespace Nice.BluePC.ControlUnits.SMXI.Controls
{
    public class SMXIMemoryPanel : CUFunctionPanel
    {
        private System.ComponentModel.IContainer components;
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
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Original;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn RND;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modifyCodesMenuItem;
        private Nice.Windows.Controls.NiceButton btnReplaceTX;

        /// <summary>
        /// Set only by Init; UpdateGrid and the delete and replace handlers read memory through it,
        /// so they cannot work before Init has run.
        /// </summary>
        private SMXIController controller;
        /// <summary>
        /// Owning panel that opens the add and edit dialogs for this grid.
        /// </summary>
        private SMXICUPanel cuPanel;
        

        public SMXIMemoryPanel()
        {
            InitializeComponent();

            // Keeps the grid to its six designed columns instead of one column per property of the
            // bound records.
            dgMemory.AutoGenerateColumns = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind by DataPropertyName to Address, Original, VirtualCode, Rnd, Description and
        /// Notes. The Code column's "00000000" format pads numbers to eight digits, so 1234 shows
        /// as 00001234. The toolbar buttons are wired through SetupToolBarButton, which applies
        /// their resources before their fixed style.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SMXIMemoryPanel));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle codeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rndCellStyle = new DataGridViewCellStyle();

            this.Header = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCodesNumber = new System.Windows.Forms.Label();
            this.lblMemorySize = new System.Windows.Forms.Label();
            this.Footer = new System.Windows.Forms.Panel();
            this.ToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.btnReplaceTX = new Nice.Windows.Controls.NiceButton();
            this.btnAddAuto = new Nice.Windows.Controls.NiceButton();
            this.btnAddSequence = new Nice.Windows.Controls.NiceButton();
            this.btnAdd = new Nice.Windows.Controls.NiceButton();
            this.btnDelete = new Nice.Windows.Controls.NiceButton();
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
            this.bsMemory = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();

            this.groupBox.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Footer.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.Body.SuspendLayout();
            this.CodesList.SuspendLayout();
            ((ISupportInitialize)(this.dgMemory)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.bsMemory)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            // lblTitle
            resources.ApplyResources(this.lblTitle, "lblTitle");

            // groupBox
            this.groupBox.Controls.Add(this.Body);
            this.groupBox.Controls.Add(this.Footer);
            this.groupBox.Controls.Add(this.Header);
            resources.ApplyResources(this.groupBox, "groupBox");

            // Header
            this.Header.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Name = "Header";

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);

            // panel2
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblCodesNumber);
            this.panel2.Controls.Add(this.lblMemorySize);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";

            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            // lblCodesNumber
            resources.ApplyResources(this.lblCodesNumber, "lblCodesNumber");
            this.lblCodesNumber.Name = "lblCodesNumber";

            // lblMemorySize
            resources.ApplyResources(this.lblMemorySize, "lblMemorySize");
            this.lblMemorySize.Name = "lblMemorySize";

            // Footer
            this.Footer.Controls.Add(this.ToolBar);
            resources.ApplyResources(this.Footer, "Footer");
            this.Footer.Name = "Footer";

            // ToolBar
            this.ToolBar.BackColor = Color.FromArgb(234, 234, 234);
            resources.ApplyResources(this.ToolBar, "ToolBar");
            this.ToolBar.Controls.Add(this.btnReplaceTX, 0, 1);
            this.ToolBar.Controls.Add(this.btnAddAuto, 2, 0);
            this.ToolBar.Controls.Add(this.btnAddSequence, 1, 0);
            this.ToolBar.Controls.Add(this.btnAdd, 0, 0);
            this.ToolBar.Controls.Add(this.btnDelete, 3, 0);
            this.ToolBar.Name = "ToolBar";

            // toolbar buttons
            SetupToolBarButton(resources, this.btnReplaceTX, "btnReplaceTX", new EventHandler(this.btnReplaceTX_Click));
            SetupToolBarButton(resources, this.btnAddAuto, "btnAddAuto", new EventHandler(this.btnAddAuto_Click));
            SetupToolBarButton(resources, this.btnAddSequence, "btnAddSequence", new EventHandler(this.btnAddSequence_Click));
            SetupToolBarButton(resources, this.btnAdd, "btnAdd", new EventHandler(this.btnAdd_Click_1));
            SetupToolBarButton(resources, this.btnDelete, "btnDelete", new EventHandler(this.btnDelete_Click));

            // Body
            this.Body.Controls.Add(this.CodesList);
            resources.ApplyResources(this.Body, "Body");
            this.Body.Name = "Body";

            // CodesList
            this.CodesList.Controls.Add(this.dgMemory);
            resources.ApplyResources(this.CodesList, "CodesList");
            this.CodesList.Name = "CodesList";

            // dgMemory
            this.dgMemory.AllowUserToAddRows = false;
            this.dgMemory.AllowUserToDeleteRows = false;
            this.dgMemory.AllowUserToResizeRows = false;
            this.dgMemory.AutoGenerateColumns = false;
            this.dgMemory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgMemory.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgMemory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMemory.Columns.AddRange(new DataGridViewColumn[] {
                this.Position,
                this.Original,
                this.Code,
                this.RND,
                this.Description,
                this.Notes});
            this.dgMemory.ContextMenuStrip = this.contextMenuStrip1;
            this.dgMemory.DataSource = this.bsMemory;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgMemory.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dgMemory, "dgMemory");
            this.dgMemory.Name = "dgMemory";
            this.dgMemory.RowHeadersVisible = false;
            this.dgMemory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgMemory.CellDoubleClick += new DataGridViewCellEventHandler(this.dgMemory_CellDoubleClick);
            this.dgMemory.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgMemory_CellFormatting);

            // Position
            this.Position.DataPropertyName = "Address";
            this.Position.FillWeight = 7F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";

            // Original
            this.Original.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Original.DataPropertyName = "Original";
            this.Original.FillWeight = 7F;
            resources.ApplyResources(this.Original, "Original");
            this.Original.Name = "Original";
            this.Original.ReadOnly = true;
            this.Original.Resizable = DataGridViewTriState.True;
            this.Original.SortMode = DataGridViewColumnSortMode.Automatic;

            // Code
            this.Code.DataPropertyName = "VirtualCode";
            codeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            codeCellStyle.Format = "00000000";
            this.Code.DefaultCellStyle = codeCellStyle;
            this.Code.FillWeight = 12F;
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";

            // RND
            this.RND.DataPropertyName = "Rnd";
            rndCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.RND.DefaultCellStyle = rndCellStyle;
            this.RND.FillWeight = 8F;
            resources.ApplyResources(this.RND, "RND");
            this.RND.Name = "RND";

            // Description
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 35F;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";

            // Notes
            this.Notes.DataPropertyName = "Notes";
            this.Notes.FillWeight = 35F;
            resources.ApplyResources(this.Notes, "Notes");
            this.Notes.Name = "Notes";

            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.modifyCodesMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");

            // modifyCodesMenuItem
            this.modifyCodesMenuItem.Name = "modifyCodesMenuItem";
            resources.ApplyResources(this.modifyCodesMenuItem, "modifyCodesMenuItem");
            this.modifyCodesMenuItem.Click += new EventHandler(this.modifyCodesMenuItem_Click);

            // bsMemory
            this.bsMemory.CurrentChanged += new EventHandler(this.bsMemory_CurrentChanged);

            // tool strip buttons
            SetupToolStripButton(resources, this.toolStripButton6, "toolStripButton6");
            SetupToolStripButton(resources, this.toolStripButton3, "toolStripButton3");
            SetupToolStripButton(resources, this.toolStripButton2, "toolStripButton2");
            SetupToolStripButton(resources, this.toolStripButton1, "toolStripButton1");

            // toolStrip1
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = Color.FromArgb(0, 84, 227);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton6,
                this.toolStripButton3,
                this.toolStripButton2,
                this.toolStripButton1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;

            // SMXIMemoryPanel
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStrip1);
            this.Name = "SMXIMemoryPanel";
            this.Controls.SetChildIndex(this.toolStrip1, 0);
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
            ((ISupportInitialize)(this.dgMemory)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.bsMemory)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Applies the shared look to a NiceButton toolbar button and attaches its click handler.
        /// Resources are applied first so that the fixed colours and style set here override
        /// resource values.
        /// </summary>
        private void SetupToolBarButton(ComponentResourceManager resources, Nice.Windows.Controls.NiceButton button, string name, EventHandler onClick)
        {
            resources.ApplyResources(button, name);
            button.BackColor = Color.White;
            button.BorderColor = Color.Black;
            button.DialogResult = DialogResult.None;
            button.DisabledColor = Color.LightGray;
            button.ExtraData = null;
            button.Focusable = true;
            button.FocusedBorderColor = Color.Orange;
            button.ForeColor = Color.FromArgb(0, 84, 227);
            button.GlassEffect = false;
            button.ImageIndex = 3;
            button.ImageList = null;
            button.IsDefault = false;
            button.IsTabButton = false;
            button.KeyCode = Keys.None;
            button.Name = name;
            button.RoundFactor = 3;
            button.ShadowColor = Color.Empty;
            button.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            button.TextAlignment = StringAlignment.Center;
            button.TextColor = Color.White;
            button.ToggleButton = false;
            button.UseDisabledImage = false;
            button.UseStyle = true;
            button.Click += onClick;
        }

        /// <summary>
        /// Unlike the toolbar buttons, these get no click handler; alignment and back colour are
        /// set before the resources, so resource values can replace them, while fore colour and
        /// name are set after and always win.
        /// </summary>
        private void SetupToolStripButton(ComponentResourceManager resources, ToolStripButton button, string name)
        {
            button.Alignment = ToolStripItemAlignment.Right;
            button.BackColor = Color.Transparent;
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(button, name);
            button.ForeColor = Color.White;
            button.Name = name;
        }

        public  void Init(SMXICUPanel basePanel, ApplicationData data, SMXIController controller)
        {
            // The base panel gets the control unit currently selected in the controller's
            // settings.
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);

            this.controller = controller;
            this.cuPanel = basePanel;

            // Bindings are set up before the first fill so that UpdateGrid adds records into the
            // new list.
            InitBindings();

            UpdateGrid();
        }





        private void InitBindings()
        {
            this.bsMemory.DataSource = new BindingList<SMXIMemoryRecord>();


           // Only CLC and FLOR change the replace button; any other coding type leaves its Enabled
           // state as it was.
           switch( controller.CurrentSettings.SelectedCU.CodingType )
            {
                case CodingTypeEnum.CLC:
                    this.btnReplaceTX.Enabled = false;
                    break;
                case CodingTypeEnum.FLOR:
                    this.btnReplaceTX.Enabled = true;
                    break;
            }
        }

        public override void Open()
        {
            base.Open();
            
            // Toolbar state follows bsMemory.Current, so with no records Delete starts disabled.
            UpdateToolbar();
        }

        public override void Close()
        {
        }

        public void Edit()
        {
            UpdateGrid();
        }

        public void New()
        {
            UpdateGrid();
        }

        public void Reset()
        {
            UpdateGrid();
        }

        public void UpdatePanel()
        {
            UpdateGrid();
        }

        /// <summary>
        /// Index of the first selected row, kept across a grid rebuild.
        /// </summary>
        private int lastSelRow = 0;
        
        private void UpdateGrid()
        {
            try
            {
                // Captured before bsMemory.Clear, which drops the selection.
                if (dgMemory.SelectedRows.Count > 0)
                    lastSelRow = dgMemory.SelectedRows[0].Index;
                else
                    lastSelRow = 0;
                
                this.SuspendLayout();

                Memory mem = controller.CurrentSettings.InternalMemory;
                
                bsMemory.Clear();

                // The bound is inclusive: a LastCodeIndex of 4 gives five rows, indexes 0 through
                // 4, with every index in between added.
                for (int i = 0; i <= mem.LastCodeIndex; i++)
                {
                    MemoryRecord rec = mem.GetMemoryRecord(i);

                    bsMemory.Add(rec);
                }

                // Capacity is shown in parentheses; a MaxCodesNumber of 250 reads "(250)".
                lblMemorySize.Text = "(" + mem.MaxCodesNumber + ")";

                lblCodesNumber.Text = "" + mem.CodesCount;

            }
            finally
            {                
                // Runs in finally so layout resumes even if reading memory throws.
                this.ResumeLayout();

                // Row 0 is never restored, since 0 also means nothing was selected; an index past
                // the new row count, for example after a delete, is ignored.
                if(lastSelRow > 0 && lastSelRow < dgMemory.Rows.Count)
                    dgMemory.CurrentCell = dgMemory.Rows[lastSelRow].Cells[0];
            }
        }

        /// <summary>
        /// Nothing is performed here; it always reports success.
        /// </summary>
        public override bool Perform()
        {
            return true;
        }

        /// <summary>
        /// Removes every selected record through the controller in one call, then rebuilds the
        /// grid; with no selection nothing happens.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] commands = new MemoryRecord[dgMemory.SelectedRows.Count];

                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                {
                    commands[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
                }

                controller.RemoveRemotes(commands);

                UpdateGrid();
            }
        }

        private void btnAdd_Click_1(object sender, EventArgs e)
        {
            // The flag passed to AddRemote is the only difference between Add and Add Sequence.
            cuPanel.AddRemote(false);            
        }

        private void btnAddSequence_Click(object sender, EventArgs e)
        {
            cuPanel.AddRemote(true);            
        }

        private void btnAddAuto_Click(object sender, EventArgs e)
        {
            cuPanel.AddRemoteFromTX();            
        }

        private void dgMemory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses bsMemory.Current rather than e.RowIndex, so a double click anywhere opens the
            // current record; records with code 0 are not opened.
            MemoryRecord rec = (MemoryRecord)bsMemory.Current;

            if (rec != null && rec.Code != 0 )
                cuPanel.EditRecord(rec);
        }

        private void InsertCode()
        {
            UpdateGrid();
        }

        private void bsMemory_CurrentChanged(object sender, EventArgs e)
        {
            UpdateToolbar();
        }

        private void UpdateToolbar()
        {
            MemoryRecord rec = (MemoryRecord)bsMemory.Current;

            this.btnDelete.Enabled = !(rec == null);

            // This tool strip button shares the Delete button's enabled state.
            this.toolStripButton6.Enabled = !(rec == null);
        }

        /// <summary>
        /// Greys rows whose code is zero, shows positions 1-based and blanks zero codes. Any
        /// exception, such as a null Code value or a header row index of -1, skips the rest of the
        /// formatting for that cell.
        /// </summary>
        private void dgMemory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The Code cell is compared as text, so the whole row is greyed whichever column
                // is being formatted.
                if (dgMemory.Rows[e.RowIndex].Cells[Code.Index].Value.ToString() == "0")
                {
                    DataGridViewCellStyle cellStyle = e.CellStyle;
                    cellStyle.BackColor = Nice.Windows.Controls.BaseStyle.BUTTON_DISABLED_COLOR;
                }

                if(e.ColumnIndex == Position.Index)
                {
                    // Address 0 is shown as 1, address 9 as 10.
                    e.Value = Convert.ToInt32(e.Value) + 1;
                }

                if (e.ColumnIndex == Code.Index || e.ColumnIndex == RND.Index)
                {
                    int code = Convert.ToInt32(e.Value);

                    // A blank is shown instead of 00000000 for an empty code.
                    if (code == 0)
                        e.Value = "";
                }
            }
            catch { }
        }

      

        /// <summary>
        /// Index 0 is rejected here as in UpdateGrid; out-of-range indexes do nothing.
        /// </summary>
        public void SelectMemoryIndex(int index)
        {
            try
            {
                if (index > 0 && index < dgMemory.Rows.Count)
                {
                    dgMemory.ClearSelection();
                    dgMemory.Rows[index].Selected = true;
                    // Scrolls so that the selected row is the top visible row.
                    dgMemory.FirstDisplayedScrollingRowIndex = index;

                    dgMemory.Refresh();
                }
            }
            catch { }
        }

        /// <summary>
        /// Passes every selected record to cuPanel at once for a bulk edit.
        /// </summary>
        private void modifyCodesMenuItem_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] commands = new MemoryRecord[dgMemory.SelectedRows.Count];

                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                {
                    commands[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
                }

                cuPanel.EditRecords(commands);
            }
        }

        /// <summary>
        /// Only the first entry of the selected records is programmed; it is then written back into
        /// InternalCU's memory at its own Address and the grid is rebuilt.
        /// </summary>
        private void btnReplaceTX_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] commands = new MemoryRecord[dgMemory.SelectedRows.Count];

                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                {
                    commands[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
                }

                // UNKNOWN makes ProgramRemote ask the user for the coding type and family.
                ProgramRemote(commands[0], CodingTypeEnum.UNKNOWN, string.Empty );

                controller.CurrentSettings.InternalCU.InternalMemory.SetMemoryRecord(commands[0].Address, commands[0]);

                UpdateGrid();
            }
        }

        /// <summary>
        /// If the dialog is cancelled the coding stays UNKNOWN, no case matches and nothing is
        /// programmed, yet the caller still writes the record back and refreshes.
        /// </summary>
        private void ProgramRemote(MemoryRecord rec, CodingTypeEnum codiyng, string remoteFamily)
        {
            if( codiyng == CodingTypeEnum.UNKNOWN )
            {
                SelectRemoteFamilyForm form = new SelectRemoteFamilyForm(applicationData, controller, CodingTypeEnum.NICE);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    codiyng = form.SelectedCodingType;
                    remoteFamily = form.SelectedRemoteFamily;
                }
            }

            switch (codiyng)
            {

                // The 0x08000000 bit is set only when programming reports success; a code of
                // 0x00001234 becomes 0x08001234.
                case CodingTypeEnum.NICE:
                    OperaRemoteController remController = new OperaRemoteController(cuPanel, applicationData);
                    remController.Is868 = false;
                    if( remController.ProgramRemote(rec.Code, 0, false ) )
                        rec.Remote.Code = rec.Remote.Code | 0x08000000;
                    break;
                // The same bit is set right after the call here, without reading any result from
                // it.
                case CodingTypeEnum.FLOR:
                    FlorBIOController floctr = new FlorBIOController(baseForm, applicationData);
                    floctr.ProgramRemote(remoteFamily, rec.Code, 0);
                    rec.Remote.Code = rec.Remote.Code | 0x08000000;
                    break;
            }
        }
    }
}
