namespace Nice.BluePC.Installations
{
    partial class CustomerListPanel
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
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
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerListPanel));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem Menu = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
            this.customerListControl = new Nice.BluePC.Installations.Controls.CustomerListControl();
            this.searchCodeControl = new Nice.BluePC.Installations.Controls.SearchCodeControl();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            this.MenuPanel.MinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            niceMenuItem1.Data = null;
            niceMenuItem1.Description = "insert";
            niceMenuItem1.Enabled = true;
            niceMenuItem1.Id = "Insert";
            niceMenuItem1.Image = null;
            niceMenuItem1.ImageIndex = -1;
            niceMenuItem1.ImageList = null;
            niceMenuItem1.ImageSelected = null;
            niceMenuItem1.ImageSelectedIndex = 0;
            niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            Menu.Data = null;
            Menu.Description = "Menu";
            Menu.Enabled = true;
            Menu.Id = "";
            Menu.Image = null;
            Menu.ImageIndex = -1;
            Menu.ImageList = null;
            Menu.ImageSelected = null;
            Menu.ImageSelectedIndex = 0;
            niceMenuItem2.Data = null;
            niceMenuItem2.Description = "modify";
            niceMenuItem2.Enabled = true;
            niceMenuItem2.Id = "Edit";
            niceMenuItem2.Image = null;
            niceMenuItem2.ImageIndex = -1;
            niceMenuItem2.ImageList = null;
            niceMenuItem2.ImageSelected = null;
            niceMenuItem2.ImageSelectedIndex = 0;
            niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem2.Parent = Menu;
            niceMenuItem2.Tag = null;
            niceMenuItem3.Data = null;
            niceMenuItem3.Description = "delete";
            niceMenuItem3.Enabled = true;
            niceMenuItem3.Id = "Delete";
            niceMenuItem3.Image = null;
            niceMenuItem3.ImageIndex = -1;
            niceMenuItem3.ImageList = null;
            niceMenuItem3.ImageSelected = null;
            niceMenuItem3.ImageSelectedIndex = 0;
            niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem3.Parent = Menu;
            niceMenuItem3.Tag = null;
            Menu.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem1,
        niceMenuItem2,
        niceMenuItem3};
            Menu.Parent = null;
            Menu.Tag = null;
            niceMenuItem1.Parent = Menu;
            niceMenuItem1.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem1,
        niceMenuItem2,
        niceMenuItem3};
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.searchCodeControl);
            this.MainPanel.Controls.Add(this.customerListControl);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.customerListControl, 0);
            this.MainPanel.Controls.SetChildIndex(this.searchCodeControl, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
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
            // customerListControl
            // 
            resources.ApplyResources(this.customerListControl, "customerListControl");
            this.customerListControl.MinimumSize = new System.Drawing.Size(340, 262);
            this.customerListControl.Name = "customerListControl";
            this.customerListControl.DoubleClickRow += new Nice.BluePC.Installations.Controls.CustomerListControl.DoubleClickRowHandler(this.customerListControl_DoubleClickRow);
            this.customerListControl.SelectionChanged += new System.EventHandler(this.customerListControl_SelectionChanged);
            this.customerListControl.SearchCodeClick += new System.EventHandler(this.customerListControl_SearchCodeClick);
            this.customerListControl.CurrentChanged += new Nice.BluePC.Installations.Controls.CustomerListControl.CurrentChangedHandler(this.customerListControl_CurrentChanged);
            // 
            // searchCodeControl
            // 
            resources.ApplyResources(this.searchCodeControl, "searchCodeControl");
            this.searchCodeControl.MinimumSize = new System.Drawing.Size(570, 395);
            this.searchCodeControl.Name = "searchCodeControl";
            this.searchCodeControl.ResultDoubleClick += new System.EventHandler(this.SearchCodeControl_ResultDoubleClick);
            this.searchCodeControl.SelectionChanged += new System.EventHandler(this.SearchCodeControl_SelectionChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomerListPanel";
            this.Title = "Installations";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        private Nice.BluePC.Installations.Controls.CustomerListControl customerListControl;
        private Nice.BluePC.Installations.Controls.SearchCodeControl searchCodeControl;
        private System.Windows.Forms.ToolStripButton toolBtnModify;
        private System.Windows.Forms.ToolStripButton toolBtnNew;
        private System.Windows.Forms.ToolStripButton toolBtnCopy;
        private System.Windows.Forms.ToolStripButton toolBtnDelete;

        #endregion
    }
}
