namespace Nice.BluePC.Installations
{
    partial class CustomerDataReconciliationForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataReconciliationPanel1 = new CustomerDataReconciliationPanel();
            this.SuspendLayout();
            // 
            // dataReconciliationPanel1
            // 
            this.dataReconciliationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataReconciliationPanel1.Location = new System.Drawing.Point(0, 0);
            this.dataReconciliationPanel1.Name = "dataReconciliationPanel1";
            this.dataReconciliationPanel1.Size = new System.Drawing.Size(800, 422);
            this.dataReconciliationPanel1.SubTitle1 = "";
            this.dataReconciliationPanel1.SubTitle2 = "";
            this.dataReconciliationPanel1.TabIndex = 0;
            this.dataReconciliationPanel1.Title = "";
            // 
            // CustomerDataReconciliationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(800, 422);
            this.Controls.Add(this.dataReconciliationPanel1);
            this.Name = "CustomerDataReconciliationForm";
            this.Text = "Customers data Synchronization";
            this.ResumeLayout(false);
        }

        #endregion

        private CustomerDataReconciliationPanel dataReconciliationPanel1;
    }
}
