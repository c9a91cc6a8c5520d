using System;
using System.Windows.Forms;
using Nice.Systems.Remotes;

namespace Nice.BluePC.Remotes.Opera.Controls
{
    /// <summary>
    /// Grid of the buttons of an Opera remote, one check box per button, edited as a bit mask:
    /// button b of column c is bit (c - 1) * 4 + (b - 1). ONE4 remotes have three columns (their
    /// three codes), the others one. With a certificate set, every change of the mask is written
    /// into the certificate's ButtonsMask.
    /// </summary>
    public class OneConfigControl : UserControl
    {
        /// <summary>
        /// Mask selecting every button of every column.
        /// </summary>
        public const int BTN_MASK_ALL = 0xFFFF;

        private const int BUTTONS = 4;
        private const int COLUMNS = 3;

        private TableLayoutPanel grid;
        private Label[] columnLabels = new Label[COLUMNS];
        private CheckBox[,] buttonBoxes = new CheckBox[COLUMNS, BUTTONS];

        private int buttonsMask;
        private OneRemoteCertificate certificate;
        private string remoteId = "";
        private int columns = 1;
        private int buttons = BUTTONS;
        private bool updating;

        /// <summary>
        /// Raised when the mask changes, so a data binding on ButtonsMask reads the new value.
        /// </summary>
        public event EventHandler ButtonsMaskChanged;

        public OneConfigControl()
        {
            InitializeComponent();
            UpdateButtons();
        }

        #region Public properties

        public int ButtonsMask
        {
            get { return buttonsMask; }
            set
            {
                buttonsMask = value;
                if (certificate != null)
                {
                    certificate.ButtonsMask = value;
                }
                UpdateButtons();
                if (ButtonsMaskChanged != null)
                {
                    ButtonsMaskChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The certificate whose buttons are edited; setting it shows its mask. Null edits the mask
        /// alone.
        /// </summary>
        public OneRemoteCertificate Certificate
        {
            get { return certificate; }
            set
            {
                certificate = value;
                if (certificate != null)
                {
                    buttonsMask = certificate.ButtonsMask;
                    UpdateButtons();
                }
            }
        }

        /// <summary>
        /// Catalogue Id of the remote set with SetRemote, empty before.
        /// </summary>
        public string RemoteId
        {
            get { return remoteId; }
        }

        /// <summary>
        /// Button n (0-based) is true when it is checked in any column.
        /// </summary>
        public bool[] Buttons
        {
            get
            {
                bool[] result = new bool[BUTTONS];
                for (int b = 0; b < BUTTONS; b++)
                {
                    for (int c = 0; c < COLUMNS; c++)
                    {
                        result[b] |= (buttonsMask & Bit(c, b)) != 0;
                    }
                }
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Shows the columns and buttons of the given remote.
        /// </summary>
        public void SetRemote(Remote remote)
        {
            remoteId = (remote == null || remote.Id == null) ? "" : remote.Id;
            columns = remoteId.StartsWith("ONE4") ? COLUMNS : 1;
            buttons = (remote != null && remote.ChannelsNumber > 0 && remote.ChannelsNumber < BUTTONS) ? remote.ChannelsNumber : BUTTONS;
            UpdateButtons();
        }

        /// <summary>
        /// Column is 1-based: true when any button of that column is checked.
        /// </summary>
        public bool IsColumnChecked(int column)
        {
            int columnMask = ((1 << BUTTONS) - 1) << ((column - 1) * BUTTONS);
            return (buttonsMask & columnMask) != 0;
        }

        public void ResetAllButtons()
        {
            ButtonsMask = 0;
        }

        public void SetAllButtons()
        {
            ButtonsMask = BTN_MASK_ALL;
        }

        private static int Bit(int column, int button)
        {
            return 1 << (column * BUTTONS + button);
        }

        private void UpdateButtons()
        {
            updating = true;
            try
            {
                for (int c = 0; c < COLUMNS; c++)
                {
                    columnLabels[c].Visible = columns > 1 && c < columns;
                    for (int b = 0; b < BUTTONS; b++)
                    {
                        buttonBoxes[c, b].Visible = c < columns && b < buttons;
                        buttonBoxes[c, b].Checked = (buttonsMask & Bit(c, b)) != 0;
                    }
                }
            }
            finally
            {
                updating = false;
            }
        }

        private void buttonBox_CheckedChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            int bit = (int)((CheckBox)sender).Tag;
            ButtonsMask = ((CheckBox)sender).Checked ? (buttonsMask | bit) : (buttonsMask & ~bit);
        }

        private void InitializeComponent()
        {
            this.grid = new TableLayoutPanel();
            this.grid.SuspendLayout();
            this.SuspendLayout();

            this.grid.Dock = DockStyle.Fill;
            this.grid.ColumnCount = COLUMNS;
            this.grid.RowCount = BUTTONS + 1;
            for (int c = 0; c < COLUMNS; c++)
            {
                this.grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / COLUMNS));
            }
            for (int r = 0; r <= BUTTONS; r++)
            {
                this.grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / (BUTTONS + 1)));
            }
            for (int c = 0; c < COLUMNS; c++)
            {
                Label label = new Label();
                label.Text = (c + 1).ToString();
                label.Dock = DockStyle.Fill;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.columnLabels[c] = label;
                this.grid.Controls.Add(label, c, 0);
                for (int b = 0; b < BUTTONS; b++)
                {
                    CheckBox box = new CheckBox();
                    box.Text = (b + 1).ToString();
                    box.Tag = Bit(c, b);
                    box.Dock = DockStyle.Fill;
                    box.CheckedChanged += new EventHandler(this.buttonBox_CheckedChanged);
                    this.buttonBoxes[c, b] = box;
                    this.grid.Controls.Add(box, c, b + 1);
                }
            }

            this.Controls.Add(this.grid);
            this.Name = "OneConfigControl";
            this.Size = new System.Drawing.Size(150, 130);
            this.grid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
