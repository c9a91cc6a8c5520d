/*
 * Lets the user pick a radio coding and start or stop listening through the client's sniffer
 * manager. The listening field records the coding that was started, so that the same coding is the
 * one stopped later. Both buttons stop any current listen before doing anything else. They turn
 * failures into message boxes, and then refresh the label and the Stop button from that field.
 * Closing the form also stops listening and ignores any error. CODINGS and CODING_NAMES are
 * parallel arrays indexed by the combo box position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Nice.BluePC;
using Nice.BluePC.IO;

namespace Nice.Systems.Utils
{
    /// <summary>
    /// Radio sniffer: puts the box in listen mode for one radio coding and takes it out again.
    /// The form reaches the box through the program's single ApplicationData, which is why it lives
    /// with the program and not in the Nice.Systems library.
    /// </summary>
    public class RemoteSnifferForm : Form
    {
        /// <summary>
        /// Radio codings the box can listen to.
        /// </summary>
        private static readonly CodingTypeEnum[] CODINGS = {
            CodingTypeEnum.FLOR, CodingTypeEnum.FLO, CodingTypeEnum.HCS, CodingTypeEnum.BIO,
            CodingTypeEnum.FLOR_INFO, CodingTypeEnum.FLOR_CERT, CodingTypeEnum.FLOR_CERT_INFO, CodingTypeEnum.MHS };

        /// <summary>
        /// Must keep the same order and length as CODINGS. The combo index selects from CODINGS,
        /// and Array.IndexOf on CODINGS selects the name back.
        /// </summary>
        private static readonly string[] CODING_NAMES = {
            "FLOR", "FLO", "HCS (Smilo)", "BIO", "FLOR INFO", "FLOR CERT (Opera)", "FLOR CERT INFO", "MHS" };

        private ComboBox cbCodingType;
        private Button btnStart;
        private Button btnStop;
        private Button btnClose;
        private Label lblStatus;

        /// <summary>
        /// Coding the box is listening to; null when it is not listening.
        /// </summary>
        private CodingTypeEnum? listening = null;

        public RemoteSnifferForm()
        {
            InitializeComponent();
            cbCodingType.Items.AddRange(CODING_NAMES);
            // With a DropDownList and index 0 preselected, SelectedIndex never reaches
            // btnStart_Click as -1.
            cbCodingType.SelectedIndex = 0;
            UpdateStatus();
        }

        private SnifferDeviceManager Sniffer
        {
            // Looked up on every use instead of being cached in the form.
            get { return ApplicationData.GetInstance().Client.SnifferManager; }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // A listen on another coding is ended first, so the box listens to one coding.
                StopListening();
                CodingTypeEnum codingType = CODINGS[cbCodingType.SelectedIndex];
                Sniffer.Start(codingType);
                // Set only after Start returns. If Start throws, the field stays null and Stop
                // stays disabled.
                listening = codingType;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateStatus();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                StopListening();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdateStatus();
        }

        private void StopListening()
        {
            if (listening != null)
            {
                CodingTypeEnum codingType = listening.Value;
                // Cleared before Stop. If Stop throws, the form already counts as not listening,
                // and that coding is not stopped again on close.
                listening = null;
                Sniffer.Stop(codingType);
            }
        }

        private void UpdateStatus()
        {
            // Start stays enabled, so pressing it again switches to the newly selected coding.
            btnStop.Enabled = listening != null;
            // Example: listening to BIO gives index 3 in CODINGS, which shows "Listening: BIO".
            lblStatus.Text = listening != null
                ? "Listening: " + CODING_NAMES[Array.IndexOf(CODINGS, listening.Value)]
                : "Not listening";
        }

        /// <summary>
        /// The box is never left listening when the form closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                StopListening();
            }
            catch (Exception)
            {
                // the box is gone: nothing left to stop
            }
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.cbCodingType = new ComboBox();
            this.btnStart = new Button();
            this.btnStop = new Button();
            this.btnClose = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            // 
            // cbCodingType
            // 
            this.cbCodingType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCodingType.Location = new Point(12, 12);
            this.cbCodingType.Name = "cbCodingType";
            this.cbCodingType.Size = new Size(260, 21);
            // 
            // btnStart
            // 
            this.btnStart.Location = new Point(12, 45);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(80, 25);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new Point(102, 45);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(80, 25);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(192, 45);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 25);
            this.btnClose.Text = "Close";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 80);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(260, 20);
            // 
            // RemoteSnifferForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(284, 110);
            this.Controls.Add(this.cbCodingType);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteSnifferForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Radio sniffer";
            this.ResumeLayout(false);
        }
    }
}
