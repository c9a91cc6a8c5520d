/*
 * Hosts a panel for one remote. A left menu picks sub-panels for testing, changing the code and
 * RND, setting a key and advanced RND settings, and it also offers actions that restore the
 * original code or reset the remote. The constructor binds the detail labels to the remote,
 * filters the menu items by the remote's coding type and shows the default function panel. Menu
 * clicks go through MainMenuControl_ClickItem to SelectFunctionPanel, which records the shown
 * panel in currentPanel and sets the toolbar buttons, and btnOK_Click picks its action from
 * currentPanel. Device calls go through a RemoteProgrammer built from the client's remote
 * connector manager, and results are reported with ParentBaseForm.ShowMessage.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using static Nice.BluePC.Resources;
using Nice.BluePC.Opera;
using Nice;
using Nice.Common;
using Nice.Common.Log;
using Nice.Common.Utils;
using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Windows;
using Nice.Windows.Controls;
using Nice.Windows.Forms;

#endregion

namespace Nice.BluePC.Remotes
{
    public class RemotesPanel : BasePanel
    {
        /// <summary>
        /// Source name passed to the CommonLogger calls in ChangeRemoteCode.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.Remotes.RemotesPanel";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel RemoteDetailPanel;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.Label lblRemoteCode;
        private System.Windows.Forms.Label lblCode1;
        private System.Windows.Forms.Label label1;
        private Nice.BluePC.Remotes.Controls.TestRemotePanel testRemotePanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblRemoteChannels;
        private System.Windows.Forms.Panel AdvancedSettingsPanel;
        private System.Windows.Forms.Panel changeCodePanel;
        private System.Windows.Forms.Panel RemoteFunctionPanel;
        private System.Windows.Forms.Label lblRemoteModel;
        private System.Windows.Forms.Label lblRemoteRND;
        private System.Windows.Forms.Label lblRND1;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel WizardToolbar;
        private Nice.Windows.Controls.NiceButton btnOK;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCodeNumber;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblRnd;
        private Nice.Windows.Controls.NumericTextBox txtCode;
        private Nice.Windows.Controls.NumericTextBox txtRND;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbCodeNumber2;
        private System.Windows.Forms.RadioButton rbCodeNumber1;
        private Nice.Windows.Controls.NiceButton btnCancel;
        private System.Windows.Forms.Panel KeysPanel;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Holds the value ChangeAltera sends to SetAltera; InitPanels decides whether its digits
        /// are masked.
        /// </summary>
        private Nice.BluePC.Opera.Controls.OperaKeyControl txtNewAlteraKey;
        private Nice.Windows.Controls.NiceButton btnResetAltera;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbEnableRND;
        /// <summary>
        /// The sub-panel last shown by SelectFunctionPanel, null until its first call;
        /// UpdateWizardToolBar and btnOK_Click read it to choose the visible buttons and the action
        /// OK runs.
        /// </summary>
        private Control currentPanel;
        #region initialization
        /// <summary>
        /// Returns to the default panel before disposing, so a current panel of type
        /// Controls.RemoteFunctionPanel gets its Close call, then releases the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
           // <summary> 
           // Clean up any resources being used.
           // </summary>
           SelectDefaultMenuItem();
           if (disposing && (components != null))
           {
              components.Dispose();
           }
           base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls. The eight menu items carry Ids that MainMenuControl_ClickItem,
        /// MainMenuControl_FilterItem and SelectFunctionPanel switch on, and the items with Id "_"
        /// are headings that SelectFunctionPanel ignores. Setting each child index to 0 in turn
        /// leaves KeysPanel in front. The limits set here for txtCode are replaced by InitPanels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemotesPanel));
            Nice.Windows.Controls.NiceMenuItem NiceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item1 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item2 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item3 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item4 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item5 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item6 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item7 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem item8 = new Nice.Windows.Controls.NiceMenuItem();
            this.RemoteDetailPanel = new System.Windows.Forms.Panel();
            this.lblRemoteRND = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRND1 = new System.Windows.Forms.Label();
            this.lblRemoteCode = new System.Windows.Forms.Label();
            this.lblCode1 = new System.Windows.Forms.Label();
            this.lblRemoteChannels = new System.Windows.Forms.Label();
            this.lblRemoteModel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.testRemotePanel = new Nice.BluePC.Remotes.Controls.TestRemotePanel();
            this.AdvancedSettingsPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbEnableRND = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.changeCodePanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCodeNumber = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRnd = new System.Windows.Forms.Label();
            this.txtCode = new Nice.Windows.Controls.NumericTextBox();
            this.txtRND = new Nice.Windows.Controls.NumericTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbCodeNumber2 = new System.Windows.Forms.RadioButton();
            this.rbCodeNumber1 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.RemoteFunctionPanel = new System.Windows.Forms.Panel();
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.KeysPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNewAlteraKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.btnResetAltera = new Nice.Windows.Controls.NiceButton();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.RemoteDetailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.AdvancedSettingsPanel.SuspendLayout();
            this.changeCodePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.WizardToolbar.SuspendLayout();
            this.KeysPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            this.MainMenuControl.BorderColor = System.Drawing.Color.Gray;
            item1.Data = null;
            item1.Description = "codes";
            item1.Enabled = true;
            item1.Id = "_";
            item1.Image = null;
            item1.ImageIndex = -1;
            item1.ImageList = null;
            item1.ImageSelected = null;
            item1.ImageSelectedIndex = 0;
            item1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            NiceMenuItem1.Data = null;
            NiceMenuItem1.Description = "Menu";
            NiceMenuItem1.Enabled = true;
            NiceMenuItem1.Id = "";
            NiceMenuItem1.Image = null;
            NiceMenuItem1.ImageIndex = -1;
            NiceMenuItem1.ImageList = null;
            NiceMenuItem1.ImageSelected = null;
            NiceMenuItem1.ImageSelectedIndex = 0;
            item2.Data = null;
            item2.Description = "test_remote";
            item2.Enabled = true;
            item2.Id = "TestRemote";
            item2.Image = null;
            item2.ImageIndex = -1;
            item2.ImageList = null;
            item2.ImageSelected = null;
            item2.ImageSelectedIndex = 0;
            item2.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item2.Parent = NiceMenuItem1;
            item2.Tag = null;
            item3.Data = null;
            item3.Description = "change_code_rnd";
            item3.Enabled = true;
            item3.Id = "ChangeCode";
            item3.Image = null;
            item3.ImageIndex = -1;
            item3.ImageList = null;
            item3.ImageSelected = null;
            item3.ImageSelectedIndex = 0;
            item3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item3.Parent = NiceMenuItem1;
            item3.Tag = null;
            item4.Data = null;
            item4.Description = "original_code";
            item4.Enabled = true;
            item4.Id = "OriginalCode";
            item4.Image = null;
            item4.ImageIndex = -1;
            item4.ImageList = null;
            item4.ImageSelected = null;
            item4.ImageSelectedIndex = 0;
            item4.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item4.Parent = NiceMenuItem1;
            item4.Tag = null;
            item5.Data = null;
            item5.Description = "advanced";
            item5.Enabled = true;
            item5.Id = "_";
            item5.Image = null;
            item5.ImageIndex = -1;
            item5.ImageList = null;
            item5.ImageSelected = null;
            item5.ImageSelectedIndex = 0;
            item5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item5.Parent = NiceMenuItem1;
            item5.Tag = null;
            item6.Data = null;
            item6.Description = "set_keys";
            item6.Enabled = true;
            item6.Id = "SetKeys";
            item6.Image = null;
            item6.ImageIndex = -1;
            item6.ImageList = null;
            item6.ImageSelected = null;
            item6.ImageSelectedIndex = 0;
            item6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item6.Parent = NiceMenuItem1;
            item6.Tag = null;
            item7.Data = null;
            item7.Description = "advanced_settings";
            item7.Enabled = true;
            item7.Id = "AdvancedParameters";
            item7.Image = null;
            item7.ImageIndex = -1;
            item7.ImageList = null;
            item7.ImageSelected = null;
            item7.ImageSelectedIndex = 0;
            item7.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item7.Parent = NiceMenuItem1;
            item7.Tag = null;
            item8.Data = null;
            item8.Description = "reset_remote";
            item8.Enabled = true;
            item8.Id = "ResetRemote";
            item8.Image = null;
            item8.ImageIndex = -1;
            item8.ImageList = null;
            item8.ImageSelected = null;
            item8.ImageSelectedIndex = 0;
            item8.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            item8.Parent = NiceMenuItem1;
            item8.Tag = null;
            NiceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        item1,
        item2,
        item3,
        item4,
        item5,
        item6,
        item7,
        item8};
            NiceMenuItem1.Parent = null;
            NiceMenuItem1.Tag = null;
            item1.Parent = NiceMenuItem1;
            item1.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        item1,
        item2,
        item3,
        item4,
        item5,
        item6,
        item7,
        item8};
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.White;
            this.MainPanel.Controls.Add(this.KeysPanel);
            this.MainPanel.Controls.Add(this.RemoteDetailPanel);
            this.MainPanel.Controls.Add(this.WizardToolbar);
            this.MainPanel.Controls.Add(this.AdvancedSettingsPanel);
            this.MainPanel.Controls.Add(this.testRemotePanel);
            this.MainPanel.Controls.Add(this.changeCodePanel);
            this.MainPanel.Controls.Add(this.RemoteFunctionPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.RemoteFunctionPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.changeCodePanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.testRemotePanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.AdvancedSettingsPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
            this.MainPanel.Controls.SetChildIndex(this.RemoteDetailPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.KeysPanel, 0);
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
            // RemoteDetailPanel
            // 
            this.RemoteDetailPanel.Controls.Add(this.lblRemoteRND);
            this.RemoteDetailPanel.Controls.Add(this.label4);
            this.RemoteDetailPanel.Controls.Add(this.lblRND1);
            this.RemoteDetailPanel.Controls.Add(this.lblRemoteCode);
            this.RemoteDetailPanel.Controls.Add(this.lblCode1);
            this.RemoteDetailPanel.Controls.Add(this.lblRemoteChannels);
            this.RemoteDetailPanel.Controls.Add(this.lblRemoteModel);
            this.RemoteDetailPanel.Controls.Add(this.label7);
            this.RemoteDetailPanel.Controls.Add(this.label1);
            this.RemoteDetailPanel.Controls.Add(this.imageBox);
            resources.ApplyResources(this.RemoteDetailPanel, "RemoteDetailPanel");
            this.RemoteDetailPanel.Name = "RemoteDetailPanel";
            // 
            // lblRemoteRND
            // 
            resources.ApplyResources(this.lblRemoteRND, "lblRemoteRND");
            this.lblRemoteRND.Name = "lblRemoteRND";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.Window;
            this.label4.Name = "label4";
            // 
            // lblRND1
            // 
            resources.ApplyResources(this.lblRND1, "lblRND1");
            this.lblRND1.Name = "lblRND1";
            // 
            // lblRemoteCode
            // 
            resources.ApplyResources(this.lblRemoteCode, "lblRemoteCode");
            this.lblRemoteCode.Name = "lblRemoteCode";
            // 
            // lblCode1
            // 
            resources.ApplyResources(this.lblCode1, "lblCode1");
            this.lblCode1.Name = "lblCode1";
            // 
            // lblRemoteChannels
            // 
            resources.ApplyResources(this.lblRemoteChannels, "lblRemoteChannels");
            this.lblRemoteChannels.Name = "lblRemoteChannels";
            // 
            // lblRemoteModel
            // 
            resources.ApplyResources(this.lblRemoteModel, "lblRemoteModel");
            this.lblRemoteModel.Name = "lblRemoteModel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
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
            this.imageBox.TabStop = false;
            // 
            // testRemotePanel
            // 
            this.testRemotePanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.testRemotePanel, "testRemotePanel");
            this.testRemotePanel.Name = "testRemotePanel";
            this.testRemotePanel.RemoteReceivedUpdate = null;
            // 
            // AdvancedSettingsPanel
            // 
            this.AdvancedSettingsPanel.Controls.Add(this.label6);
            this.AdvancedSettingsPanel.Controls.Add(this.cbEnableRND);
            this.AdvancedSettingsPanel.Controls.Add(this.label3);
            resources.ApplyResources(this.AdvancedSettingsPanel, "AdvancedSettingsPanel");
            this.AdvancedSettingsPanel.Name = "AdvancedSettingsPanel";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cbEnableRND
            // 
            this.cbEnableRND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEnableRND, "cbEnableRND");
            this.cbEnableRND.FormattingEnabled = true;
            this.cbEnableRND.Items.AddRange(new object[] {
            resources.GetString("cbEnableRND.Items"),
            resources.GetString("cbEnableRND.Items1"),
            resources.GetString("cbEnableRND.Items2")});
            this.cbEnableRND.Name = "cbEnableRND";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Name = "label3";
            // 
            // changeCodePanel
            // 
            this.changeCodePanel.BackColor = System.Drawing.SystemColors.Window;
            this.changeCodePanel.Controls.Add(this.tableLayoutPanel1);
            this.changeCodePanel.Controls.Add(this.label5);
            resources.ApplyResources(this.changeCodePanel, "changeCodePanel");
            this.changeCodePanel.Name = "changeCodePanel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblCodeNumber, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRnd, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtRND, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblCodeNumber
            // 
            resources.ApplyResources(this.lblCodeNumber, "lblCodeNumber");
            this.lblCodeNumber.Name = "lblCodeNumber";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblRnd
            // 
            resources.ApplyResources(this.lblRnd, "lblRnd");
            this.lblRnd.Name = "lblRnd";
            // 
            // txtCode
            // 
            this.txtCode.AllowDecimal = false;
            this.txtCode.AllowSpace = false;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.DoubleValue = 1D;
            this.txtCode.IntValue = 1;
            this.txtCode.LongValue = ((long)(1));
            this.txtCode.MaxLength = 8;
            this.txtCode.MaxValue = 99999999D;
            this.txtCode.MinValue = 1D;
            this.txtCode.Name = "txtCode";
            this.txtCode.UIntValue = ((uint)(1u));
            // 
            // txtRND
            // 
            this.txtRND.AllowDecimal = false;
            this.txtRND.AllowSpace = false;
            resources.ApplyResources(this.txtRND, "txtRND");
            this.txtRND.DoubleValue = 1D;
            this.txtRND.IntValue = 1;
            this.txtRND.LongValue = ((long)(1));
            this.txtRND.MaxLength = 32767;
            this.txtRND.MaxValue = 65534D;
            this.txtRND.MinValue = 1D;
            this.txtRND.Name = "txtRND";
            this.txtRND.UIntValue = ((uint)(1u));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbCodeNumber2);
            this.panel1.Controls.Add(this.rbCodeNumber1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbCodeNumber2
            // 
            resources.ApplyResources(this.rbCodeNumber2, "rbCodeNumber2");
            this.rbCodeNumber2.Checked = true;
            this.rbCodeNumber2.Name = "rbCodeNumber2";
            this.rbCodeNumber2.TabStop = true;
            this.rbCodeNumber2.UseVisualStyleBackColor = true;
            // 
            // rbCodeNumber1
            // 
            resources.ApplyResources(this.rbCodeNumber1, "rbCodeNumber1");
            this.rbCodeNumber1.Name = "rbCodeNumber1";
            this.rbCodeNumber1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.Window;
            this.label5.Name = "label5";
            // 
            // RemoteFunctionPanel
            // 
            resources.ApplyResources(this.RemoteFunctionPanel, "RemoteFunctionPanel");
            this.RemoteFunctionPanel.Name = "RemoteFunctionPanel";
            // 
            // WizardToolbar
            // 
            this.WizardToolbar.BackgroundImage = global::Nice.BluePC.Resources.sfondo_wizard1;
            resources.ApplyResources(this.WizardToolbar, "WizardToolbar");
            this.WizardToolbar.Controls.Add(this.btnCancel, 3, 0);
            this.WizardToolbar.Controls.Add(this.btnOK, 2, 0);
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
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Bar;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Bar;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // KeysPanel
            // 
            this.KeysPanel.Controls.Add(this.label2);
            this.KeysPanel.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.KeysPanel, "KeysPanel");
            this.KeysPanel.Name = "KeysPanel";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtNewAlteraKey, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnResetAltera, 3, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // txtNewAlteraKey
            // 
            this.txtNewAlteraKey.AllowDecimal = false;
            this.txtNewAlteraKey.AllowSpace = false;
            resources.ApplyResources(this.txtNewAlteraKey, "txtNewAlteraKey");
            this.txtNewAlteraKey.DoubleValue = 0D;
            this.txtNewAlteraKey.IntValue = 0;
            this.txtNewAlteraKey.LongValue = ((long)(0));
            this.txtNewAlteraKey.MaximumValueCheckEnabled = false;
            this.txtNewAlteraKey.MaxLength = 5;
            this.txtNewAlteraKey.MaxValue = 99999D;
            this.txtNewAlteraKey.MinValue = -1D;
            this.txtNewAlteraKey.Name = "txtNewAlteraKey";
            this.txtNewAlteraKey.PasswordChar = '*';
            this.txtNewAlteraKey.UIntValue = ((uint)(0u));
            // 
            // btnResetAltera
            // 
            this.btnResetAltera.BackColor = System.Drawing.Color.White;
            this.btnResetAltera.BorderColor = System.Drawing.Color.Black;
            this.btnResetAltera.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnResetAltera.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnResetAltera, "btnResetAltera");
            this.btnResetAltera.ExtraData = null;
            this.btnResetAltera.Focusable = true;
            this.btnResetAltera.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnResetAltera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnResetAltera.GlassEffect = false;
            this.btnResetAltera.ImageIndex = 3;
            this.btnResetAltera.ImageList = null;
            this.btnResetAltera.IsDefault = false;
            this.btnResetAltera.IsTabButton = false;
            this.btnResetAltera.KeyCode = System.Windows.Forms.Keys.None;
            this.btnResetAltera.Name = "btnResetAltera";
            this.btnResetAltera.RoundFactor = 3;
            this.btnResetAltera.ShadowColor = System.Drawing.Color.Empty;
            this.btnResetAltera.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Bar;
            this.btnResetAltera.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnResetAltera.TextColor = System.Drawing.Color.White;
            this.btnResetAltera.ToggleButton = false;
            this.btnResetAltera.UseDisabledImage = false;
            this.btnResetAltera.UseStyle = true;
            this.btnResetAltera.Click += new System.EventHandler(this.btnResetAltera_Click);
            // 
            // RemotesPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RemotesPanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.RemoteDetailPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.AdvancedSettingsPanel.ResumeLayout(false);
            this.AdvancedSettingsPanel.PerformLayout();
            this.changeCodePanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.WizardToolbar.ResumeLayout(false);
            this.KeysPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Builds only the controls and leaves remote and remoteProgrammer null, so the menu and
        /// button handlers that use them need the other constructor.
        /// </summary>
        public RemotesPanel()
        {
            InitializeComponent();
        }
        private STDLogger logger;
        /// <summary>
        /// Runs every device operation in this panel; the constructor builds it from
        /// applicationData.Client.RemoteConnectorManager.
        /// </summary>
        private RemoteProgrammer remoteProgrammer;
        /// <summary>
        /// The remote being edited; ChangeRemoteCode writes Code and Rnd on this same object, which
        /// the detail labels are bound to.
        /// </summary>
        private Remote remote;
        /// <summary>
        /// InitPanels runs before SelectDefaultMenuItem, so field limits and visibility are set
        /// before any panel is shown. The picture is loaded from images\remotes\ plus remote.Image
        /// through FileUtils.getFilePath.
        /// </summary>
        public RemotesPanel(BaseForm parentBaseForm, ApplicationData applicationData, Remote r)
            : base(parentBaseForm, applicationData)
        {
            InitializeComponent();
            MainMenuControl.Traslate(ModuleResources.ResourceManager);
            logger = new STDLogger();
            remoteProgrammer = new RemoteProgrammer(applicationData.Client.RemoteConnectorManager);
            remote = r;
            Title = remote.Description;
            lblRemoteModel.DataBindings.Add("Text", remote, "Description");
            lblRemoteChannels.DataBindings.Add("Text", remote, "ChannelsNumber");
            lblRemoteCode.DataBindings.Add("Text", remote, "VirtualCode");
            // Only rolling-code remotes bind and show the RND row; other remotes hide both RND
            // labels.
            if (remote is RollingCodeRemote)
            {
                lblRemoteRND.DataBindings.Add("Text", remote, "RndAsText");
                lblRND1.Visible = lblRemoteRND.Visible = true;
            }
            else
            {
                lblRND1.Visible = lblRemoteRND.Visible = false;
            }

            // Must follow the assignment of remote, because MainMenuControl_FilterItem reads
            // remote.CodingType and remote.CodesNumber.
            this.MainMenuControl.Filter();
            imageBox.Image = new Bitmap(FileUtils.getFilePath(String.Concat(@"images\remotes\", remote.Image)));
            testRemotePanel.Init(this, applicationData, remote);
            InitPanels();
            SelectDefaultMenuItem();
        }

        #region Private Methods

        /// <summary>
        /// For Hcs remotes txtCode is limited to 524289..589822, and for others to 0..99999999,
        /// which replaces the designer minimum of 1. txtRND and its label show only when the
        /// activation key has TXRND and the remote is a RollingCodeRemote. ChangeRemoteCode reads
        /// txtRND.Visible to decide whether to copy the RND, so this line also governs whether an
        /// RND is written. Index 0 of cbEnableRND is the choice ChangeSettings skips.
        /// </summary>
        void InitPanels()
        {
            if (remote.CodingType == CodingTypeEnum.Hcs)
            {
                txtCode.MinValue = txtCode.MinValue = 524289; //1080001 PIN -> 0x80001;
                txtCode.MaxValue = txtCode.MaxValue = 589822; // 1114110 PIN -> 0x8FFFE;
            }
            else
            {
                txtCode.MinValue = txtCode.MinValue = 0;
                txtCode.MaxValue = txtCode.MaxValue = 99999999;
            }
            // per le telecomandi Roll visualizzo anche il campo RND
            txtRND.Visible = lblRnd.Visible = applicationData.ActivationKey.TXRND && (remote is RollingCodeRemote);

            // With TXTest the key is shown in clear; otherwise each digit is masked with '*'.
            if (this.applicationData.ActivationKey.TXTest)
            {
                txtNewAlteraKey.PasswordChar = '\0';
            }
            else
            {
                txtNewAlteraKey.PasswordChar = '*';
            }
            // disabilita RND
            cbEnableRND.SelectedIndex = 0;
        }
        /// <summary>
        /// Selects the first menu item, shows the plain RemoteFunctionPanel, which hides any open
        /// sub-panel, and gives the menu focus. It is the return step after Cancel, after
        /// successful key and settings actions, and on Dispose.
        /// </summary>
        public void SelectDefaultMenuItem()
        {
            MainMenuControl.SelectedIndex = 0;
            SelectFunctionPanel("RemoteFunctionPanel");
            this.MainMenuControl.Focus();
        }
        /// <summary>
        /// Returns true in every case. OriginalCode and ResetRemote switch back to the default
        /// panel first, so their confirmation appears over the plain panel. Any other Id, including
        /// "_" headings, goes to SelectFunctionPanel.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "Exit":
                    this.Dispose();
                    break;
                case "OriginalCode":
                    SelectDefaultMenuItem();
                    RestoreOriginalCode();
                    break;
                case "ResetRemote":
                    SelectDefaultMenuItem();
                    ResetRemoteSettings();
                    break;
                default:
                    SelectFunctionPanel(item.Id);
                    break;
            }
            return true;
        }
        /// <summary>
        /// Empty or "_" Ids return before anything changes, so the current panel stays. Otherwise
        /// the current panel is hidden, sent back and closed if it is a
        /// Controls.RemoteFunctionPanel. The chosen panel is then brought to front and opened under
        /// the same test. Unlisted Ids such as "RemoteFunctionPanel" fall to the default panel.
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            if (String.IsNullOrEmpty(functionId) || functionId.Equals("_")) return;
            if (currentPanel != null)
            {
                // spegnimento del pannello precedente
                currentPanel.Visible = false;
                currentPanel.Hide();
                currentPanel.SendToBack();
                if (currentPanel is Controls.RemoteFunctionPanel)
                {
                    ((Controls.RemoteFunctionPanel)currentPanel).Close();
                }
            }
            Control newPanel = null;
            switch (functionId)
            {
                case "TestRemote":
                    newPanel = this.testRemotePanel;
                    break;
                case "ChangeCode":
                    newPanel = this.changeCodePanel;
                    break;
                case "SetKeys":
                    newPanel = this.KeysPanel;
                    break;
                case "AdvancedParameters":
                    newPanel = this.AdvancedSettingsPanel;
                    break;
                default:
                    newPanel = this.RemoteFunctionPanel;
                    break;
            }
            // visualizza il pannello selezionato
            newPanel.BringToFront();
            newPanel.Visible = true;
            if (newPanel is Controls.RemoteFunctionPanel)
            {
                ((Controls.RemoteFunctionPanel)newPanel).Open();
            }
            currentPanel = newPanel;
            UpdateWizardToolBar();
        }

        /// <summary>
        /// Example: changeCodePanel, KeysPanel or AdvancedSettingsPanel show OK and Cancel,
        /// testRemotePanel shows only Cancel, and RemoteFunctionPanel shows neither. Needs
        /// currentPanel set, which SelectFunctionPanel does just before the call.
        /// </summary>
        private void UpdateWizardToolBar()
        {
            if (!currentPanel.Equals(RemoteFunctionPanel) && !currentPanel.Equals(testRemotePanel))
            {
                btnCancel.Visible = true;
                btnOK.Visible = true;
            }
            else
            {
                btnCancel.Visible = currentPanel.Equals(this.testRemotePanel);
                btnOK.Visible = false;
            }
        }
        /// <summary>
        /// Decides per menu Id whether an item passes MainMenuControl.Filter, and Ids not listed
        /// return true. Example: a Rolling remote passes none of the listed Ids, and an Hcs remote
        /// passes only ChangeCode. A Flor remote with CodesNumber 2 passes all of them, and with
        /// CodesNumber 1 it passes all but OriginalCode.
        /// </summary>
        private bool MainMenuControl_FilterItem(NiceMenuItem item)
        {
            switch (item.Id)
            {
                case "OriginalCode":
                    if (remote.CodesNumber > 1 &&
                        !(remote.CodingType == CodingTypeEnum.Rolling || remote.CodingType == CodingTypeEnum.Hcs))
                    {
                        return true;
                    }
                    return false;
                case "ChangeCode":
                    return remote.CodingType == CodingTypeEnum.Rolling ? false : true;
                case "ResetRemote":
                    if (remote.CodingType == CodingTypeEnum.Rolling || remote.CodingType == CodingTypeEnum.Hcs)
                    {
                        return false;
                    }
                    return true;
                case "SetKeys":
                case "AdvancedParameters":
                    if (remote.CodingType == CodingTypeEnum.Flor ||
                        remote.CodingType == CodingTypeEnum.FlorAgility ||
                        remote.CodingType == CodingTypeEnum.FlorBase)
                    {
                        return true;
                    }
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the typed code, and the RND when txtRND is visible, into remote before any check,
        /// so remote keeps these values even if validation fails or the user cancels. It then
        /// checks IsCodeValid and reads the device's code count with CheckRemote. Only when that
        /// count equals remote.CodesNumber does it ask for confirmation; any other count ends
        /// silently. Example: with CodesNumber 2 it writes code 2 and disables code 1, and with
        /// CodesNumber 1 it writes code 1 only.
        /// </summary>
        void ChangeRemoteCode()
        {
            Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode", "Inizio cambio codice");
            try
            {
                byte numCodes = 0;
                remote.Code = txtCode.UIntValue;
                if (txtRND.Visible)
                {
                    ((RollingCodeRemote)remote).Rnd = txtRND.IntValue;
                }
                if (!remote.IsCodeValid())
                {
                    Nice.Common.Log.CommonLogger.Error(CLASS_NAME, "ChangeRemoteCode[1]", "Codice non valido");
                    ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.invalid_code);
                    return;
                }
                // Each device call is preceded by a 100 ms pause on the UI thread, during which
                // the panel does not respond.
                System.Threading.Thread.Sleep(100);
                if (remoteProgrammer.CheckRemote(remote, ref numCodes))
                {
                    if (numCodes == remote.CodesNumber)
                    {
                        if (ParentBaseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, ModuleResources.confirm_sobstitution_msg) ==
                            DialogResult.OK)
                        {
                            Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode[2]", "Prima scrittura nuovo codice");
                            System.Threading.Thread.Sleep(100);
                            // The failure paths here return early, so the closing "Fine" log line
                            // is skipped for them.
                            if (remoteProgrammer.WriteRemoteCode(remote, remote.CodesNumber))
                            {
                                Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode[3]", "Scrittura nuovo codice completata correttamente");
                            }
                            else
                            {
                                Nice.Common.Log.CommonLogger.Error(CLASS_NAME, "ChangeRemoteCode[4]", "Errore nella scrittura nuovo codice");
                                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.remote_connection_error);
                                return;
                            }
                            if (remote.CodesNumber > 1)
                            {
                                Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode[5]", "Prima disabilita codice originale");
                                System.Threading.Thread.Sleep(100);
                                if (remoteProgrammer.DisableRemoteCode(remote, 1))
                                {
                                    Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode[6]", "Codice originale disabilitato correttamente");
                                }
                                else
                                {
                                    Nice.Common.Log.CommonLogger.Error(CLASS_NAME, "ChangeRemoteCode[7]", "Errore nella disabilitazione del codice originale");
                                    ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.remote_connection_error);
                                    return;
                                }
                            }

                            Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode[8]", "Funzione cambio codice completata correttamente");
                            applicationData.Sound.SuccessBeep();
                            ParentBaseForm.ShowMessage(MessageTypeEnum.OK, MessageBoxButtons.OK, ModuleResources.operation_successfull);
                        }

                    }
                }
                else
                {
                    ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.remote_connection_error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the cast or the programmer calls land here; the message is
                // shown, and the method goes on to its closing log line.
                Nice.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "ChangeRemoteCode[0]", "Errore nella funzione di cambio codice");
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
            }
            Nice.Common.Log.CommonLogger.Info(CLASS_NAME, "ChangeRemoteCode", "Fine cambio codice");
        }

        /// <summary>
        /// After confirmation it acts only when remote.CodesNumber &gt; 1; otherwise nothing
        /// happens and no message appears. CheckRemote reads the device's current count, and only a
        /// count of 2 leads to disabling code 2. Example: a successful check that reports 1 code
        /// shows success without any write, while a failed check or disable shows generic_error.
        /// </summary>
        void RestoreOriginalCode()
        {
            byte currentCodesNumber = 0;
            if (ParentBaseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, ModuleResources.confirm_original) ==
                            DialogResult.OK)
            {
                try
                {
                    if (remote.CodesNumber > 1)
                    {
                        bool bRes = remoteProgrammer.CheckRemote(remote, ref currentCodesNumber);
                        if (bRes && currentCodesNumber == 2)
                        {
                            bRes = remoteProgrammer.DisableRemoteCode(remote, 2);
                        }
                        if (bRes)
                        {
                            ParentBaseForm.ShowMessage(MessageTypeEnum.OK, MessageBoxButtons.OK, ModuleResources.operation_successfull);
                        }
                        else
                        {
                            ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.generic_error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
                }
            }
        }
        /// <summary>
        /// ResetAll runs first. SetAltera with 0xFFFF, the same value ResetAltera writes, is called
        /// only if ResetAll succeeds and the remote is a FlorRemote. The &amp;&amp; short-circuits,
        /// so a non-Flor remote goes straight to the success message.
        /// </summary>
        void ResetRemoteSettings()
        {
            if (ParentBaseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, ModuleResources.confirm_reset) ==
                            DialogResult.OK)
            {
                try
                {
                    if (!remoteProgrammer.ResetAll(remote))
                    {
                       ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.generic_error);
                    }
                    else if (remote is FlorRemote && !remoteProgrammer.SetAltera((FlorRemote)remote, 0xFFFF))
                    {
                        ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.generic_error);
                    }
                    else
                    {
                        ParentBaseForm.ShowMessage(MessageTypeEnum.OK, MessageBoxButtons.OK, ModuleResources.operation_successfull);
                    }
                }
                catch (Exception ex)
                {
                    ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
                }
            }
        }

        /// <summary>
        /// The cast to FlorRemote throws for other remote types, and the catch shows that as a
        /// message. IntValue is cast to UInt16, which in the default unchecked context wraps values
        /// outside 0..65535, so -1 (the field minimum) becomes 65535. A false result shows nothing
        /// and leaves the keys panel open.
        /// </summary>
        void ChangeAltera()
        {
            try
            {
                if (remoteProgrammer.SetAltera((FlorRemote)remote, (UInt16)txtNewAlteraKey.IntValue))
                {
                    SelectDefaultMenuItem();
                }
            }
            catch (Exception ex)
            {
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
            }
        }

        /// <summary>
        /// The button inside KeysPanel acts at once, without the toolbar OK button.
        /// </summary>
        private void btnResetAltera_Click(object sender, EventArgs e)
        {
            ResetAltera();
        }

        /// <summary>
        /// Returns to the default panel only on success; a false result shows no message.
        /// </summary>
        private void ResetAltera()
        {
            try
            {
                if (remoteProgrammer.SetAltera((FlorRemote)remote, 0xFFFF))
                {
                    SelectDefaultMenuItem();
                }
            }
            catch (Exception ex)
            {
                ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
            }
        }
        /// <summary>
        /// Index 0 leaves the remote untouched and keeps the advanced panel open; index 1 calls
        /// EnableRND with true and index 2 with false. The panel returns to default only on
        /// success.
        /// </summary>
        void ChangeSettings()
        {
            if (cbEnableRND.SelectedIndex != 0)
            {
                try
                {
                    if (remoteProgrammer.EnableRND((FlorRemote)remote, cbEnableRND.SelectedIndex == 1 ? true : false))
                    {
                        SelectDefaultMenuItem();
                    }
                }
                catch (Exception ex)
                {
                    ParentBaseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns to the default panel without writing anything to the remote.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SelectDefaultMenuItem();
        }
        /// <summary>
        /// Runs the action of the shown panel: code change, key or RND setting. For any other panel
        /// nothing happens, and UpdateWizardToolBar hides OK for those panels.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (currentPanel != null)
            {
                if (currentPanel.Equals(changeCodePanel))
                {
                    // Unlike the key and settings actions, a successful code change stays on its
                    // panel.
                    ChangeRemoteCode();
                    return;
                }
                if (currentPanel.Equals(this.KeysPanel))
                {
                    ChangeAltera();
                    return;
                }
                if (currentPanel.Equals(this.AdvancedSettingsPanel))
                {
                    ChangeSettings();
                }
            }
        }
    }
}
