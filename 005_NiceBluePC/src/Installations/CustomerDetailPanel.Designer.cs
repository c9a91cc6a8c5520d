namespace Nice.BluePC.Installations
{
    partial class CustomerDetailPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDetailPanel));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem7 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem8 = new Nice.Windows.Controls.NiceMenuItem();
            this.customerDetailControl1 = new Nice.BluePC.Installations.Controls.CustomerDetailControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtReferenceFunction = new System.Windows.Forms.TextBox();
            this.txtReferencePerson = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lwControlUnits = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cuMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.gbKeys = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAlteraKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtInstallationKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtInstallerKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.lblNewKey2 = new System.Windows.Forms.Label();
            this.lblNewKey4 = new System.Windows.Forms.Label();
            this.lblNewKey3 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.cuMenuStrip.SuspendLayout();
            this.gbKeys.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            this.MenuPanel.MinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            this.MainMenuControl.HandleFocus = true;
            niceMenuItem5.Data = null;
            niceMenuItem5.Description = "installations";
            niceMenuItem5.Enabled = true;
            niceMenuItem5.Id = "_install";
            niceMenuItem5.Image = null;
            niceMenuItem5.ImageIndex = -1;
            niceMenuItem5.ImageList = null;
            niceMenuItem5.ImageSelected = null;
            niceMenuItem5.ImageSelectedIndex = 0;
            niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem6.Data = null;
            niceMenuItem6.Description = "Menu";
            niceMenuItem6.Enabled = true;
            niceMenuItem6.Id = "";
            niceMenuItem6.Image = null;
            niceMenuItem6.ImageIndex = -1;
            niceMenuItem6.ImageList = null;
            niceMenuItem6.ImageSelected = null;
            niceMenuItem6.ImageSelectedIndex = 0;
            niceMenuItem7.Data = null;
            niceMenuItem7.Description = "new_installation";
            niceMenuItem7.Enabled = true;
            niceMenuItem7.Id = "NewInstall";
            niceMenuItem7.Image = null;
            niceMenuItem7.ImageIndex = -1;
            niceMenuItem7.ImageList = null;
            niceMenuItem7.ImageSelected = null;
            niceMenuItem7.ImageSelectedIndex = 0;
            niceMenuItem7.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem7.Parent = niceMenuItem6;
            niceMenuItem7.Tag = null;
            niceMenuItem8.Data = null;
            niceMenuItem8.Description = "remove_installation";
            niceMenuItem8.Enabled = true;
            niceMenuItem8.Id = "RemoveInstall";
            niceMenuItem8.Image = null;
            niceMenuItem8.ImageIndex = -1;
            niceMenuItem8.ImageList = null;
            niceMenuItem8.ImageSelected = null;
            niceMenuItem8.ImageSelectedIndex = 0;
            niceMenuItem8.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem8.Parent = niceMenuItem6;
            niceMenuItem8.Tag = null;
            niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem5,
        niceMenuItem7,
        niceMenuItem8};
            niceMenuItem6.Parent = null;
            niceMenuItem6.Tag = null;
            niceMenuItem5.Parent = niceMenuItem6;
            niceMenuItem5.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem5,
        niceMenuItem7,
        niceMenuItem8};
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.groupBox3);
            this.MainPanel.Controls.Add(this.gbKeys);
            this.MainPanel.Controls.Add(this.groupBox1);
            this.MainPanel.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.groupBox2, 0);
            this.MainPanel.Controls.SetChildIndex(this.groupBox1, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.gbKeys, 0);
            this.MainPanel.Controls.SetChildIndex(this.groupBox3, 0);
            // 
            // inputKeyboard
            // 
            resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            // 
            // lblProgressValue
            // 
            resources.ApplyResources(this.lblProgressValue, "lblProgressValue");
            // 
            // customerDetailControl1
            // 
            resources.ApplyResources(this.customerDetailControl1, "customerDetailControl1");
            this.customerDetailControl1.MinimumSize = new System.Drawing.Size(393, 102);
            this.customerDetailControl1.Name = "customerDetailControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.customerDetailControl1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtNotes, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtReferenceFunction, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtReferencePerson, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtNotes
            // 
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel2.SetColumnSpan(this.txtNotes, 3);
            this.txtNotes.Name = "txtNotes";
            this.tableLayoutPanel2.SetRowSpan(this.txtNotes, 2);
            // 
            // txtReferenceFunction
            // 
            resources.ApplyResources(this.txtReferenceFunction, "txtReferenceFunction");
            this.txtReferenceFunction.Name = "txtReferenceFunction";
            // 
            // txtReferencePerson
            // 
            resources.ApplyResources(this.txtReferencePerson, "txtReferencePerson");
            this.txtReferencePerson.Name = "txtReferencePerson";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lwControlUnits
            // 
            this.lwControlUnits.BackColor = System.Drawing.SystemColors.Window;
            this.lwControlUnits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lwControlUnits.ContextMenuStrip = this.cuMenuStrip;
            resources.ApplyResources(this.lwControlUnits, "lwControlUnits");
            this.lwControlUnits.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lwControlUnits.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lwControlUnits.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lwControlUnits.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lwControlUnits.Items3")))});
            this.lwControlUnits.LargeImageList = this.imageList;
            this.lwControlUnits.Name = "lwControlUnits";
            this.lwControlUnits.OwnerDraw = true;
            this.lwControlUnits.ShowGroups = false;
            this.lwControlUnits.TileSize = new System.Drawing.Size(150, 150);
            this.lwControlUnits.UseCompatibleStateImageBehavior = false;
            this.lwControlUnits.View = System.Windows.Forms.View.Tile;
            this.lwControlUnits.ItemActivate += new System.EventHandler(this.lwControlUnits_ItemActivate);
            this.lwControlUnits.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lwControlUnits_DrawItem);
            this.lwControlUnits.SelectedIndexChanged += new System.EventHandler(this.lwControlUnits_SelectedIndexChanged);
            this.lwControlUnits.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lwControlUnits_KeyUp);
            // 
            // cuMenuStrip
            // 
            this.cuMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem2});
            this.cuMenuStrip.Name = "cuMenuStrip";
            resources.ApplyResources(this.cuMenuStrip, "cuMenuStrip");
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "rx_select.gif");
            this.imageList.Images.SetKeyName(1, "instalaltion.gif");
            // 
            // gbKeys
            // 
            this.gbKeys.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.gbKeys, "gbKeys");
            this.gbKeys.Name = "gbKeys";
            this.gbKeys.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.txtAlteraKey, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtInstallationKey, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtInstallerKey, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNewKey2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNewKey4, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblNewKey3, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // txtAlteraKey
            // 
            this.txtAlteraKey.AllowDecimal = false;
            this.txtAlteraKey.AllowSpace = false;
            resources.ApplyResources(this.txtAlteraKey, "txtAlteraKey");
            this.txtAlteraKey.DoubleValue = 42949D;
            this.txtAlteraKey.IntValue = 42949;
            this.txtAlteraKey.LongValue = ((long)(42949));
            this.txtAlteraKey.MaximumValueCheckEnabled = false;
            this.txtAlteraKey.MaxValue = 99999D;
            this.txtAlteraKey.MinValue = -1D;
            this.txtAlteraKey.Name = "txtAlteraKey";
            this.txtAlteraKey.PasswordChar = '*';
            this.txtAlteraKey.UIntValue = ((uint)(42949u));
            // 
            // txtInstallationKey
            // 
            this.txtInstallationKey.AllowDecimal = false;
            this.txtInstallationKey.AllowSpace = false;
            resources.ApplyResources(this.txtInstallationKey, "txtInstallationKey");
            this.txtInstallationKey.DoubleValue = 42949D;
            this.txtInstallationKey.IntValue = 42949;
            this.txtInstallationKey.LongValue = ((long)(42949));
            this.txtInstallationKey.MaxValue = 65535D;
            this.txtInstallationKey.MinValue = -1D;
            this.txtInstallationKey.Name = "txtInstallationKey";
            this.txtInstallationKey.UIntValue = ((uint)(42949u));
            // 
            // txtInstallerKey
            // 
            this.txtInstallerKey.AllowDecimal = false;
            this.txtInstallerKey.AllowSpace = false;
            resources.ApplyResources(this.txtInstallerKey, "txtInstallerKey");
            this.txtInstallerKey.DoubleValue = 42949D;
            this.txtInstallerKey.IntValue = 42949;
            this.txtInstallerKey.LongValue = ((long)(42949));
            this.txtInstallerKey.MaxValue = 65535D;
            this.txtInstallerKey.MinValue = -1D;
            this.txtInstallerKey.Name = "txtInstallerKey";
            this.txtInstallerKey.UIntValue = ((uint)(42949u));
            // 
            // lblNewKey2
            // 
            resources.ApplyResources(this.lblNewKey2, "lblNewKey2");
            this.lblNewKey2.Name = "lblNewKey2";
            // 
            // lblNewKey4
            // 
            resources.ApplyResources(this.lblNewKey4, "lblNewKey4");
            this.lblNewKey4.Name = "lblNewKey4";
            // 
            // lblNewKey3
            // 
            resources.ApplyResources(this.lblNewKey3, "lblNewKey3");
            this.lblNewKey3.Name = "lblNewKey3";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "oxi";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtDate);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dtDate
            // 
            resources.ApplyResources(this.dtDate, "dtDate");
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDate.Name = "dtDate";
            this.dtDate.ValueChanged += new System.EventHandler(this.dtDate_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lwControlUnits);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "oxi";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "read_file.gif");
            this.imageList2.Images.SetKeyName(1, "write_file.gif");
            this.imageList2.Images.SetKeyName(2, "search.gif");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // CustomerDetailPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomerDetailPanel";
            this.Title = "Installation Detail";
            this.Controls.SetChildIndex(this.WaitPanel, 0);
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this.MenuPanel, 0);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.cuMenuStrip.ResumeLayout(false);
            this.gbKeys.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Nice.BluePC.Installations.Controls.CustomerDetailControl customerDetailControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lwControlUnits;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbKeys;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtInstallationKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtInstallerKey;
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtAlteraKey;
        private System.Windows.Forms.Label lblNewKey4;
        private System.Windows.Forms.Label lblNewKey2;
        private System.Windows.Forms.Label lblNewKey3;
        private System.Windows.Forms.ContextMenuStrip cuMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dtDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReferenceFunction;
        private System.Windows.Forms.TextBox txtReferencePerson;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    }
}
