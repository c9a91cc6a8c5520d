namespace Nice.BluePC.Remotes.Controls
{
	partial class TestRemotePanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof (TestRemotePanel));
			this.tablepanel1 = new System.Windows.Forms.Panel();
			this.codePanel = new System.Windows.Forms.Panel();
			this.btnOriginal = new Nice.Windows.Controls.NiceMultiStateButton();
			this.txtCode = new System.Windows.Forms.Label();
			this.lblOriginal = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.rndPanel = new System.Windows.Forms.Panel();
			this.txtRnd = new System.Windows.Forms.Label();
			this.lblRND = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnProgrammable = new Nice.Windows.Controls.NiceMultiStateButton();
			this.lblProgrammable = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblPriorityValue = new System.Windows.Forms.Label();
			this.lblPriority = new System.Windows.Forms.Label();
			this.CertPresentPanel = new System.Windows.Forms.Panel();
			this.lblCertPresent = new System.Windows.Forms.Label();
			this.FlorInfoPanel = new System.Windows.Forms.Panel();
			this.btnInfoSun = new Nice.Windows.Controls.NiceMultiStateButton();
			this.lblInfoSun = new System.Windows.Forms.Label();
			this.txtInfoGroup = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.ExtraPanel = new System.Windows.Forms.Panel();
			this.txtCertType = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbRepeater = new System.Windows.Forms.CheckBox();
			this.txtCertificatePriority = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCertificate = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtFrameType = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btn4 = new Nice.Windows.Controls.NiceButton();
			this.btn3 = new Nice.Windows.Controls.NiceButton();
			this.btn1 = new Nice.Windows.Controls.NiceButton();
			this.btn2 = new Nice.Windows.Controls.NiceButton();
			this.FloDipPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.sw1 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw2 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw3 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw4 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw5 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw6 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw7 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw8 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw9 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.sw10 = new Nice.Windows.Controls.NiceMultiStateButton();
			this.groupBox.SuspendLayout();
			this.tablepanel1.SuspendLayout();
			this.codePanel.SuspendLayout();
			this.rndPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.CertPresentPanel.SuspendLayout();
			this.FlorInfoPanel.SuspendLayout();
			this.ExtraPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.FloDipPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.FloDipPanel);
			this.groupBox.Controls.Add(this.tableLayoutPanel1);
			this.groupBox.Controls.Add(this.ExtraPanel);
			this.groupBox.Controls.Add(this.tablepanel1);
			resources.ApplyResources(this.groupBox, "groupBox");
			// 
			// tablepanel1
			// 
			this.tablepanel1.Controls.Add(this.codePanel);
			this.tablepanel1.Controls.Add(this.rndPanel);
			this.tablepanel1.Controls.Add(this.panel1);
			this.tablepanel1.Controls.Add(this.panel3);
			this.tablepanel1.Controls.Add(this.CertPresentPanel);
			this.tablepanel1.Controls.Add(this.FlorInfoPanel);
			resources.ApplyResources(this.tablepanel1, "tablepanel1");
			this.tablepanel1.Name = "tablepanel1";
			// 
			// codePanel
			// 
			this.codePanel.Controls.Add(this.btnOriginal);
			this.codePanel.Controls.Add(this.txtCode);
			this.codePanel.Controls.Add(this.lblOriginal);
			this.codePanel.Controls.Add(this.label1);
			resources.ApplyResources(this.codePanel, "codePanel");
			this.codePanel.Name = "codePanel";
			// 
			// btnOriginal
			// 
			this.btnOriginal.BackColor = System.Drawing.Color.White;
			this.btnOriginal.BorderColor = System.Drawing.Color.Black;
			this.btnOriginal.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.btnOriginal.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOriginal.DisabledColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			resources.ApplyResources(this.btnOriginal, "btnOriginal");
			this.btnOriginal.ExtraData = null;
			this.btnOriginal.Focusable = true;
			this.btnOriginal.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnOriginal.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btnOriginal.GlassEffect = false;
			this.btnOriginal.ImageIndex = 0;
			this.btnOriginal.ImageList = null;
			this.btnOriginal.IsDefault = false;
			this.btnOriginal.IsTabButton = false;
			this.btnOriginal.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOriginal.Labels = new string[] {
        "NO",
        "YES"};
			this.btnOriginal.Name = "btnOriginal";
			this.btnOriginal.RoundFactor = 3;
			this.btnOriginal.SelectedIndex = 0;
			this.btnOriginal.ShadowColor = System.Drawing.Color.Empty;
			this.btnOriginal.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btnOriginal.Tag = "3";
			this.btnOriginal.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOriginal.TextColor = System.Drawing.Color.White;
			this.btnOriginal.ToggleButton = false;
			this.btnOriginal.UseDisabledImage = false;
			this.btnOriginal.UseStyle = false;
			// 
			// txtCode
			// 
			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";
			// 
			// lblOriginal
			// 
			resources.ApplyResources(this.lblOriginal, "lblOriginal");
			this.lblOriginal.Name = "lblOriginal";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rndPanel
			// 
			this.rndPanel.Controls.Add(this.txtRnd);
			this.rndPanel.Controls.Add(this.lblRND);
			resources.ApplyResources(this.rndPanel, "rndPanel");
			this.rndPanel.Name = "rndPanel";
			// 
			// txtRnd
			// 
			resources.ApplyResources(this.txtRnd, "txtRnd");
			this.txtRnd.Name = "txtRnd";
			// 
			// lblRND
			// 
			resources.ApplyResources(this.lblRND, "lblRND");
			this.lblRND.Name = "lblRND";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnProgrammable);
			this.panel1.Controls.Add(this.lblProgrammable);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btnProgrammable
			// 
			this.btnProgrammable.BackColor = System.Drawing.Color.White;
			this.btnProgrammable.BorderColor = System.Drawing.Color.Black;
			this.btnProgrammable.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.btnProgrammable.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnProgrammable.DisabledColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			resources.ApplyResources(this.btnProgrammable, "btnProgrammable");
			this.btnProgrammable.ExtraData = null;
			this.btnProgrammable.Focusable = true;
			this.btnProgrammable.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnProgrammable.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btnProgrammable.GlassEffect = false;
			this.btnProgrammable.ImageIndex = 0;
			this.btnProgrammable.ImageList = null;
			this.btnProgrammable.IsDefault = false;
			this.btnProgrammable.IsTabButton = false;
			this.btnProgrammable.KeyCode = System.Windows.Forms.Keys.None;
			this.btnProgrammable.Labels = new string[] {
        "NO",
        "YES"};
			this.btnProgrammable.Name = "btnProgrammable";
			this.btnProgrammable.RoundFactor = 3;
			this.btnProgrammable.SelectedIndex = 0;
			this.btnProgrammable.ShadowColor = System.Drawing.Color.Empty;
			this.btnProgrammable.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btnProgrammable.Tag = "3";
			this.btnProgrammable.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnProgrammable.TextColor = System.Drawing.Color.White;
			this.btnProgrammable.ToggleButton = false;
			this.btnProgrammable.UseDisabledImage = false;
			this.btnProgrammable.UseStyle = false;
			// 
			// lblProgrammable
			// 
			resources.ApplyResources(this.lblProgrammable, "lblProgrammable");
			this.lblProgrammable.Name = "lblProgrammable";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblPriorityValue);
			this.panel3.Controls.Add(this.lblPriority);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// lblPriorityValue
			// 
			resources.ApplyResources(this.lblPriorityValue, "lblPriorityValue");
			this.lblPriorityValue.Name = "lblPriorityValue";
			// 
			// lblPriority
			// 
			resources.ApplyResources(this.lblPriority, "lblPriority");
			this.lblPriority.Name = "lblPriority";
			// 
			// CertPresentPanel
			// 
			this.CertPresentPanel.Controls.Add(this.lblCertPresent);
			resources.ApplyResources(this.CertPresentPanel, "CertPresentPanel");
			this.CertPresentPanel.Name = "CertPresentPanel";
			// 
			// lblCertPresent
			// 
			resources.ApplyResources(this.lblCertPresent, "lblCertPresent");
			this.lblCertPresent.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCertPresent.Name = "lblCertPresent";
			// 
			// FlorInfoPanel
			// 
			this.FlorInfoPanel.Controls.Add(this.btnInfoSun);
			this.FlorInfoPanel.Controls.Add(this.lblInfoSun);
			this.FlorInfoPanel.Controls.Add(this.txtInfoGroup);
			this.FlorInfoPanel.Controls.Add(this.label17);
			resources.ApplyResources(this.FlorInfoPanel, "FlorInfoPanel");
			this.FlorInfoPanel.Name = "FlorInfoPanel";
			// 
			// btnInfoSun
			// 
			this.btnInfoSun.BackColor = System.Drawing.Color.White;
			this.btnInfoSun.BorderColor = System.Drawing.Color.Black;
			this.btnInfoSun.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.btnInfoSun.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnInfoSun.DisabledColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			resources.ApplyResources(this.btnInfoSun, "btnInfoSun");
			this.btnInfoSun.ExtraData = null;
			this.btnInfoSun.Focusable = true;
			this.btnInfoSun.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnInfoSun.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btnInfoSun.GlassEffect = false;
			this.btnInfoSun.ImageIndex = 0;
			this.btnInfoSun.ImageList = null;
			this.btnInfoSun.IsDefault = false;
			this.btnInfoSun.IsTabButton = false;
			this.btnInfoSun.KeyCode = System.Windows.Forms.Keys.None;
			this.btnInfoSun.Labels = new string[] {
        "ON",
        "OFF"};
			this.btnInfoSun.Name = "btnInfoSun";
			this.btnInfoSun.RoundFactor = 3;
			this.btnInfoSun.SelectedIndex = 0;
			this.btnInfoSun.ShadowColor = System.Drawing.Color.Empty;
			this.btnInfoSun.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btnInfoSun.Tag = "3";
			this.btnInfoSun.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnInfoSun.TextColor = System.Drawing.Color.White;
			this.btnInfoSun.ToggleButton = false;
			this.btnInfoSun.UseDisabledImage = false;
			this.btnInfoSun.UseStyle = false;
			// 
			// lblInfoSun
			// 
			resources.ApplyResources(this.lblInfoSun, "lblInfoSun");
			this.lblInfoSun.Name = "lblInfoSun";
			// 
			// txtInfoGroup
			// 
			resources.ApplyResources(this.txtInfoGroup, "txtInfoGroup");
			this.txtInfoGroup.Name = "txtInfoGroup";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// ExtraPanel
			// 
			this.ExtraPanel.Controls.Add(this.txtCertType);
			this.ExtraPanel.Controls.Add(this.label3);
			this.ExtraPanel.Controls.Add(this.cbRepeater);
			this.ExtraPanel.Controls.Add(this.txtCertificatePriority);
			this.ExtraPanel.Controls.Add(this.label7);
			this.ExtraPanel.Controls.Add(this.txtMessage);
			this.ExtraPanel.Controls.Add(this.label6);
			this.ExtraPanel.Controls.Add(this.txtCertificate);
			this.ExtraPanel.Controls.Add(this.label5);
			this.ExtraPanel.Controls.Add(this.txtFrameType);
			this.ExtraPanel.Controls.Add(this.label2);
			resources.ApplyResources(this.ExtraPanel, "ExtraPanel");
			this.ExtraPanel.Name = "ExtraPanel";
			// 
			// txtCertType
			// 
			resources.ApplyResources(this.txtCertType, "txtCertType");
			this.txtCertType.Name = "txtCertType";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cbRepeater
			// 
			resources.ApplyResources(this.cbRepeater, "cbRepeater");
			this.cbRepeater.Name = "cbRepeater";
			this.cbRepeater.UseVisualStyleBackColor = true;
			// 
			// txtCertificatePriority
			// 
			resources.ApplyResources(this.txtCertificatePriority, "txtCertificatePriority");
			this.txtCertificatePriority.Name = "txtCertificatePriority";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// txtMessage
			// 
			resources.ApplyResources(this.txtMessage, "txtMessage");
			this.txtMessage.Name = "txtMessage";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txtCertificate
			// 
			resources.ApplyResources(this.txtCertificate, "txtCertificate");
			this.txtCertificate.Name = "txtCertificate";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// txtFrameType
			// 
			resources.ApplyResources(this.txtFrameType, "txtFrameType");
			this.txtFrameType.Name = "txtFrameType";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.btn4, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn3, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn2, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// btn4
			// 
			resources.ApplyResources(this.btn4, "btn4");
			this.btn4.BackColor = System.Drawing.Color.White;
			this.btn4.BorderColor = System.Drawing.Color.Black;
			this.btn4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn4.DisabledColor = System.Drawing.Color.LightGray;
			this.btn4.ExtraData = null;
			this.btn4.Focusable = true;
			this.btn4.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btn4.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btn4.GlassEffect = false;
			this.btn4.ImageIndex = 0;
			this.btn4.ImageList = null;
			this.btn4.IsDefault = false;
			this.btn4.IsTabButton = false;
			this.btn4.KeyCode = System.Windows.Forms.Keys.None;
			this.btn4.Name = "btn4";
			this.btn4.RoundFactor = 3;
			this.btn4.ShadowColor = System.Drawing.Color.Empty;
			this.btn4.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btn4.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btn4.TextColor = System.Drawing.Color.White;
			this.btn4.ToggleButton = false;
			this.btn4.UseDisabledImage = false;
			this.btn4.UseStyle = true;
			// 
			// btn3
			// 
			resources.ApplyResources(this.btn3, "btn3");
			this.btn3.BackColor = System.Drawing.Color.White;
			this.btn3.BorderColor = System.Drawing.Color.Black;
			this.btn3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn3.DisabledColor = System.Drawing.Color.LightGray;
			this.btn3.ExtraData = null;
			this.btn3.Focusable = true;
			this.btn3.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btn3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btn3.GlassEffect = false;
			this.btn3.ImageIndex = 0;
			this.btn3.ImageList = null;
			this.btn3.IsDefault = false;
			this.btn3.IsTabButton = false;
			this.btn3.KeyCode = System.Windows.Forms.Keys.None;
			this.btn3.Name = "btn3";
			this.btn3.RoundFactor = 3;
			this.btn3.ShadowColor = System.Drawing.Color.Empty;
			this.btn3.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btn3.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btn3.TextColor = System.Drawing.Color.White;
			this.btn3.ToggleButton = false;
			this.btn3.UseDisabledImage = false;
			this.btn3.UseStyle = true;
			// 
			// btn1
			// 
			resources.ApplyResources(this.btn1, "btn1");
			this.btn1.BackColor = System.Drawing.Color.White;
			this.btn1.BorderColor = System.Drawing.Color.Black;
			this.btn1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn1.DisabledColor = System.Drawing.Color.LightGray;
			this.btn1.ExtraData = null;
			this.btn1.Focusable = true;
			this.btn1.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btn1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btn1.GlassEffect = false;
			this.btn1.ImageIndex = 0;
			this.btn1.ImageList = null;
			this.btn1.IsDefault = false;
			this.btn1.IsTabButton = false;
			this.btn1.KeyCode = System.Windows.Forms.Keys.None;
			this.btn1.Name = "btn1";
			this.btn1.RoundFactor = 3;
			this.btn1.ShadowColor = System.Drawing.Color.Empty;
			this.btn1.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btn1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btn1.TextColor = System.Drawing.Color.White;
			this.btn1.ToggleButton = false;
			this.btn1.UseDisabledImage = false;
			this.btn1.UseStyle = true;
			// 
			// btn2
			// 
			resources.ApplyResources(this.btn2, "btn2");
			this.btn2.BackColor = System.Drawing.Color.White;
			this.btn2.BorderColor = System.Drawing.Color.Black;
			this.btn2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btn2.DisabledColor = System.Drawing.Color.LightGray;
			this.btn2.ExtraData = null;
			this.btn2.Focusable = true;
			this.btn2.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btn2.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.btn2.GlassEffect = false;
			this.btn2.ImageIndex = 0;
			this.btn2.ImageList = null;
			this.btn2.IsDefault = false;
			this.btn2.IsTabButton = false;
			this.btn2.KeyCode = System.Windows.Forms.Keys.None;
			this.btn2.Name = "btn2";
			this.btn2.RoundFactor = 3;
			this.btn2.ShadowColor = System.Drawing.Color.Empty;
			this.btn2.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.btn2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btn2.TextColor = System.Drawing.Color.White;
			this.btn2.ToggleButton = false;
			this.btn2.UseDisabledImage = false;
			this.btn2.UseStyle = true;
			// 
			// FloDipPanel
			// 
			resources.ApplyResources(this.FloDipPanel, "FloDipPanel");
			this.FloDipPanel.Controls.Add(this.label16, 9, 0);
			this.FloDipPanel.Controls.Add(this.label15, 8, 0);
			this.FloDipPanel.Controls.Add(this.label14, 7, 0);
			this.FloDipPanel.Controls.Add(this.label13, 6, 0);
			this.FloDipPanel.Controls.Add(this.label12, 5, 0);
			this.FloDipPanel.Controls.Add(this.label11, 4, 0);
			this.FloDipPanel.Controls.Add(this.label10, 3, 0);
			this.FloDipPanel.Controls.Add(this.label9, 2, 0);
			this.FloDipPanel.Controls.Add(this.label8, 1, 0);
			this.FloDipPanel.Controls.Add(this.label4, 0, 0);
			this.FloDipPanel.Controls.Add(this.sw1, 0, 1);
			this.FloDipPanel.Controls.Add(this.sw2, 1, 1);
			this.FloDipPanel.Controls.Add(this.sw3, 2, 1);
			this.FloDipPanel.Controls.Add(this.sw4, 3, 1);
			this.FloDipPanel.Controls.Add(this.sw5, 4, 1);
			this.FloDipPanel.Controls.Add(this.sw6, 5, 1);
			this.FloDipPanel.Controls.Add(this.sw7, 6, 1);
			this.FloDipPanel.Controls.Add(this.sw8, 7, 1);
			this.FloDipPanel.Controls.Add(this.sw9, 8, 1);
			this.FloDipPanel.Controls.Add(this.sw10, 9, 1);
			this.FloDipPanel.Name = "FloDipPanel";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// sw1
			// 
			this.sw1.BackColor = System.Drawing.Color.White;
			this.sw1.BorderColor = System.Drawing.Color.Black;
			this.sw1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw1.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw1, "sw1");
			this.sw1.ExtraData = null;
			this.sw1.Focusable = true;
			this.sw1.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw1.GlassEffect = false;
			this.sw1.ImageIndex = 0;
			this.sw1.ImageList = null;
			this.sw1.IsDefault = false;
			this.sw1.IsTabButton = false;
			this.sw1.KeyCode = System.Windows.Forms.Keys.None;
			this.sw1.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw1.Name = "sw1";
			this.sw1.RoundFactor = 3;
			this.sw1.SelectedIndex = 0;
			this.sw1.ShadowColor = System.Drawing.Color.Empty;
			this.sw1.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw1.Tag = "1";
			this.sw1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw1.TextColor = System.Drawing.Color.White;
			this.sw1.ToggleButton = false;
			this.sw1.UseDisabledImage = false;
			this.sw1.UseStyle = true;
			// 
			// sw2
			// 
			this.sw2.BackColor = System.Drawing.Color.White;
			this.sw2.BorderColor = System.Drawing.Color.Black;
			this.sw2.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw2.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw2, "sw2");
			this.sw2.ExtraData = null;
			this.sw2.Focusable = true;
			this.sw2.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw2.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw2.GlassEffect = false;
			this.sw2.ImageIndex = 0;
			this.sw2.ImageList = null;
			this.sw2.IsDefault = false;
			this.sw2.IsTabButton = false;
			this.sw2.KeyCode = System.Windows.Forms.Keys.None;
			this.sw2.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw2.Name = "sw2";
			this.sw2.RoundFactor = 3;
			this.sw2.SelectedIndex = 0;
			this.sw2.ShadowColor = System.Drawing.Color.Empty;
			this.sw2.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw2.Tag = "2";
			this.sw2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw2.TextColor = System.Drawing.Color.White;
			this.sw2.ToggleButton = false;
			this.sw2.UseDisabledImage = false;
			this.sw2.UseStyle = true;
			// 
			// sw3
			// 
			this.sw3.BackColor = System.Drawing.Color.White;
			this.sw3.BorderColor = System.Drawing.Color.Black;
			this.sw3.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw3.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw3, "sw3");
			this.sw3.ExtraData = null;
			this.sw3.Focusable = true;
			this.sw3.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw3.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw3.GlassEffect = false;
			this.sw3.ImageIndex = 0;
			this.sw3.ImageList = null;
			this.sw3.IsDefault = false;
			this.sw3.IsTabButton = false;
			this.sw3.KeyCode = System.Windows.Forms.Keys.None;
			this.sw3.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw3.Name = "sw3";
			this.sw3.RoundFactor = 3;
			this.sw3.SelectedIndex = 0;
			this.sw3.ShadowColor = System.Drawing.Color.Empty;
			this.sw3.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw3.Tag = "3";
			this.sw3.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw3.TextColor = System.Drawing.Color.White;
			this.sw3.ToggleButton = false;
			this.sw3.UseDisabledImage = false;
			this.sw3.UseStyle = true;
			// 
			// sw4
			// 
			this.sw4.BackColor = System.Drawing.Color.White;
			this.sw4.BorderColor = System.Drawing.Color.Black;
			this.sw4.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw4.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw4, "sw4");
			this.sw4.ExtraData = null;
			this.sw4.Focusable = true;
			this.sw4.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw4.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw4.GlassEffect = false;
			this.sw4.ImageIndex = 0;
			this.sw4.ImageList = null;
			this.sw4.IsDefault = false;
			this.sw4.IsTabButton = false;
			this.sw4.KeyCode = System.Windows.Forms.Keys.None;
			this.sw4.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw4.Name = "sw4";
			this.sw4.RoundFactor = 3;
			this.sw4.SelectedIndex = 0;
			this.sw4.ShadowColor = System.Drawing.Color.Empty;
			this.sw4.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw4.Tag = "4";
			this.sw4.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw4.TextColor = System.Drawing.Color.White;
			this.sw4.ToggleButton = false;
			this.sw4.UseDisabledImage = false;
			this.sw4.UseStyle = true;
			// 
			// sw5
			// 
			this.sw5.BackColor = System.Drawing.Color.White;
			this.sw5.BorderColor = System.Drawing.Color.Black;
			this.sw5.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw5.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw5.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw5, "sw5");
			this.sw5.ExtraData = null;
			this.sw5.Focusable = true;
			this.sw5.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw5.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw5.GlassEffect = false;
			this.sw5.ImageIndex = 0;
			this.sw5.ImageList = null;
			this.sw5.IsDefault = false;
			this.sw5.IsTabButton = false;
			this.sw5.KeyCode = System.Windows.Forms.Keys.None;
			this.sw5.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw5.Name = "sw5";
			this.sw5.RoundFactor = 3;
			this.sw5.SelectedIndex = 0;
			this.sw5.ShadowColor = System.Drawing.Color.Empty;
			this.sw5.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw5.Tag = "5";
			this.sw5.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw5.TextColor = System.Drawing.Color.White;
			this.sw5.ToggleButton = false;
			this.sw5.UseDisabledImage = false;
			this.sw5.UseStyle = true;
			// 
			// sw6
			// 
			this.sw6.BackColor = System.Drawing.Color.White;
			this.sw6.BorderColor = System.Drawing.Color.Black;
			this.sw6.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw6.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw6.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw6, "sw6");
			this.sw6.ExtraData = null;
			this.sw6.Focusable = true;
			this.sw6.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw6.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw6.GlassEffect = false;
			this.sw6.ImageIndex = 0;
			this.sw6.ImageList = null;
			this.sw6.IsDefault = false;
			this.sw6.IsTabButton = false;
			this.sw6.KeyCode = System.Windows.Forms.Keys.None;
			this.sw6.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw6.Name = "sw6";
			this.sw6.RoundFactor = 3;
			this.sw6.SelectedIndex = 0;
			this.sw6.ShadowColor = System.Drawing.Color.Empty;
			this.sw6.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw6.Tag = "6";
			this.sw6.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw6.TextColor = System.Drawing.Color.White;
			this.sw6.ToggleButton = false;
			this.sw6.UseDisabledImage = false;
			this.sw6.UseStyle = true;
			// 
			// sw7
			// 
			this.sw7.BackColor = System.Drawing.Color.White;
			this.sw7.BorderColor = System.Drawing.Color.Black;
			this.sw7.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw7.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw7.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw7, "sw7");
			this.sw7.ExtraData = null;
			this.sw7.Focusable = true;
			this.sw7.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw7.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw7.GlassEffect = false;
			this.sw7.ImageIndex = 0;
			this.sw7.ImageList = null;
			this.sw7.IsDefault = false;
			this.sw7.IsTabButton = false;
			this.sw7.KeyCode = System.Windows.Forms.Keys.None;
			this.sw7.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw7.Name = "sw7";
			this.sw7.RoundFactor = 3;
			this.sw7.SelectedIndex = 0;
			this.sw7.ShadowColor = System.Drawing.Color.Empty;
			this.sw7.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw7.Tag = "7";
			this.sw7.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw7.TextColor = System.Drawing.Color.White;
			this.sw7.ToggleButton = false;
			this.sw7.UseDisabledImage = false;
			this.sw7.UseStyle = true;
			// 
			// sw8
			// 
			this.sw8.BackColor = System.Drawing.Color.White;
			this.sw8.BorderColor = System.Drawing.Color.Black;
			this.sw8.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw8.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw8.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw8, "sw8");
			this.sw8.ExtraData = null;
			this.sw8.Focusable = true;
			this.sw8.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw8.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw8.GlassEffect = false;
			this.sw8.ImageIndex = 0;
			this.sw8.ImageList = null;
			this.sw8.IsDefault = false;
			this.sw8.IsTabButton = false;
			this.sw8.KeyCode = System.Windows.Forms.Keys.None;
			this.sw8.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw8.Name = "sw8";
			this.sw8.RoundFactor = 3;
			this.sw8.SelectedIndex = 0;
			this.sw8.ShadowColor = System.Drawing.Color.Empty;
			this.sw8.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw8.Tag = "8";
			this.sw8.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw8.TextColor = System.Drawing.Color.White;
			this.sw8.ToggleButton = false;
			this.sw8.UseDisabledImage = false;
			this.sw8.UseStyle = true;
			// 
			// sw9
			// 
			this.sw9.BackColor = System.Drawing.Color.White;
			this.sw9.BorderColor = System.Drawing.Color.Black;
			this.sw9.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw9.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw9.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw9, "sw9");
			this.sw9.ExtraData = null;
			this.sw9.Focusable = true;
			this.sw9.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw9.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw9.GlassEffect = false;
			this.sw9.ImageIndex = 0;
			this.sw9.ImageList = null;
			this.sw9.IsDefault = false;
			this.sw9.IsTabButton = false;
			this.sw9.KeyCode = System.Windows.Forms.Keys.None;
			this.sw9.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw9.Name = "sw9";
			this.sw9.RoundFactor = 3;
			this.sw9.SelectedIndex = 0;
			this.sw9.ShadowColor = System.Drawing.Color.Empty;
			this.sw9.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw9.Tag = "9";
			this.sw9.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw9.TextColor = System.Drawing.Color.White;
			this.sw9.ToggleButton = false;
			this.sw9.UseDisabledImage = false;
			this.sw9.UseStyle = true;
			// 
			// sw10
			// 
			this.sw10.BackColor = System.Drawing.Color.White;
			this.sw10.BorderColor = System.Drawing.Color.Black;
			this.sw10.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
			this.sw10.DialogResult = System.Windows.Forms.DialogResult.None;
			this.sw10.DisabledColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.sw10, "sw10");
			this.sw10.ExtraData = null;
			this.sw10.Focusable = true;
			this.sw10.FocusedBorderColor = System.Drawing.Color.Orange;
			this.sw10.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (84)))), ((int) (((byte) (227)))));
			this.sw10.GlassEffect = false;
			this.sw10.ImageIndex = 0;
			this.sw10.ImageList = null;
			this.sw10.IsDefault = false;
			this.sw10.IsTabButton = false;
			this.sw10.KeyCode = System.Windows.Forms.Keys.None;
			this.sw10.Labels = new string[] {
        "OFF",
        "ON"};
			this.sw10.Name = "sw10";
			this.sw10.RoundFactor = 3;
			this.sw10.SelectedIndex = 0;
			this.sw10.ShadowColor = System.Drawing.Color.Empty;
			this.sw10.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Square;
			this.sw10.Tag = "10";
			this.sw10.TextAlignment = System.Drawing.StringAlignment.Center;
			this.sw10.TextColor = System.Drawing.Color.White;
			this.sw10.ToggleButton = false;
			this.sw10.UseDisabledImage = false;
			this.sw10.UseStyle = true;
			// 
			// TestRemotePanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "TestRemotePanel";
			this.groupBox.ResumeLayout(false);
			this.tablepanel1.ResumeLayout(false);
			this.codePanel.ResumeLayout(false);
			this.codePanel.PerformLayout();
			this.rndPanel.ResumeLayout(false);
			this.rndPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.CertPresentPanel.ResumeLayout(false);
			this.FlorInfoPanel.ResumeLayout(false);
			this.FlorInfoPanel.PerformLayout();
			this.ExtraPanel.ResumeLayout(false);
			this.ExtraPanel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.FloDipPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Nice.Windows.Controls.NiceButton btn4;
		private Nice.Windows.Controls.NiceButton btn3;
		private Nice.Windows.Controls.NiceButton btn1;
		private Nice.Windows.Controls.NiceButton btn2;
		private System.Windows.Forms.Panel ExtraPanel;
		private System.Windows.Forms.CheckBox cbRepeater;
		private System.Windows.Forms.TextBox txtCertificatePriority;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtCertificate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtFrameType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel tablepanel1;
		private System.Windows.Forms.Panel codePanel;
		private System.Windows.Forms.Label txtCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel rndPanel;
		private System.Windows.Forms.Label txtRnd;
		private System.Windows.Forms.Label lblRND;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblPriority;
		private System.Windows.Forms.Panel CertPresentPanel;
		private System.Windows.Forms.Label lblCertPresent;
		private System.Windows.Forms.Label lblPriorityValue;
		private System.Windows.Forms.TableLayoutPanel FloDipPanel;
		private Nice.Windows.Controls.NiceMultiStateButton sw10;
		private Nice.Windows.Controls.NiceMultiStateButton sw9;
		private Nice.Windows.Controls.NiceMultiStateButton sw3;
		private Nice.Windows.Controls.NiceMultiStateButton sw8;
		private Nice.Windows.Controls.NiceMultiStateButton sw5;
		private Nice.Windows.Controls.NiceMultiStateButton sw6;
		private Nice.Windows.Controls.NiceMultiStateButton sw7;
		private Nice.Windows.Controls.NiceMultiStateButton sw4;
		private Nice.Windows.Controls.NiceMultiStateButton sw1;
		private Nice.Windows.Controls.NiceMultiStateButton sw2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label4;
		private Nice.Windows.Controls.NiceMultiStateButton btnOriginal;
		private System.Windows.Forms.Label lblOriginal;
		private System.Windows.Forms.Label lblProgrammable;
		private Nice.Windows.Controls.NiceMultiStateButton btnProgrammable;
		private System.Windows.Forms.TextBox txtCertType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel FlorInfoPanel;
		private Nice.Windows.Controls.NiceMultiStateButton btnInfoSun;
		private System.Windows.Forms.Label lblInfoSun;
		private System.Windows.Forms.Label txtInfoGroup;
		private System.Windows.Forms.Label label17;
	}
}
