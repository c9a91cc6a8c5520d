using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC.Opera.Controls;
using Nice.BluePC.Remotes.Opera.Controls;
using Nice.Windows.Controls;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    partial class OperaProgamTXCertPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperaProgamTXCertPanel));
            this.txtCode = new Nice.Windows.Controls.NumericTextBox();
            this.lblCodeMessage = new System.Windows.Forms.Label();
            this.Body = new System.Windows.Forms.TableLayoutPanel();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.operaCertificateControl = new Nice.BluePC.Opera.Controls.OperaCertificateControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.oneConfigControl1 = new Nice.BluePC.Remotes.Opera.Controls.OneConfigControl();
            this.cbForceReset = new System.Windows.Forms.CheckBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.Footer = new System.Windows.Forms.Panel();
            this.ToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.btnProgram = new Nice.Windows.Controls.NiceButton();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.Header = new System.Windows.Forms.Panel();
            this.btnRefresh = new Nice.Windows.Controls.NiceButton();
            this.groupBox.SuspendLayout();
            this.Body.SuspendLayout();
            this.Footer.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.Footer);
            this.groupBox.Controls.Add(this.Body);
            this.groupBox.Controls.Add(this.Header);
            resources.ApplyResources(this.groupBox, "groupBox");
            // 
            // txtCode
            // 
            this.txtCode.AllowDecimal = false;
            this.txtCode.AllowSpace = false;
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.DoubleValue = 0D;
            this.txtCode.IntValue = 0;
            this.txtCode.LongValue = ((long)(0));
            this.txtCode.MaxValue = 99999999D;
            this.txtCode.MinValue = 0D;
            this.txtCode.Name = "txtCode";
            this.txtCode.UIntValue = ((uint)(0u));
            // 
            // lblCodeMessage
            // 
            resources.ApplyResources(this.lblCodeMessage, "lblCodeMessage");
            this.lblCodeMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeMessage.Name = "lblCodeMessage";
            // 
            // Body
            // 
            resources.ApplyResources(this.Body, "Body");
            this.Body.Controls.Add(this.txtCode, 3, 6);
            this.Body.Controls.Add(this.cbFunction, 2, 1);
            this.Body.Controls.Add(this.label1, 0, 0);
            this.Body.Controls.Add(this.cbMode, 1, 1);
            this.Body.Controls.Add(this.label7, 0, 3);
            this.Body.Controls.Add(this.label2, 1, 0);
            this.Body.Controls.Add(this.operaCertificateControl, 0, 1);
            this.Body.Controls.Add(this.label3, 2, 0);
            this.Body.Controls.Add(this.label6, 3, 0);
            this.Body.Controls.Add(this.oneConfigControl1, 3, 1);
            this.Body.Controls.Add(this.cbForceReset, 0, 7);
            this.Body.Controls.Add(this.txtNotes, 0, 6);
            this.Body.Controls.Add(this.label5, 0, 5);
            this.Body.Controls.Add(this.txtDescription, 0, 4);
            this.Body.Name = "Body";
            // 
            // cbFunction
            // 
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFunction, "cbFunction");
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Items.AddRange(new object[] {
            resources.GetString("cbFunction.Items"),
            resources.GetString("cbFunction.Items1"),
            resources.GetString("cbFunction.Items2"),
            resources.GetString("cbFunction.Items3"),
            resources.GetString("cbFunction.Items4"),
            resources.GetString("cbFunction.Items5"),
            resources.GetString("cbFunction.Items6"),
            resources.GetString("cbFunction.Items7"),
            resources.GetString("cbFunction.Items8"),
            resources.GetString("cbFunction.Items9"),
            resources.GetString("cbFunction.Items10"),
            resources.GetString("cbFunction.Items11"),
            resources.GetString("cbFunction.Items12"),
            resources.GetString("cbFunction.Items13"),
            resources.GetString("cbFunction.Items14")});
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.SelectionChangeCommitted += new System.EventHandler(this.cbFunction_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbMode, "cbMode");
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Items.AddRange(new object[] {
            resources.GetString("cbMode.Items"),
            resources.GetString("cbMode.Items1")});
            this.cbMode.Name = "cbMode";
            this.cbMode.SelectionChangeCommitted += new System.EventHandler(this.cbMode_SelectionChangeCommitted);
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // operaCertificateControl
            // 
            this.operaCertificateControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.operaCertificateControl.Certificate = 0;
            resources.ApplyResources(this.operaCertificateControl, "operaCertificateControl");
            this.operaCertificateControl.InsertCertificate = null;
            this.operaCertificateControl.Name = "operaCertificateControl";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // oneConfigControl1
            // 
            resources.ApplyResources(this.oneConfigControl1, "oneConfigControl1");
            this.oneConfigControl1.ButtonsMask = 0;
            this.oneConfigControl1.Certificate = null;
            this.oneConfigControl1.Name = "oneConfigControl1";
            this.Body.SetRowSpan(this.oneConfigControl1, 5);
            // 
            // cbForceReset
            // 
            resources.ApplyResources(this.cbForceReset, "cbForceReset");
            this.Body.SetColumnSpan(this.cbForceReset, 3);
            this.cbForceReset.Name = "cbForceReset";
            this.cbForceReset.UseVisualStyleBackColor = true;
            // 
            // txtNotes
            // 
            this.Body.SetColumnSpan(this.txtNotes, 3);
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // txtDescription
            // 
            this.Body.SetColumnSpan(this.txtDescription, 3);
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // Footer
            // 
            this.Footer.Controls.Add(this.ToolBar);
            resources.ApplyResources(this.Footer, "Footer");
            this.Footer.Name = "Footer";
            // 
            // ToolBar
            // 
            this.ToolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            resources.ApplyResources(this.ToolBar, "ToolBar");
            this.ToolBar.Controls.Add(this.btnProgram, 3, 0);
            this.ToolBar.Controls.Add(this.btnCancel, 2, 0);
            this.ToolBar.Name = "ToolBar";
            // 
            // btnProgram
            // 
            this.btnProgram.BackColor = System.Drawing.Color.White;
            this.btnProgram.BorderColor = System.Drawing.Color.Black;
            this.btnProgram.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProgram.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnProgram, "btnProgram");
            this.btnProgram.ExtraData = null;
            this.btnProgram.Focusable = true;
            this.btnProgram.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnProgram.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnProgram.GlassEffect = false;
            this.btnProgram.ImageIndex = 3;
            this.btnProgram.ImageList = null;
            this.btnProgram.IsDefault = true;
            this.btnProgram.IsTabButton = false;
            this.btnProgram.KeyCode = System.Windows.Forms.Keys.None;
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.RoundFactor = 3;
            this.btnProgram.ShadowColor = System.Drawing.Color.Empty;
            this.btnProgram.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnProgram.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnProgram.TextColor = System.Drawing.Color.White;
            this.btnProgram.ToggleButton = false;
            this.btnProgram.UseDisabledImage = false;
            this.btnProgram.UseStyle = true;
            this.btnProgram.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.btnCancel.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Header
            // 
            this.Header.Controls.Add(this.btnRefresh);
            this.Header.Controls.Add(this.lblCodeMessage);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Name = "Header";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.BorderColor = System.Drawing.Color.Black;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefresh.DisabledColor = System.Drawing.Color.LightGray;
            this.btnRefresh.ExtraData = null;
            this.btnRefresh.Focusable = true;
            this.btnRefresh.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnRefresh.GlassEffect = false;
            this.btnRefresh.ImageIndex = 3;
            this.btnRefresh.ImageList = null;
            this.btnRefresh.IsDefault = false;
            this.btnRefresh.IsTabButton = false;
            this.btnRefresh.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RoundFactor = 3;
            this.btnRefresh.ShadowColor = System.Drawing.Color.Empty;
            this.btnRefresh.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnRefresh.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRefresh.TextColor = System.Drawing.Color.White;
            this.btnRefresh.ToggleButton = false;
            this.btnRefresh.UseDisabledImage = false;
            this.btnRefresh.UseStyle = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // OperaProgamTXCertPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperaProgamTXCertPanel";
            this.groupBox.ResumeLayout(false);
            this.Body.ResumeLayout(false);
            this.Body.PerformLayout();
            this.Footer.ResumeLayout(false);
            this.ToolBar.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.Header.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TableLayoutPanel Body;
        public System.Windows.Forms.Label label1;
        private Nice.BluePC.Opera.Controls.OperaCertificateControl operaCertificateControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtNotes;
        public System.Windows.Forms.TextBox txtDescription;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbFunction;
        private Nice.BluePC.Remotes.Opera.Controls.OneConfigControl oneConfigControl1;
        public System.Windows.Forms.Label lblCodeMessage;
        protected Nice.Windows.Controls.NumericTextBox txtCode;
        private System.Windows.Forms.Panel Footer;
        public System.Windows.Forms.TableLayoutPanel ToolBar;
        public Nice.Windows.Controls.NiceButton btnProgram;
        public Nice.Windows.Controls.NiceButton btnCancel;
        private System.Windows.Forms.Panel Header;
        public Nice.Windows.Controls.NiceButton btnRefresh;
        private System.Windows.Forms.CheckBox cbForceReset;
    }
}
