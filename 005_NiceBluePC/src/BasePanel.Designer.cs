namespace Nice.BluePC
{
    partial class BasePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePanel));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
            this.MenuPanel = new System.Windows.Forms.Panel();
            this.MainMenuControl = new Nice.Windows.Controls.NiceMenuControl();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.inputKeyboard = new Nice.Windows.Controls.InputKeyboard();
            this.WaitPanel = new System.Windows.Forms.Panel();
            this.lblWait = new System.Windows.Forms.Label();
            this.lblProgressValue = new System.Windows.Forms.Label();
            this.waitProgressBar = new System.Windows.Forms.ProgressBar();
            this.Header = new System.Windows.Forms.Panel();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolBtnHome = new System.Windows.Forms.ToolStripButton();
            this.toolBtnBack = new System.Windows.Forms.ToolStripButton();
            this.toolBtnForward = new System.Windows.Forms.ToolStripButton();
            this.navigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.functionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lblTitle = new System.Windows.Forms.ToolStripLabel();
            this.toolBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolBtnOBoxKeys = new System.Windows.Forms.ToolStripButton();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.MainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            this.MenuPanel.Controls.Add(this.MainMenuControl);
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            this.MenuPanel.MinimumSize = new System.Drawing.Size(200, 0);
            this.MenuPanel.Name = "MenuPanel";
            // 
            // MainMenuControl
            // 
            this.MainMenuControl.BackButton = null;
            this.MainMenuControl.BackColor = System.Drawing.Color.Black;
            this.MainMenuControl.BorderColor = System.Drawing.Color.Empty;
            this.MainMenuControl.ChangeColorOnFocus = false;
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.DownButton = null;
            this.MainMenuControl.ForeColor = System.Drawing.Color.White;
            this.MainMenuControl.GlassEffect = false;
            this.MainMenuControl.HandleFocus = false;
            this.MainMenuControl.HeaderBackgroundColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.MainMenuControl.HeaderBorderColor = System.Drawing.Color.Empty;
            this.MainMenuControl.HeaderHeight = 16;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            this.MainMenuControl.Name = "MainMenuControl";
            this.MainMenuControl.NavigateAfterClick = false;
            this.MainMenuControl.OKButton = null;
            niceMenuItem1.Data = null;
            niceMenuItem1.Description = "Menu";
            niceMenuItem1.Enabled = true;
            niceMenuItem1.Id = "";
            niceMenuItem1.Image = null;
            niceMenuItem1.ImageIndex = -1;
            niceMenuItem1.ImageList = null;
            niceMenuItem1.ImageSelected = null;
            niceMenuItem1.ImageSelectedIndex = 0;
            niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem1.Parent = null;
            niceMenuItem1.Tag = null;
            this.MainMenuControl.Root = niceMenuItem1;
            this.MainMenuControl.SelectedIndex = 0;
            this.MainMenuControl.SelectedItemBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.MainMenuControl.SelectedItemColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.MainMenuControl.SelectedItemFadeFill = false;
            this.MainMenuControl.SelectedItemTextColor = System.Drawing.Color.White;
            this.MainMenuControl.SelectionShapeType = default(Nice.Windows.Controls.SelectionShapeTypeEnum);
            this.MainMenuControl.SeparatorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.MainMenuControl.ShowHeader = false;
            this.MainMenuControl.TabStop = false;
            this.MainMenuControl.TextAlignment = System.Drawing.StringAlignment.Near;
            this.MainMenuControl.UpButton = null;
            this.MainMenuControl.UseStyle = true;
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.SystemColors.Window;
            this.MainPanel.Controls.Add(this.inputKeyboard);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            // 
            // inputKeyboard
            // 
            this.inputKeyboard.BackColor = System.Drawing.Color.White;
            this.inputKeyboard.ButtonsBorderColor = System.Drawing.Color.Black;
            this.inputKeyboard.ButtonsColor = System.Drawing.Color.FromArgb(3, 144, 200);
            this.inputKeyboard.ButtonsUseStyle = false;
            resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
            this.inputKeyboard.InputType = Nice.Windows.Controls.InputKeyboard.InputTypeEnum.FormSize1;
            this.inputKeyboard.Name = "inputKeyboard";
            this.inputKeyboard.ValidateOnConfirm = false;
            // 
            // WaitPanel
            // 
            this.WaitPanel.BackColor = System.Drawing.Color.Black;
            this.WaitPanel.Controls.Add(this.lblWait);
            this.WaitPanel.Controls.Add(this.lblProgressValue);
            this.WaitPanel.Controls.Add(this.waitProgressBar);
            resources.ApplyResources(this.WaitPanel, "WaitPanel");
            this.WaitPanel.Name = "WaitPanel";
            this.WaitPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.WaitPanel_Paint);
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.ForeColor = System.Drawing.Color.White;
            this.lblWait.Name = "lblWait";
            // 
            // lblProgressValue
            // 
            resources.ApplyResources(this.lblProgressValue, "lblProgressValue");
            this.lblProgressValue.ForeColor = System.Drawing.Color.White;
            this.lblProgressValue.Name = "lblProgressValue";
            // 
            // waitProgressBar
            // 
            resources.ApplyResources(this.waitProgressBar, "waitProgressBar");
            this.waitProgressBar.Maximum = 10;
            this.waitProgressBar.Name = "waitProgressBar";
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Header.Controls.Add(this.MainToolStrip);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Name = "Header";
            // 
            // MainToolStrip
            // 
            resources.ApplyResources(this.MainToolStrip, "MainToolStrip");
            this.MainToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnHome,
            this.toolBtnBack,
            this.toolBtnForward,
            this.navigatorSeparator,
            this.functionSeparator,
            this.lblTitle,
            this.toolBtnRefresh,
            this.toolBtnHelp,
            this.toolBtnOBoxKeys});
            this.MainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolBtnHome
            // 
            this.toolBtnHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.toolBtnHome.Image = global::Nice.BluePC.Resources.icona_home;
            resources.ApplyResources(this.toolBtnHome, "toolBtnHome");
            this.toolBtnHome.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolBtnHome.Name = "toolBtnHome";
            this.toolBtnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // toolBtnBack
            // 
            this.toolBtnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.toolBtnBack.Image = global::Nice.BluePC.Resources.freccia_sx;
            resources.ApplyResources(this.toolBtnBack, "toolBtnBack");
            this.toolBtnBack.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolBtnBack.Name = "toolBtnBack";
            this.toolBtnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // toolBtnForward
            // 
            this.toolBtnForward.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.toolBtnForward.Image = global::Nice.BluePC.Resources.freccia_dx;
            resources.ApplyResources(this.toolBtnForward, "toolBtnForward");
            this.toolBtnForward.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolBtnForward.Name = "toolBtnForward";
            this.toolBtnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // navigatorSeparator
            // 
            this.navigatorSeparator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.navigatorSeparator.Name = "navigatorSeparator";
            resources.ApplyResources(this.navigatorSeparator, "navigatorSeparator");
            // 
            // functionSeparator
            // 
            this.functionSeparator.Name = "functionSeparator";
            resources.ApplyResources(this.functionSeparator, "functionSeparator");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // toolBtnRefresh
            // 
            this.toolBtnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnRefresh.Image = global::Nice.BluePC.Resources.aggiorna;
            resources.ApplyResources(this.toolBtnRefresh, "toolBtnRefresh");
            this.toolBtnRefresh.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolBtnRefresh.Name = "toolBtnRefresh";
            this.toolBtnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolBtnHelp
            // 
            this.toolBtnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnHelp.Image = global::Nice.BluePC.Resources.help;
            resources.ApplyResources(this.toolBtnHelp, "toolBtnHelp");
            this.toolBtnHelp.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolBtnHelp.Name = "toolBtnHelp";
            this.toolBtnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // toolBtnOBoxKeys
            // 
            this.toolBtnOBoxKeys.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnOBoxKeys.Image = global::Nice.BluePC.Resources.key;
            resources.ApplyResources(this.toolBtnOBoxKeys, "toolBtnOBoxKeys");
            this.toolBtnOBoxKeys.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.toolBtnOBoxKeys.Name = "toolBtnOBoxKeys";
            this.toolBtnOBoxKeys.Click += new System.EventHandler(this.toolBtnOBoxKeys_Click);
            // 
            // BasePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.MenuPanel);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.WaitPanel);
            this.Name = "BasePanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel MenuPanel;
        public Nice.Windows.Controls.NiceMenuControl MainMenuControl;
        protected System.Windows.Forms.Panel MainPanel;
        public Nice.Windows.Controls.InputKeyboard inputKeyboard;
        public System.Windows.Forms.Panel WaitPanel;
        public System.Windows.Forms.Panel Header;
        public System.Windows.Forms.ToolStrip MainToolStrip;
        public System.Windows.Forms.ToolStripButton toolBtnHome;
        public System.Windows.Forms.ToolStripButton toolBtnBack;
        public System.Windows.Forms.ToolStripButton toolBtnOBoxKeys;
        public System.Windows.Forms.ToolStripButton toolBtnForward;
        public System.Windows.Forms.ToolStripLabel lblTitle;
        public System.Windows.Forms.ToolStripButton toolBtnRefresh;
        public System.Windows.Forms.ToolStripButton toolBtnHelp;
        public System.Windows.Forms.ToolStripSeparator functionSeparator;
        public System.Windows.Forms.ToolStripSeparator navigatorSeparator;
        protected System.Windows.Forms.Label lblWait;
        protected System.Windows.Forms.Label lblProgressValue;
        private System.Windows.Forms.ProgressBar waitProgressBar;

    }
}
