namespace Nice.BluePC.Installations
{
	partial class CustomerDataReconciliationPanel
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
			Nice.Windows.Controls.NiceMenuItem okMenuItem = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem rootMenuItem = new Nice.Windows.Controls.NiceMenuItem();
			Nice.Windows.Controls.NiceMenuItem cancelMenuItem = new Nice.Windows.Controls.NiceMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.customerDetailOld = new Nice.BluePC.Installations.Controls.CustomerDetailControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.customerDetailNew = new Nice.BluePC.Installations.Controls.CustomerDetailControl();
			this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
			this.btnCancel = new Nice.Windows.Controls.NiceButton();
			this.btnOK = new Nice.Windows.Controls.NiceButton();
			this.MenuPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.WaitPanel.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.WizardToolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenuPanel
			// 
			this.MenuPanel.MinimumSize = new System.Drawing.Size(0, 0);
			this.MenuPanel.Size = new System.Drawing.Size(0, 394);
			// 
			// MainMenuControl
			// 
			okMenuItem.Data = null;
			okMenuItem.Description = "ok";
			okMenuItem.Enabled = true;
			okMenuItem.Id = "OK";
			okMenuItem.Image = null;
			okMenuItem.ImageIndex = -1;
			okMenuItem.ImageList = null;
			okMenuItem.ImageSelected = null;
			okMenuItem.ImageSelectedIndex = 0;
			okMenuItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			rootMenuItem.Data = null;
			rootMenuItem.Description = "Menu";
			rootMenuItem.Enabled = true;
			rootMenuItem.Id = "";
			rootMenuItem.Image = null;
			rootMenuItem.ImageIndex = -1;
			rootMenuItem.ImageList = null;
			rootMenuItem.ImageSelected = null;
			rootMenuItem.ImageSelectedIndex = 0;
			cancelMenuItem.Data = null;
			cancelMenuItem.Description = "cancel";
			cancelMenuItem.Enabled = true;
			cancelMenuItem.Id = "Cancel";
			cancelMenuItem.Image = null;
			cancelMenuItem.ImageIndex = -1;
			cancelMenuItem.ImageList = null;
			cancelMenuItem.ImageSelected = null;
			cancelMenuItem.ImageSelectedIndex = 0;
			cancelMenuItem.Items = new Nice.Windows.Controls.NiceMenuItem[0];
			cancelMenuItem.Parent = rootMenuItem;
			cancelMenuItem.Tag = null;
			rootMenuItem.Items = new Nice.Windows.Controls.NiceMenuItem[] {
				okMenuItem,
				cancelMenuItem};
			rootMenuItem.Parent = null;
			rootMenuItem.Tag = null;
			okMenuItem.Parent = rootMenuItem;
			okMenuItem.Tag = null;
			this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
				okMenuItem,
				cancelMenuItem};
			this.MainMenuControl.Size = new System.Drawing.Size(0, 394);
			this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.tabControl1);
			this.MainPanel.Controls.Add(this.WizardToolbar);
			this.MainPanel.Controls.Add(this.label1);
			this.MainPanel.Location = new System.Drawing.Point(0, 45);
			this.MainPanel.Size = new System.Drawing.Size(671, 394);
			this.MainPanel.Controls.SetChildIndex(this.label1, 0);
			this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
			this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
			this.MainPanel.Controls.SetChildIndex(this.tabControl1, 0);
			// 
			// Header
			// 
			this.Header.Size = new System.Drawing.Size(671, 45);
			// 
			// lblWait
			// 
			this.lblWait.Location = new System.Drawing.Point(0, 142);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(671, 34);
			this.label1.TabIndex = 1;
			this.label1.Text = "Data was changed since last synchronization. Confirm Updates? ";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 34);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(671, 317);
			this.tabControl1.TabIndex = 5;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.customerDetailOld);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(663, 291);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Old Data";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// customerDetailOld
			// 
			this.customerDetailOld.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customerDetailOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
			this.customerDetailOld.Location = new System.Drawing.Point(3, 3);
			this.customerDetailOld.Margin = new System.Windows.Forms.Padding(4);
			this.customerDetailOld.Name = "customerDetailOld";
			this.customerDetailOld.Size = new System.Drawing.Size(657, 285);
			this.customerDetailOld.TabIndex = 4;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.customerDetailNew);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(360, 334);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "New Data";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// customerDetailNew
			// 
			this.customerDetailNew.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customerDetailNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
			this.customerDetailNew.Location = new System.Drawing.Point(3, 3);
			this.customerDetailNew.Margin = new System.Windows.Forms.Padding(4);
			this.customerDetailNew.Name = "customerDetailNew";
			this.customerDetailNew.Size = new System.Drawing.Size(354, 328);
			this.customerDetailNew.TabIndex = 4;
			// 
			// WizardToolbar
			// 
			this.WizardToolbar.BackgroundImage = Resources.sfondo_wizard1;
			this.WizardToolbar.ColumnCount = 4;
			this.WizardToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.WizardToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.WizardToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.WizardToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.WizardToolbar.Controls.Add(this.btnCancel, 2, 0);
			this.WizardToolbar.Controls.Add(this.btnOK, 3, 0);
			this.WizardToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.WizardToolbar.Location = new System.Drawing.Point(0, 351);
			this.WizardToolbar.Name = "WizardToolbar";
			this.WizardToolbar.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.WizardToolbar.RowCount = 1;
			this.WizardToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.WizardToolbar.Size = new System.Drawing.Size(671, 43);
			this.WizardToolbar.TabIndex = 139;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnCancel.ExtraData = null;
			this.btnCancel.Focusable = true;
			this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.btnCancel.GlassEffect = false;
			this.btnCancel.ImageIndex = 3;
			this.btnCancel.ImageList = null;
			this.btnCancel.IsDefault = false;
			this.btnCancel.IsTabButton = false;
			this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
			this.btnCancel.Location = new System.Drawing.Point(338, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundFactor = 3;
			this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
			this.btnCancel.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.btnCancel.Size = new System.Drawing.Size(160, 37);
			this.btnCancel.TabIndex = 112;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnCancel.TextColor = System.Drawing.Color.White;
			this.btnCancel.ToggleButton = false;
			this.btnCancel.UseStyle = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.White;
			this.btnOK.BorderColor = System.Drawing.Color.Black;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnOK.ExtraData = null;
			this.btnOK.Focusable = true;
			this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
			this.btnOK.GlassEffect = false;
			this.btnOK.ImageIndex = 3;
			this.btnOK.ImageList = null;
			this.btnOK.IsDefault = false;
			this.btnOK.IsTabButton = false;
			this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOK.Location = new System.Drawing.Point(504, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundFactor = 3;
			this.btnOK.ShadowColor = System.Drawing.Color.Empty;
			this.btnOK.ShapeStyle = default(Nice.Windows.Controls.ObviVanButtonShapeStyle);
			this.btnOK.Size = new System.Drawing.Size(161, 37);
			this.btnOK.TabIndex = 111;
			this.btnOK.Text = "OK";
			this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOK.TextColor = System.Drawing.Color.White;
			this.btnOK.ToggleButton = false;
			this.btnOK.UseStyle = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// CustomerDataReconciliationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "CustomerDataReconciliationPanel";
			this.Size = new System.Drawing.Size(671, 439);
			this.MenuPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.WaitPanel.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.WizardToolbar.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private Nice.BluePC.Installations.Controls.CustomerDetailControl customerDetailOld;
		private System.Windows.Forms.TabPage tabPage2;
		private Nice.BluePC.Installations.Controls.CustomerDetailControl customerDetailNew;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel WizardToolbar;
		private Nice.Windows.Controls.NiceButton btnCancel;
		private Nice.Windows.Controls.NiceButton btnOK;
	}
}
