namespace Nice.BluePC.Configurations
{
    partial class BMInvalidKeysForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblAltera = new System.Windows.Forms.Label();
            this.lblAlteraResult = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(290, 32);
            this.lblMessage.Text = "The key of the receiver memory does not match the key of the O-Box.";
            // 
            // lblAltera
            // 
            this.lblAltera.AutoSize = true;
            this.lblAltera.Location = new System.Drawing.Point(12, 50);
            this.lblAltera.Name = "lblAltera";
            this.lblAltera.Text = "Altera";
            // 
            // lblAlteraResult
            // 
            this.lblAlteraResult.AutoSize = true;
            this.lblAlteraResult.Location = new System.Drawing.Point(120, 50);
            this.lblAlteraResult.Name = "lblAlteraResult";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(227, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // BMInvalidKeysForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(314, 113);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblAltera);
            this.Controls.Add(this.lblAlteraResult);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BMInvalidKeysForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblAltera;
        private System.Windows.Forms.Label lblAlteraResult;
        private System.Windows.Forms.Button btnOK;
    }
}
