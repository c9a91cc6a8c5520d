/*
 * Edits an Opera remote's advanced settings by data-binding its combo boxes, skip check box and
 * button-mask control to the controller's CurrentSettings object. Init must run first: it stores
 * the controller and builds the bindings. The Read button rebuilds those bindings after a
 * successful read. Open decides whether the skip option shows and whether the settings grid is
 * editable. Of the wizard steps, only Perform does work: it asks the controller to write the
 * settings and returns its result.
 */
namespace Nice.BluePC.Remotes.Opera.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Nice.BluePC.Remotes.Controls;
    using Nice.BluePC.Remotes.Opera;
    using Nice.Windows.Controls;

    public class AdvancedParamsPanel : RemoteFunctionPanel
    {

        /// <summary>
        /// Raised by the Read button. A handler sets Cancel to keep the current bindings; otherwise
        /// the panel rebinds. With no subscriber the click throws.
        /// </summary>
        public event CancelEventHandler OnReadTXSettings;


        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the AdvancedParamsPanel class.
        /// </summary>
        public AdvancedParamsPanel()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Methods (11)

        /// <summary>
        /// The base Init receives the remote from controller.CurrentSettings, so the controller
        /// needs settings before this call. The field is assigned before InitBindings because
        /// InitBindings reads it.
        /// </summary>
        public void Init(BaseForm baseForm, ApplicationData data, OperaRemoteController controller)
        {
            this.Init(baseForm, data, controller.CurrentSettings.Remote);

            this.controller = controller;
            this.InitBindings();
        }

        /// <summary>
        /// Each binding is cleared before it is added again, because WinForms throws when the same
        /// property is bound twice; this lets the Read button call this method repeatedly.
        /// </summary>
        private void InitBindings()
        {
            this.oneConfigControl1.SetRemote(controller.CurrentSettings.Remote);
            this.oneConfigControl1.Certificate = null;
            this.oneConfigControl1.DataBindings.Clear();

            this.oneConfigControl1.DataBindings.Add("ButtonsMask", controller.CurrentSettings, "RepetitionButtonsMask", true, DataSourceUpdateMode.OnPropertyChanged);

            // Assegno la lista ai box
            this.cbRepetitionNumber.DataBindings.Clear();
            // Combo boxes bind SelectedIndex, so each settings property holds the position of the
            // chosen item in its resource list. This binding and the next three use the default
            // OnValidation mode and write back only when the box validates; the others write back
            // on every change.
            this.cbRepetitionNumber.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "RepetitionNumber");

            this.cbRepetitionPause.DataBindings.Clear();
            this.cbRepetitionPause.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "RepetitionPause");

            this.cbPriority.DataBindings.Clear();
            this.cbPriority.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "Priority");

            this.cbFrameNumber.DataBindings.Clear();
            this.cbFrameNumber.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "FrameNumber");

            this.cbCloneCertEnabled.DataBindings.Clear();
            this.cbCloneCertEnabled.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "CloneCertEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

            this.cbCloneCertEnabledModel.DataBindings.Clear();
            this.cbCloneCertEnabledModel.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "CloneCertEnabledOnlySameModel", true, DataSourceUpdateMode.OnPropertyChanged);

            this.cbRepeaterEnabled.DataBindings.Clear();
            this.cbRepeaterEnabled.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "RepeaterEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

            this.cbEnableRND.DataBindings.Clear();
            this.cbEnableRND.DataBindings.Add("SelectedIndex", controller.CurrentSettings, "RndEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

            this.chkSkip.DataBindings.Clear();
            this.chkSkip.DataBindings.Add("Checked", controller.CurrentSettings, "SkipAdvancedSettings", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void Open()
        {
            base.Open();

            // The skip check box appears only while a wizard is running.
            this.chkSkip.Visible = controller.WizardStatus != WizardStatusEnum.None;

            // The grid is editable when skip is hidden, or shown but unchecked. For example, with
            // WizardStatus None it is enabled even though the designer starts chkSkip checked.
            this.mainPanel.Enabled = !chkSkip.Visible || !chkSkip.Checked;
        }

        private void btnResetConfig_Click(object sender, EventArgs e)
        {
            // The false argument is the only difference from the factory-values handler below.
            this.controller.ResetAdvancedSettings(false);
        }

        private void btnFactoryValues_Click(object sender, EventArgs e)
        {
            this.controller.ResetAdvancedSettings(true);
        }

        private void chkSkip_CheckStateChanged(object sender, EventArgs e)
        {
            // Unlike Open, this ignores visibility. It also fires when a binding changes the check
            // state.
            this.mainPanel.Enabled = !chkSkip.Checked;
        }

        public override bool StartPerform()
        {
            return true;
        }


        public override bool Perform()
        {
            // StartPerform and EndPerform always succeed, so the controller's result alone decides
            // this step.
            var res = this.controller.SetAdvancedParameters();

            return res;
        }

        public override bool EndPerform()
        {
            return true;
        }



        // Protected Methods (1) 

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Private Methods (1) 

        private void btnRead_Click(object sender, EventArgs e)
        {
            // No subscriber means no way to read, so an exception with an empty message is thrown.
            if (OnReadTXSettings == null)
            {
                throw new NotSupportedException("");
            }

            var cancel = new CancelEventArgs();
            OnReadTXSettings(this, cancel);
            if (!cancel.Cancel)
            {
                // InitBindings reads controller.CurrentSettings afresh, so the controls show
                // whatever settings object the read left there.
                this.InitBindings();
            }
        }


        #endregion Methods

        #region Fields (1) 

        /// <summary>
        /// Assigned only by Init. Open and the button handlers dereference it, so they fail before
        /// Init runs.
        /// </summary>
        private OperaRemoteController controller;

        #endregion Fields

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedParamsPanel));
            this.btnFactoryValues = new Nice.Windows.Controls.NiceButton();
            this.chkSkip = new System.Windows.Forms.CheckBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cbFrameNumber = new System.Windows.Forms.ComboBox();
            this.cbRepetitionPause = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbRepetitionNumber = new System.Windows.Forms.ComboBox();
            this.oneConfigControl1 = new Nice.BluePC.Remotes.Opera.Controls.OneConfigControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbPriority = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbEnableRND = new System.Windows.Forms.ComboBox();
            this.cbRepeaterEnabled = new System.Windows.Forms.ComboBox();
            this.cbCloneCertEnabled = new System.Windows.Forms.ComboBox();
            this.cbCloneCertEnabledModel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnResetConfig = new Nice.Windows.Controls.NiceButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRead = new Nice.Windows.Controls.NiceButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.mainPanel);
            this.groupBox.Controls.Add(this.tableLayoutPanel2);
            this.groupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // btnFactoryValues
            // 
            this.btnFactoryValues.BackColor = System.Drawing.Color.White;
            this.btnFactoryValues.BorderColor = System.Drawing.Color.Black;
            this.btnFactoryValues.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFactoryValues.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnFactoryValues, "btnFactoryValues");
            this.btnFactoryValues.ExtraData = null;
            this.btnFactoryValues.Focusable = true;
            this.btnFactoryValues.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnFactoryValues.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnFactoryValues.GlassEffect = false;
            this.btnFactoryValues.ImageIndex = 3;
            this.btnFactoryValues.ImageList = null;
            this.btnFactoryValues.IsDefault = false;
            this.btnFactoryValues.IsTabButton = false;
            this.btnFactoryValues.KeyCode = System.Windows.Forms.Keys.None;
            this.btnFactoryValues.Name = "btnFactoryValues";
            this.btnFactoryValues.RoundFactor = 3;
            this.btnFactoryValues.ShadowColor = System.Drawing.Color.Empty;
            this.btnFactoryValues.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnFactoryValues.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnFactoryValues.TextColor = System.Drawing.Color.White;
            this.btnFactoryValues.ToggleButton = false;
            this.btnFactoryValues.UseDisabledImage = false;
            this.btnFactoryValues.UseStyle = true;
            this.btnFactoryValues.Click += new System.EventHandler(this.btnFactoryValues_Click);
            // 
            // chkSkip
            // 
            resources.ApplyResources(this.chkSkip, "chkSkip");
            this.chkSkip.Checked = true;
            this.chkSkip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSkip.Name = "chkSkip";
            this.chkSkip.UseVisualStyleBackColor = true;
            this.chkSkip.CheckStateChanged += new System.EventHandler(this.chkSkip_CheckStateChanged);
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // cbFrameNumber
            // 
            resources.ApplyResources(this.cbFrameNumber, "cbFrameNumber");
            this.cbFrameNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrameNumber.FormattingEnabled = true;
            this.cbFrameNumber.Items.AddRange(new object[] {
            resources.GetString("cbFrameNumber.Items"),
            resources.GetString("cbFrameNumber.Items1"),
            resources.GetString("cbFrameNumber.Items2"),
            resources.GetString("cbFrameNumber.Items3"),
            resources.GetString("cbFrameNumber.Items4"),
            resources.GetString("cbFrameNumber.Items5"),
            resources.GetString("cbFrameNumber.Items6")});
            this.cbFrameNumber.Name = "cbFrameNumber";
            // 
            // cbRepetitionPause
            // 
            this.cbRepetitionPause.DropDownHeight = 112;
            resources.ApplyResources(this.cbRepetitionPause, "cbRepetitionPause");
            this.cbRepetitionPause.FormattingEnabled = true;
            this.cbRepetitionPause.Items.AddRange(new object[] {
            resources.GetString("cbRepetitionPause.Items"),
            resources.GetString("cbRepetitionPause.Items1"),
            resources.GetString("cbRepetitionPause.Items2"),
            resources.GetString("cbRepetitionPause.Items3"),
            resources.GetString("cbRepetitionPause.Items4"),
            resources.GetString("cbRepetitionPause.Items5"),
            resources.GetString("cbRepetitionPause.Items6"),
            resources.GetString("cbRepetitionPause.Items7"),
            resources.GetString("cbRepetitionPause.Items8"),
            resources.GetString("cbRepetitionPause.Items9"),
            resources.GetString("cbRepetitionPause.Items10"),
            resources.GetString("cbRepetitionPause.Items11"),
            resources.GetString("cbRepetitionPause.Items12"),
            resources.GetString("cbRepetitionPause.Items13"),
            resources.GetString("cbRepetitionPause.Items14"),
            resources.GetString("cbRepetitionPause.Items15"),
            resources.GetString("cbRepetitionPause.Items16")});
            this.cbRepetitionPause.Name = "cbRepetitionPause";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbRepetitionNumber
            // 
            this.cbRepetitionNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbRepetitionNumber, "cbRepetitionNumber");
            this.cbRepetitionNumber.FormattingEnabled = true;
            this.cbRepetitionNumber.Items.AddRange(new object[] {
            resources.GetString("cbRepetitionNumber.Items"),
            resources.GetString("cbRepetitionNumber.Items1"),
            resources.GetString("cbRepetitionNumber.Items2"),
            resources.GetString("cbRepetitionNumber.Items3"),
            resources.GetString("cbRepetitionNumber.Items4"),
            resources.GetString("cbRepetitionNumber.Items5"),
            resources.GetString("cbRepetitionNumber.Items6"),
            resources.GetString("cbRepetitionNumber.Items7"),
            resources.GetString("cbRepetitionNumber.Items8"),
            resources.GetString("cbRepetitionNumber.Items9"),
            resources.GetString("cbRepetitionNumber.Items10"),
            resources.GetString("cbRepetitionNumber.Items11"),
            resources.GetString("cbRepetitionNumber.Items12"),
            resources.GetString("cbRepetitionNumber.Items13"),
            resources.GetString("cbRepetitionNumber.Items14"),
            resources.GetString("cbRepetitionNumber.Items15"),
            resources.GetString("cbRepetitionNumber.Items16")});
            this.cbRepetitionNumber.Name = "cbRepetitionNumber";
            // 
            // oneConfigControl1
            // 
            resources.ApplyResources(this.oneConfigControl1, "oneConfigControl1");
            this.oneConfigControl1.ButtonsMask = 0;
            this.oneConfigControl1.Certificate = null;
            this.oneConfigControl1.Name = "oneConfigControl1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbPriority
            // 
            resources.ApplyResources(this.cbPriority, "cbPriority");
            this.cbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriority.FormattingEnabled = true;
            this.cbPriority.Items.AddRange(new object[] {
            resources.GetString("cbPriority.Items"),
            resources.GetString("cbPriority.Items1"),
            resources.GetString("cbPriority.Items2"),
            resources.GetString("cbPriority.Items3"),
            resources.GetString("cbPriority.Items4")});
            this.cbPriority.Name = "cbPriority";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.label11, 1, 0);
            this.mainPanel.Controls.Add(this.label6, 0, 2);
            this.mainPanel.Controls.Add(this.label8, 1, 2);
            this.mainPanel.Controls.Add(this.label2, 0, 0);
            this.mainPanel.Controls.Add(this.cbEnableRND, 0, 3);
            this.mainPanel.Controls.Add(this.cbRepeaterEnabled, 1, 3);
            this.mainPanel.Controls.Add(this.cbPriority, 1, 1);
            this.mainPanel.Controls.Add(this.cbFrameNumber, 0, 1);
            this.mainPanel.Controls.Add(this.label7, 2, 2);
            this.mainPanel.Controls.Add(this.cbCloneCertEnabled, 2, 3);
            this.mainPanel.Controls.Add(this.cbCloneCertEnabledModel, 3, 3);
            this.mainPanel.Controls.Add(this.label3, 3, 2);
            this.mainPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.mainPanel.Name = "mainPanel";
            // 
            // cbEnableRND
            // 
            resources.ApplyResources(this.cbEnableRND, "cbEnableRND");
            this.cbEnableRND.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnableRND.FormattingEnabled = true;
            this.cbEnableRND.Items.AddRange(new object[] {
            resources.GetString("cbEnableRND.Items"),
            resources.GetString("cbEnableRND.Items1"),
            resources.GetString("cbEnableRND.Items2")});
            this.cbEnableRND.Name = "cbEnableRND";
            // 
            // cbRepeaterEnabled
            // 
            resources.ApplyResources(this.cbRepeaterEnabled, "cbRepeaterEnabled");
            this.cbRepeaterEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRepeaterEnabled.FormattingEnabled = true;
            this.cbRepeaterEnabled.Items.AddRange(new object[] {
            resources.GetString("cbRepeaterEnabled.Items"),
            resources.GetString("cbRepeaterEnabled.Items1"),
            resources.GetString("cbRepeaterEnabled.Items2")});
            this.cbRepeaterEnabled.Name = "cbRepeaterEnabled";
            // 
            // cbCloneCertEnabled
            // 
            resources.ApplyResources(this.cbCloneCertEnabled, "cbCloneCertEnabled");
            this.cbCloneCertEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCloneCertEnabled.FormattingEnabled = true;
            this.cbCloneCertEnabled.Items.AddRange(new object[] {
            resources.GetString("cbCloneCertEnabled.Items"),
            resources.GetString("cbCloneCertEnabled.Items1"),
            resources.GetString("cbCloneCertEnabled.Items2")});
            this.cbCloneCertEnabled.Name = "cbCloneCertEnabled";
            // 
            // cbCloneCertEnabledModel
            // 
            resources.ApplyResources(this.cbCloneCertEnabledModel, "cbCloneCertEnabledModel");
            this.cbCloneCertEnabledModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCloneCertEnabledModel.FormattingEnabled = true;
            this.cbCloneCertEnabledModel.Items.AddRange(new object[] {
            resources.GetString("cbCloneCertEnabledModel.Items"),
            resources.GetString("cbCloneCertEnabledModel.Items1"),
            resources.GetString("cbCloneCertEnabledModel.Items2")});
            this.cbCloneCertEnabledModel.Name = "cbCloneCertEnabledModel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnResetConfig
            // 
            this.btnResetConfig.BackColor = System.Drawing.Color.White;
            this.btnResetConfig.BorderColor = System.Drawing.Color.Black;
            this.btnResetConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnResetConfig.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnResetConfig, "btnResetConfig");
            this.btnResetConfig.ExtraData = null;
            this.btnResetConfig.Focusable = true;
            this.btnResetConfig.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnResetConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnResetConfig.GlassEffect = false;
            this.btnResetConfig.ImageIndex = 3;
            this.btnResetConfig.ImageList = null;
            this.btnResetConfig.IsDefault = false;
            this.btnResetConfig.IsTabButton = false;
            this.btnResetConfig.KeyCode = System.Windows.Forms.Keys.None;
            this.btnResetConfig.Name = "btnResetConfig";
            this.btnResetConfig.RoundFactor = 3;
            this.btnResetConfig.ShadowColor = System.Drawing.Color.Empty;
            this.btnResetConfig.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnResetConfig.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnResetConfig.TextColor = System.Drawing.Color.White;
            this.btnResetConfig.ToggleButton = false;
            this.btnResetConfig.UseDisabledImage = false;
            this.btnResetConfig.UseStyle = true;
            this.btnResetConfig.Click += new System.EventHandler(this.btnResetConfig_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnRead, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSkip, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnResetConfig, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFactoryValues, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.White;
            this.btnRead.BorderColor = System.Drawing.Color.Black;
            this.btnRead.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRead.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.ExtraData = null;
            this.btnRead.Focusable = true;
            this.btnRead.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnRead.GlassEffect = false;
            this.btnRead.ImageIndex = 3;
            this.btnRead.ImageList = null;
            this.btnRead.IsDefault = false;
            this.btnRead.IsTabButton = false;
            this.btnRead.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRead.Name = "btnRead";
            this.btnRead.RoundFactor = 3;
            this.btnRead.ShadowColor = System.Drawing.Color.Empty;
            this.btnRead.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangular;
            this.btnRead.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRead.TextColor = System.Drawing.Color.White;
            this.btnRead.ToggleButton = false;
            this.btnRead.UseDisabledImage = false;
            this.btnRead.UseStyle = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.oneConfigControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbRepetitionNumber, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbRepetitionPause, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // AdvancedParamsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AdvancedParamsPanel";
            this.groupBox.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }



        private NiceButton btnFactoryValues;

        private CheckBox chkSkip;

        private System.ComponentModel.IContainer components;
        private Label lblCode;

        private ComboBox cbFrameNumber;
        private Label label1;
        private ComboBox cbRepetitionPause;
        private Label label2;
        private ComboBox cbRepetitionNumber;
        /// <summary>
        /// Its ButtonsMask is bound to RepetitionButtonsMask, and its remote is set in
        /// InitBindings.
        /// </summary>
        private OneConfigControl oneConfigControl1;
        private Label label6;
        private Label label8;
        private Label label7;
        private ComboBox cbPriority;
        private Label label11;
        /// <summary>
        /// Holds the combo boxes that Open and chkSkip enable or disable as one group.
        /// </summary>
        private TableLayoutPanel mainPanel;
        private NiceButton btnResetConfig;
        private ComboBox cbEnableRND;
        private ComboBox cbCloneCertEnabled;
        private ComboBox cbRepeaterEnabled;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox cbCloneCertEnabledModel;
        private Label label3;
        private NiceButton btnRead;
        #endregion
    }
}
