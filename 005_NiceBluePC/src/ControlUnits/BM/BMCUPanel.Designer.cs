using Nice.Windows.Controls;

namespace Nice.BluePC.ControlUnits.BM
{
    partial class BMCUPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BMCUPanel));
            Nice.Windows.Controls.NiceMenuItem memoryCodesItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem rootItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem editMemoryItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem settingsItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem advancedSettingsItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem importExportItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem loadFromFileItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem saveToFileItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem copyItem = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem pasteItem = new Nice.Windows.Controls.NiceMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Empty = new System.Windows.Forms.Panel();
            this.ConfigurationPanel = new System.Windows.Forms.Panel();
            this.MemoryPanel = new Nice.BluePC.ControlUnits.BM.Controls.BMMemoryPanel();
            this.AdvancedSettingsPanel = new Nice.BluePC.ControlUnits.BM.Controls.BMAdvancedSettingsPanel();
            this.InsertCodePanel = new Nice.BluePC.ControlUnits.BM.Controls.BMInsertCodePanel();
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnNext = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.btnPrevious = new Nice.Windows.Controls.NiceButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.label12 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocked = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCUModel = new System.Windows.Forms.Label();
            this.CUDetailPanel = new System.Windows.Forms.Panel();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.ConfigurationPanel.SuspendLayout();
            this.WizardToolbar.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.CUDetailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            this.MainMenuControl.HandleFocus = true;
            memoryCodesItem.Data = null;
            memoryCodesItem.Description = "memory_codes";
            memoryCodesItem.Enabled = true;
            memoryCodesItem.Id = "_";
            memoryCodesItem.Image = null;
            memoryCodesItem.ImageIndex = -1;
            memoryCodesItem.ImageList = null;
            memoryCodesItem.ImageSelected = null;
            memoryCodesItem.ImageSelectedIndex = 0;
            memoryCodesItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            rootItem.Data = null;
            rootItem.Description = "Menu";
            rootItem.Enabled = true;
            rootItem.Id = "";
            rootItem.Image = null;
            rootItem.ImageIndex = -1;
            rootItem.ImageList = null;
            rootItem.ImageSelected = null;
            rootItem.ImageSelectedIndex = 0;
            editMemoryItem.Data = null;
            editMemoryItem.Description = "edit_memory";
            editMemoryItem.Enabled = true;
            editMemoryItem.Id = "EditMemory";
            editMemoryItem.Image = null;
            editMemoryItem.ImageIndex = -1;
            editMemoryItem.ImageList = null;
            editMemoryItem.ImageSelected = null;
            editMemoryItem.ImageSelectedIndex = 0;
            editMemoryItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            editMemoryItem.Parent = rootItem;
            editMemoryItem.Tag = null;
            settingsItem.Data = null;
            settingsItem.Description = "settings";
            settingsItem.Enabled = true;
            settingsItem.Id = "_";
            settingsItem.Image = null;
            settingsItem.ImageIndex = -1;
            settingsItem.ImageList = null;
            settingsItem.ImageSelected = null;
            settingsItem.ImageSelectedIndex = 0;
            settingsItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            settingsItem.Parent = rootItem;
            settingsItem.Tag = null;
            advancedSettingsItem.Data = null;
            advancedSettingsItem.Description = "advanced_settings";
            advancedSettingsItem.Enabled = true;
            advancedSettingsItem.Id = "AdvancedSettings";
            advancedSettingsItem.Image = null;
            advancedSettingsItem.ImageIndex = -1;
            advancedSettingsItem.ImageList = null;
            advancedSettingsItem.ImageSelected = null;
            advancedSettingsItem.ImageSelectedIndex = 0;
            advancedSettingsItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            advancedSettingsItem.Parent = rootItem;
            advancedSettingsItem.Tag = null;
            importExportItem.Data = null;
            importExportItem.Description = "import_export";
            importExportItem.Enabled = true;
            importExportItem.Id = "_";
            importExportItem.Image = null;
            importExportItem.ImageIndex = -1;
            importExportItem.ImageList = null;
            importExportItem.ImageSelected = null;
            importExportItem.ImageSelectedIndex = 0;
            importExportItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            importExportItem.Parent = rootItem;
            importExportItem.Tag = null;
            loadFromFileItem.Data = null;
            loadFromFileItem.Description = "load_from_file";
            loadFromFileItem.Enabled = true;
            loadFromFileItem.Id = "OpenFile";
            loadFromFileItem.Image = null;
            loadFromFileItem.ImageIndex = -1;
            loadFromFileItem.ImageList = null;
            loadFromFileItem.ImageSelected = null;
            loadFromFileItem.ImageSelectedIndex = 0;
            loadFromFileItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            loadFromFileItem.Parent = rootItem;
            loadFromFileItem.Tag = null;
            saveToFileItem.Data = null;
            saveToFileItem.Description = "save_to_file";
            saveToFileItem.Enabled = true;
            saveToFileItem.Id = "SaveFile";
            saveToFileItem.Image = null;
            saveToFileItem.ImageIndex = -1;
            saveToFileItem.ImageList = null;
            saveToFileItem.ImageSelected = null;
            saveToFileItem.ImageSelectedIndex = 0;
            saveToFileItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            saveToFileItem.Parent = rootItem;
            saveToFileItem.Tag = null;
            copyItem.Data = null;
            copyItem.Description = "copy";
            copyItem.Enabled = true;
            copyItem.Id = "CopyToClipBoard";
            copyItem.Image = null;
            copyItem.ImageIndex = -1;
            copyItem.ImageList = null;
            copyItem.ImageSelected = null;
            copyItem.ImageSelectedIndex = 0;
            copyItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            copyItem.Parent = rootItem;
            copyItem.Tag = null;
            pasteItem.Data = null;
            pasteItem.Description = "paste";
            pasteItem.Enabled = true;
            pasteItem.Id = "PasteFromClipBoard";
            pasteItem.Image = null;
            pasteItem.ImageIndex = -1;
            pasteItem.ImageList = null;
            pasteItem.ImageSelected = null;
            pasteItem.ImageSelectedIndex = 0;
            pasteItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            pasteItem.Parent = rootItem;
            pasteItem.Tag = null;
            rootItem.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        memoryCodesItem,
        editMemoryItem,
        settingsItem,
        advancedSettingsItem,
        importExportItem,
        loadFromFileItem,
        saveToFileItem,
        copyItem,
        pasteItem};
            rootItem.Parent = null;
            rootItem.Tag = null;
            memoryCodesItem.Parent = rootItem;
            memoryCodesItem.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        memoryCodesItem,
        editMemoryItem,
        settingsItem,
        advancedSettingsItem,
        importExportItem,
        loadFromFileItem,
        saveToFileItem,
        copyItem,
        pasteItem};
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.ConfigurationPanel);
            this.MainPanel.Controls.Add(this.WizardToolbar);
            this.MainPanel.Controls.Add(this.CUDetailPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.CUDetailPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.ConfigurationPanel, 0);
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            // 
            // ConfigurationPanel
            // 
            this.ConfigurationPanel.Controls.Add(this.MemoryPanel);
            this.ConfigurationPanel.Controls.Add(this.Empty);
            this.ConfigurationPanel.Controls.Add(this.AdvancedSettingsPanel);
            this.ConfigurationPanel.Controls.Add(this.InsertCodePanel);
            resources.ApplyResources(this.ConfigurationPanel, "ConfigurationPanel");
            this.ConfigurationPanel.Name = "ConfigurationPanel";
            this.ConfigurationPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ConfigurationPanel_Paint);
            // 
            // MemoryPanel
            // 
            this.MemoryPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MemoryPanel, "MemoryPanel");
            this.MemoryPanel.Name = "MemoryPanel";
            // 
            // AdvancedSettingsPanel
            // 
            this.AdvancedSettingsPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AdvancedSettingsPanel, "AdvancedSettingsPanel");
            this.AdvancedSettingsPanel.Name = "AdvancedSettingsPanel";
            // 
            // InsertCodePanel
            // 
            this.InsertCodePanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.InsertCodePanel, "InsertCodePanel");
            this.InsertCodePanel.Name = "InsertCodePanel";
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
            this.btnCancel.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnNext.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnNext.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnNext.TextColor = System.Drawing.Color.White;
            this.btnNext.ToggleButton = false;
            this.btnNext.UseDisabledImage = false;
            this.btnNext.UseStyle = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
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
            this.btnOK.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.btnPrevious.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnPrevious.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnPrevious.TextColor = System.Drawing.Color.White;
            this.btnPrevious.ToggleButton = false;
            this.btnPrevious.UseDisabledImage = false;
            this.btnPrevious.UseStyle = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // SaveFileDialog
            // 
            resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.Window;
            this.label12.Name = "label12";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblLocked, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtDescription, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.imageBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblType, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label10, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblCUModel, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblLocked
            // 
            resources.ApplyResources(this.lblLocked, "lblLocked");
            this.lblLocked.ForeColor = System.Drawing.Color.FromArgb(220, 0, 0);
            this.lblLocked.Name = "lblLocked";
            // 
            // txtDescription
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txtDescription, 2);
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageBox
            // 
            this.imageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.Name = "imageBox";
            this.tableLayoutPanel2.SetRowSpan(this.imageBox, 3);
            this.imageBox.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblCUModel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lblCUModel, 2);
            resources.ApplyResources(this.lblCUModel, "lblCUModel");
            this.lblCUModel.Name = "lblCUModel";
            // 
            // CUDetailPanel
            // 
            this.CUDetailPanel.Controls.Add(this.tableLayoutPanel2);
            this.CUDetailPanel.Controls.Add(this.label12);
            resources.ApplyResources(this.CUDetailPanel, "CUDetailPanel");
            this.CUDetailPanel.Name = "CUDetailPanel";
            // 
            // BMCUPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BMCUPanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.ConfigurationPanel.ResumeLayout(false);
            this.WizardToolbar.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.CUDetailPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel Empty;
        private System.Windows.Forms.Panel ConfigurationPanel;
        private System.Windows.Forms.TableLayoutPanel WizardToolbar;
        private Nice.Windows.Controls.NiceButton btnCancel;
        private Nice.Windows.Controls.NiceButton btnNext;
        private Nice.Windows.Controls.NiceButton btnOK;
        private Nice.Windows.Controls.NiceButton btnPrevious;
        private Nice.BluePC.ControlUnits.BM.Controls.BMMemoryPanel MemoryPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private Nice.BluePC.ControlUnits.BM.Controls.BMAdvancedSettingsPanel AdvancedSettingsPanel;
        private System.Windows.Forms.Panel CUDetailPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblCUModel;
        public System.Windows.Forms.Label label12;
        private Nice.BluePC.ControlUnits.BM.Controls.BMInsertCodePanel InsertCodePanel;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblLocked;
    }
}
