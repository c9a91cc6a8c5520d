using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nice.Windows;
using Nice.Windows.Controls;
using Nice.Windows.Forms;

namespace Nice.BluePC {
    public partial class OBoxKeysPanel : BasePanel {
        /// <summary>
        /// Auxiliary variable designer. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Visual Studio Designer.
        /// </summary>
        private System.Windows.Forms.Panel KeysPanel;
        private System.Windows.Forms.Label lblNewKey2;
        private System.Windows.Forms.Label lblNewKey3;
        private System.Windows.Forms.Label lblNewKey4;
        private NiceButton btnRead;
        private NiceButton btnOK;
        private NiceButton btnCancel;
        private Panel panel2;
        public Label label2;
        private Panel panel1;
        public Label label1;
        private Opera.Controls.OperaKeyControl txtAlteraKey;
        private Opera.Controls.OperaKeyControl txtInstallationKey;
        private Opera.Controls.OperaKeyControl txtInstallerKey;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Initializes the form. This method is required for the Windows Form 
        /// designing. Do not modify the contents of this method using the 
        /// code editor.
        /// </summary> 
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBoxKeysPanel));
            this.KeysPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtAlteraKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.lblNewKey4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtInstallationKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.txtInstallerKey = new Nice.BluePC.Opera.Controls.OperaKeyControl();
            this.lblNewKey2 = new System.Windows.Forms.Label();
            this.lblNewKey3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRead = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.KeysPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            this.MenuPanel.MinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.KeysPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.KeysPanel, 0);
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            // 
            // KeysPanel
            // 
            this.KeysPanel.Controls.Add(this.panel2);
            this.KeysPanel.Controls.Add(this.label2);
            this.KeysPanel.Controls.Add(this.panel1);
            this.KeysPanel.Controls.Add(this.label1);
            this.KeysPanel.Controls.Add(this.btnRead);
            this.KeysPanel.Controls.Add(this.btnOK);
            this.KeysPanel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.KeysPanel, "KeysPanel");
            this.KeysPanel.Name = "KeysPanel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtAlteraKey);
            this.panel2.Controls.Add(this.lblNewKey4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // txtAlteraKey
            // 
            this.txtAlteraKey.AllowDecimal = false;
            this.txtAlteraKey.AllowSpace = false;
            this.txtAlteraKey.DoubleValue = -1D;
            resources.ApplyResources(this.txtAlteraKey, "txtAlteraKey");
            this.txtAlteraKey.IntValue = -1;
            this.txtAlteraKey.LongValue = ((long)(-1));
            this.txtAlteraKey.MaximumValueCheckEnabled = false;
            this.txtAlteraKey.MaxLength = 5;
            this.txtAlteraKey.MaxValue = 99999D;
            this.txtAlteraKey.MinValue = -1D;
            this.txtAlteraKey.Name = "txtAlteraKey";
            this.txtAlteraKey.PasswordChar = '*';
            this.txtAlteraKey.UIntValue = uint.MaxValue;
            this.txtAlteraKey.Validating += new System.ComponentModel.CancelEventHandler(this.txtInstallerKey_Validating);
            // 
            // lblNewKey4
            // 
            resources.ApplyResources(this.lblNewKey4, "lblNewKey4");
            this.lblNewKey4.Name = "lblNewKey4";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtInstallationKey);
            this.panel1.Controls.Add(this.txtInstallerKey);
            this.panel1.Controls.Add(this.lblNewKey2);
            this.panel1.Controls.Add(this.lblNewKey3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtInstallationKey
            // 
            this.txtInstallationKey.AllowDecimal = false;
            this.txtInstallationKey.AllowSpace = false;
            this.txtInstallationKey.DoubleValue = -1D;
            resources.ApplyResources(this.txtInstallationKey, "txtInstallationKey");
            this.txtInstallationKey.IntValue = -1;
            this.txtInstallationKey.LongValue = ((long)(-1));
            this.txtInstallationKey.MaxLength = 5;
            this.txtInstallationKey.MaxValue = 65535D;
            this.txtInstallationKey.MinValue = -1D;
            this.txtInstallationKey.Name = "txtInstallationKey";
            this.txtInstallationKey.UIntValue = uint.MaxValue;
            // 
            // txtInstallerKey
            // 
            this.txtInstallerKey.AllowDecimal = false;
            this.txtInstallerKey.AllowSpace = false;
            this.txtInstallerKey.DoubleValue = -1D;
            resources.ApplyResources(this.txtInstallerKey, "txtInstallerKey");
            this.txtInstallerKey.IntValue = -1;
            this.txtInstallerKey.LongValue = ((long)(-1));
            this.txtInstallerKey.MaxLength = 5;
            this.txtInstallerKey.MaxValue = 65535D;
            this.txtInstallerKey.MinValue = -1D;
            this.txtInstallerKey.Name = "txtInstallerKey";
            this.txtInstallerKey.UIntValue = uint.MaxValue;
            // 
            // lblNewKey2
            // 
            resources.ApplyResources(this.lblNewKey2, "lblNewKey2");
            this.lblNewKey2.Name = "lblNewKey2";
            // 
            // lblNewKey3
            // 
            resources.ApplyResources(this.lblNewKey3, "lblNewKey3");
            this.lblNewKey3.Name = "lblNewKey3";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Name = "label1";
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.BackColor = System.Drawing.Color.White;
            this.btnRead.BorderColor = System.Drawing.Color.Black;
            this.btnRead.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRead.DisabledColor = System.Drawing.Color.LightGray;
            this.btnRead.ExtraData = null;
            this.btnRead.Focusable = true;
            this.btnRead.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnRead.GlassEffect = false;
            this.btnRead.ImageIndex = 0;
            this.btnRead.ImageList = null;
            this.btnRead.IsDefault = false;
            this.btnRead.IsTabButton = false;
            this.btnRead.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRead.Name = "btnRead";
            this.btnRead.RoundFactor = 3;
            this.btnRead.ShadowColor = System.Drawing.Color.Empty;
            this.btnRead.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RectangularShape;
            this.btnRead.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRead.TextColor = System.Drawing.Color.White;
            this.btnRead.ToggleButton = false;
            this.btnRead.UseDisabledImage = false;
            this.btnRead.UseStyle = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOK.ExtraData = null;
            this.btnOK.Focusable = true;
            this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnOK.GlassEffect = false;
            this.btnOK.ImageIndex = 0;
            this.btnOK.ImageList = null;
            this.btnOK.IsDefault = false;
            this.btnOK.IsTabButton = false;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundFactor = 3;
            this.btnOK.ShadowColor = System.Drawing.Color.Empty;
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RectangularShape;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnCancel.GlassEffect = false;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 3;
            this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RectangularShape;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OBoxKeysPanel";
            this.Title = "O-Box Keys Settings";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.KeysPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
