/*
 * Main application window: builds its menu and status widgets from designer code and rebuilds them
 * when the UI culture changes. When first shown, it connects a client to the device through
 * applicationData, checks the activation key and asks for an installation. Menu clicks and dropped
 * files open panels through PushPanel. Battery, connection and installation indicators are
 * refreshed from the client on clicks, on timer ticks and on paint. A static splash reference is
 * shared between StartSplash and the instance, which closes the splash once construction ends and
 * suppresses painting until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nice.Windows.Forms;
using Nice.BluePC.IO;
using Nice.BluePC.Activation;

using ModuleResources = Nice.BluePC.ModuleResources;
using Nice.Common.Log;
using Nice.Systems.ControlUnits;
using Nice.Windows.Controls;
using Nice.Common.Activation;
using Nice.Systems.Configurations.Installations;
using Nice.Windows;
using System.IO;
using Nice.BluePC.Remotes;
using Nice.BluePC.ControlUnits;
using Nice.Systems.Activation;
using Nice.BluePC.Installations;
using Nice.BluePC.Properties;
using Nice.BluePC.Data;


namespace Nice.BluePC
{
    public class MainForm : BaseForm
    {
        private const String CLASS_NAME = "Nice.BluePC.MainForm";
        /// <summary>
        /// Refresh interval in milliseconds handed to the SplashForm built by StartSplash.
        /// </summary>
        private const int kSplashUpdateInterval_ms = 200;

        private System.ComponentModel.IContainer components;
        private Nice.Windows.Controls.Shape shape1;
        private Nice.BluePC.Data.SynchStatusControl synchStatusControl1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel WaitPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer batteryTimer;
        private Nice.Windows.Controls.NiceButtonMenuControl MainMenu;
        private System.Windows.Forms.ImageList LargeImageList;
        private System.Windows.Forms.Label lblOBoxDescription;
        private System.Windows.Forms.PictureBox batteryBar;
        private System.Windows.Forms.PictureBox pbOboxConn;
        private System.Windows.Forms.PictureBox pbOBox;
        private System.Windows.Forms.Label lblInstallation;
        private Nice.Windows.Controls.Shape shape2;

        /// <summary>
        /// Shared application state: client, profile, activation key and current installation;
        /// every handler below reads it.
        /// </summary>
        private ApplicationData applicationData;

        public ApplicationData ApplicationData
        {
            get { return applicationData; }
        }

        /// <summary>
        /// Static so StartSplash can create the splash before any MainForm exists and the
        /// constructor can close it later; while it is non-null, painting is suppressed.
        /// </summary>
        static SplashForm splash;

        /// <summary>
        /// Letters typed while Ctrl, Alt and Shift are all held, matched against hidden commands in
        /// MainForm_KeyUp.
        /// </summary>
        private string keyQueue = "";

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Also called again by UpdateUICulture to rebuild every control with the current culture's
        /// resources, so it must stay repeatable after the old controls are disposed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem4 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem7 = new Nice.Windows.Controls.NiceMenuItem();
            this.LargeImageList = new System.Windows.Forms.ImageList(this.components);
            this.shape1 = new Nice.Windows.Controls.Shape();
            this.synchStatusControl1 = new Nice.BluePC.Data.SynchStatusControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.WaitPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.MainMenu = new Nice.Windows.Controls.NiceButtonMenuControl();
            this.batteryTimer = new System.Windows.Forms.Timer(this.components);
            this.lblOBoxDescription = new System.Windows.Forms.Label();
            this.batteryBar = new System.Windows.Forms.PictureBox();
            this.pbOboxConn = new System.Windows.Forms.PictureBox();
            this.pbOBox = new System.Windows.Forms.PictureBox();
            this.lblInstallation = new System.Windows.Forms.Label();
            this.shape2 = new Nice.Windows.Controls.Shape();
            this.MainPanel.SuspendLayout();
            this.ContentPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOboxConn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.AllowDrop = true;
            this.MainPanel.BackColor = System.Drawing.Color.Black;
            this.MainPanel.BackgroundImage = global::Nice.BluePC.Resources.background;
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.Add(this.shape2);
            this.MainPanel.Controls.Add(this.lblOBoxDescription);
            this.MainPanel.Controls.Add(this.lblInstallation);
            this.MainPanel.Controls.Add(this.batteryBar);
            this.MainPanel.Controls.Add(this.pbOBox);
            this.MainPanel.Controls.Add(this.pbOboxConn);
            this.MainPanel.Controls.Add(this.MainMenu);
            this.MainPanel.Controls.Add(this.synchStatusControl1);
            this.MainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MainPanel_Paint);
            this.MainPanel.Click += new System.EventHandler(this.MainPanel_Click);
            this.MainPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.MainPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.MainPanel.Controls.SetChildIndex(this.synchStatusControl1, 0);
            this.MainPanel.Controls.SetChildIndex(this.MainMenu, 0);
            this.MainPanel.Controls.SetChildIndex(this.pbOboxConn, 0);
            this.MainPanel.Controls.SetChildIndex(this.pbOBox, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.batteryBar, 0);
            this.MainPanel.Controls.SetChildIndex(this.lblInstallation, 0);
            this.MainPanel.Controls.SetChildIndex(this.lblOBoxDescription, 0);
            this.MainPanel.Controls.SetChildIndex(this.shape2, 0);
            // 
            // inputKeyboard
            // 
            resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // LargeImageList
            // 
            this.LargeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LargeImageList.ImageStream")));
            this.LargeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.LargeImageList.Images.SetKeyName(0, "");
            this.LargeImageList.Images.SetKeyName(1, "");
            this.LargeImageList.Images.SetKeyName(2, "");
            this.LargeImageList.Images.SetKeyName(3, "");
            this.LargeImageList.Images.SetKeyName(4, "");
            this.LargeImageList.Images.SetKeyName(5, "");
            this.LargeImageList.Images.SetKeyName(6, "");
            this.LargeImageList.Images.SetKeyName(7, "");
            this.LargeImageList.Images.SetKeyName(8, "");
            this.LargeImageList.Images.SetKeyName(9, "");
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = System.Drawing.Color.Empty;
            this.shape1.ForeColor = System.Drawing.Color.Gray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Nice.Windows.Controls.ShapeTypeEnum.Rectangle;
            this.shape1.TextColor = System.Drawing.Color.Empty;
            // 
            // synchStatusControl1
            // 
            this.synchStatusControl1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.synchStatusControl1, "synchStatusControl1");
            this.synchStatusControl1.Name = "synchStatusControl1";
            this.synchStatusControl1.Click += new System.EventHandler(this.synchStatusControl1_Click);
            // 
            // WaitPanel
            // 
            this.WaitPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.WaitPanel.Controls.Add(this.label3);
            resources.ApplyResources(this.WaitPanel, "WaitPanel");
            this.WaitPanel.Name = "WaitPanel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // MainMenu
            // 
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.BackButton = null;
            this.MainMenu.BorderColor = System.Drawing.Color.Empty;
            this.MainMenu.ChangeColorOnFocus = false;
            this.MainMenu.DownButton = null;
            this.MainMenu.ForeColor = System.Drawing.Color.White;
            this.MainMenu.GlassEffect = false;
            this.MainMenu.HandleFocus = true;
            this.MainMenu.HeaderBackgroundColor = System.Drawing.Color.Empty;
            this.MainMenu.HeaderBorderColor = System.Drawing.Color.Empty;
            this.MainMenu.HeaderHeight = 0;
            this.MainMenu.ItemHeight = 66;
            niceMenuItem1.Data = null;
            niceMenuItem1.Description = "Remote_Controls";
            niceMenuItem1.Enabled = true;
            niceMenuItem1.Id = "Remotes";
            niceMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("niceMenuItem1.Image")));
            niceMenuItem1.ImageIndex = 2;
            niceMenuItem1.ImageList = this.LargeImageList;
            niceMenuItem1.ImageSelected = ((System.Drawing.Image)(resources.GetObject("niceMenuItem1.ImageSelected")));
            niceMenuItem1.ImageSelectedIndex = 3;
            niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem2.Data = null;
            niceMenuItem2.Description = "niceButtonMenuControl1";
            niceMenuItem2.Enabled = true;
            niceMenuItem2.Id = "";
            niceMenuItem2.Image = null;
            niceMenuItem2.ImageIndex = -1;
            niceMenuItem2.ImageList = null;
            niceMenuItem2.ImageSelected = null;
            niceMenuItem2.ImageSelectedIndex = 0;
            niceMenuItem3.Data = null;
            niceMenuItem3.Description = "Control_Units";
            niceMenuItem3.Enabled = true;
            niceMenuItem3.Id = "ControlUnits";
            niceMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("niceMenuItem3.Image")));
            niceMenuItem3.ImageIndex = 4;
            niceMenuItem3.ImageList = this.LargeImageList;
            niceMenuItem3.ImageSelected = ((System.Drawing.Image)(resources.GetObject("niceMenuItem3.ImageSelected")));
            niceMenuItem3.ImageSelectedIndex = 5;
            niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem3.Parent = niceMenuItem2;
            niceMenuItem3.Tag = null;
            niceMenuItem4.Data = null;
            niceMenuItem4.Description = "Installations";
            niceMenuItem4.Enabled = true;
            niceMenuItem4.Id = "Installations";
            niceMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("niceMenuItem4.Image")));
            niceMenuItem4.ImageIndex = 0;
            niceMenuItem4.ImageList = this.LargeImageList;
            niceMenuItem4.ImageSelected = ((System.Drawing.Image)(resources.GetObject("niceMenuItem4.ImageSelected")));
            niceMenuItem4.ImageSelectedIndex = 1;
            niceMenuItem4.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem4.Parent = niceMenuItem2;
            niceMenuItem4.Tag = null;
            niceMenuItem5.Data = null;
            niceMenuItem5.Description = "settings";
            niceMenuItem5.Enabled = true;
            niceMenuItem5.Id = "Options";
            niceMenuItem5.Image = ((System.Drawing.Image)(resources.GetObject("niceMenuItem5.Image")));
            niceMenuItem5.ImageIndex = 6;
            niceMenuItem5.ImageList = this.LargeImageList;
            niceMenuItem5.ImageSelected = ((System.Drawing.Image)(resources.GetObject("niceMenuItem5.ImageSelected")));
            niceMenuItem5.ImageSelectedIndex = 7;
            niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem5.Parent = niceMenuItem2;
            niceMenuItem5.Tag = null;
            niceMenuItem6.Data = null;
            niceMenuItem6.Description = "Exit";
            niceMenuItem6.Enabled = true;
            niceMenuItem6.Id = "Exit";
            niceMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject("niceMenuItem6.Image")));
            niceMenuItem6.ImageIndex = 8;
            niceMenuItem6.ImageList = this.LargeImageList;
            niceMenuItem6.ImageSelected = ((System.Drawing.Image)(resources.GetObject("niceMenuItem6.ImageSelected")));
            niceMenuItem6.ImageSelectedIndex = 9;
            niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem6.Parent = niceMenuItem2;
            niceMenuItem6.Tag = null;
            niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                niceMenuItem1,
                niceMenuItem3,
                niceMenuItem4,
                niceMenuItem5,
                niceMenuItem6};
            niceMenuItem2.Parent = null;
            niceMenuItem2.Tag = null;
            niceMenuItem1.Parent = niceMenuItem2;
            niceMenuItem1.Tag = null;
            this.MainMenu.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                niceMenuItem1,
                niceMenuItem3,
                niceMenuItem4,
                niceMenuItem5,
                niceMenuItem6};
            this.MainMenu.ItemWidth = 120;
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.NavigateAfterClick = false;
            this.MainMenu.OKButton = null;
            niceMenuItem7.Data = null;
            niceMenuItem7.Description = "niceButtonMenuControl1";
            niceMenuItem7.Enabled = true;
            niceMenuItem7.Id = "";
            niceMenuItem7.Image = null;
            niceMenuItem7.ImageIndex = -1;
            niceMenuItem7.ImageList = null;
            niceMenuItem7.ImageSelected = null;
            niceMenuItem7.ImageSelectedIndex = 0;
            niceMenuItem7.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                niceMenuItem1,
                niceMenuItem3,
                niceMenuItem4,
                niceMenuItem5,
                niceMenuItem6};
            niceMenuItem7.Parent = null;
            niceMenuItem7.Tag = null;
            this.MainMenu.Root = niceMenuItem7;
            this.MainMenu.SelectedIndex = -1;
            this.MainMenu.SelectedItemBorderColor = System.Drawing.Color.Empty;
            this.MainMenu.SelectedItemColor = System.Drawing.Color.Empty;
            this.MainMenu.SelectedItemFadeFill = false;
            this.MainMenu.SelectedItemTextColor = System.Drawing.Color.White;
            this.MainMenu.ShowHeader = true;
            this.MainMenu.TabStop = false;
            this.MainMenu.TextAlignment = System.Drawing.StringAlignment.Center;
            this.MainMenu.UpButton = null;
            this.MainMenu.UseStyle = false;
            this.MainMenu.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenu.Resize += new System.EventHandler(this.MainMenu_Resize);
            // 
            // batteryTimer
            // 
            this.batteryTimer.Interval = 60000;
            this.batteryTimer.Tick += new System.EventHandler(this.batteryTimer_Tick);
            // 
            // lblOBoxDescription
            // 
            this.lblOBoxDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOBoxDescription, "lblOBoxDescription");
            this.lblOBoxDescription.ForeColor = System.Drawing.Color.White;
            this.lblOBoxDescription.Name = "lblOBoxDescription";
            this.lblOBoxDescription.UseCompatibleTextRendering = true;
            // 
            // batteryBar
            // 
            resources.ApplyResources(this.batteryBar, "batteryBar");
            this.batteryBar.Image = global::Nice.BluePC.Resources.batt4;
            this.batteryBar.Name = "batteryBar";
            this.batteryBar.TabStop = false;
            this.batteryBar.Click += new System.EventHandler(this.batteryBar_Click);
            // 
            // pbOboxConn
            // 
            resources.ApplyResources(this.pbOboxConn, "pbOboxConn");
            this.pbOboxConn.Image = global::Nice.BluePC.Resources.obox_link_on;
            this.pbOboxConn.Name = "pbOboxConn";
            this.pbOboxConn.TabStop = false;
            this.pbOboxConn.Click += new System.EventHandler(this.pbOboxConn_Click);
            // 
            // pbOBox
            // 
            resources.ApplyResources(this.pbOBox, "pbOBox");
            this.pbOBox.Image = global::Nice.BluePC.Resources.obox;
            this.pbOBox.Name = "pbOBox";
            this.pbOBox.TabStop = false;
            this.pbOBox.Click += new System.EventHandler(this.pbOboxConn_Click);
            // 
            // lblInstallation
            // 
            resources.ApplyResources(this.lblInstallation, "lblInstallation");
            this.lblInstallation.BackColor = System.Drawing.Color.Transparent;
            this.lblInstallation.ForeColor = System.Drawing.Color.Orange;
            this.lblInstallation.Name = "lblInstallation";
            this.lblInstallation.UseCompatibleTextRendering = true;
            // 
            // shape2
            // 
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.FillColor = System.Drawing.SystemColors.Control;
            this.shape2.ForeColor = System.Drawing.Color.DimGray;
            this.shape2.LineWidth = 1;
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = Nice.Windows.Controls.ShapeTypeEnum.RoundRectangle;
            this.shape2.TextColor = System.Drawing.Color.Empty;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.ControlBox = true;
            this.Controls.Add(this.WaitPanel);
            this.KeyPreview = true;
            this.MinimizeBox = true;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Controls.SetChildIndex(this.WaitPanel, 0);
            this.Controls.SetChildIndex(this.ContentPanel, 0);
            this.MainPanel.ResumeLayout(false);
            this.ContentPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.WaitPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batteryBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOboxConn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Constructs a new MainForm instance.
        /// </summary>
        public MainForm(SplashForm splashForm, ApplicationData applicationData)
        {
            splash = splashForm;
            try
            {
                this.applicationData = applicationData;
                UpdateUICulture();

                // Nasconde la tastiera se visible.
                inputKeyboard.HideInputKeyboard();
            }
            finally {
                // In a finally block so the splash is closed even if building the UI throws.
                CloseSplash();
            }
            // Registers this form only after it is fully built; OnClosing clears the registration
            // again.
            applicationData.SetMainForm(this);
        }

        /// <summary>
        /// Rebuilds the UI for the current culture by tearing down the designer controls and
        /// running InitializeComponent again. On the first call from the constructor shape2 is
        /// still null, so the removal step is skipped.
        /// </summary>
        public void UpdateUICulture()
        {
            GlobalizationManager.Instance.UpdateLocalization();
            if (shape2 != null)
            {
                MainPanel.Controls.Remove(shape2);
                MainPanel.Controls.Remove(lblOBoxDescription);
            }

            // Closes any open panels before their host controls are disposed.
            PopAll();
            // Walks backwards because Dispose removes each child from the collection; the
            // InputKeyboard is kept and reused.
            for (int i = (MainPanel.Controls.Count - 1); i >= 0; i--)
            {
                if ((MainPanel.Controls[i] is InputKeyboard) == false)
                {
                    MainPanel.Controls[i].Dispose();
                }
            }
      
            // InitializeComponent subscribes these handlers again, so they are removed first to
            // avoid each event firing twice after a culture change.
            MainPanel.Click -= new EventHandler(MainPanel_Click);
            MainPanel.DragDrop -= new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            MainPanel.DragEnter -= new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            MainPanel.Paint -= new System.Windows.Forms.PaintEventHandler(this.MainPanel_Paint);


            InitializeComponent();
            MainMenu.Traslate(ModuleResources.ResourceManager);
            // Cycling the window state lays out the rebuilt controls again at the maximized size.
            if (WindowState == FormWindowState.Maximized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }

            SetFormTitle();

        }

        #region central forms management
        /// <summary>
        /// Function called when the user click onto a main menu item icon
        /// </summary>
        /// <param name="item">selected menu item</param>
        /// <returns>true if the clicked item manages the action; false otherwise</returns>
        private Boolean MainMenuControl_ClickItem(NiceMenuItem item)
        {
            // Dispatches on the item Id set in InitializeComponent; Remotes and ControlUnits also
            // need a valid connection, the others open without one. The method returns true for
            // every item, handled or not.
            switch (item.Id)
            {
                case "Remotes":
                    if (CheckConnection())
                        OpenRemotesForm();
                    break;
                case "Options":
                    // Null means no firmware file; a dropped .OBH file passes its path instead.
                    OpenOptionsForm(null);
                    break;
                case "Installations":
                    OpenInstallationsForm();
                    break;
                case "ControlUnits":
                    if (CheckConnection())
                        OpenControlUnitsForm();
                    break;
                case "Exit":
                    {
                        this.Close();
                        break;
                    }
            }
            return true;
        }

        private Boolean CheckConnection()
        {
            // A missing client counts as no connection, so the warning appears before any device
            // connection has been made.
            Boolean connection = (applicationData.Client != null) && applicationData.Client.IsConnectionValid();
            if (!connection)
            {
                this.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.connect_obox);
            }

            return connection;
        }

        /// <summary>
        /// Function called when the user click onto the "Remotes" menu item icon
        /// </summary>
        private void OpenRemotesForm()
        {
            Nice.BluePC.Remotes.SelectRemotePanel obj =
                new Nice.BluePC.Remotes.SelectRemotePanel(this, applicationData);
            this.PushPanel(obj);
        }
        /// <summary>
        /// Function called when the user click onto the "Options" menu item icon
        /// </summary>
        private void OpenOptionsForm(string firmwareFile)
        {
            // The wait cursor covers only the synchronous panel construction and push.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            OptionsPanel obj = new OptionsPanel(this, applicationData, firmwareFile);
            PushPanel(obj);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Function called when the user click onto the "ControlUnit" menu item icon
        /// </summary>
        private void OpenControlUnitsForm()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            SelectControlUnitsPanel obj = new SelectControlUnitsPanel(this, applicationData, null);
            PushPanel(obj);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        public void OpenInstallationsForm()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            CustomerListPanel obj = new CustomerListPanel(this, applicationData);
            PushPanel(obj);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Blocks the calling thread in Application.Run until the splash's message loop ends.
        /// </summary>
        public static void StartSplash()
        {
            splash = new SplashForm(kSplashUpdateInterval_ms);

            Application.Run(splash);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (splash != null)
                return;
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (splash != null)
                return;
            base.OnPaintBackground(e);
        }

        private void CloseSplash()
        {
            if (splash == null)
                return;

            // Invoke runs KillMe on the thread that owns the splash's window handle before the
            // form is disposed and the static reference cleared.
            splash.Invoke(new EventHandler(splash.KillMe));
            splash.Dispose();
            splash = null;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            CloseSplash();
            // Unregisters this form before the base close processing runs.
            applicationData.SetMainForm(null);
            base.OnClosing(e);
        }

        private void niceMenuControl1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void MainForm_Resize(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each shutdown step has its own try so that a failure while popping panels still lets
            // applicationData.ShutDown run.
            try
            {
                PopAll();
            }
            catch
            {
            }

            try
            {
                applicationData.ShutDown();
            }
            catch
            {
            }

        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The wait panel is raised and painted with Refresh before the blocking connection
                // work, and the menu is disabled so no item can be used meanwhile.
                WaitPanel.Visible = true;
                WaitPanel.BringToFront();
                Refresh();
                MainMenu.Enabled = false;
                try
                {
                    ConnectClient();

                    // CheckActivationKey returns true in every case, so the installation dialog
                    // opens after any connection attempt that reaches this point.
                    Boolean ok = CheckActivationKey();
                    if (ok)
                    {
                        SelectInstallationForm obj = new SelectInstallationForm(applicationData);
                        obj.ShowDialog(this);
                    }
                }
                catch (Exception)
                {

                }

                // Runs even when connecting or activation threw, since the inner catch swallows
                // the exception.
                synchStatusControl1.Init(this, applicationData);
            }
            finally {
                WaitPanel.Visible = false;
                MainMenu.Enabled = true;
            }
        }

        #region Activation
        /// <summary>
        /// On any validation exception the message is shown and the stored key is replaced by a
        /// generated default key; the result is true either way.
        /// </summary>
        private Boolean CheckActivationKey()
        {
            try
            {
                OBoxActivationUtils.CheckActivationKeyValidity(this.applicationData, applicationData.ActivationKey);
            }
            catch (Exception e)
            {
                this.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, e.Message);
                applicationData.ActivationKey = OBoxActivationUtils.GenerateDefaultKey();
            }
            return true;
        }
        #endregion



        private void SetFormTitle()
        {
            Text = "Nice O-Box v.";

            string version = Application.ProductVersion;
            try
            {
                Text += version.Substring(0, version.LastIndexOf('.') - 6);
            }
            catch
            {
                Text += version;
            }
        }


        /// <summary>
        /// Creates a new client from the current profile on every call, so clicking the device
        /// icons reconnects. On success it reads battery, keys and description and shows the
        /// link-on icon; any failure falls to the outer catch, which shows the link-off icon with
        /// the error text as tooltip.
        /// </summary>
        private void ConnectClient()
        {

            try
            {
                try
                {
                    applicationData.Client = new BluePCClient(applicationData.CurrentProfile);

                    applicationData.Client.OperaRadioDeviceManager.Error +=
                        new BluePCOperaRadioDeviceManager.ErrorHandler(OperaRadioDeviceManager_Error);

                    // The first attempt passes false; only after the user picks Retry is
                    // InitConnector called with true. Cancel rethrows into the outer catch.
                    applicationData.Client.InitConnector(false);
                }
                catch (Exception ex)
                {
                    if (ShowMessage(MessageTypeEnum.Information, System.Windows.Forms.MessageBoxButtons.RetryCancel,
                            ex.Message + ". " + ModuleResources.retry) == DialogResult.Retry)
                        applicationData.Client.InitConnector(true);
                    else
                        throw ex;
                }
                applicationData.Client.Connect();
                SetFormTitle();

                CheckBattery();
                applicationData.Client.ReadOperaKeys();

                lblOBoxDescription.Text = applicationData.Client.GetOBoxDescription();
                pbOboxConn.Image = global::Nice.BluePC.Resources.obox_link_on;
                toolTip.SetToolTip(pbOboxConn, ModuleResources.conn_with + " " + applicationData.CurrentProfile.Connectors.Current);
                toolTip.SetToolTip(pbOBox, ModuleResources.conn_with + " " + applicationData.CurrentProfile.Connectors.Current);
                this.toolTip.ToolTipIcon = ToolTipIcon.Info;
                this.toolTip.ToolTipTitle = "";
            }
            catch (Exception ex)
            {
                pbOboxConn.Image = global::Nice.BluePC.Resources.obox_link_off;
                this.toolTip.ToolTipTitle = ModuleResources.err_conn;
                this.toolTip.ToolTipIcon = ToolTipIcon.Error;
                this.toolTip.SetToolTip(pbOboxConn, ex.Message);
                this.toolTip.SetToolTip(pbOBox, ex.Message);
                this.Refresh();
            }
        }

        /// <summary>
        /// Callback from the radio device manager: setting the ref flag to true when the user picks
        /// Retry is how the retry decision is returned.
        /// </summary>
        private void OperaRadioDeviceManager_Error(ref bool ok, Exception ex)
        {
            ok = ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.RetryCancel,
                        ModuleResources.error_conn_rx + " (" + ex.Message + "). " + ModuleResources.retry) == DialogResult.Retry;
        }


        /// <summary>
        /// Maps the reported percentage to one of four images after capping it at 100. Example: 30
        /// falls in (25, 50] and shows batt2; 0 or a negative value leaves the previous image in
        /// place. Any error, including a missing client, is ignored.
        /// </summary>
        private void CheckBattery()
        {
            
            try
            {
                int battery = applicationData.Client.CheckBatteryStatus();
                if (battery > 100) battery = 100;
                this.toolTip.SetToolTip(batteryBar, ModuleResources.battery_level + " - " + battery + "%");
                if (battery > 0 && battery <= 25)
                {
                    batteryBar.Image = global::Nice.BluePC.Resources.batt1;
                }
                else if (battery > 25 && battery <= 50)
                {
                    batteryBar.Image = global::Nice.BluePC.Resources.batt2;
                }
                else if (battery > 50 && battery <= 75)
                {
                    batteryBar.Image = global::Nice.BluePC.Resources.batt3;
                }
                else if (battery > 75)
                {
                    batteryBar.Image = global::Nice.BluePC.Resources.batt4;
                }
            }
            catch {}
        }

        private void synchStatusControl1_Click(object sender, EventArgs e)
        {
            try
            {
                WaitPanel.Visible = true;
                WaitPanel.BringToFront();
                MainMenu.Enabled = false;
                // ForceUpdate runs while the wait panel covers the form; the finally block
                // restores the panel and menu whether or not it throws.
                synchStatusControl1.ForceUpdate();
            }
            catch (Exception ex) {
                CommonLogger.Error(ex, CLASS_NAME, "synchStatusControl1_Click", "Error on function");
                this.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error);
            }
            finally
            {
                WaitPanel.Visible = false;
                MainMenu.Enabled = true;
            }
        }
        private void batteryBar_Click(object sender, EventArgs e)
        {
            this.CheckBattery();
        }


        /// <summary>
        /// Fires every 60000 ms, the interval set in InitializeComponent.
        /// </summary>
        private void batteryTimer_Tick(object sender, EventArgs e)
        {
            this.CheckBattery();
        }

        private void MainPanel_Click(object sender, EventArgs e)
        {
            // Each version stays "?" when its read throws, including when there is no client, so
            // the About dialog always opens.
            String firmware = "?";
            String boot = "?";
            String hardware = "?";

            try
            {
                firmware = applicationData.Client.GetFirmwareVersion();
            }
            catch {}

            try
            {
                boot = applicationData.Client.GetBootFirmwareVersion();
            }
            catch { }

            try
            {
                hardware = applicationData.Client.GetHardwareVersion();
            }
            catch { }

            AboutForm frm = new AboutForm(firmware, boot, hardware);
            frm.ShowDialog();
        }

        private void MainMenu_Resize(object sender, EventArgs e)
        {
            // Integer division spreads the menu width, less 2 pixels, over the items. Example:
            // width 602 with 5 items gives 120 per item.
            MainMenu.ItemWidth = (MainMenu.Width - 2) / MainMenu.Items.Length;
            
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            //The file is dropped FROM another program ONTO our program
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //Array of data objects present in the e.Data.GetData
                //We go for the precise one -> dataformats.filedrop
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];

                //We take the file name and extension from the first file
                string fileExtension = System.IO.Path.GetExtension(s[0]);

                // Only the first dropped file decides; .OBH and .OBK are accepted in any letter
                // case and every other extension is refused.
                if (fileExtension.Equals(".OBH", StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Effect = DragDropEffects.Copy;
                }

                else if (fileExtension.Equals(".OBK", StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Effect = DragDropEffects.Copy;
                }

                else
                {
                    e.Effect = DragDropEffects.None;
                }

            }

        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            //The file is dropped FROM another program ONTO our program
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //Array of data objects present in the e.Data.GetData
                //We go for the precise one -> dataformats.filedrop
                string[] s = e.Data.GetData(DataFormats.FileDrop) as string[];

                //We take the file name and extension from the first file
                string fileExtension = System.IO.Path.GetExtension(s[0]);

                // Uses the same extension test as MainForm_DragEnter: .OBH opens the options panel
                // with the file path, .OBK imports an activation key.
                if (fileExtension.Equals(".OBH", StringComparison.InvariantCultureIgnoreCase))
                {
                    OpenOptionsForm(s[0]);
                }
                else if (fileExtension.Equals(".OBK", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.ImportActivationKey(s[0]);
                }

            }

        }

        #region Activation
        /// <summary>
        /// The read key replaces the current one only when both CheckActivationKey and
        /// CheckActivationKeyValidity return true; any read or check exception is shown as an error
        /// message.
        /// </summary>
        private void ImportActivationKey(String fileName)
        {
            try
            {
                OBoxActivationKey key = (OBoxActivationKey)ActivationUtils.ReadKey(File.OpenRead(fileName));
                if (OBoxActivationUtils.CheckActivationKey(applicationData, key) &&
                    OBoxActivationUtils.CheckActivationKeyValidity(applicationData, key))
                {
                    applicationData.ActivationKey = key;
                }

                this.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OK, "Activation Key Imported.");
            }
            catch (Exception e)
            {
                this.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, e.Message);
            }
        }
        #endregion

        private void label2_Click(object sender, EventArgs e)
        {

        }


        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any of Ctrl, Alt or Shift makes this false and clears the queue, so a
            // command must be typed in one go with all three held.
            if (e.Control && e.Alt && e.Shift)
            {
                // Appending a Keys value adds its enum name, so A..Z contribute single letters
                // such as "P".
                if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
                    this.keyQueue += e.KeyCode;
                
                // Exact match only: once the queue grows past a command it cannot match again
                // until a modifier is released.
                if (this.keyQueue.Equals("PASSPORT"))
                {
                    try
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Filter = "O-Box Passport|*.obp";
                        saveFileDialog.FileName = "obox.obp";
                        saveFileDialog.DefaultExt = "*.obp";

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // File.OpenWrite does not truncate, so an existing file is deleted
                            // first so that no old bytes remain after the new passport.
                            File.Delete(saveFileDialog.FileName);
                            ActivationUtils.WritePassport(OBoxActivationUtils.GeneratePassport(this.applicationData),
                                File.OpenWrite(saveFileDialog.FileName));
                        }
                    }
                    catch (Exception)
                    {
                        this.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, "Error Generating Passport");
                    }
                }
                if (this.keyQueue.Equals("DMPTESTFORM"))
                {
                    DMPTestForm test = new DMPTestForm(this.ApplicationData);
                    test.ShowDialog(this);
                }
            }
            else
            {
                this.keyQueue = "";
            }
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.Shift)
            {
                this.keyQueue = "";
            }
        }

        /// <summary>
        /// Shared by both device pictures; a click retries the full connection sequence.
        /// </summary>
        private void pbOboxConn_Click(object sender, EventArgs e)
        {
            this.ConnectClient();

        }

        /// <summary>
        /// Reads from applicationData.Client, so a client must have been created first.
        /// </summary>
        public void UpdateOBoxDescription()
        {
            this.lblOBoxDescription.Text = applicationData.Client.GetOBoxDescription();
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on every repaint of the main panel and hides the label when no installation is
        /// selected.
        /// </summary>
        private void MainPanel_Paint(object sender, PaintEventArgs e)
        {
            if (this.applicationData.CurrentInstallation == null)
            {
                this.lblInstallation.Visible = false;
            }
            else
            {
                // tolgo l'extra
                lblInstallation.Text = lblInstallation.Text.Substring(0, lblInstallation.Text.IndexOf(':') + 1) + " " + applicationData.CurrentInstallation.Description;
                this.lblInstallation.Visible = true;
            }
        }
    }
}
