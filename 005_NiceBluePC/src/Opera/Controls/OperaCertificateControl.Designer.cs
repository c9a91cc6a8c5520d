namespace Nice.BluePC.Opera.Controls {
	partial class OperaCertificateControl {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCert3 = new System.Windows.Forms.MaskedTextBox();
			this.txtCert2 = new System.Windows.Forms.MaskedTextBox();
			this.txtCert1 = new System.Windows.Forms.MaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
			this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtCert3, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtCert2, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtCert1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(135, 31);
			this.tableLayoutPanel1.TabIndex = 150;
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(84, 0);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 29);
			this.label2.TabIndex = 153;
			this.label2.Text = "-";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCert3
			// 
			this.txtCert3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCert3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCert3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.txtCert3.Location = new System.Drawing.Point(94, 4);
			this.txtCert3.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
			this.txtCert3.Mask = "000";
			this.txtCert3.Name = "txtCert3";
			this.txtCert3.PromptChar = ' ';
			this.txtCert3.Size = new System.Drawing.Size(41, 22);
			this.txtCert3.TabIndex = 151;
			this.txtCert3.Text = "000";
			this.txtCert3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtCert3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCert1_KeyPress);
			this.txtCert3.Click += new System.EventHandler(this.txtCert1_Click);
			// 
			// txtCert2
			// 
			this.txtCert2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCert2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCert2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.txtCert2.Location = new System.Drawing.Point(47, 4);
			this.txtCert2.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
			this.txtCert2.Mask = "000";
			this.txtCert2.Name = "txtCert2";
			this.txtCert2.PromptChar = ' ';
			this.txtCert2.Size = new System.Drawing.Size(37, 22);
			this.txtCert2.TabIndex = 150;
			this.txtCert2.Text = "000";
			this.txtCert2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtCert2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCert1_KeyPress);
			this.txtCert2.TextChanged += new System.EventHandler(this.txtCert2_TextChanged);
			this.txtCert2.Click += new System.EventHandler(this.txtCert1_Click);
			// 
			// txtCert1
			// 
			this.txtCert1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCert1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCert1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.txtCert1.Location = new System.Drawing.Point(0, 4);
			this.txtCert1.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
			this.txtCert1.Mask = "000";
			this.txtCert1.Name = "txtCert1";
			this.txtCert1.PromptChar = ' ';
			this.txtCert1.Size = new System.Drawing.Size(37, 22);
			this.txtCert1.TabIndex = 149;
			this.txtCert1.Text = "000";
			this.txtCert1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtCert1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCert1_KeyPress);
			this.txtCert1.TextChanged += new System.EventHandler(this.txtCert1_TextChanged);
			this.txtCert1.Click += new System.EventHandler(this.txtCert1_Click);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(37, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(10, 29);
			this.label1.TabIndex = 152;
			this.label1.Text = "-";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OperaCertificateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "OperaCertificateControl";
			this.Size = new System.Drawing.Size(135, 31);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		public System.Windows.Forms.MaskedTextBox txtCert3;
		public System.Windows.Forms.MaskedTextBox txtCert2;
		public System.Windows.Forms.MaskedTextBox txtCert1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
	}
}
