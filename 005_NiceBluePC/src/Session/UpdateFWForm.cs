/*
 * Runs a firmware update through the client on a BackgroundWorker that starts once the form is
 * first shown, and shows its progress on the bar. The update call runs off the UI thread, while
 * the progress and completion events come back on the UI thread, where the bar and the message
 * boxes can be used. With no control box, the form is closed by the completion handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nice.BluePC.IO;

namespace Nice.BluePC.Session
{
    /// <summary>
    /// Writes a firmware file (.OBH) into the O-Box as soon as it is shown: the box is erased,
    /// then every row of the file is sent, with the progress on a bar. It closes by itself when
    /// the update ends, after telling whether it succeeded.
    /// </summary>
    public class UpdateFWForm : Form
    {
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker worker;

        private BluePCClient client;
        private string fileName;

        public UpdateFWForm(BluePCClient client, string fileName)
        {
            InitializeComponent();

            this.client = client;
            this.fileName = fileName;

            this.Text = ModuleResources.firmware_update;
            this.lblWait.Text = ModuleResources.wait;
        }

        private void InitializeComponent()
        {
            this.lblWait = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblWait
            // 
            this.lblWait.Location = new System.Drawing.Point(12, 12);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(336, 20);
            this.lblWait.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Maximum = 100;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(336, 24);
            this.progressBar.TabIndex = 1;
            // 
            // worker
            // 
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // UpdateFWForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UpdateFWForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.UpdateFWForm_Shown);
            this.ResumeLayout(false);
        }

        private void UpdateFWForm_Shown(object sender, EventArgs e)
        {
            // Started from Shown, on the UI thread, so that the worker's events return to this
            // thread and the dialog is already visible when the work begins.
            this.worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread; the client's progress (which can pass its total at the end) is
        /// reported as a percentage up to 100.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.client.UpdateFirmware(this.fileName, delegate(long progress, long total)
            {
                // Example: progress 50 of total 200 gives 5000 / 200 = 25. Progress past the total
                // is capped at 100. A total of 0 reports 0 and avoids a division by zero.
                this.worker.ReportProgress(total > 0 ? (int)Math.Min(100, progress * 100 / total) : 0);
            });
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown by UpdateFirmware inside DoWork.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, ModuleResources.firmware_update, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, ModuleResources.firmware_updated, ModuleResources.firmware_update, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Reached on success and on failure alike.
            this.Close();
        }
    }
}
