/*
 * Edits the list of remote certificates held in the controller's current settings, then hands them
 * to the controller to write. Init must run before Open or any handler, because it sets the
 * controller every other member uses. InitBindings wraps the settings' certificate list in the
 * grid's binding source, so adding and removing rows changes that list directly. Selecting a row
 * loads its certificate into oneConfigControl1 and shows its Function in cbFunction and the
 * numbered radio buttons. Choosing in the combo or clicking a radio button writes Function back,
 * and StartPerform then Perform check and write the list.
 */
using Nice.Systems.Remotes;
using System;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Nice.Systems;
using Nice.Windows;
using Nice.Windows.Forms;
using Nice.Windows.Controls;
using Nice.BluePC.Remotes.Controls;
using Nice.BluePC.Opera.Controls;

using System.Collections.Generic;

namespace Nice.BluePC.Remotes.Opera.Controls
{
    public class ManageCertPanel : RemoteFunctionPanel
    {
        /// <summary>
        /// Set only in Init; every handler and InitBindings dereference it, so a null here means
        /// Init was not called.
        /// </summary>
        OperaRemoteController controller;


        public ManageCertPanel()
        {
            InitializeComponent();
            // Keeps the grid to its single designer column bound to Certificate instead of
            // generating one per certificate property.
            dgCertifcates.AutoGenerateColumns = false;
            // The entry control's insert event runs the same add path as the Add button.
            operaCertificateControl.InsertCertificate += new EventHandler(btnAddCert_Click);
        }

        public void Init(BaseForm baseForm, ApplicationData data, OperaRemoteController controller)
        {
            base.Init(baseForm, data, controller.CurrentSettings.Remote);            
            this.controller = controller;
            InitBindings();
        }

