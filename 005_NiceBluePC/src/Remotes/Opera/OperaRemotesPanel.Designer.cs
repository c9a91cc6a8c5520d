namespace Nice.BluePC.Remotes.Opera
{
    partial class OperaRemotesPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaRemotesPanel));
            Nice.Windows.Controls.NiceMenuItem menuCodes = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuRoot = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuTestRemote = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuChangeCodeRnd = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuOriginalCode = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuCertificates = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuAddCertificates = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuResetCertificates = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuAdvanced = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuSetKeys = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuResetKeys = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuAdvancedSettings = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuResetRemote = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuSeparator = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem menuConfigWizard = new Nice.Windows.Controls.NiceMenuItem();
            this.RemoteDetailPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocked = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.lblRemoteChannels = new System.Windows.Forms.Label();
            this.lblRemoteRND = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRND = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblRemoteCode = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRemoteModel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnPrevious = new Nice.Windows.Controls.NiceButton();
            this.btnNext = new Nice.Windows.Controls.NiceButton();
            this.ConfigurationPanel = new System.Windows.Forms.Panel();
            this.ManageCertPanel = new Nice.BluePC.Remotes.Opera.Controls.ManageCertPanel();
            this.AdvancedParamsPanel = new Nice.BluePC.Remotes.Opera.Controls.AdvancedParamsPanel();
            this.KeysPanel = new Nice.BluePC.Remotes.Opera.Controls.KeysPanel();
            this.CodesPanel = new Nice.BluePC.Remotes.Opera.Controls.CodesPanel();
            this.testRemotePanel = new Nice.BluePC.Remotes.Controls.TestRemotePanel();
            this.Empty = new System.Windows.Forms.Panel();
            this.bsCertificates = new System.Windows.Forms.BindingSource(this.components);
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.niceButton1 = new Nice.Windows.Controls.NiceButton();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.RemoteDetailPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.ConfigurationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertificates)).BeginInit();
            this.WizardToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            menuCodes.Data = null;
            menuCodes.Description = "codes";
            menuCodes.Enabled = true;
            menuCodes.Id = "_";
            menuCodes.Image = null;
            menuCodes.ImageIndex = -1;
            menuCodes.ImageList = null;
            menuCodes.ImageSelected = null;
            menuCodes.ImageSelectedIndex = -1;
            menuCodes.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuRoot.Data = null;
            menuRoot.Description = "Menu";
            menuRoot.Enabled = true;
            menuRoot.Id = "";
            menuRoot.Image = null;
            menuRoot.ImageIndex = -1;
            menuRoot.ImageList = null;
            menuRoot.ImageSelected = null;
            menuRoot.ImageSelectedIndex = 0;
            menuTestRemote.Data = null;
            menuTestRemote.Description = "test_remote";
            menuTestRemote.Enabled = true;
            menuTestRemote.Id = "TestRemote";
            menuTestRemote.Image = null;
            menuTestRemote.ImageIndex = 6;
            menuTestRemote.ImageList = null;
            menuTestRemote.ImageSelected = null;
            menuTestRemote.ImageSelectedIndex = 6;
            menuTestRemote.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuTestRemote.Parent = menuRoot;
            menuTestRemote.Tag = null;
            menuChangeCodeRnd.Data = null;
            menuChangeCodeRnd.Description = "change_code_rnd";
            menuChangeCodeRnd.Enabled = true;
            menuChangeCodeRnd.Id = "ManageCodesRND";
            menuChangeCodeRnd.Image = null;
            menuChangeCodeRnd.ImageIndex = 8;
            menuChangeCodeRnd.ImageList = null;
            menuChangeCodeRnd.ImageSelected = null;
            menuChangeCodeRnd.ImageSelectedIndex = 7;
            menuChangeCodeRnd.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuChangeCodeRnd.Parent = menuRoot;
            menuChangeCodeRnd.Tag = null;
            menuOriginalCode.Data = null;
            menuOriginalCode.Description = "original_code";
            menuOriginalCode.Enabled = true;
            menuOriginalCode.Id = "RestoreOrigCode";
            menuOriginalCode.Image = null;
            menuOriginalCode.ImageIndex = 4;
            menuOriginalCode.ImageList = null;
            menuOriginalCode.ImageSelected = null;
            menuOriginalCode.ImageSelectedIndex = 3;
            menuOriginalCode.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuOriginalCode.Parent = menuRoot;
            menuOriginalCode.Tag = null;
            menuCertificates.Data = null;
            menuCertificates.Description = "certificates";
            menuCertificates.Enabled = true;
            menuCertificates.Id = "_";
            menuCertificates.Image = null;
            menuCertificates.ImageIndex = -1;
            menuCertificates.ImageList = null;
            menuCertificates.ImageSelected = null;
            menuCertificates.ImageSelectedIndex = -1;
            menuCertificates.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuCertificates.Parent = menuRoot;
            menuCertificates.Tag = null;
            menuAddCertificates.Data = null;
            menuAddCertificates.Description = "add_certificates";
            menuAddCertificates.Enabled = true;
            menuAddCertificates.Id = "ManageCertificates";
            menuAddCertificates.Image = null;
            menuAddCertificates.ImageIndex = 4;
            menuAddCertificates.ImageList = null;
            menuAddCertificates.ImageSelected = null;
            menuAddCertificates.ImageSelectedIndex = 3;
            menuAddCertificates.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuAddCertificates.Parent = menuRoot;
            menuAddCertificates.Tag = null;
            menuResetCertificates.Data = null;
            menuResetCertificates.Description = "reset_certificates";
            menuResetCertificates.Enabled = true;
            menuResetCertificates.Id = "ResetCertificates";
            menuResetCertificates.Image = null;
            menuResetCertificates.ImageIndex = 3;
            menuResetCertificates.ImageList = null;
            menuResetCertificates.ImageSelected = null;
            menuResetCertificates.ImageSelectedIndex = 3;
            menuResetCertificates.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuResetCertificates.Parent = menuRoot;
            menuResetCertificates.Tag = null;
            menuAdvanced.Data = null;
            menuAdvanced.Description = "advanced";
            menuAdvanced.Enabled = true;
            menuAdvanced.Id = "_";
            menuAdvanced.Image = null;
            menuAdvanced.ImageIndex = -1;
            menuAdvanced.ImageList = null;
            menuAdvanced.ImageSelected = null;
            menuAdvanced.ImageSelectedIndex = 0;
            menuAdvanced.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuAdvanced.Parent = menuRoot;
            menuAdvanced.Tag = null;
            menuSetKeys.Data = null;
            menuSetKeys.Description = "set_keys";
            menuSetKeys.Enabled = true;
            menuSetKeys.Id = "SetKeys";
            menuSetKeys.Image = null;
            menuSetKeys.ImageIndex = 5;
            menuSetKeys.ImageList = null;
            menuSetKeys.ImageSelected = null;
            menuSetKeys.ImageSelectedIndex = 5;
            menuSetKeys.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuSetKeys.Parent = menuRoot;
            menuSetKeys.Tag = null;
            menuResetKeys.Data = null;
            menuResetKeys.Description = "reset_keys";
            menuResetKeys.Enabled = true;
            menuResetKeys.Id = "ResetKeys";
            menuResetKeys.Image = null;
            menuResetKeys.ImageIndex = -1;
            menuResetKeys.ImageList = null;
            menuResetKeys.ImageSelected = null;
            menuResetKeys.ImageSelectedIndex = 0;
            menuResetKeys.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuResetKeys.Parent = menuRoot;
            menuResetKeys.Tag = null;
            menuAdvancedSettings.Data = null;
            menuAdvancedSettings.Description = "advanced_settings";
            menuAdvancedSettings.Enabled = true;
            menuAdvancedSettings.Id = "AdvancedParameters";
            menuAdvancedSettings.Image = null;
            menuAdvancedSettings.ImageIndex = 6;
            menuAdvancedSettings.ImageList = null;
            menuAdvancedSettings.ImageSelected = null;
            menuAdvancedSettings.ImageSelectedIndex = 6;
            menuAdvancedSettings.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuAdvancedSettings.Parent = menuRoot;
            menuAdvancedSettings.Tag = null;
            menuResetRemote.Data = null;
            menuResetRemote.Description = "reset_remote";
            menuResetRemote.Enabled = true;
            menuResetRemote.Id = "ResetRemote";
            menuResetRemote.Image = null;
            menuResetRemote.ImageIndex = 8;
            menuResetRemote.ImageList = null;
            menuResetRemote.ImageSelected = null;
            menuResetRemote.ImageSelectedIndex = 8;
            menuResetRemote.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuResetRemote.Parent = menuRoot;
            menuResetRemote.Tag = null;
            menuSeparator.Data = null;
            menuSeparator.Description = "";
            menuSeparator.Enabled = true;
            menuSeparator.Id = "_";
            menuSeparator.Image = null;
            menuSeparator.ImageIndex = -1;
            menuSeparator.ImageList = null;
            menuSeparator.ImageSelected = null;
            menuSeparator.ImageSelectedIndex = 0;
            menuSeparator.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuSeparator.Parent = menuRoot;
            menuSeparator.Tag = null;
            menuConfigWizard.Data = null;
            menuConfigWizard.Description = "config_wizard";
            menuConfigWizard.Enabled = true;
            menuConfigWizard.Id = "ConfigWizard";
            menuConfigWizard.Image = null;
            menuConfigWizard.ImageIndex = 7;
            menuConfigWizard.ImageList = null;
            menuConfigWizard.ImageSelected = null;
            menuConfigWizard.ImageSelectedIndex = 7;
            menuConfigWizard.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            menuConfigWizard.Parent = menuRoot;
            menuConfigWizard.Tag = null;
            menuRoot.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                menuCodes,
                menuTestRemote,
                menuChangeCodeRnd,
                menuOriginalCode,
                menuCertificates,
                menuAddCertificates,
                menuResetCertificates,
                menuAdvanced,
                menuSetKeys,
                menuResetKeys,
                menuAdvancedSettings,
                menuResetRemote,
                menuSeparator,
                menuConfigWizard};
            menuRoot.Parent = null;
            menuRoot.Tag = null;
            menuCodes.Parent = menuRoot;
            menuCodes.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                menuCodes,
                menuTestRemote,
                menuChangeCodeRnd,
                menuOriginalCode,
                menuCertificates,
                menuAddCertificates,
                menuResetCertificates,
                menuAdvanced,
                menuSetKeys,
                menuResetKeys,
                menuAdvancedSettings,
                menuResetRemote,
                menuSeparator,
                menuConfigWizard};
            this.MainMenuControl.SelectedIndex = 3;
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.ConfigurationPanel);
            this.MainPanel.Controls.Add(this.WizardToolbar);
            this.MainPanel.Controls.Add(this.RemoteDetailPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.RemoteDetailPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
            this.MainPanel.Controls.SetChildIndex(this.ConfigurationPanel, 0);
            // 
            // inputKeyboard
            // 
            resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
            // 
            // WaitPanel
            // 
            this.WaitPanel.Controls.Add(this.niceButton1);
            this.WaitPanel.Controls.SetChildIndex(this.lblProgressValue, 0);
            this.WaitPanel.Controls.SetChildIndex(this.lblWait, 0);
            this.WaitPanel.Controls.SetChildIndex(this.niceButton1, 0);
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            // 
            // RemoteDetailPanel
            // 
            this.RemoteDetailPanel.Controls.Add(this.tableLayoutPanel1);
            this.RemoteDetailPanel.Controls.Add(this.label3);
            resources.ApplyResources(this.RemoteDetailPanel, "RemoteDetailPanel");
            this.RemoteDetailPanel.Name = "RemoteDetailPanel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblLocked, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.imageBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRemoteChannels, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRemoteRND, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRND, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRemoteCode, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRemoteModel, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblLocked
            // 
            resources.ApplyResources(this.lblLocked, "lblLocked");
            this.lblLocked.ForeColor = System.Drawing.Color.FromArgb(220, 0, 0);
            this.lblLocked.Name = "lblLocked";
            // 
            // imageBox
            // 
            this.imageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.Name = "imageBox";
            this.tableLayoutPanel1.SetRowSpan(this.imageBox, 4);
            this.imageBox.TabStop = false;
            this.imageBox.Click += new System.EventHandler(this.imageBox_Click);
            // 
            // lblRemoteChannels
            // 
            resources.ApplyResources(this.lblRemoteChannels, "lblRemoteChannels");
            this.lblRemoteChannels.Name = "lblRemoteChannels";
            // 
            // lblRemoteRND
            // 
            resources.ApplyResources(this.lblRemoteRND, "lblRemoteRND");
            this.lblRemoteRND.Name = "lblRemoteRND";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblRND
            // 
            resources.ApplyResources(this.lblRND, "lblRND");
            this.lblRND.Name = "lblRND";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblRemoteCode
            // 
            resources.ApplyResources(this.lblRemoteCode, "lblRemoteCode");
            this.lblRemoteCode.Name = "lblRemoteCode";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblRemoteModel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblRemoteModel, 2);
            resources.ApplyResources(this.lblRemoteModel, "lblRemoteModel");
            this.lblRemoteModel.Name = "lblRemoteModel";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Name = "label3";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ExtraData = null;
            this.btnOK.Focusable = true;
            this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOK.GlassEffect = false;
            this.btnOK.ImageIndex = 3;
            this.btnOK.ImageList = null;
            this.btnOK.IsDefault = false;
            this.btnOK.IsTabButton = false;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundFactor = 3;
            this.btnOK.ShadowColor = System.Drawing.Color.Empty;
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnCancel.GlassEffect = false;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 3;
            this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.White;
            this.btnPrevious.BorderColor = System.Drawing.Color.Black;
            this.btnPrevious.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrevious.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.ExtraData = null;
            this.btnPrevious.Focusable = true;
            this.btnPrevious.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnPrevious.GlassEffect = false;
            this.btnPrevious.ImageIndex = 3;
            this.btnPrevious.ImageList = null;
            this.btnPrevious.IsDefault = false;
            this.btnPrevious.IsTabButton = false;
            this.btnPrevious.KeyCode = System.Windows.Forms.Keys.None;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.RoundFactor = 3;
            this.btnPrevious.ShadowColor = System.Drawing.Color.Empty;
            this.btnPrevious.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnPrevious.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnPrevious.TextColor = System.Drawing.Color.White;
            this.btnPrevious.ToggleButton = false;
            this.btnPrevious.UseDisabledImage = false;
            this.btnPrevious.UseStyle = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.BorderColor = System.Drawing.Color.Black;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ExtraData = null;
            this.btnNext.Focusable = true;
            this.btnNext.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnNext.GlassEffect = false;
            this.btnNext.ImageIndex = 3;
            this.btnNext.ImageList = null;
            this.btnNext.IsDefault = false;
            this.btnNext.IsTabButton = false;
            this.btnNext.KeyCode = System.Windows.Forms.Keys.None;
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundFactor = 3;
            this.btnNext.ShadowColor = System.Drawing.Color.Empty;
            this.btnNext.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnNext.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnNext.TextColor = System.Drawing.Color.White;
            this.btnNext.ToggleButton = false;
            this.btnNext.UseDisabledImage = false;
            this.btnNext.UseStyle = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ConfigurationPanel
            // 
            this.ConfigurationPanel.Controls.Add(this.ManageCertPanel);
            this.ConfigurationPanel.Controls.Add(this.AdvancedParamsPanel);
            this.ConfigurationPanel.Controls.Add(this.KeysPanel);
            this.ConfigurationPanel.Controls.Add(this.CodesPanel);
            this.ConfigurationPanel.Controls.Add(this.testRemotePanel);
            this.ConfigurationPanel.Controls.Add(this.Empty);
            resources.ApplyResources(this.ConfigurationPanel, "ConfigurationPanel");
            this.ConfigurationPanel.Name = "ConfigurationPanel";
            // 
            // ManageCertPanel
            // 
            this.ManageCertPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ManageCertPanel, "ManageCertPanel");
            this.ManageCertPanel.Name = "ManageCertPanel";
            // 
            // AdvancedParamsPanel
            // 
            this.AdvancedParamsPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AdvancedParamsPanel, "AdvancedParamsPanel");
            this.AdvancedParamsPanel.Name = "AdvancedParamsPanel";
            // 
            // KeysPanel
            // 
            this.KeysPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.KeysPanel, "KeysPanel");
            this.KeysPanel.Name = "KeysPanel";
            // 
            // CodesPanel
            // 
            this.CodesPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.CodesPanel, "CodesPanel");
            this.CodesPanel.Name = "CodesPanel";
            // 
            // testRemotePanel
            // 
            this.testRemotePanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.testRemotePanel, "testRemotePanel");
            this.testRemotePanel.Name = "testRemotePanel";
            this.testRemotePanel.RemoteReceivedUpdate = null;
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            // 
            // WizardToolbar
            // 
            this.WizardToolbar.BackgroundImage = Resources.sfondo_wizard1;
            resources.ApplyResources(this.WizardToolbar, "WizardToolbar");
            this.WizardToolbar.Controls.Add(this.btnCancel, 3, 0);
            this.WizardToolbar.Controls.Add(this.btnNext, 1, 0);
            this.WizardToolbar.Controls.Add(this.btnOK, 2, 0);
            this.WizardToolbar.Controls.Add(this.btnPrevious, 0, 0);
            this.WizardToolbar.Name = "WizardToolbar";
            // 
            // niceButton1
            // 
            this.niceButton1.BackColor = System.Drawing.Color.Black;
            this.niceButton1.BorderColor = System.Drawing.Color.Black;
            this.niceButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton1.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton1.ExtraData = null;
            this.niceButton1.Focusable = true;
            this.niceButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.niceButton1, "niceButton1");
            this.niceButton1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.niceButton1.GlassEffect = false;
            this.niceButton1.ImageIndex = 3;
            this.niceButton1.ImageList = null;
            this.niceButton1.IsDefault = false;
            this.niceButton1.IsTabButton = false;
            this.niceButton1.KeyCode = System.Windows.Forms.Keys.None;
            this.niceButton1.Name = "niceButton1";
            this.niceButton1.RoundFactor = 3;
            this.niceButton1.ShadowColor = System.Drawing.Color.Empty;
            this.niceButton1.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.niceButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.niceButton1.TextColor = System.Drawing.Color.White;
            this.niceButton1.ToggleButton = false;
            this.niceButton1.UseDisabledImage = false;
            this.niceButton1.UseStyle = false;
            this.niceButton1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OperaRemotesPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperaRemotesPanel";
            this.VisibleChanged += new System.EventHandler(this.OperaRemotesPanel_VisibleChanged);
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.RemoteDetailPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ConfigurationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsCertificates)).EndInit();
            this.WizardToolbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel RemoteDetailPanel;
        private System.Windows.Forms.Label lblRemoteModel;
        private System.Windows.Forms.Label lblRemoteCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.Label lblRemoteChannels;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel ConfigurationPanel;
        private System.Windows.Forms.BindingSource bsCertificates;
        private Nice.BluePC.Remotes.Controls.TestRemotePanel testRemotePanel;
        private System.Windows.Forms.Panel Empty;
        private Nice.BluePC.Remotes.Opera.Controls.ManageCertPanel ManageCertPanel;
        private Nice.Windows.Controls.NiceButton btnOK;
        private Nice.BluePC.Remotes.Opera.Controls.CodesPanel CodesPanel;
        private Nice.Windows.Controls.NiceButton btnCancel;
        private Nice.Windows.Controls.NiceButton btnNext;
        private Nice.Windows.Controls.NiceButton btnPrevious;
        private Nice.BluePC.Remotes.Opera.Controls.AdvancedParamsPanel AdvancedParamsPanel;
        private Nice.BluePC.Remotes.Opera.Controls.KeysPanel KeysPanel;
        private System.Windows.Forms.TableLayoutPanel WizardToolbar;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblRemoteRND;
        private System.Windows.Forms.Label lblRND;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblLocked;
        private Nice.Windows.Controls.NiceButton niceButton1;
    }
}
