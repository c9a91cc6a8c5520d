using System.Windows.Forms;
using Nice.Windows;
using Nice.Systems;
using Nice.BluePC.ControlUnits.SMXI.Controls;
using System.ComponentModel;
using Nice.Windows.Forms;
using Nice.Windows.Controls;
using System;

namespace Nice.BluePC.ControlUnits.SMXI
{
	partial class SMXICUPanel
	{
         private void InitializeComponent()
         {
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMXICUPanel));
             Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem4 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem7 = new Nice.Windows.Controls.NiceMenuItem();
             Nice.Windows.Controls.NiceMenuItem niceMenuItem8 = new Nice.Windows.Controls.NiceMenuItem();
             this.CUDetailPanel = new System.Windows.Forms.Panel();
             this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
             this.txtDescription = new System.Windows.Forms.TextBox();
             this.label2 = new System.Windows.Forms.Label();
             this.lblCodingType = new System.Windows.Forms.Label();
             this.label1 = new System.Windows.Forms.Label();
             this.imageBox = new System.Windows.Forms.PictureBox();
             this.label5 = new System.Windows.Forms.Label();
             this.lblDescr = new System.Windows.Forms.Label();
             this.label10 = new System.Windows.Forms.Label();
             this.lblCUModel = new System.Windows.Forms.Label();
             this.label12 = new System.Windows.Forms.Label();
             this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
             this.btnCancel = new Nice.Windows.Controls.NiceButton();
             this.btnNext = new Nice.Windows.Controls.NiceButton();
             this.btnOK = new Nice.Windows.Controls.NiceButton();
             this.btnPrevious = new Nice.Windows.Controls.NiceButton();
             this.ConfigurationPanel = new System.Windows.Forms.Panel();
             this.Empty = new System.Windows.Forms.Panel();
             this.lblWarning = new System.Windows.Forms.Label();
             this.InsertCodePanel = new Nice.BluePC.ControlUnits.SMXI.Controls.SMXIInsertCodePanel();
             this.MemoryPanel = new Nice.BluePC.ControlUnits.SMXI.Controls.SMXIMemoryPanel();
             this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
             this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
             this.MenuPanel.SuspendLayout();
             this.MainPanel.SuspendLayout();
             this.WaitPanel.SuspendLayout();
             this.CUDetailPanel.SuspendLayout();
             this.tableLayoutPanel2.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
             this.WizardToolbar.SuspendLayout();
             this.ConfigurationPanel.SuspendLayout();
             this.Empty.SuspendLayout();
             this.SuspendLayout();
             resources.ApplyResources(this.MenuPanel, "MenuPanel");
             // 
             // niceMenuItem1
             // 
             niceMenuItem1.Data = null;
             niceMenuItem1.Description = "memory_codes";
             niceMenuItem1.Enabled = true;
             niceMenuItem1.Id = "_";
             niceMenuItem1.Image = null;
             niceMenuItem1.ImageIndex = -1;
             niceMenuItem1.ImageList = null;
             niceMenuItem1.ImageSelected = null;
             niceMenuItem1.ImageSelectedIndex = 0;
             niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             // 
             // niceMenuItem2
             // 
             niceMenuItem2.Data = null;
             niceMenuItem2.Description = "Menu";
             niceMenuItem2.Enabled = true;
             niceMenuItem2.Id = "";
             niceMenuItem2.Image = null;
             niceMenuItem2.ImageIndex = -1;
             niceMenuItem2.ImageList = null;
             niceMenuItem2.ImageSelected = null;
             niceMenuItem2.ImageSelectedIndex = 0;
             // 
             // niceMenuItem3
             // 
             niceMenuItem3.Data = null;
             niceMenuItem3.Description = "edit_memory";
             niceMenuItem3.Enabled = true;
             niceMenuItem3.Id = "EditMemory";
             niceMenuItem3.Image = null;
             niceMenuItem3.ImageIndex = -1;
             niceMenuItem3.ImageList = null;
             niceMenuItem3.ImageSelected = null;
             niceMenuItem3.ImageSelectedIndex = 0;
             niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             niceMenuItem3.Parent = niceMenuItem2;
             niceMenuItem3.Tag = null;
             // 
             // niceMenuItem4
             // 
             niceMenuItem4.Data = null;
             niceMenuItem4.Description = "import_export";
             niceMenuItem4.Enabled = true;
             niceMenuItem4.Id = "_";
             niceMenuItem4.Image = null;
             niceMenuItem4.ImageIndex = -1;
             niceMenuItem4.ImageList = null;
             niceMenuItem4.ImageSelected = null;
             niceMenuItem4.ImageSelectedIndex = 0;
             niceMenuItem4.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             niceMenuItem4.Parent = niceMenuItem2;
             niceMenuItem4.Tag = null;
             // 
             // niceMenuItem5
             // 
             niceMenuItem5.Data = null;
             niceMenuItem5.Description = "load_from_file";
             niceMenuItem5.Enabled = true;
             niceMenuItem5.Id = "LoadFromFile";
             niceMenuItem5.Image = null;
             niceMenuItem5.ImageIndex = -1;
             niceMenuItem5.ImageList = null;
             niceMenuItem5.ImageSelected = null;
             niceMenuItem5.ImageSelectedIndex = 0;
             niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             niceMenuItem5.Parent = niceMenuItem2;
             niceMenuItem5.Tag = null;
             // 
             // niceMenuItem6
             // 
             niceMenuItem6.Data = null;
             niceMenuItem6.Description = "save_to_file";
             niceMenuItem6.Enabled = true;
             niceMenuItem6.Id = "SaveToFile";
             niceMenuItem6.Image = null;
             niceMenuItem6.ImageIndex = -1;
             niceMenuItem6.ImageList = null;
             niceMenuItem6.ImageSelected = null;
             niceMenuItem6.ImageSelectedIndex = 0;
             niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             niceMenuItem6.Parent = niceMenuItem2;
             niceMenuItem6.Tag = null;
             // 
             // niceMenuItem7
             // 
             niceMenuItem7.Data = null;
             niceMenuItem7.Description = "copy";
             niceMenuItem7.Enabled = true;
             niceMenuItem7.Id = "Copy";
             niceMenuItem7.Image = null;
             niceMenuItem7.ImageIndex = -1;
             niceMenuItem7.ImageList = null;
             niceMenuItem7.ImageSelected = null;
             niceMenuItem7.ImageSelectedIndex = 0;
             niceMenuItem7.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             niceMenuItem7.Parent = niceMenuItem2;
             niceMenuItem7.Tag = null;
             // 
             // niceMenuItem8
             // 
             niceMenuItem8.Data = null;
             niceMenuItem8.Description = "paste";
             niceMenuItem8.Enabled = true;
             niceMenuItem8.Id = "Paste";
             niceMenuItem8.Image = null;
             niceMenuItem8.ImageIndex = -1;
             niceMenuItem8.ImageList = null;
             niceMenuItem8.ImageSelected = null;
             niceMenuItem8.ImageSelectedIndex = 0;
             niceMenuItem8.Items = new Nice.Windows.Controls.NiceMenuItem[0];
             niceMenuItem8.Parent = niceMenuItem2;
             niceMenuItem8.Tag = null;
             niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem1,
        niceMenuItem3,
        niceMenuItem4,
        niceMenuItem5,
        niceMenuItem6,
        niceMenuItem7,
        niceMenuItem8};
             niceMenuItem2.Parent = null;
             niceMenuItem2.Tag = null;
             niceMenuItem1.Parent = niceMenuItem2;
             niceMenuItem1.Tag = null;
             this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem1,
        niceMenuItem3,
        niceMenuItem4,
        niceMenuItem5,
        niceMenuItem6,
        niceMenuItem7,
        niceMenuItem8};
             resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
             this.MainMenuControl.Click += new System.EventHandler(this.MainMenuControl_Click);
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
             this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
             this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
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
             // CUDetailPanel
             // 
             this.CUDetailPanel.Controls.Add(this.tableLayoutPanel2);
             this.CUDetailPanel.Controls.Add(this.label12);
             resources.ApplyResources(this.CUDetailPanel, "CUDetailPanel");
             this.CUDetailPanel.Name = "CUDetailPanel";
             // 
             // tableLayoutPanel2
             // 
             resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
             this.tableLayoutPanel2.Controls.Add(this.txtDescription, 2, 3);
             this.tableLayoutPanel2.Controls.Add(this.label2, 1, 3);
             this.tableLayoutPanel2.Controls.Add(this.lblCodingType, 2, 2);
             this.tableLayoutPanel2.Controls.Add(this.label1, 0, 2);
             this.tableLayoutPanel2.Controls.Add(this.imageBox, 0, 0);
             this.tableLayoutPanel2.Controls.Add(this.label5, 1, 0);
             this.tableLayoutPanel2.Controls.Add(this.lblDescr, 2, 1);
             this.tableLayoutPanel2.Controls.Add(this.label10, 1, 1);
             this.tableLayoutPanel2.Controls.Add(this.lblCUModel, 2, 0);
             this.tableLayoutPanel2.Name = "tableLayoutPanel2";
             // 
             // txtDescription
             // 
             resources.ApplyResources(this.txtDescription, "txtDescription");
             this.txtDescription.Name = "txtDescription";
             // 
             // label2
             // 
             resources.ApplyResources(this.label2, "label2");
             this.label2.Name = "label2";
             // 
             // lblCodingType
             // 
             resources.ApplyResources(this.lblCodingType, "lblCodingType");
             this.lblCodingType.Name = "lblCodingType";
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
             // lblDescr
             // 
             resources.ApplyResources(this.lblDescr, "lblDescr");
             this.lblDescr.Name = "lblDescr";
             // 
             // label10
             // 
             resources.ApplyResources(this.label10, "label10");
             this.label10.Name = "label10";
             // 
             // lblCUModel
             // 
             resources.ApplyResources(this.lblCUModel, "lblCUModel");
             this.lblCUModel.Name = "lblCUModel";
             // 
             // label12
             // 
             this.label12.BackColor = System.Drawing.SystemColors.ControlText;
             resources.ApplyResources(this.label12, "label12");
             this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
             this.label12.ForeColor = System.Drawing.SystemColors.Window;
             this.label12.Name = "label12";
             // 
             // WizardToolbar
             // 
             this.WizardToolbar.BackgroundImage = global::Nice.BluePC.ControlUnits.SMXI.Resources.sfondo_wizard1;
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
             this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
             this.btnCancel.GlassEffect = false;
             this.btnCancel.ImageIndex = 3;
             this.btnCancel.ImageList = null;
             this.btnCancel.IsDefault = false;
             this.btnCancel.IsTabButton = false;
             this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
             this.btnCancel.Name = "btnCancel";
             this.btnCancel.RoundFactor = 3;
             this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
             this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.FullRound;
             this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
             this.btnCancel.TextColor = System.Drawing.Color.White;
             this.btnCancel.ToggleButton = false;
             this.btnCancel.UseDisabledImage = false;
             this.btnCancel.UseStyle = true;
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
             this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
             this.btnNext.GlassEffect = false;
             this.btnNext.ImageIndex = 3;
             this.btnNext.ImageList = null;
             this.btnNext.IsDefault = false;
             this.btnNext.IsTabButton = false;
             this.btnNext.KeyCode = System.Windows.Forms.Keys.None;
             this.btnNext.Name = "btnNext";
             this.btnNext.RoundFactor = 3;
             this.btnNext.ShadowColor = System.Drawing.Color.Empty;
             this.btnNext.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.FullRound;
             this.btnNext.TextAlignment = System.Drawing.StringAlignment.Center;
             this.btnNext.TextColor = System.Drawing.Color.White;
             this.btnNext.ToggleButton = false;
             this.btnNext.UseDisabledImage = false;
             this.btnNext.UseStyle = true;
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
             this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
             this.btnOK.GlassEffect = false;
             this.btnOK.ImageIndex = 3;
             this.btnOK.ImageList = null;
             this.btnOK.IsDefault = false;
             this.btnOK.IsTabButton = false;
             this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
             this.btnOK.Name = "btnOK";
             this.btnOK.RoundFactor = 3;
             this.btnOK.ShadowColor = System.Drawing.Color.Empty;
             this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.FullRound;
             this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
             this.btnOK.TextColor = System.Drawing.Color.White;
             this.btnOK.ToggleButton = false;
             this.btnOK.UseDisabledImage = false;
             this.btnOK.UseStyle = true;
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
             this.btnPrevious.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
             this.btnPrevious.GlassEffect = false;
             this.btnPrevious.ImageIndex = 3;
             this.btnPrevious.ImageList = null;
             this.btnPrevious.IsDefault = false;
             this.btnPrevious.IsTabButton = false;
             this.btnPrevious.KeyCode = System.Windows.Forms.Keys.None;
             this.btnPrevious.Name = "btnPrevious";
             this.btnPrevious.RoundFactor = 3;
             this.btnPrevious.ShadowColor = System.Drawing.Color.Empty;
             this.btnPrevious.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.FullRound;
             this.btnPrevious.TextAlignment = System.Drawing.StringAlignment.Center;
             this.btnPrevious.TextColor = System.Drawing.Color.White;
             this.btnPrevious.ToggleButton = false;
             this.btnPrevious.UseDisabledImage = false;
             this.btnPrevious.UseStyle = true;
             // 
             // ConfigurationPanel
             // 
             this.ConfigurationPanel.Controls.Add(this.Empty);
             this.ConfigurationPanel.Controls.Add(this.InsertCodePanel);
             this.ConfigurationPanel.Controls.Add(this.MemoryPanel);
             resources.ApplyResources(this.ConfigurationPanel, "ConfigurationPanel");
             this.ConfigurationPanel.Name = "ConfigurationPanel";
             // 
             // Empty
             // 
             this.Empty.Controls.Add(this.lblWarning);
             resources.ApplyResources(this.Empty, "Empty");
             this.Empty.Name = "Empty";
             // 
             // lblWarning
             // 
             resources.ApplyResources(this.lblWarning, "lblWarning");
             this.lblWarning.ForeColor = System.Drawing.Color.Red;
             this.lblWarning.Name = "lblWarning";
             // 
             // InsertCodePanel
             // 
             this.InsertCodePanel.BackColor = System.Drawing.SystemColors.Window;
             resources.ApplyResources(this.InsertCodePanel, "InsertCodePanel");
             this.InsertCodePanel.Name = "InsertCodePanel";
             // 
             // MemoryPanel
             // 
             this.MemoryPanel.BackColor = System.Drawing.SystemColors.Window;
             resources.ApplyResources(this.MemoryPanel, "MemoryPanel");
             this.MemoryPanel.Name = "MemoryPanel";
             // 
             // openFileDialog
             // 
             resources.ApplyResources(this.openFileDialog, "openFileDialog");
             // 
             // SaveFileDialog
             // 
             resources.ApplyResources(this.SaveFileDialog, "SaveFileDialog");
             // 
             // $this
             // 
             resources.ApplyResources(this, "$this");
             this.Name = "SMXICUPanel";
             this.MenuPanel.ResumeLayout(false);
             this.MainPanel.ResumeLayout(false);
             this.WaitPanel.ResumeLayout(false);
             this.CUDetailPanel.ResumeLayout(false);
             this.tableLayoutPanel2.ResumeLayout(false);
             this.tableLayoutPanel2.PerformLayout();
             ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
             this.WizardToolbar.ResumeLayout(false);
             this.ConfigurationPanel.ResumeLayout(false);
             this.Empty.ResumeLayout(false);
             this.Empty.PerformLayout();
             this.ResumeLayout(false);

        }



		#region variabili
        private IContainer components;
		#endregion

        private SMXIController CUController
        {

            get
            {
                return this.controller as SMXIController;
            }

        }

        private Panel CUDetailPanel;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblCodingType;
        private Label label1;
        private PictureBox imageBox;
        private Label label5;
        private Label lblDescr;
        private Label label10;
        private Label lblCUModel;
        public Label label12;
        private TableLayoutPanel WizardToolbar;
        private NiceButton btnCancel;
        private NiceButton btnNext;
        private NiceButton btnOK;
        private NiceButton btnPrevious;
        private Panel ConfigurationPanel;
        private Panel Empty;
        private SMXIInsertCodePanel InsertCodePanel;
        private SMXIMemoryPanel MemoryPanel;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog SaveFileDialog;
        private Label label2;
        private TextBox txtDescription;
        private Label lblWarning;


	}
}
