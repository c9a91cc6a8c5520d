namespace Nice.BluePC.Installations.Controls
{
    partial class SearchCodeControl
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. 
        /// Non modificare il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCodeControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbRemoteFamily = new System.Windows.Forms.ComboBox();
            this.btnResetSearch = new Nice.Windows.Controls.NiceButton();
            this.btnSearch = new Nice.Windows.Controls.NiceButton();
            this.txtCode = new Nice.Windows.Controls.NumericTextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnSearchTXStart = new Nice.Windows.Controls.NiceButton();
            this.btnSearchTXStop = new Nice.Windows.Controls.NiceButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DataGridView = new System.Windows.Forms.DataGridView();
            this.customerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.controlUnitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoryIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerDeviceIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.controlUnitIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.installationsDS = new Nice.BluePC.Data.InstallationsDataSet();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installationsDS)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnResetSearch);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.btnSearchTXStart);
            this.groupBox1.Controls.Add(this.btnSearchTXStop);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbRemoteFamily, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNotes, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cbRemoteFamily
            // 
            resources.ApplyResources(this.cbRemoteFamily, "cbRemoteFamily");
            this.cbRemoteFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbRemoteFamily.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbRemoteFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRemoteFamily.Name = "cbRemoteFamily";
            // 
            // btnResetSearch
            // 
            resources.ApplyResources(this.btnResetSearch, "btnResetSearch");
            this.btnResetSearch.BackColor = System.Drawing.Color.White;
            this.btnResetSearch.BorderColor = System.Drawing.Color.Black;
            this.btnResetSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnResetSearch.DisabledColor = System.Drawing.Color.LightGray;
            this.btnResetSearch.ExtraData = null;
            this.btnResetSearch.Focusable = true;
            this.btnResetSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnResetSearch.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnResetSearch.GlassEffect = false;
            this.btnResetSearch.ImageIndex = 3;
            this.btnResetSearch.ImageList = null;
            this.btnResetSearch.IsDefault = false;
            this.btnResetSearch.IsTabButton = false;
            this.btnResetSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnResetSearch.Name = "btnResetSearch";
            this.btnResetSearch.RoundFactor = 3;
            this.btnResetSearch.ShadowColor = System.Drawing.Color.Empty;
            this.btnResetSearch.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundedRectangle;
            this.btnResetSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnResetSearch.TextColor = System.Drawing.Color.White;
            this.btnResetSearch.ToggleButton = false;
            this.btnResetSearch.UseDisabledImage = false;
            this.btnResetSearch.UseStyle = true;
            this.btnResetSearch.Click += new System.EventHandler(this.btnResetSearch_Click);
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
            this.btnSearch.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundedRectangle;
            this.btnSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseDisabledImage = false;
            this.btnSearch.UseStyle = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtCode
            // 
            this.txtCode.AllowDecimal = false;
            this.txtCode.AllowSpace = false;
            this.txtCode.DoubleValue = 0D;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.IntValue = 0;
            this.txtCode.LongValue = ((long)(0));
            this.txtCode.MaxLength = 8;
            this.txtCode.MaxValue = 99999999D;
            this.txtCode.MinValue = 0D;
            this.txtCode.Name = "txtCode";
            this.txtCode.UIntValue = ((uint)(0u));
            // 
            // txtNotes
            // 
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.tableLayoutPanel1.SetColumnSpan(this.txtNotes, 4);
            this.txtNotes.Name = "txtNotes";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.tableLayoutPanel1.SetColumnSpan(this.txtName, 4);
            this.txtName.Name = "txtName";
            // 
            // btnSearchTXStart
            // 
            resources.ApplyResources(this.btnSearchTXStart, "btnSearchTXStart");
            this.btnSearchTXStart.BackColor = System.Drawing.Color.White;
            this.btnSearchTXStart.BorderColor = System.Drawing.Color.Black;
            this.btnSearchTXStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchTXStart.DisabledColor = System.Drawing.Color.LightGray;
            this.btnSearchTXStart.ExtraData = null;
            this.btnSearchTXStart.Focusable = true;
            this.btnSearchTXStart.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSearchTXStart.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnSearchTXStart.GlassEffect = false;
            this.btnSearchTXStart.ImageIndex = 3;
            this.btnSearchTXStart.ImageList = null;
            this.btnSearchTXStart.IsDefault = false;
            this.btnSearchTXStart.IsTabButton = false;
            this.btnSearchTXStart.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearchTXStart.Name = "btnSearchTXStart";
            this.btnSearchTXStart.RoundFactor = 3;
            this.btnSearchTXStart.ShadowColor = System.Drawing.Color.Empty;
            this.btnSearchTXStart.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundedRectangle;
            this.btnSearchTXStart.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearchTXStart.TextColor = System.Drawing.Color.White;
            this.btnSearchTXStart.ToggleButton = false;
            this.btnSearchTXStart.UseDisabledImage = false;
            this.btnSearchTXStart.UseStyle = true;
            this.btnSearchTXStart.Click += new System.EventHandler(this.btnSearchTXStart_Click);
            // 
            // btnSearchTXStop
            // 
            resources.ApplyResources(this.btnSearchTXStop, "btnSearchTXStop");
            this.btnSearchTXStop.BackColor = System.Drawing.Color.White;
            this.btnSearchTXStop.BorderColor = System.Drawing.Color.Black;
            this.btnSearchTXStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchTXStop.DisabledColor = System.Drawing.Color.LightGray;
            this.btnSearchTXStop.ExtraData = null;
            this.btnSearchTXStop.Focusable = true;
            this.btnSearchTXStop.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSearchTXStop.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnSearchTXStop.GlassEffect = false;
            this.btnSearchTXStop.ImageIndex = 3;
            this.btnSearchTXStop.ImageList = null;
            this.btnSearchTXStop.IsDefault = false;
            this.btnSearchTXStop.IsTabButton = false;
            this.btnSearchTXStop.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearchTXStop.Name = "btnSearchTXStop";
            this.btnSearchTXStop.RoundFactor = 3;
            this.btnSearchTXStop.ShadowColor = System.Drawing.Color.Empty;
            this.btnSearchTXStop.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundedRectangle;
            this.btnSearchTXStop.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearchTXStop.TextColor = System.Drawing.Color.White;
            this.btnSearchTXStop.ToggleButton = false;
            this.btnSearchTXStop.UseDisabledImage = false;
            this.btnSearchTXStop.UseStyle = true;
            this.btnSearchTXStop.Click += new System.EventHandler(this.btnSearchTXStop_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // DataGridView
            // 
            this.DataGridView.AllowUserToAddRows = false;
            this.DataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(241)))), ((int)(((byte)(255)))));
            this.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView.AutoGenerateColumns = false;
            this.DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView.BackgroundColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DataGridView, "DataGridView");
            this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.customerNameDataGridViewTextBoxColumn,
            this.controlUnitNameDataGridViewTextBoxColumn,
            this.memoryIndexDataGridViewTextBoxColumn,
            this.memoryNameDataGridViewTextBoxColumn,
            this.customerDeviceIdDataGridViewTextBoxColumn,
            this.customerIdDataGridViewTextBoxColumn,
            this.controlUnitIndexDataGridViewTextBoxColumn});
            this.DataGridView.DataSource = this.bindingSource;
            this.DataGridView.Name = "DataGridView";
            this.DataGridView.ReadOnly = true;
            this.DataGridView.RowHeadersVisible = false;
            this.DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView.DoubleClick += new System.EventHandler(this.DataGridView_DoubleClick);
            this.DataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // 
            // customerNameDataGridViewTextBoxColumn
            // 
            this.customerNameDataGridViewTextBoxColumn.DataPropertyName = "CustomerName";
            resources.ApplyResources(this.customerNameDataGridViewTextBoxColumn, "customerNameDataGridViewTextBoxColumn");
            this.customerNameDataGridViewTextBoxColumn.Name = "customerNameDataGridViewTextBoxColumn";
            this.customerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // controlUnitNameDataGridViewTextBoxColumn
            // 
            this.controlUnitNameDataGridViewTextBoxColumn.DataPropertyName = "ControlUnitName";
            resources.ApplyResources(this.controlUnitNameDataGridViewTextBoxColumn, "controlUnitNameDataGridViewTextBoxColumn");
            this.controlUnitNameDataGridViewTextBoxColumn.Name = "controlUnitNameDataGridViewTextBoxColumn";
            this.controlUnitNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // memoryIndexDataGridViewTextBoxColumn
            // 
            this.memoryIndexDataGridViewTextBoxColumn.DataPropertyName = "MemoryIndex";
            resources.ApplyResources(this.memoryIndexDataGridViewTextBoxColumn, "memoryIndexDataGridViewTextBoxColumn");
            this.memoryIndexDataGridViewTextBoxColumn.Name = "memoryIndexDataGridViewTextBoxColumn";
            this.memoryIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // memoryNameDataGridViewTextBoxColumn
            // 
            this.memoryNameDataGridViewTextBoxColumn.DataPropertyName = "MemoryName";
            resources.ApplyResources(this.memoryNameDataGridViewTextBoxColumn, "memoryNameDataGridViewTextBoxColumn");
            this.memoryNameDataGridViewTextBoxColumn.Name = "memoryNameDataGridViewTextBoxColumn";
            this.memoryNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // customerDeviceIdDataGridViewTextBoxColumn
            // 
            this.customerDeviceIdDataGridViewTextBoxColumn.DataPropertyName = "CustomerDeviceId";
            resources.ApplyResources(this.customerDeviceIdDataGridViewTextBoxColumn, "customerDeviceIdDataGridViewTextBoxColumn");
            this.customerDeviceIdDataGridViewTextBoxColumn.Name = "customerDeviceIdDataGridViewTextBoxColumn";
            this.customerDeviceIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // customerIdDataGridViewTextBoxColumn
            // 
            this.customerIdDataGridViewTextBoxColumn.DataPropertyName = "CustomerId";
            resources.ApplyResources(this.customerIdDataGridViewTextBoxColumn, "customerIdDataGridViewTextBoxColumn");
            this.customerIdDataGridViewTextBoxColumn.Name = "customerIdDataGridViewTextBoxColumn";
            this.customerIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // controlUnitIndexDataGridViewTextBoxColumn
            // 
            this.controlUnitIndexDataGridViewTextBoxColumn.DataPropertyName = "ControlUnitIndex";
            resources.ApplyResources(this.controlUnitIndexDataGridViewTextBoxColumn, "controlUnitIndexDataGridViewTextBoxColumn");
            this.controlUnitIndexDataGridViewTextBoxColumn.Name = "controlUnitIndexDataGridViewTextBoxColumn";
            this.controlUnitIndexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "FindRemote";
            this.bindingSource.DataSource = this.installationsDS;
            // 
            // installationsDS
            // 
            this.installationsDS.DataSetName = "installationDS";
            this.installationsDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DataGridView);
            this.groupBox2.Controls.Add(this.bindingNavigator1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BindingSource = this.bindingSource;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.DeleteItem = null;
            resources.ApplyResources(this.bindingNavigator1, "bindingNavigator1");
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2});
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(570, 395);
            this.Name = "SearchCodeControl";
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installationsDS)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        protected Nice.Windows.Controls.NumericTextBox txtCode;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.DataGridView DataGridView;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private Windows.Controls.NiceButton btnSearch;
        private System.Windows.Forms.BindingSource bindingSource;
        private Data.InstallationsDataSet installationsDS;
        private Windows.Controls.NiceButton btnResetSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remoteIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remoteNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn controlUnitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memoryIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn memoryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerDeviceIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn controlUnitIndexDataGridViewTextBoxColumn;
        private Windows.Controls.NiceButton btnSearchTXStart;
        private System.Windows.Forms.ComboBox cbRemoteFamily;
        private System.Windows.Forms.Label label3;
        private Windows.Controls.NiceButton btnSearchTXStop;
    }
}
