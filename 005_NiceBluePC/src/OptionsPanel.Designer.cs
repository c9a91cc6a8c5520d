using Nice.BluePC.Opera.Controls;
using Nice.Windows.Controls;

namespace Nice.BluePC
{
    partial class OptionsPanel 
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPanel));
			Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem4 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem7 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem8 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem9 = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem niceMenuItem10 = new Nice.Windows.Controls.NiceMenuItem();
			this.lblUsbDevice = new System.Windows.Forms.Label();
			this.cbCurrentConn = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbSerialPort = new System.Windows.Forms.ComboBox();
			this.lblOut = new System.Windows.Forms.Label();
			this.cbBluetoothPort = new System.Windows.Forms.ComboBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.niceButton2 = new Nice.Windows.Controls.NiceButton();
			this.btnUpdateFirmware = new Nice.Windows.Controls.NiceButton();
			this.txtFWFileName = new System.Windows.Forms.TextBox();
			this.OBoxOptionsPanel = new System.Windows.Forms.Panel();
			this.OBoxSystemSettingsPanel = new System.Windows.Forms.Panel();
			this.txtOBoxMAC = new Nice.Windows.Controls.NumericTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.OBoxSystemSettingsHeader = new System.Windows.Forms.Label();
			this.bntOBoxOptionsSave = new Nice.Windows.Controls.NiceButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.UpdateFirmwarePanel = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.DistributorCustomizationPanel = new System.Windows.Forms.Panel();
			this.txtDistributorKey = new OperaKeyControl();
			this.txtOBoxDescription = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.btnUpdateDistributor = new Nice.Windows.Controls.NiceButton();
			this.lblDistributorKey = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.ApplicationOptionsPanel = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblInstallationKeys = new System.Windows.Forms.Label();
			this.cmbInstallationKeys = new System.Windows.Forms.ComboBox();
			this.optDataDirectoryKeep = new System.Windows.Forms.RadioButton();
			this.optDataDirectoryOverwrite = new System.Windows.Forms.RadioButton();
			this.btnDefaultDataDirectory = new Nice.Windows.Controls.NiceButton();
			this.btnCustomDataDirectory = new Nice.Windows.Controls.NiceButton();
			this.txtDataDirectory = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.btnApplicationOptions = new Nice.Windows.Controls.NiceButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblSoundEffects = new System.Windows.Forms.Label();
			this.cmbSoundEffects = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.MenuPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.WaitPanel.SuspendLayout();
			this.OBoxOptionsPanel.SuspendLayout();
			this.OBoxSystemSettingsPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.UpdateFirmwarePanel.SuspendLayout();
			this.DistributorCustomizationPanel.SuspendLayout();
			this.ApplicationOptionsPanel.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.MenuPanel, "MenuPanel");
			niceMenuItem1.Data = null;
			niceMenuItem1.Description = "settings";
			niceMenuItem1.Enabled = true;
			niceMenuItem1.Id = "_";
			niceMenuItem1.Image = null;
			niceMenuItem1.ImageIndex = -1;
			niceMenuItem1.ImageList = null;
			niceMenuItem1.ImageSelected = null;
			niceMenuItem1.ImageSelectedIndex = 0;
			niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem2.Data = null;
			niceMenuItem2.Description = "Menu";
			niceMenuItem2.Enabled = true;
			niceMenuItem2.Id = "";
			niceMenuItem2.Image = null;
			niceMenuItem2.ImageIndex = -1;
			niceMenuItem2.ImageList = null;
			niceMenuItem2.ImageSelected = null;
			niceMenuItem2.ImageSelectedIndex = 0;
			niceMenuItem3.Data = null;
			niceMenuItem3.Description = "obox_options";
			niceMenuItem3.Enabled = true;
			niceMenuItem3.Id = "SetOptions";
			niceMenuItem3.Image = null;
			niceMenuItem3.ImageIndex = -1;
			niceMenuItem3.ImageList = null;
			niceMenuItem3.ImageSelected = null;
			niceMenuItem3.ImageSelectedIndex = 0;
			niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem3.Parent = niceMenuItem2;
			niceMenuItem3.Tag = null;
			niceMenuItem4.Data = null;
			niceMenuItem4.Description = "application_options";
			niceMenuItem4.Enabled = true;
			niceMenuItem4.Id = "ApplicationOptions";
			niceMenuItem4.Image = null;
			niceMenuItem4.ImageIndex = -1;
			niceMenuItem4.ImageList = null;
			niceMenuItem4.ImageSelected = null;
			niceMenuItem4.ImageSelectedIndex = 0;
			niceMenuItem4.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem4.Parent = niceMenuItem2;
			niceMenuItem4.Tag = null;
			niceMenuItem5.Data = null;
			niceMenuItem5.Description = "firmware_update";
			niceMenuItem5.Enabled = true;
			niceMenuItem5.Id = "UpdateFirmware";
			niceMenuItem5.Image = null;
			niceMenuItem5.ImageIndex = -1;
			niceMenuItem5.ImageList = null;
			niceMenuItem5.ImageSelected = null;
			niceMenuItem5.ImageSelectedIndex = 0;
			niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem5.Parent = niceMenuItem2;
			niceMenuItem5.Tag = null;
			niceMenuItem6.Data = null;
			niceMenuItem6.Description = "customization";
			niceMenuItem6.Enabled = true;
			niceMenuItem6.Id = "_";
			niceMenuItem6.Image = null;
			niceMenuItem6.ImageIndex = -1;
			niceMenuItem6.ImageList = null;
			niceMenuItem6.ImageSelected = null;
			niceMenuItem6.ImageSelectedIndex = 0;
			niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem6.Parent = niceMenuItem2;
			niceMenuItem6.Tag = null;
			niceMenuItem7.Data = null;
			niceMenuItem7.Description = "set_obox_keys";
			niceMenuItem7.Enabled = true;
			niceMenuItem7.Id = "SetKeys";
			niceMenuItem7.Image = null;
			niceMenuItem7.ImageIndex = -1;
			niceMenuItem7.ImageList = null;
			niceMenuItem7.ImageSelected = null;
			niceMenuItem7.ImageSelectedIndex = 0;
			niceMenuItem7.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem7.Parent = niceMenuItem2;
			niceMenuItem7.Tag = null;
			niceMenuItem8.Data = null;
			niceMenuItem8.Description = "distributor_info";
			niceMenuItem8.Enabled = true;
			niceMenuItem8.Id = "Distributor";
			niceMenuItem8.Image = null;
			niceMenuItem8.ImageIndex = -1;
			niceMenuItem8.ImageList = null;
			niceMenuItem8.ImageSelected = null;
			niceMenuItem8.ImageSelectedIndex = 0;
			niceMenuItem8.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem8.Parent = niceMenuItem2;
			niceMenuItem8.Tag = null;
			niceMenuItem9.Data = null;
			niceMenuItem9.Description = "generate_passport";
			niceMenuItem9.Enabled = true;
			niceMenuItem9.Id = "GeneratePassport";
			niceMenuItem9.Image = null;
			niceMenuItem9.ImageIndex = -1;
			niceMenuItem9.ImageList = null;
			niceMenuItem9.ImageSelected = null;
			niceMenuItem9.ImageSelectedIndex = 0;
			niceMenuItem9.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem9.Parent = niceMenuItem2;
			niceMenuItem9.Tag = null;
			niceMenuItem10.Data = null;
			niceMenuItem10.Description = "import_key";
			niceMenuItem10.Enabled = true;
			niceMenuItem10.Id = "ImportKey";
			niceMenuItem10.Image = null;
			niceMenuItem10.ImageIndex = -1;
			niceMenuItem10.ImageList = null;
			niceMenuItem10.ImageSelected = null;
			niceMenuItem10.ImageSelectedIndex = 0;
			niceMenuItem10.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			niceMenuItem10.Parent = niceMenuItem2;
			niceMenuItem10.Tag = null;
			niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[] {
        niceMenuItem1,
        niceMenuItem3,
        niceMenuItem4,
        niceMenuItem5,
        niceMenuItem6,
        niceMenuItem7,
        niceMenuItem8,
        niceMenuItem9,
        niceMenuItem10};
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
        niceMenuItem8,
        niceMenuItem9,
        niceMenuItem10};
			resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
			this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
			this.MainMenuControl.Click += new System.EventHandler(this.MainMenuControl_Click);
			this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.ApplicationOptionsPanel);
			this.MainPanel.Controls.Add(this.DistributorCustomizationPanel);
			this.MainPanel.Controls.Add(this.UpdateFirmwarePanel);
			this.MainPanel.Controls.Add(this.OBoxOptionsPanel);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			this.MainPanel.Controls.SetChildIndex(this.OBoxOptionsPanel, 0);
			this.MainPanel.Controls.SetChildIndex(this.UpdateFirmwarePanel, 0);
			this.MainPanel.Controls.SetChildIndex(this.DistributorCustomizationPanel, 0);
			this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
			this.MainPanel.Controls.SetChildIndex(this.ApplicationOptionsPanel, 0);
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// lblWait
			// 
			resources.ApplyResources(this.lblWait, "lblWait");
			// 
			// lblUsbDevice
			// 
			resources.ApplyResources(this.lblUsbDevice, "lblUsbDevice");
			this.lblUsbDevice.Name = "lblUsbDevice";
			// 
			// cbCurrentConn
			// 
			this.cbCurrentConn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbCurrentConn, "cbCurrentConn");
			this.cbCurrentConn.Items.AddRange(new object[] {
            resources.GetString("cbCurrentConn.Items"),
            resources.GetString("cbCurrentConn.Items1"),
            resources.GetString("cbCurrentConn.Items2")});
			this.cbCurrentConn.Name = "cbCurrentConn";
			// 
			// label3
			// 
			this.label3.AutoEllipsis = true;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AutoEllipsis = true;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cbSerialPort
			// 
			this.cbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbSerialPort, "cbSerialPort");
			this.cbSerialPort.Items.AddRange(new object[] {
            resources.GetString("cbSerialPort.Items"),
            resources.GetString("cbSerialPort.Items1"),
            resources.GetString("cbSerialPort.Items2"),
            resources.GetString("cbSerialPort.Items3"),
            resources.GetString("cbSerialPort.Items4"),
            resources.GetString("cbSerialPort.Items5"),
            resources.GetString("cbSerialPort.Items6"),
            resources.GetString("cbSerialPort.Items7"),
            resources.GetString("cbSerialPort.Items8"),
            resources.GetString("cbSerialPort.Items9"),
            resources.GetString("cbSerialPort.Items10"),
            resources.GetString("cbSerialPort.Items11"),
            resources.GetString("cbSerialPort.Items12"),
            resources.GetString("cbSerialPort.Items13"),
            resources.GetString("cbSerialPort.Items14"),
            resources.GetString("cbSerialPort.Items15"),
            resources.GetString("cbSerialPort.Items16"),
            resources.GetString("cbSerialPort.Items17"),
            resources.GetString("cbSerialPort.Items18"),
            resources.GetString("cbSerialPort.Items19")});
			this.cbSerialPort.Name = "cbSerialPort";
			// 
			// lblOut
			// 
			this.lblOut.AutoEllipsis = true;
			resources.ApplyResources(this.lblOut, "lblOut");
			this.lblOut.Name = "lblOut";
			// 
			// cbBluetoothPort
			// 
			this.cbBluetoothPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbBluetoothPort, "cbBluetoothPort");
			this.cbBluetoothPort.Items.AddRange(new object[] {
            resources.GetString("cbBluetoothPort.Items"),
            resources.GetString("cbBluetoothPort.Items1"),
            resources.GetString("cbBluetoothPort.Items2"),
            resources.GetString("cbBluetoothPort.Items3"),
            resources.GetString("cbBluetoothPort.Items4"),
            resources.GetString("cbBluetoothPort.Items5"),
            resources.GetString("cbBluetoothPort.Items6"),
            resources.GetString("cbBluetoothPort.Items7"),
            resources.GetString("cbBluetoothPort.Items8"),
            resources.GetString("cbBluetoothPort.Items9"),
            resources.GetString("cbBluetoothPort.Items10"),
            resources.GetString("cbBluetoothPort.Items11"),
            resources.GetString("cbBluetoothPort.Items12"),
            resources.GetString("cbBluetoothPort.Items13"),
            resources.GetString("cbBluetoothPort.Items14"),
            resources.GetString("cbBluetoothPort.Items15"),
            resources.GetString("cbBluetoothPort.Items16"),
            resources.GetString("cbBluetoothPort.Items17"),
            resources.GetString("cbBluetoothPort.Items18"),
            resources.GetString("cbBluetoothPort.Items19")});
			this.cbBluetoothPort.Name = "cbBluetoothPort";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "obh";
			this.openFileDialog.FileName = "openFileDialog1";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// niceButton2
			// 
			resources.ApplyResources(this.niceButton2, "niceButton2");
			this.niceButton2.BackColor = System.Drawing.Color.White;
			this.niceButton2.BorderColor = System.Drawing.Color.Black;
			this.niceButton2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.niceButton2.DisabledColor = System.Drawing.Color.LightGray;
			this.niceButton2.ExtraData = null;
			this.niceButton2.Focusable = true;
			this.niceButton2.FocusedBorderColor = System.Drawing.Color.Orange;
			this.niceButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.niceButton2.GlassEffect = false;
			this.niceButton2.ImageIndex = 0;
			this.niceButton2.ImageList = null;
			this.niceButton2.IsDefault = false;
			this.niceButton2.IsTabButton = false;
			this.niceButton2.KeyCode = System.Windows.Forms.Keys.None;
			this.niceButton2.Name = "niceButton2";
			this.niceButton2.RoundFactor = 3;
			this.niceButton2.ShadowColor = System.Drawing.Color.Empty;
			this.niceButton2.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.niceButton2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.niceButton2.TextColor = System.Drawing.Color.White;
			this.niceButton2.ToggleButton = false;
			this.niceButton2.UseDisabledImage = false;
			this.niceButton2.UseStyle = true;
			this.niceButton2.Click += new System.EventHandler(this.niceButton2_Click);
			// 
			// btnUpdateFirmware
			// 
			resources.ApplyResources(this.btnUpdateFirmware, "btnUpdateFirmware");
			this.btnUpdateFirmware.BackColor = System.Drawing.Color.White;
			this.btnUpdateFirmware.BorderColor = System.Drawing.Color.Black;
			this.btnUpdateFirmware.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnUpdateFirmware.DisabledColor = System.Drawing.Color.LightGray;
			this.btnUpdateFirmware.ExtraData = null;
			this.btnUpdateFirmware.Focusable = true;
			this.btnUpdateFirmware.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnUpdateFirmware.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.btnUpdateFirmware.GlassEffect = false;
			this.btnUpdateFirmware.ImageIndex = 0;
			this.btnUpdateFirmware.ImageList = null;
			this.btnUpdateFirmware.IsDefault = false;
			this.btnUpdateFirmware.IsTabButton = false;
			this.btnUpdateFirmware.KeyCode = System.Windows.Forms.Keys.None;
			this.btnUpdateFirmware.Name = "btnUpdateFirmware";
			this.btnUpdateFirmware.RoundFactor = 3;
			this.btnUpdateFirmware.ShadowColor = System.Drawing.Color.Empty;
			this.btnUpdateFirmware.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.btnUpdateFirmware.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnUpdateFirmware.TextColor = System.Drawing.Color.White;
			this.btnUpdateFirmware.ToggleButton = false;
			this.btnUpdateFirmware.UseDisabledImage = false;
			this.btnUpdateFirmware.UseStyle = true;
			this.btnUpdateFirmware.Click += new System.EventHandler(this.niceButton1_Click_1);
			// 
			// txtFWFileName
			// 
			resources.ApplyResources(this.txtFWFileName, "txtFWFileName");
			this.txtFWFileName.Name = "txtFWFileName";
			this.txtFWFileName.TextChanged += new System.EventHandler(this.txtFWFileName_TextChanged);
			// 
			// OBoxOptionsPanel
			// 
			this.OBoxOptionsPanel.Controls.Add(this.OBoxSystemSettingsPanel);
			this.OBoxOptionsPanel.Controls.Add(this.OBoxSystemSettingsHeader);
			this.OBoxOptionsPanel.Controls.Add(this.bntOBoxOptionsSave);
			this.OBoxOptionsPanel.Controls.Add(this.panel1);
			this.OBoxOptionsPanel.Controls.Add(this.label5);
			resources.ApplyResources(this.OBoxOptionsPanel, "OBoxOptionsPanel");
			this.OBoxOptionsPanel.Name = "OBoxOptionsPanel";
			// 
			// OBoxSystemSettingsPanel
			// 
			this.OBoxSystemSettingsPanel.Controls.Add(this.txtOBoxMAC);
			this.OBoxSystemSettingsPanel.Controls.Add(this.label13);
			resources.ApplyResources(this.OBoxSystemSettingsPanel, "OBoxSystemSettingsPanel");
			this.OBoxSystemSettingsPanel.Name = "OBoxSystemSettingsPanel";
			// 
			// txtOBoxMAC
			// 
			this.txtOBoxMAC.AllowDecimal = false;
			this.txtOBoxMAC.AllowSpace = false;
			this.txtOBoxMAC.DoubleValue = 0;
			resources.ApplyResources(this.txtOBoxMAC, "txtOBoxMAC");
			this.txtOBoxMAC.IntValue = 0;
			this.txtOBoxMAC.LongValue = 0L;
			this.txtOBoxMAC.MaxValue = 4294967296;
			this.txtOBoxMAC.MinValue = 0;
			this.txtOBoxMAC.Name = "txtOBoxMAC";
			this.txtOBoxMAC.UIntValue = ((uint)(0u));
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// OBoxSystemSettingsHeader
			// 
			this.OBoxSystemSettingsHeader.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.OBoxSystemSettingsHeader, "OBoxSystemSettingsHeader");
			this.OBoxSystemSettingsHeader.ForeColor = System.Drawing.SystemColors.Window;
			this.OBoxSystemSettingsHeader.Name = "OBoxSystemSettingsHeader";
			// 
			// bntOBoxOptionsSave
			// 
			resources.ApplyResources(this.bntOBoxOptionsSave, "bntOBoxOptionsSave");
			this.bntOBoxOptionsSave.BackColor = System.Drawing.Color.White;
			this.bntOBoxOptionsSave.BorderColor = System.Drawing.Color.Black;
			this.bntOBoxOptionsSave.DialogResult = System.Windows.Forms.DialogResult.None;
			this.bntOBoxOptionsSave.DisabledColor = System.Drawing.Color.LightGray;
			this.bntOBoxOptionsSave.ExtraData = null;
			this.bntOBoxOptionsSave.Focusable = true;
			this.bntOBoxOptionsSave.FocusedBorderColor = System.Drawing.Color.Orange;
			this.bntOBoxOptionsSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.bntOBoxOptionsSave.GlassEffect = false;
			this.bntOBoxOptionsSave.ImageIndex = 0;
			this.bntOBoxOptionsSave.ImageList = null;
			this.bntOBoxOptionsSave.IsDefault = false;
			this.bntOBoxOptionsSave.IsTabButton = false;
			this.bntOBoxOptionsSave.KeyCode = System.Windows.Forms.Keys.None;
			this.bntOBoxOptionsSave.Name = "bntOBoxOptionsSave";
			this.bntOBoxOptionsSave.RoundFactor = 3;
			this.bntOBoxOptionsSave.ShadowColor = System.Drawing.Color.Empty;
			this.bntOBoxOptionsSave.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.bntOBoxOptionsSave.TextAlignment = System.Drawing.StringAlignment.Center;
			this.bntOBoxOptionsSave.TextColor = System.Drawing.Color.White;
			this.bntOBoxOptionsSave.ToggleButton = false;
			this.bntOBoxOptionsSave.UseDisabledImage = false;
			this.bntOBoxOptionsSave.UseStyle = true;
			this.bntOBoxOptionsSave.Click += new System.EventHandler(this.btnOptionsSave_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblOut);
			this.panel1.Controls.Add(this.lblUsbDevice);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbSerialPort);
			this.panel1.Controls.Add(this.cbCurrentConn);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbBluetoothPort);
			this.panel1.Controls.Add(this.label3);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.SystemColors.Window;
			this.label5.Name = "label5";
			// 
			// UpdateFirmwarePanel
			// 
			this.UpdateFirmwarePanel.Controls.Add(this.label8);
			this.UpdateFirmwarePanel.Controls.Add(this.niceButton2);
			this.UpdateFirmwarePanel.Controls.Add(this.label7);
			this.UpdateFirmwarePanel.Controls.Add(this.btnUpdateFirmware);
			this.UpdateFirmwarePanel.Controls.Add(this.txtFWFileName);
			resources.ApplyResources(this.UpdateFirmwarePanel, "UpdateFirmwarePanel");
			this.UpdateFirmwarePanel.Name = "UpdateFirmwarePanel";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor = System.Drawing.SystemColors.Window;
			this.label7.Name = "label7";
			// 
			// DistributorCustomizationPanel
			// 
			this.DistributorCustomizationPanel.Controls.Add(this.txtDistributorKey);
			this.DistributorCustomizationPanel.Controls.Add(this.txtOBoxDescription);
			this.DistributorCustomizationPanel.Controls.Add(this.label10);
			this.DistributorCustomizationPanel.Controls.Add(this.btnUpdateDistributor);
			this.DistributorCustomizationPanel.Controls.Add(this.lblDistributorKey);
			this.DistributorCustomizationPanel.Controls.Add(this.label9);
			resources.ApplyResources(this.DistributorCustomizationPanel, "DistributorCustomizationPanel");
			this.DistributorCustomizationPanel.Name = "DistributorCustomizationPanel";
			this.DistributorCustomizationPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DistributorCustomizationPanel_Paint);
			// 
			// txtDistributorKey
			// 
			this.txtDistributorKey.AllowDecimal = false;
			this.txtDistributorKey.AllowSpace = false;
			this.txtDistributorKey.DoubleValue = 0;
			resources.ApplyResources(this.txtDistributorKey, "txtDistributorKey");
			this.txtDistributorKey.IntValue = 0;
			this.txtDistributorKey.LongValue = 0L;
			this.txtDistributorKey.MaxValue = 65535;
			this.txtDistributorKey.MinValue = 0;
			this.txtDistributorKey.Name = "txtDistributorKey";
			this.txtDistributorKey.UIntValue = ((uint)(0u));
			// 
			// txtOBoxDescription
			// 
			resources.ApplyResources(this.txtOBoxDescription, "txtOBoxDescription");
			this.txtOBoxDescription.Name = "txtOBoxDescription";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// btnUpdateDistributor
			// 
			resources.ApplyResources(this.btnUpdateDistributor, "btnUpdateDistributor");
			this.btnUpdateDistributor.BackColor = System.Drawing.Color.White;
			this.btnUpdateDistributor.BorderColor = System.Drawing.Color.Black;
			this.btnUpdateDistributor.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnUpdateDistributor.DisabledColor = System.Drawing.Color.LightGray;
			this.btnUpdateDistributor.ExtraData = null;
			this.btnUpdateDistributor.Focusable = true;
			this.btnUpdateDistributor.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnUpdateDistributor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.btnUpdateDistributor.GlassEffect = false;
			this.btnUpdateDistributor.ImageIndex = 0;
			this.btnUpdateDistributor.ImageList = null;
			this.btnUpdateDistributor.IsDefault = false;
			this.btnUpdateDistributor.IsTabButton = false;
			this.btnUpdateDistributor.KeyCode = System.Windows.Forms.Keys.None;
			this.btnUpdateDistributor.Name = "btnUpdateDistributor";
			this.btnUpdateDistributor.RoundFactor = 3;
			this.btnUpdateDistributor.ShadowColor = System.Drawing.Color.Empty;
			this.btnUpdateDistributor.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.btnUpdateDistributor.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnUpdateDistributor.TextColor = System.Drawing.Color.White;
			this.btnUpdateDistributor.ToggleButton = false;
			this.btnUpdateDistributor.UseDisabledImage = false;
			this.btnUpdateDistributor.UseStyle = true;
			this.btnUpdateDistributor.Click += new System.EventHandler(this.btnUpdateDistributor_Click);
			// 
			// lblDistributorKey
			// 
			resources.ApplyResources(this.lblDistributorKey, "lblDistributorKey");
			this.lblDistributorKey.Name = "lblDistributorKey";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.SystemColors.Window;
			this.label9.Name = "label9";
			// 
			// ApplicationOptionsPanel
			// 
			this.ApplicationOptionsPanel.Controls.Add(this.panel4);
			this.ApplicationOptionsPanel.Controls.Add(this.label16);
			this.ApplicationOptionsPanel.Controls.Add(this.btnApplicationOptions);
			this.ApplicationOptionsPanel.Controls.Add(this.panel3);
			this.ApplicationOptionsPanel.Controls.Add(this.label14);
			resources.ApplyResources(this.ApplicationOptionsPanel, "ApplicationOptionsPanel");
			this.ApplicationOptionsPanel.Name = "ApplicationOptionsPanel";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lblInstallationKeys);
			this.panel4.Controls.Add(this.cmbInstallationKeys);
			this.panel4.Controls.Add(this.optDataDirectoryKeep);
			this.panel4.Controls.Add(this.optDataDirectoryOverwrite);
			this.panel4.Controls.Add(this.btnDefaultDataDirectory);
			this.panel4.Controls.Add(this.btnCustomDataDirectory);
			this.panel4.Controls.Add(this.txtDataDirectory);
			this.panel4.Controls.Add(this.label15);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// lblInstallationKeys
			// 
			resources.ApplyResources(this.lblInstallationKeys, "lblInstallationKeys");
			this.lblInstallationKeys.Name = "lblInstallationKeys";
			// 
			// cmbInstallationKeys
			// 
			this.cmbInstallationKeys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbInstallationKeys, "cmbInstallationKeys");
			this.cmbInstallationKeys.Items.AddRange(new object[] {
            resources.GetString("cmbInstallationKeys.Items"),
            resources.GetString("cmbInstallationKeys.Items1")});
			this.cmbInstallationKeys.Name = "cmbInstallationKeys";
			// 
			// optDataDirectoryKeep
			// 
			resources.ApplyResources(this.optDataDirectoryKeep, "optDataDirectoryKeep");
			this.optDataDirectoryKeep.Name = "optDataDirectoryKeep";
			this.optDataDirectoryKeep.TabStop = true;
			this.optDataDirectoryKeep.UseVisualStyleBackColor = true;
			this.optDataDirectoryKeep.CheckedChanged += new System.EventHandler(this.optDataDirectory_CheckedChanged);
			// 
			// optDataDirectoryOverwrite
			// 
			resources.ApplyResources(this.optDataDirectoryOverwrite, "optDataDirectoryOverwrite");
			this.optDataDirectoryOverwrite.Name = "optDataDirectoryOverwrite";
			this.optDataDirectoryOverwrite.TabStop = true;
			this.optDataDirectoryOverwrite.UseVisualStyleBackColor = true;
			this.optDataDirectoryOverwrite.CheckedChanged += new System.EventHandler(this.optDataDirectory_CheckedChanged);
			// 
			// btnDefaultDataDirectory
			// 
			resources.ApplyResources(this.btnDefaultDataDirectory, "btnDefaultDataDirectory");
			this.btnDefaultDataDirectory.BackColor = System.Drawing.Color.White;
			this.btnDefaultDataDirectory.BorderColor = System.Drawing.Color.Black;
			this.btnDefaultDataDirectory.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDefaultDataDirectory.DisabledColor = System.Drawing.Color.LightGray;
			this.btnDefaultDataDirectory.ExtraData = null;
			this.btnDefaultDataDirectory.Focusable = true;
			this.btnDefaultDataDirectory.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnDefaultDataDirectory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.btnDefaultDataDirectory.GlassEffect = false;
			this.btnDefaultDataDirectory.ImageIndex = 0;
			this.btnDefaultDataDirectory.ImageList = null;
			this.btnDefaultDataDirectory.IsDefault = false;
			this.btnDefaultDataDirectory.IsTabButton = false;
			this.btnDefaultDataDirectory.KeyCode = System.Windows.Forms.Keys.None;
			this.btnDefaultDataDirectory.Name = "btnDefaultDataDirectory";
			this.btnDefaultDataDirectory.RoundFactor = 3;
			this.btnDefaultDataDirectory.ShadowColor = System.Drawing.Color.Empty;
			this.btnDefaultDataDirectory.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.btnDefaultDataDirectory.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnDefaultDataDirectory.TextColor = System.Drawing.Color.White;
			this.btnDefaultDataDirectory.ToggleButton = false;
			this.btnDefaultDataDirectory.UseDisabledImage = false;
			this.btnDefaultDataDirectory.UseStyle = true;
			this.btnDefaultDataDirectory.Click += new System.EventHandler(this.btnDefaultDataDirectory_Click);
			// 
			// btnCustomDataDirectory
			// 
			resources.ApplyResources(this.btnCustomDataDirectory, "btnCustomDataDirectory");
			this.btnCustomDataDirectory.BackColor = System.Drawing.Color.White;
			this.btnCustomDataDirectory.BorderColor = System.Drawing.Color.Black;
			this.btnCustomDataDirectory.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCustomDataDirectory.DisabledColor = System.Drawing.Color.LightGray;
			this.btnCustomDataDirectory.ExtraData = null;
			this.btnCustomDataDirectory.Focusable = true;
			this.btnCustomDataDirectory.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnCustomDataDirectory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.btnCustomDataDirectory.GlassEffect = false;
			this.btnCustomDataDirectory.ImageIndex = 0;
			this.btnCustomDataDirectory.ImageList = null;
			this.btnCustomDataDirectory.IsDefault = false;
			this.btnCustomDataDirectory.IsTabButton = false;
			this.btnCustomDataDirectory.KeyCode = System.Windows.Forms.Keys.None;
			this.btnCustomDataDirectory.Name = "btnCustomDataDirectory";
			this.btnCustomDataDirectory.RoundFactor = 3;
			this.btnCustomDataDirectory.ShadowColor = System.Drawing.Color.Empty;
			this.btnCustomDataDirectory.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.btnCustomDataDirectory.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnCustomDataDirectory.TextColor = System.Drawing.Color.White;
			this.btnCustomDataDirectory.ToggleButton = false;
			this.btnCustomDataDirectory.UseDisabledImage = false;
			this.btnCustomDataDirectory.UseStyle = true;
			this.btnCustomDataDirectory.Click += new System.EventHandler(this.btnCustomDataDirectory_Click);
			// 
			// txtDataDirectory
			// 
			resources.ApplyResources(this.txtDataDirectory, "txtDataDirectory");
			this.txtDataDirectory.Name = "txtDataDirectory";
			this.txtDataDirectory.ReadOnly = true;
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label16, "label16");
			this.label16.ForeColor = System.Drawing.SystemColors.Window;
			this.label16.Name = "label16";
			// 
			// btnApplicationOptions
			// 
			resources.ApplyResources(this.btnApplicationOptions, "btnApplicationOptions");
			this.btnApplicationOptions.BackColor = System.Drawing.Color.White;
			this.btnApplicationOptions.BorderColor = System.Drawing.Color.Black;
			this.btnApplicationOptions.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnApplicationOptions.DisabledColor = System.Drawing.Color.LightGray;
			this.btnApplicationOptions.ExtraData = null;
			this.btnApplicationOptions.Focusable = true;
			this.btnApplicationOptions.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnApplicationOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
			this.btnApplicationOptions.GlassEffect = false;
			this.btnApplicationOptions.ImageIndex = 0;
			this.btnApplicationOptions.ImageList = null;
			this.btnApplicationOptions.IsDefault = false;
			this.btnApplicationOptions.IsTabButton = false;
			this.btnApplicationOptions.KeyCode = System.Windows.Forms.Keys.None;
			this.btnApplicationOptions.Name = "btnApplicationOptions";
			this.btnApplicationOptions.RoundFactor = 3;
			this.btnApplicationOptions.ShadowColor = System.Drawing.Color.Empty;
			this.btnApplicationOptions.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Round;
			this.btnApplicationOptions.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnApplicationOptions.TextColor = System.Drawing.Color.White;
			this.btnApplicationOptions.ToggleButton = false;
			this.btnApplicationOptions.UseDisabledImage = false;
			this.btnApplicationOptions.UseStyle = true;
			this.btnApplicationOptions.Click += new System.EventHandler(this.btnOptionsSave_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblSoundEffects);
			this.panel3.Controls.Add(this.cmbSoundEffects);
			this.panel3.Controls.Add(this.label11);
			this.panel3.Controls.Add(this.cbLanguage);
			this.panel3.Controls.Add(this.txtPassword);
			this.panel3.Controls.Add(this.label12);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// lblSoundEffects
			// 
			resources.ApplyResources(this.lblSoundEffects, "lblSoundEffects");
			this.lblSoundEffects.Name = "lblSoundEffects";
			// 
			// cmbSoundEffects
			// 
			this.cmbSoundEffects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbSoundEffects, "cmbSoundEffects");
			this.cmbSoundEffects.Name = "cmbSoundEffects";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// cbLanguage
			// 
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.Items.AddRange(new object[] {
            resources.GetString("cbLanguage.Items"),
            resources.GetString("cbLanguage.Items1"),
            resources.GetString("cbLanguage.Items2"),
            resources.GetString("cbLanguage.Items3"),
            resources.GetString("cbLanguage.Items4"),
            resources.GetString("cbLanguage.Items5"),
            resources.GetString("cbLanguage.Items6"),
            resources.GetString("cbLanguage.Items7"),
            resources.GetString("cbLanguage.Items8"),
            resources.GetString("cbLanguage.Items9"),
            resources.GetString("cbLanguage.Items10"),
            resources.GetString("cbLanguage.Items11"),
            resources.GetString("cbLanguage.Items12"),
            resources.GetString("cbLanguage.Items13"),
            resources.GetString("cbLanguage.Items14"),
            resources.GetString("cbLanguage.Items15"),
            resources.GetString("cbLanguage.Items16"),
            resources.GetString("cbLanguage.Items17"),
            resources.GetString("cbLanguage.Items18"),
            resources.GetString("cbLanguage.Items19")});
            this.cbLanguage.Name = "cbLanguage";
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label14, "label14");
			this.label14.ForeColor = System.Drawing.SystemColors.Window;
			this.label14.Name = "label14";
			// 
			// OptionsPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "OptionsPanel";
			this.Title = "O-Box Settings";
			this.MenuPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.WaitPanel.ResumeLayout(false);
			this.OBoxOptionsPanel.ResumeLayout(false);
			this.OBoxSystemSettingsPanel.ResumeLayout(false);
			this.OBoxSystemSettingsPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.UpdateFirmwarePanel.ResumeLayout(false);
			this.UpdateFirmwarePanel.PerformLayout();
			this.DistributorCustomizationPanel.ResumeLayout(false);
			this.DistributorCustomizationPanel.PerformLayout();
			this.ApplicationOptionsPanel.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label lblOut;
		private System.Windows.Forms.ComboBox cbBluetoothPort;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbSerialPort;
		private System.Windows.Forms.ComboBox cbCurrentConn;
		private System.Windows.Forms.Label lblUsbDevice;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private Nice.Windows.Controls.NiceButton niceButton2;
		private Nice.Windows.Controls.NiceButton btnUpdateFirmware;
		private System.Windows.Forms.TextBox txtFWFileName;
		private System.Windows.Forms.Panel OBoxOptionsPanel;
		private System.Windows.Forms.Panel UpdateFirmwarePanel;
		public System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Label label5;
		private NiceButton bntOBoxOptionsSave;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel DistributorCustomizationPanel;
		public System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtOBoxDescription;
		private System.Windows.Forms.Label label10;
		private NiceButton btnUpdateDistributor;
		private System.Windows.Forms.Label lblDistributorKey;
		private System.Windows.Forms.Panel OBoxSystemSettingsPanel;
		private NumericTextBox txtOBoxMAC;
		private System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label OBoxSystemSettingsHeader;
		private OperaKeyControl txtDistributorKey;
		private System.Windows.Forms.Panel ApplicationOptionsPanel;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbLanguage;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label label14;
		private NiceButton btnApplicationOptions;
		private System.Windows.Forms.Panel panel4;
		private NiceButton btnDefaultDataDirectory;
		private NiceButton btnCustomDataDirectory;
		private System.Windows.Forms.TextBox txtDataDirectory;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.Label label16;
		private System.Windows.Forms.RadioButton optDataDirectoryKeep;
		private System.Windows.Forms.RadioButton optDataDirectoryOverwrite;
		private System.Windows.Forms.Label lblInstallationKeys;
		private System.Windows.Forms.ComboBox cmbInstallationKeys;
        private System.Windows.Forms.Label lblSoundEffects;
        private System.Windows.Forms.ComboBox cmbSoundEffects;
	}
}
