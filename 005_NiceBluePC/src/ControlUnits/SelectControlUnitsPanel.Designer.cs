namespace Nice.BluePC.ControlUnits
{
    partial class SelectControlUnitsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectControlUnitsPanel));
            Nice.Windows.Controls.NiceMenuItem niceMenuItem1 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
            Nice.Windows.Controls.NiceMenuItem niceMenuItem3 = new Nice.Windows.Controls.NiceMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblfamilyDescr = new System.Windows.Forms.Label();
            this.cbFamily = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ConnectionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbConnMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnConnect = new Nice.Windows.Controls.NiceButton();
            this.txtCertificate = new Nice.BluePC.Opera.Controls.OperaCertificateControl();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.lblConnection = new System.Windows.Forms.Label();
            this.STDPanel = new System.Windows.Forms.Panel();
            this.niceButton1 = new Nice.Windows.Controls.NiceButton();
            this.pbIllustration = new System.Windows.Forms.PictureBox();
            this.FunctionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblNewConfig = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblReadConfig = new System.Windows.Forms.LinkLabel();
            this.lblFormatAll = new System.Windows.Forms.LinkLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblFastMemModify = new System.Windows.Forms.LinkLabel();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.ConnectionPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.STDPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIllustration)).BeginInit();
            this.FunctionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            this.MenuPanel.MinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            niceMenuItem1.Data = null;
            niceMenuItem1.Description = "back";
            niceMenuItem1.Enabled = true;
            niceMenuItem1.Id = "Exit";
            niceMenuItem1.Image = null;
            niceMenuItem1.ImageIndex = -1;
            niceMenuItem1.ImageList = null;
            niceMenuItem1.ImageSelected = null;
            niceMenuItem1.ImageSelectedIndex = 0;
            niceMenuItem1.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem1.Parent = niceMenuItem2;
            niceMenuItem1.Tag = null;
            niceMenuItem2.Data = null;
            niceMenuItem2.Description = "Menu";
            niceMenuItem2.Enabled = true;
            niceMenuItem2.Id = "";
            niceMenuItem2.Image = null;
            niceMenuItem2.ImageIndex = -1;
            niceMenuItem2.ImageList = null;
            niceMenuItem2.ImageSelected = null;
            niceMenuItem2.ImageSelectedIndex = 0;
            niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                niceMenuItem1,
                niceMenuItem3};
            niceMenuItem2.Parent = null;
            niceMenuItem2.Tag = null;
            niceMenuItem3.Data = null;
            niceMenuItem3.Description = "next";
            niceMenuItem3.Enabled = true;
            niceMenuItem3.Id = "Next";
            niceMenuItem3.Image = null;
            niceMenuItem3.ImageIndex = -1;
            niceMenuItem3.ImageList = null;
            niceMenuItem3.ImageSelected = null;
            niceMenuItem3.ImageSelectedIndex = 0;
            niceMenuItem3.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem3.Parent = niceMenuItem2;
            niceMenuItem3.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
                niceMenuItem1,
                niceMenuItem3};
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.STDPanel);
            this.MainPanel.Controls.Add(this.FunctionsPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.FunctionsPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.STDPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbModel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cbModel, 2);
            resources.ApplyResources(this.cbModel, "cbModel");
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.Items.AddRange(new object[] {
                resources.GetString("cbModel.Items")});
            this.cbModel.Name = "cbModel";
            this.cbModel.SelectedValueChanged += new System.EventHandler(this.cbModel_SelectedValueChanged);
            // 
            // imageBox
            // 
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.BackColor = System.Drawing.Color.White;
            this.imageBox.Name = "imageBox";
            this.tableLayoutPanel1.SetRowSpan(this.imageBox, 2);
            this.imageBox.TabStop = false;
            this.imageBox.Click += new System.EventHandler(this.imageBox_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblfamilyDescr
            // 
            resources.ApplyResources(this.lblfamilyDescr, "lblfamilyDescr");
            this.tableLayoutPanel1.SetColumnSpan(this.lblfamilyDescr, 2);
            this.lblfamilyDescr.Name = "lblfamilyDescr";
            // 
            // cbFamily
            // 
            this.cbFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbFamily.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.cbFamily, "cbFamily");
            this.cbFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFamily.Items.AddRange(new object[] {
                resources.GetString("cbFamily.Items")});
            this.cbFamily.Name = "cbFamily";
            this.cbFamily.SelectedValueChanged += new System.EventHandler(this.cbFamily_SelectedValueChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.Window;
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblfamilyDescr, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.imageBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbFamily, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            this.tableLayoutPanel2.Controls.Add(this.cbModel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ConnectionPanel
            // 
            resources.ApplyResources(this.ConnectionPanel, "ConnectionPanel");
            this.ConnectionPanel.Controls.Add(this.cbConnMode, 1, 0);
            this.ConnectionPanel.Controls.Add(this.label6, 0, 0);
            this.ConnectionPanel.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.ConnectionPanel.Name = "ConnectionPanel";
            // 
            // cbConnMode
            // 
            resources.ApplyResources(this.cbConnMode, "cbConnMode");
            this.cbConnMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnMode.Items.AddRange(new object[] {
                resources.GetString("cbConnMode.Items"),
                resources.GetString("cbConnMode.Items1")});
            this.cbConnMode.Name = "cbConnMode";
            this.cbConnMode.SelectedIndexChanged += new System.EventHandler(this.cbConnMode_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.ConnectionPanel.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.Controls.Add(this.btnConnect, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtCertificate, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblCertificate, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.White;
            this.btnConnect.BorderColor = System.Drawing.Color.Black;
            this.tableLayoutPanel3.SetColumnSpan(this.btnConnect, 2);
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConnect.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.ExtraData = null;
            this.btnConnect.Focusable = true;
            this.btnConnect.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnConnect.GlassEffect = false;
            this.btnConnect.ImageIndex = 3;
            this.btnConnect.ImageList = null;
            this.btnConnect.IsDefault = false;
            this.btnConnect.IsTabButton = false;
            this.btnConnect.KeyCode = System.Windows.Forms.Keys.None;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.RoundFactor = 3;
            this.btnConnect.ShadowColor = System.Drawing.Color.Empty;
            this.btnConnect.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnConnect.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnConnect.TextColor = System.Drawing.Color.White;
            this.btnConnect.ToggleButton = false;
            this.btnConnect.UseDisabledImage = false;
            this.btnConnect.UseStyle = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtCertificate
            // 
            this.txtCertificate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCertificate.Certificate = 0;
            this.tableLayoutPanel3.SetColumnSpan(this.txtCertificate, 3);
            resources.ApplyResources(this.txtCertificate, "txtCertificate");
            this.txtCertificate.InsertCertificate = null;
            this.txtCertificate.Name = "txtCertificate";
            // 
            // lblCertificate
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.lblCertificate, 3);
            resources.ApplyResources(this.lblCertificate, "lblCertificate");
            this.lblCertificate.Name = "lblCertificate";
            // 
            // lblConnection
            // 
            this.lblConnection.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblConnection, "lblConnection");
            this.lblConnection.ForeColor = System.Drawing.SystemColors.Window;
            this.lblConnection.Name = "lblConnection";
            // 
            // STDPanel
            // 
            this.STDPanel.Controls.Add(this.niceButton1);
            this.STDPanel.Controls.Add(this.pbIllustration);
            this.STDPanel.Controls.Add(this.ConnectionPanel);
            this.STDPanel.Controls.Add(this.lblConnection);
            this.STDPanel.Controls.Add(this.tableLayoutPanel2);
            this.STDPanel.Controls.Add(this.label2);
            this.STDPanel.Controls.Add(this.tableLayoutPanel1);
            this.STDPanel.Controls.Add(this.label5);
            resources.ApplyResources(this.STDPanel, "STDPanel");
            this.STDPanel.Name = "STDPanel";
            // 
            // niceButton1
            // 
            this.niceButton1.BackColor = System.Drawing.Color.White;
            this.niceButton1.BorderColor = System.Drawing.Color.Black;
            this.niceButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.niceButton1.DisabledColor = System.Drawing.Color.LightGray;
            this.niceButton1.ExtraData = null;
            this.niceButton1.Focusable = true;
            this.niceButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.niceButton1, "niceButton1");
            this.niceButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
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
            this.niceButton1.UseStyle = true;
            this.niceButton1.Click += new System.EventHandler(this.niceButton1_Click);
            // 
            // pbIllustration
            // 
            resources.ApplyResources(this.pbIllustration, "pbIllustration");
            this.pbIllustration.Image = Resources.RX_O_BOX2;
            this.pbIllustration.Name = "pbIllustration";
            this.pbIllustration.TabStop = false;
            // 
            // FunctionsPanel
            // 
            resources.ApplyResources(this.FunctionsPanel, "FunctionsPanel");
            this.FunctionsPanel.Controls.Add(this.label8, 1, 0);
            this.FunctionsPanel.Controls.Add(this.pictureBox1, 1, 1);
            this.FunctionsPanel.Controls.Add(this.lblNewConfig, 2, 1);
            this.FunctionsPanel.Controls.Add(this.pictureBox2, 1, 2);
            this.FunctionsPanel.Controls.Add(this.lblReadConfig, 2, 2);
            this.FunctionsPanel.Controls.Add(this.lblFormatAll, 2, 3);
            this.FunctionsPanel.Controls.Add(this.pictureBox3, 1, 3);
            this.FunctionsPanel.Controls.Add(this.pictureBox4, 1, 5);
            this.FunctionsPanel.Controls.Add(this.lblFastMemModify, 2, 5);
            this.FunctionsPanel.Name = "FunctionsPanel";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.FunctionsPanel.SetColumnSpan(this.label8, 2);
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Resources._new;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lblNewConfig_Click);
            // 
            // lblNewConfig
            // 
            resources.ApplyResources(this.lblNewConfig, "lblNewConfig");
            this.lblNewConfig.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblNewConfig.Name = "lblNewConfig";
            this.lblNewConfig.TabStop = true;
            this.lblNewConfig.Click += new System.EventHandler(this.lblNewConfig_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = Resources.read;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.lblReadConfig_Click);
            // 
            // lblReadConfig
            // 
            resources.ApplyResources(this.lblReadConfig, "lblReadConfig");
            this.lblReadConfig.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblReadConfig.Name = "lblReadConfig";
            this.lblReadConfig.TabStop = true;
            this.lblReadConfig.Click += new System.EventHandler(this.lblReadConfig_Click);
            // 
            // lblFormatAll
            // 
            resources.ApplyResources(this.lblFormatAll, "lblFormatAll");
            this.lblFormatAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblFormatAll.Name = "lblFormatAll";
            this.lblFormatAll.TabStop = true;
            this.lblFormatAll.Click += new System.EventHandler(this.lblFormatAll_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = Resources.reset;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.lblFormatAll_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = Resources.dx;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // lblFastMemModify
            // 
            resources.ApplyResources(this.lblFastMemModify, "lblFastMemModify");
            this.lblFastMemModify.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.lblFastMemModify.Name = "lblFastMemModify";
            this.lblFastMemModify.TabStop = true;
            this.lblFastMemModify.Click += new System.EventHandler(this.lblFastMemModify_Click);
            // 
            // SelectControlUnitsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SelectControlUnitsPanel";
            this.Title = "Selezionare un ricevitore...";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ConnectionPanel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.STDPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIllustration)).EndInit();
            this.FunctionsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.PictureBox imageBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblfamilyDescr;
        private System.Windows.Forms.ComboBox cbFamily;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel ConnectionPanel;
        private System.Windows.Forms.ComboBox cbConnMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCertificate;
        public System.Windows.Forms.Label lblConnection;
        private Nice.BluePC.Opera.Controls.OperaCertificateControl txtCertificate;
        private System.Windows.Forms.Panel STDPanel;
        private System.Windows.Forms.TableLayoutPanel FunctionsPanel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel lblFormatAll;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lblNewConfig;
        private System.Windows.Forms.LinkLabel lblFastMemModify;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.LinkLabel lblReadConfig;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Nice.Windows.Controls.NiceButton btnConnect;
        private System.Windows.Forms.PictureBox pbIllustration;
        private Nice.Windows.Controls.NiceButton niceButton1;
    }
}
