/*
 * Edits one DMP packet as text fields, with each property converting between its control's text
 * and the packet value: parsing on get, formatting on set. Reading a property can therefore throw
 * FormatException or OverflowException when the text is empty or is not a byte. The profile list
 * is filled once in the constructor from the enum values and starts with nothing selected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Nice.Common.Utils;
using Nice.Systems.Protocols.DNP;

namespace Nice.BluePC
{
    /// <summary>
    /// The fields of one DMP packet in the DMP test console: profile, command, flags and data in
    /// hex, sequence in decimal. The data is typed as hex bytes separated by spaces.
    /// </summary>
    public class DMPCommandPanel : UserControl
    {
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.Label lblFlags;
        private System.Windows.Forms.Label lblSequence;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.ComboBox cbProfile;
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.TextBox txtFlags;
        private System.Windows.Forms.TextBox txtSequence;
        private System.Windows.Forms.TextBox txtData;

        public DMPCommandPanel()
        {
            InitializeComponent();

            // Radio and Wireless are the same number, so each value is listed once.
            foreach (ProfileTypeEnum profile in Enum.GetValues(typeof(ProfileTypeEnum)))
            {
                // Contains compares the boxed enum values by value, so a second name for a number
                // already in the list is skipped.
                if (!cbProfile.Items.Contains(profile))
                    cbProfile.Items.Add(profile);
            }
        }

        public ProfileTypeEnum Profile
        {
            // With no selection SelectedItem is null, and unboxing null to the enum throws.
            get { return (ProfileTypeEnum)cbProfile.SelectedItem; }
            set { cbProfile.SelectedItem = value; }
        }

        public byte Command
        {
            // The text is hex without a prefix: "1A" reads as 26, while "0x1A" is rejected by
            // HexNumber.
            get { return byte.Parse(txtCommand.Text, NumberStyles.HexNumber); }
            // X2 pads to two upper-case digits, so 10 shows as "0A".
            set { txtCommand.Text = value.ToString("X2"); }
        }

        public DMPFlagsEnum Flags
        {
            // Any byte value is accepted, including combinations that no flag name covers.
            get { return (DMPFlagsEnum)byte.Parse(txtFlags.Text, NumberStyles.HexNumber); }
            set { txtFlags.Text = ((byte)value).ToString("X2"); }
        }

        public byte Sequence
        {
            // Unlike the other fields this one is decimal: "10" is ten, and anything above 255
            // overflows.
            get { return byte.Parse(txtSequence.Text); }
            set { txtSequence.Text = value.ToString(); }
        }

        public byte[] Data
        {
            get
            {
                List<byte> data = new List<byte>();
                // Runs of spaces are dropped, and an empty box gives an empty array. Line breaks
                // typed into the multiline box stay inside a token and make that token's parse
                // throw: "0A\r\n0B" is a single token.
                foreach (string hex in txtData.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    data.Add(byte.Parse(hex, NumberStyles.HexNumber));
                }
                return data.ToArray();
            }
            set { txtData.Text = StringUtils.getArrayAsString(value).Trim(); }
        }

        /// <summary>
        /// Labels sit in a 70-pixel column at the left and inputs start at x 79, with rows about 26
        /// pixels apart. Only the data box is anchored on all four sides, so it is the one that
        /// grows with the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProfile = new System.Windows.Forms.Label();
            this.lblCommand = new System.Windows.Forms.Label();
            this.lblFlags = new System.Windows.Forms.Label();
            this.lblSequence = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.txtFlags = new System.Windows.Forms.TextBox();
            this.txtSequence = new System.Windows.Forms.TextBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblProfile
            // 
            this.lblProfile.Location = new System.Drawing.Point(3, 6);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(70, 20);
            this.lblProfile.Text = "Profile";
            // 
            // cbProfile
            // 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.Location = new System.Drawing.Point(79, 3);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(150, 21);
            this.cbProfile.TabIndex = 0;
            // 
            // lblCommand
            // 
            this.lblCommand.Location = new System.Drawing.Point(3, 33);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(70, 20);
            this.lblCommand.Text = "Command";
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(79, 30);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(50, 20);
            this.txtCommand.TabIndex = 1;
            // 
            // lblFlags
            // 
            this.lblFlags.Location = new System.Drawing.Point(3, 59);
            this.lblFlags.Name = "lblFlags";
            this.lblFlags.Size = new System.Drawing.Size(70, 20);
            this.lblFlags.Text = "Flags";
            // 
            // txtFlags
            // 
            this.txtFlags.Location = new System.Drawing.Point(79, 56);
            this.txtFlags.Name = "txtFlags";
            this.txtFlags.Size = new System.Drawing.Size(50, 20);
            this.txtFlags.TabIndex = 2;
            // 
            // lblSequence
            // 
            this.lblSequence.Location = new System.Drawing.Point(3, 85);
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Size = new System.Drawing.Size(70, 20);
            this.lblSequence.Text = "Sequence";
            // 
            // txtSequence
            // 
            this.txtSequence.Location = new System.Drawing.Point(79, 82);
            this.txtSequence.Name = "txtSequence";
            this.txtSequence.Size = new System.Drawing.Size(50, 20);
            this.txtSequence.TabIndex = 3;
            // 
            // lblData
            // 
            this.lblData.Location = new System.Drawing.Point(3, 111);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(70, 20);
            this.lblData.Text = "Data";
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.Location = new System.Drawing.Point(79, 108);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(150, 100);
            this.txtData.TabIndex = 4;
            // 
            // DMPCommandPanel
            // 
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.cbProfile);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.lblFlags);
            this.Controls.Add(this.txtFlags);
            this.Controls.Add(this.lblSequence);
            this.Controls.Add(this.txtSequence);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtData);
            this.Name = "DMPCommandPanel";
            this.Size = new System.Drawing.Size(241, 218);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