        void InitBindings()
        {
            oneConfigControl1.SetRemote(controller.CurrentSettings.Remote);
            // Clears the editor before rebinding so it does not keep a certificate from the
            // previous list.
            oneConfigControl1.Certificate = null;
            // BindingList wraps rather than copies the list, so bsCertificates.Add and
            // RemoveCurrent edit controller.OneCurrentSettings.Certificates itself; the cast
            // throws if Certificates is not an IList<OneRemoteCertificate>.
            bsCertificates.DataSource = new BindingList<OneRemoteCertificate>(
                (IList<OneRemoteCertificate>)controller.OneCurrentSettings.Certificates);
            // InitBindings runs again after a reset, and adding a second binding for the same
            // Checked property throws, so old bindings are cleared first; OnPropertyChanged writes
            // each toggle to the settings at once.
            cbForceReset.DataBindings.Clear();
            cbForceReset.DataBindings.Add("Checked", controller.CurrentSettings, "ResetBeforeAddCertificate", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSkip.DataBindings.Clear();
            chkSkip.DataBindings.Add("Checked", controller.CurrentSettings, "SkipCertificatesSettings", true, DataSourceUpdateMode.OnPropertyChanged);
            // The Switch/Level combo is disabled for remote ids beginning with ONE5 or ONE6.
            cbFunction.Enabled = !oneConfigControl1.RemoteId.StartsWith("ONE5") && !oneConfigControl1.RemoteId.StartsWith("ONE6");
        }

        public override void Open()
        {
            base.Open();
            // The skip box shows only while a wizard is running; outside one it is hidden and
            // MainPanel is enabled whatever its checked state.
            chkSkip.Visible = !(controller.WizardStatus == WizardStatusEnum.None);
            MainPanel.Enabled = !chkSkip.Visible || !chkSkip.Checked;            

            // Setting SelectedIndex in code raises SelectedIndexChanged, which disables
            // pnlFunctions, but not SelectionChangeCommitted, so no certificate's Function
            // changes.
            cbFunction.SelectedIndex = 0;
            operaCertificateControl.Select();
        }
        private void dgCertifcates_SelectionChanged(object sender, EventArgs e)
        {
            if (dgCertifcates.CurrentRow != null)
            {
                oneConfigControl1.Enabled = true;
                OneRemoteCertificate cert = (OneRemoteCertificate) dgCertifcates.CurrentRow.DataBoundItem;
                oneConfigControl1.Certificate = cert;
                // Function 0 maps to combo item 0 and any other value to item 1; setting the index
                // here does not raise SelectionChangeCommitted, so the certificate is not
                // rewritten.
                if (cert.Function == 0)
                {
                    cbFunction.SelectedIndex = 0;
                }
                else
                {
                    cbFunction.SelectedIndex = 1;
                }
                UpdateFunctionPanel(cert);
            }
            else
            {
                oneConfigControl1.Certificate = null;
                oneConfigControl1.ButtonsMask = 0;
                oneConfigControl1.Enabled = false;
            }
        }

        /// <summary>
        /// Exactly one button is checked when Function is 1 to 15; none when cert is null or
        /// Function is 0 or above 15.
        /// </summary>
        private void UpdateFunctionPanel(OneRemoteCertificate cert)
        {
            rbFunc1.Checked = cert != null && cert.Function == 1;
            rbFunc2.Checked = cert != null && cert.Function == 2;
            rbFunc3.Checked = cert != null && cert.Function == 3;
            rbFunc4.Checked = cert != null && cert.Function == 4;
            rbFunc5.Checked = cert != null && cert.Function == 5;
            rbFunc6.Checked = cert != null && cert.Function == 6;
            rbFunc7.Checked = cert != null && cert.Function == 7;
            rbFunc8.Checked = cert != null && cert.Function == 8;
            rbFunc9.Checked = cert != null && cert.Function == 9;
            rbFunc10.Checked = cert != null && cert.Function == 10;
            rbFunc11.Checked = cert != null && cert.Function == 11;
            rbFunc12.Checked = cert != null && cert.Function == 12;
            rbFunc13.Checked = cert != null && cert.Function == 13;
            rbFunc14.Checked = cert != null && cert.Function == 14; 
            rbFunc15.Checked = cert != null && cert.Function == 15;

        }

        /// <summary>
        /// Also called from txtCert_KeyPress with null EventArgs. Any exception is swallowed, and
        /// focus moves to cbFunction whether or not a certificate was added.
        /// </summary>
        private void btnAddCert_Click(object sender, EventArgs e)
        {
            try
            {
                int value = -1;
                if (operaCertificateControl.IsValid())
                {
                    value = operaCertificateControl.Certificate;
                    OneRemoteCertificate newCert  = new OneRemoteCertificate();
                    newCert.Certificate = value;
                    // New certificates start as Level with all buttons reset.
                    newCert.Function = (byte) OneRemoteStandardFunction.Level;
                    newCert.ResetAllButtons();
                    bsCertificates.Add(newCert);
                    // The settings list is the binding list's backing store, so Count - 1 is the
                    // new row; moving Position selects it and loads it through
                    // dgCertifcates_SelectionChanged.
                    bsCertificates.Position = controller.OneCurrentSettings.Certificates.Count - 1;
                    
                    // Clearing the entry readies it for the next value.
                    operaCertificateControl.Certificate = 0;
                }
                else
                {
                    baseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.error_cert_value);
                }
            }
            catch
            {
            }
            cbFunction.Select();
        }

       

        private void cbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 disables the numbered function buttons; item 1 enables them.
            pnlFunctions.Enabled = (cbFunction.SelectedIndex != 0);
        }

