namespace Nice.BluePC.ControlUnits.Moon.Controls
{
	partial class MoonInsertCodePanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoonInsertCodePanel));
			this.MoonPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.ChannelsCheck = new System.Windows.Forms.CheckBox();
			this.lblChannels = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.CounterCheck = new System.Windows.Forms.CheckBox();
			this.lblCounter = new System.Windows.Forms.Label();
			this.txtCounter = new Nice.Windows.Controls.NumericTextBox();
			this.cbUnlimited = new System.Windows.Forms.CheckBox();
			this.cbCH2 = new System.Windows.Forms.CheckBox();
			this.cbCH1 = new System.Windows.Forms.CheckBox();
			this.MOTIdPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.IdCheck = new System.Windows.Forms.CheckBox();
			this.lblId = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rbId4 = new System.Windows.Forms.RadioButton();
			this.rbId3 = new System.Windows.Forms.RadioButton();
			this.rbId2 = new System.Windows.Forms.RadioButton();
			this.rbId1 = new System.Windows.Forms.RadioButton();
			this.groupBox.SuspendLayout();
			this.MoonPanel.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.MOTIdPanel.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.MOTIdPanel);
			this.groupBox.Controls.Add(this.MoonPanel);
			resources.ApplyResources(this.groupBox, "groupBox");
			this.groupBox.Controls.SetChildIndex(this.MoonPanel, 0);
			this.groupBox.Controls.SetChildIndex(this.MOTIdPanel, 0);
			// 
			// MoonPanel
			// 
			resources.ApplyResources(this.MoonPanel, "MoonPanel");
			this.MoonPanel.Controls.Add(this.panel9, 0, 1);
			this.MoonPanel.Controls.Add(this.panel8, 0, 0);
			this.MoonPanel.Controls.Add(this.txtCounter, 1, 0);
			this.MoonPanel.Controls.Add(this.cbUnlimited, 2, 0);
			this.MoonPanel.Controls.Add(this.cbCH2, 2, 1);
			this.MoonPanel.Controls.Add(this.cbCH1, 1, 1);
			this.MoonPanel.Name = "MoonPanel";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.ChannelsCheck);
			this.panel9.Controls.Add(this.lblChannels);
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.Name = "panel9";
			// 
			// ChannelsCheck
			// 
			resources.ApplyResources(this.ChannelsCheck, "ChannelsCheck");
			this.ChannelsCheck.BackColor = System.Drawing.SystemColors.Window;
			this.ChannelsCheck.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.ChannelsCheck.FlatAppearance.BorderSize = 0;
			this.ChannelsCheck.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.ChannelsCheck.ForeColor = System.Drawing.Color.Black;
			this.ChannelsCheck.Name = "ChannelsCheck";
			this.ChannelsCheck.UseVisualStyleBackColor = false;
			// 
			// lblChannels
			// 
			resources.ApplyResources(this.lblChannels, "lblChannels");
			this.lblChannels.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblChannels.Name = "lblChannels";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.CounterCheck);
			this.panel8.Controls.Add(this.lblCounter);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			// 
			// CounterCheck
			// 
			resources.ApplyResources(this.CounterCheck, "CounterCheck");
			this.CounterCheck.BackColor = System.Drawing.SystemColors.Window;
			this.CounterCheck.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.CounterCheck.FlatAppearance.BorderSize = 0;
			this.CounterCheck.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.CounterCheck.ForeColor = System.Drawing.Color.Black;
			this.CounterCheck.Name = "CounterCheck";
			this.CounterCheck.UseVisualStyleBackColor = false;
			// 
			// lblCounter
			// 
			resources.ApplyResources(this.lblCounter, "lblCounter");
			this.lblCounter.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCounter.Name = "lblCounter";
			// 
			// txtCounter
			// 
			this.txtCounter.AllowDecimal = false;
			this.txtCounter.AllowSpace = false;
			resources.ApplyResources(this.txtCounter, "txtCounter");
			this.txtCounter.DoubleValue = 0D;
			this.txtCounter.IntValue = 0;
			this.txtCounter.LongValue = ((long)(0));
			this.txtCounter.MaxLength = 3;
			this.txtCounter.MaxValue = 999D;
			this.txtCounter.MinValue = 0D;
			this.txtCounter.Name = "txtCounter";
			this.txtCounter.PasswordChar = '#';
			this.txtCounter.UIntValue = ((uint)(0u));
			this.txtCounter.TextChanged += new System.EventHandler(this.txtCounter_TextChanged);
			// 
			// cbUnlimited
			// 
			resources.ApplyResources(this.cbUnlimited, "cbUnlimited");
			this.MoonPanel.SetColumnSpan(this.cbUnlimited, 2);
			this.cbUnlimited.Name = "cbUnlimited";
			this.cbUnlimited.UseVisualStyleBackColor = true;
			this.cbUnlimited.CheckStateChanged += new System.EventHandler(this.cbUnlimited_CheckStateChanged);
			// 
			// cbCH2
			// 
			resources.ApplyResources(this.cbCH2, "cbCH2");
			this.cbCH2.Name = "cbCH2";
			this.cbCH2.UseVisualStyleBackColor = true;
			this.cbCH2.Click += new System.EventHandler(this.cbCH2_Click);
			// 
			// cbCH1
			// 
			resources.ApplyResources(this.cbCH1, "cbCH1");
			this.cbCH1.Name = "cbCH1";
			this.cbCH1.UseVisualStyleBackColor = true;
			this.cbCH1.Click += new System.EventHandler(this.cbCH1_Click);
			// 
			// MOTIdPanel
			// 
			resources.ApplyResources(this.MOTIdPanel, "MOTIdPanel");
			this.MOTIdPanel.Controls.Add(this.panel10, 0, 0);
			this.MOTIdPanel.Controls.Add(this.panel2, 1, 0);
			this.MOTIdPanel.Name = "MOTIdPanel";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.IdCheck);
			this.panel10.Controls.Add(this.lblId);
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Name = "panel10";
			// 
			// IdCheck
			// 
			resources.ApplyResources(this.IdCheck, "IdCheck");
			this.IdCheck.BackColor = System.Drawing.SystemColors.Window;
			this.IdCheck.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.IdCheck.FlatAppearance.BorderSize = 0;
			this.IdCheck.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.IdCheck.ForeColor = System.Drawing.Color.Black;
			this.IdCheck.Name = "IdCheck";
			this.IdCheck.UseVisualStyleBackColor = false;
			// 
			// lblId
			// 
			resources.ApplyResources(this.lblId, "lblId");
			this.lblId.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblId.Name = "lblId";
			// 
			// panel2
			// 
			this.MOTIdPanel.SetColumnSpan(this.panel2, 5);
			this.panel2.Controls.Add(this.rbId4);
			this.panel2.Controls.Add(this.rbId3);
			this.panel2.Controls.Add(this.rbId2);
			this.panel2.Controls.Add(this.rbId1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// rbId4
			// 
			resources.ApplyResources(this.rbId4, "rbId4");
			this.rbId4.Name = "rbId4";
			this.rbId4.UseVisualStyleBackColor = true;
			this.rbId4.Click += new System.EventHandler(this.rbId1_Click);
			// 
			// rbId3
			// 
			resources.ApplyResources(this.rbId3, "rbId3");
			this.rbId3.Name = "rbId3";
			this.rbId3.UseVisualStyleBackColor = true;
			this.rbId3.Click += new System.EventHandler(this.rbId1_Click);
			// 
			// rbId2
			// 
			resources.ApplyResources(this.rbId2, "rbId2");
			this.rbId2.Name = "rbId2";
			this.rbId2.UseVisualStyleBackColor = true;
			this.rbId2.Click += new System.EventHandler(this.rbId1_Click);
			// 
			// rbId1
			// 
			resources.ApplyResources(this.rbId1, "rbId1");
			this.rbId1.Checked = true;
			this.rbId1.Name = "rbId1";
			this.rbId1.TabStop = true;
			this.rbId1.UseVisualStyleBackColor = true;
			this.rbId1.Click += new System.EventHandler(this.rbId1_Click);
			// 
			// MoonInsertCodePanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "MoonInsertCodePanel";
			this.groupBox.ResumeLayout(false);
			this.MoonPanel.ResumeLayout(false);
			this.MoonPanel.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.MOTIdPanel.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.TableLayoutPanel MoonPanel;
		protected Nice.Windows.Controls.NumericTextBox txtCounter;
		private System.Windows.Forms.CheckBox cbUnlimited;
		private System.Windows.Forms.CheckBox cbCH2;
		private System.Windows.Forms.CheckBox cbCH1;
		private System.Windows.Forms.TableLayoutPanel MOTIdPanel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rbId4;
		private System.Windows.Forms.RadioButton rbId3;
		private System.Windows.Forms.RadioButton rbId2;
		private System.Windows.Forms.RadioButton rbId1;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.CheckBox ChannelsCheck;
		private System.Windows.Forms.Label lblChannels;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.CheckBox CounterCheck;
		private System.Windows.Forms.Label lblCounter;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.CheckBox IdCheck;
		private System.Windows.Forms.Label lblId;
	}
}