        /// <summary>
        /// Raised only by a user choice in the combo: item 0 sets Switch and gives the editor every
        /// button (BTN_MASK_ALL), any other item sets Level and clears the mask to 0.
        /// </summary>
        private void cbFunction_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dgCertifcates.CurrentRow != null)
            {
                OneRemoteCertificate cert = (OneRemoteCertificate)dgCertifcates.CurrentRow.DataBoundItem;
                if (cbFunction.SelectedIndex == 0)
                {
                    cert.Function = (byte)OneRemoteStandardFunction.Switch;
                }
                else
                {
                    cert.Function = (byte)OneRemoteStandardFunction.Level;
                }
                UpdateFunctionPanel(cert);
                
                if (cert.Function == (byte)OneRemoteStandardFunction.Switch)
                {
                    oneConfigControl1.ButtonsMask = OneConfigControl.BTN_MASK_ALL;    
                }
                else
                {
                    oneConfigControl1.ButtonsMask = 0;
                }
            }
        }

        private void rbFuncClick(object sender, EventArgs e)
        {
            if (dgCertifcates.CurrentRow != null)
            {
                OneRemoteCertificate cert = (OneRemoteCertificate)dgCertifcates.CurrentRow.DataBoundItem;
                // The function number is parsed from the clicked button's text, so that text must
                // parse as a byte.
                cert.Function = byte.Parse(((RadioButton) sender).Text);                
            }
        }

        private void btnRemoveCert_Click(object sender, EventArgs e)
        {
            // Position is -1 when the list is empty. After RemoveCurrent it moves to a
            // neighbouring row, or to -1 once the last row is gone, and that grid row is then
            // selected.
            if (bsCertificates.Position >= 0)
            {
                bsCertificates.RemoveCurrent();
                if (bsCertificates.Position >=0)
                {
                    dgCertifcates.Rows[bsCertificates.Position].Selected = true;
                }
            }
        }

        private void txtCert_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        private void txtCert_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the text box adds the certificate as the Add button would.
            if (e.KeyChar == (char)Keys.Return)
            {
                btnAddCert_Click(sender, null);
            }
        }

        public override bool StartPerform()
        {
            // The && short-circuits, so the controller's certificate check runs only after the
            // base check passes.
            return base.StartPerform() && controller.CheckCertificatesSettings();
        }

        public override bool Perform()
        {
            // The Force reset box decides whether the write resets first.
            return controller.WriteCertificates(cbForceReset.Checked);
        }

        private void btnResetConfig_Click(object sender, EventArgs e)
        {
            // InitBindings must follow the reset so the grid and both check boxes bind to the
            // reset settings, not the old ones.
            controller.ResetCertificatesSettings();
            InitBindings();

            operaCertificateControl.Select();
        }

        private void chkSkip_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking Skip disables the whole editing area.
            MainPanel.Enabled = !chkSkip.Checked;
        }

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pnlFunctions_Click(object sender, EventArgs e)
        {
            // Setting the index in code enables pnlFunctions through SelectedIndexChanged but does
            // not change the selected certificate's Function.
            cbFunction.SelectedIndex = 1;
        }

        private void dgCertifcates_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Passes null sender and args; btnRemoveCert_Click uses neither.
                btnRemoveCert_Click(null, null);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns bsCertificates, so disposing it releases the binding source too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// chkSkip starts checked; the Certificate column's "000 000 000" format pads and groups
        /// the value, so 123456789 shows as "123 456 789" and 42 as "000 000 042".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageCertPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cbForceReset = new System.Windows.Forms.CheckBox();
            this.dgCertifcates = new System.Windows.Forms.DataGridView();
            this.Certificate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsCertificates = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.chkSkip = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.oneConfigControl1 = new OneConfigControl();
            this.MainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblFunction = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRemoveCert = new Nice.Windows.Controls.NiceButton();
            this.btnAddCert = new Nice.Windows.Controls.NiceButton();
            this.operaCertificateControl = new OperaCertificateControl();
            this.pnlFunctions = new System.Windows.Forms.TableLayoutPanel();
            this.rbFunc15 = new System.Windows.Forms.RadioButton();
            this.rbFunc1 = new System.Windows.Forms.RadioButton();
            this.rbFunc8 = new System.Windows.Forms.RadioButton();
            this.rbFunc2 = new System.Windows.Forms.RadioButton();
            this.rbFunc13 = new System.Windows.Forms.RadioButton();
            this.rbFunc3 = new System.Windows.Forms.RadioButton();
            this.rbFunc6 = new System.Windows.Forms.RadioButton();
            this.rbFunc4 = new System.Windows.Forms.RadioButton();
            this.rbFunc7 = new System.Windows.Forms.RadioButton();
            this.rbFunc5 = new System.Windows.Forms.RadioButton();
            this.rbFunc9 = new System.Windows.Forms.RadioButton();
            this.rbFunc10 = new System.Windows.Forms.RadioButton();
            this.rbFunc11 = new System.Windows.Forms.RadioButton();
            this.rbFunc12 = new System.Windows.Forms.RadioButton();
            this.rbFunc14 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnResetConfig = new Nice.Windows.Controls.NiceButton();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCertifcates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertificates)).BeginInit();
            this.MainPanel.SuspendLayout();
            this.pnlFunctions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.MainPanel);
            this.groupBox.Controls.Add(this.tableLayoutPanel2);
            this.groupBox.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // cbForceReset
            // 
            resources.ApplyResources(this.cbForceReset, "cbForceReset");
            this.cbForceReset.Name = "cbForceReset";
            this.cbForceReset.UseVisualStyleBackColor = true;
            // 
            // dgCertifcates
            // 
            this.dgCertifcates.AllowUserToAddRows = false;
            this.dgCertifcates.AllowUserToDeleteRows = false;
            this.dgCertifcates.AllowUserToResizeColumns = false;
            this.dgCertifcates.AllowUserToResizeRows = false;
            this.dgCertifcates.AutoGenerateColumns = false;
            this.dgCertifcates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCertifcates.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCertifcates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgCertifcates, "dgCertifcates");
            this.dgCertifcates.ColumnHeadersVisible = false;
            this.dgCertifcates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Certificate});
            this.dgCertifcates.DataSource = this.bsCertificates;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCertifcates.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgCertifcates.MultiSelect = false;
            this.dgCertifcates.Name = "dgCertifcates";
            this.dgCertifcates.RowHeadersVisible = false;
            this.MainPanel.SetRowSpan(this.dgCertifcates, 5);
            this.dgCertifcates.SelectionChanged += new System.EventHandler(this.dgCertifcates_SelectionChanged);
            this.dgCertifcates.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgCertifcates_KeyUp);
            // 
            // Certificate
            // 
            this.Certificate.DataPropertyName = "Certificate";
            dataGridViewCellStyle3.Format = "000 000 000";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 187, 255);
            this.Certificate.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Certificate, "Certificate");
            this.Certificate.MaxInputLength = 9;
            this.Certificate.Name = "Certificate";
            this.Certificate.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cbFunction
            // 
            resources.ApplyResources(this.cbFunction, "cbFunction");
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Items.AddRange(new object[] {
            resources.GetString("cbFunction.Items"),
            resources.GetString("cbFunction.Items1")});
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.SelectionChangeCommitted += new System.EventHandler(this.cbFunction_SelectionChangeCommitted);
            this.cbFunction.SelectedIndexChanged += new System.EventHandler(this.cbFunction_SelectedIndexChanged);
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
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            // oneConfigControl1
            // 
            resources.ApplyResources(this.oneConfigControl1, "oneConfigControl1");
            this.oneConfigControl1.ButtonsMask = 0;
            this.oneConfigControl1.Certificate = null;
            this.oneConfigControl1.Name = "oneConfigControl1";
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.Add(this.lblFunction, 1, 2);
            this.MainPanel.Controls.Add(this.label2, 1, 0);
            this.MainPanel.Controls.Add(this.dgCertifcates, 1, 1);
            this.MainPanel.Controls.Add(this.label10, 0, 0);
            this.MainPanel.Controls.Add(this.label6, 3, 0);
            this.MainPanel.Controls.Add(this.cbFunction, 2, 1);
            this.MainPanel.Controls.Add(this.label4, 2, 0);
            this.MainPanel.Controls.Add(this.oneConfigControl1, 3, 1);
            this.MainPanel.Controls.Add(this.panel1, 2, 5);
            this.MainPanel.Controls.Add(this.btnRemoveCert, 0, 3);
            this.MainPanel.Controls.Add(this.btnAddCert, 0, 2);
            this.MainPanel.Controls.Add(this.cbForceReset, 1, 6);
            this.MainPanel.Controls.Add(this.operaCertificateControl, 0, 1);
            this.MainPanel.Controls.Add(this.pnlFunctions, 2, 3);
            this.MainPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.MainPanel.Name = "MainPanel";
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            this.lblFunction.Name = "lblFunction";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnRemoveCert
            // 
            this.btnRemoveCert.BackColor = System.Drawing.Color.White;
            this.btnRemoveCert.BorderColor = System.Drawing.Color.Black;
            this.btnRemoveCert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemoveCert.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnRemoveCert, "btnRemoveCert");
            this.btnRemoveCert.ExtraData = null;
            this.btnRemoveCert.Focusable = true;
            this.btnRemoveCert.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRemoveCert.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnRemoveCert.GlassEffect = false;
            this.btnRemoveCert.ImageIndex = 3;
            this.btnRemoveCert.ImageList = null;
            this.btnRemoveCert.IsDefault = false;
            this.btnRemoveCert.IsTabButton = false;
            this.btnRemoveCert.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRemoveCert.Name = "btnRemoveCert";
            this.btnRemoveCert.RoundFactor = 3;
            this.btnRemoveCert.ShadowColor = System.Drawing.Color.Empty;
            this.btnRemoveCert.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnRemoveCert.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRemoveCert.TextColor = System.Drawing.Color.White;
            this.btnRemoveCert.ToggleButton = false;
            this.btnRemoveCert.UseDisabledImage = false;
            this.btnRemoveCert.UseStyle = true;
            this.btnRemoveCert.Click += new System.EventHandler(this.btnRemoveCert_Click);
            // 
            // btnAddCert
            // 
            this.btnAddCert.BackColor = System.Drawing.Color.White;
            this.btnAddCert.BorderColor = System.Drawing.Color.Black;
            this.btnAddCert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddCert.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnAddCert, "btnAddCert");
            this.btnAddCert.ExtraData = null;
            this.btnAddCert.Focusable = true;
            this.btnAddCert.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnAddCert.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnAddCert.GlassEffect = false;
            this.btnAddCert.ImageIndex = 3;
            this.btnAddCert.ImageList = null;
            this.btnAddCert.IsDefault = false;
            this.btnAddCert.IsTabButton = false;
            this.btnAddCert.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAddCert.Name = "btnAddCert";
            this.btnAddCert.RoundFactor = 3;
            this.btnAddCert.ShadowColor = System.Drawing.Color.Empty;
            this.btnAddCert.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnAddCert.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAddCert.TextColor = System.Drawing.Color.White;
            this.btnAddCert.ToggleButton = false;
            this.btnAddCert.UseDisabledImage = false;
            this.btnAddCert.UseStyle = true;
            this.btnAddCert.Click += new System.EventHandler(this.btnAddCert_Click);
            // 
            // operaCertificateControl
            // 
            this.operaCertificateControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.operaCertificateControl.Certificate = 0;
            resources.ApplyResources(this.operaCertificateControl, "operaCertificateControl");
            this.operaCertificateControl.InsertCertificate = null;
            this.operaCertificateControl.Name = "operaCertificateControl";
            // 
            // pnlFunctions
            // 
            resources.ApplyResources(this.pnlFunctions, "pnlFunctions");
            this.pnlFunctions.Controls.Add(this.rbFunc15, 2, 4);
            this.pnlFunctions.Controls.Add(this.rbFunc1, 0, 0);
            this.pnlFunctions.Controls.Add(this.rbFunc8, 1, 2);
            this.pnlFunctions.Controls.Add(this.rbFunc2, 1, 0);
            this.pnlFunctions.Controls.Add(this.rbFunc13, 0, 4);
            this.pnlFunctions.Controls.Add(this.rbFunc3, 2, 0);
            this.pnlFunctions.Controls.Add(this.rbFunc6, 2, 1);
            this.pnlFunctions.Controls.Add(this.rbFunc4, 0, 1);
            this.pnlFunctions.Controls.Add(this.rbFunc7, 0, 2);
            this.pnlFunctions.Controls.Add(this.rbFunc5, 1, 1);
            this.pnlFunctions.Controls.Add(this.rbFunc9, 2, 2);
            this.pnlFunctions.Controls.Add(this.rbFunc10, 0, 3);
            this.pnlFunctions.Controls.Add(this.rbFunc11, 1, 3);
            this.pnlFunctions.Controls.Add(this.rbFunc12, 2, 3);
            this.pnlFunctions.Controls.Add(this.rbFunc14, 1, 4);
            this.pnlFunctions.Name = "pnlFunctions";
            this.MainPanel.SetRowSpan(this.pnlFunctions, 3);
            this.pnlFunctions.Click += new System.EventHandler(this.pnlFunctions_Click);
            // 
            // rbFunc15
            // 
            resources.ApplyResources(this.rbFunc15, "rbFunc15");
            this.rbFunc15.Name = "rbFunc15";
            this.rbFunc15.TabStop = true;
            this.rbFunc15.UseVisualStyleBackColor = true;
            this.rbFunc15.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc1
            // 
            resources.ApplyResources(this.rbFunc1, "rbFunc1");
            this.rbFunc1.Name = "rbFunc1";
            this.rbFunc1.TabStop = true;
            this.rbFunc1.UseVisualStyleBackColor = true;
            this.rbFunc1.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc8
            // 
            resources.ApplyResources(this.rbFunc8, "rbFunc8");
            this.rbFunc8.Name = "rbFunc8";
            this.rbFunc8.TabStop = true;
            this.rbFunc8.UseVisualStyleBackColor = true;
            this.rbFunc8.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc2
            // 
            resources.ApplyResources(this.rbFunc2, "rbFunc2");
            this.rbFunc2.Name = "rbFunc2";
            this.rbFunc2.TabStop = true;
            this.rbFunc2.UseVisualStyleBackColor = true;
            this.rbFunc2.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc13
            // 
            resources.ApplyResources(this.rbFunc13, "rbFunc13");
            this.rbFunc13.Name = "rbFunc13";
            this.rbFunc13.TabStop = true;
            this.rbFunc13.UseVisualStyleBackColor = true;
            this.rbFunc13.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc3
            // 
            resources.ApplyResources(this.rbFunc3, "rbFunc3");
            this.rbFunc3.Name = "rbFunc3";
            this.rbFunc3.TabStop = true;
            this.rbFunc3.UseVisualStyleBackColor = true;
            this.rbFunc3.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc6
            // 
            resources.ApplyResources(this.rbFunc6, "rbFunc6");
            this.rbFunc6.Name = "rbFunc6";
            this.rbFunc6.TabStop = true;
            this.rbFunc6.UseVisualStyleBackColor = true;
            this.rbFunc6.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc4
            // 
            resources.ApplyResources(this.rbFunc4, "rbFunc4");
            this.rbFunc4.Name = "rbFunc4";
            this.rbFunc4.TabStop = true;
            this.rbFunc4.UseVisualStyleBackColor = true;
            this.rbFunc4.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc7
            // 
            resources.ApplyResources(this.rbFunc7, "rbFunc7");
            this.rbFunc7.Name = "rbFunc7";
            this.rbFunc7.TabStop = true;
            this.rbFunc7.UseVisualStyleBackColor = true;
            this.rbFunc7.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc5
            // 
            resources.ApplyResources(this.rbFunc5, "rbFunc5");
            this.rbFunc5.Name = "rbFunc5";
            this.rbFunc5.TabStop = true;
            this.rbFunc5.UseVisualStyleBackColor = true;
            this.rbFunc5.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc9
            // 
            resources.ApplyResources(this.rbFunc9, "rbFunc9");
            this.rbFunc9.Name = "rbFunc9";
            this.rbFunc9.TabStop = true;
            this.rbFunc9.UseVisualStyleBackColor = true;
            this.rbFunc9.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc10
            // 
            resources.ApplyResources(this.rbFunc10, "rbFunc10");
            this.rbFunc10.Name = "rbFunc10";
            this.rbFunc10.TabStop = true;
            this.rbFunc10.UseVisualStyleBackColor = true;
            this.rbFunc10.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc11
            // 
            resources.ApplyResources(this.rbFunc11, "rbFunc11");
            this.rbFunc11.Name = "rbFunc11";
            this.rbFunc11.TabStop = true;
            this.rbFunc11.UseVisualStyleBackColor = true;
            this.rbFunc11.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc12
            // 
            resources.ApplyResources(this.rbFunc12, "rbFunc12");
            this.rbFunc12.Name = "rbFunc12";
            this.rbFunc12.TabStop = true;
            this.rbFunc12.UseVisualStyleBackColor = true;
            this.rbFunc12.Click += new System.EventHandler(this.rbFuncClick);
            // 
            // rbFunc14
            // 
            resources.ApplyResources(this.rbFunc14, "rbFunc14");
            this.rbFunc14.Name = "rbFunc14";
            this.rbFunc14.TabStop = true;
            this.rbFunc14.UseVisualStyleBackColor = true;
            this.rbFunc14.Click += new System.EventHandler(this.rbFuncClick);
            this.rbFunc14.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chkSkip, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnResetConfig, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            this.btnResetConfig.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnResetConfig.GlassEffect = false;
            this.btnResetConfig.ImageIndex = 3;
            this.btnResetConfig.ImageList = null;
            this.btnResetConfig.IsDefault = false;
            this.btnResetConfig.IsTabButton = false;
            this.btnResetConfig.KeyCode = System.Windows.Forms.Keys.None;
            this.btnResetConfig.Name = "btnResetConfig";
            this.btnResetConfig.RoundFactor = 3;
            this.btnResetConfig.ShadowColor = System.Drawing.Color.Empty;
            this.btnResetConfig.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnResetConfig.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnResetConfig.TextColor = System.Drawing.Color.White;
            this.btnResetConfig.ToggleButton = false;
            this.btnResetConfig.UseDisabledImage = false;
            this.btnResetConfig.UseStyle = true;
            this.btnResetConfig.Click += new System.EventHandler(this.btnResetConfig_Click);
            // 
            // ManageCertPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ManageCertPanel";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCertifcates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCertificates)).EndInit();
            this.MainPanel.ResumeLayout(false);
            this.pnlFunctions.ResumeLayout(false);
            this.pnlFunctions.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbForceReset;
        private Nice.Windows.Controls.NiceButton btnRemoveCert;
        private Nice.Windows.Controls.NiceButton btnAddCert;
        private System.Windows.Forms.DataGridView dgCertifcates;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbFunction;
        /// <summary>
        /// Data source of dgCertifcates; its Position follows the grid's current row and is what
        /// add and remove move.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCertificates;
        private System.Windows.Forms.CheckBox chkSkip;
        private Nice.Windows.Controls.NiceButton btnResetConfig;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows and edits the button settings of the selected certificate; disabled when no row is
        /// selected.
        /// </summary>
        private OneConfigControl oneConfigControl1;
        private System.Windows.Forms.TableLayoutPanel MainPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private OperaCertificateControl operaCertificateControl;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.TableLayoutPanel pnlFunctions;
        private System.Windows.Forms.RadioButton rbFunc15;
        private System.Windows.Forms.RadioButton rbFunc10;
        private System.Windows.Forms.RadioButton rbFunc5;
        private System.Windows.Forms.RadioButton rbFunc1;
        private System.Windows.Forms.RadioButton rbFunc14;
        private System.Windows.Forms.RadioButton rbFunc13;
        private System.Windows.Forms.RadioButton rbFunc2;
        private System.Windows.Forms.RadioButton rbFunc3;
        private System.Windows.Forms.RadioButton rbFunc12;
        private System.Windows.Forms.RadioButton rbFunc11;
        private System.Windows.Forms.RadioButton rbFunc6;
        private System.Windows.Forms.RadioButton rbFunc7;
        private System.Windows.Forms.RadioButton rbFunc8;
        private System.Windows.Forms.RadioButton rbFunc9;
        private System.Windows.Forms.RadioButton rbFunc4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Certificate;
    }
}
