/*
 * Shows a modal dialog that asks whether a read or write should cover the settings, the memory
 * codes or both, and turns the three radio buttons into a flags value. ShowRead and ShowWrite set
 * the prompt text and open the dialog over the owner given to the constructor. The caller reads
 * ConfigType after the dialog closes. The getter rebuilds the value from the buttons on every
 * read, so the backing field only holds whatever the last get or set left in it.
 */
using System;
using System.Windows.Forms;

using log4net;
using Nice.Systems;
using Nice.Windows.Forms;
using Nice.Windows.Controls;


namespace Nice.BluePC.ControlUnits
{
    public partial class SelectConfigTypeForm : Form
    {
        /// <summary>
        /// Marked as flags so that Settings | MemoryCodes (1 | 2 = 3) means "both", while None is
        /// 0.
        /// </summary>
        [FlagsAttribute]
        public enum ConfigTypeEnum
        {
            None = 0,
            Settings = 1,
            MemoryCodes = 2
        }

        private ConfigTypeEnum configType;

        public ConfigTypeEnum ConfigType
        {
            // The value is recomputed from the radio buttons on each read: with rbAll checked the
            // final branch returns 3.
            get 
            {
                configType = ConfigTypeEnum.None;
                if (rbSettings.Checked)
                {
                    configType |= ConfigTypeEnum.Settings;
                }
                else if (rbMemory.Checked)
                {
                    configType |= ConfigTypeEnum.MemoryCodes;
                }
                else
                {
                    configType = ConfigTypeEnum.Settings | ConfigTypeEnum.MemoryCodes;
                }
                return configType;
            }
            set
            {
                configType = value;
                // Both bits are tested first, so a value of 3 checks rbAll. None (0) matches no
                // branch and leaves the current selection unchanged.
                if ((configType & ConfigTypeEnum.Settings) != 0 && (configType & ConfigTypeEnum.MemoryCodes) != 0)
                {
                    rbAll.Checked = true;
                    return;
                }
                if ((configType & ConfigTypeEnum.Settings) != 0)
                {
                    rbSettings.Checked = true;
                    return;
                }
                if ((configType & ConfigTypeEnum.MemoryCodes) != 0)
                {
                    rbMemory.Checked = true;
                }
            }
        }

        public SelectConfigTypeForm(Form owner)
        {
            InitializeComponent();

            this.Owner = owner;
        }

        /// <summary>
        /// The dialog result comes from the DialogResult values set on btnOK and btnCancel in the
        /// designer.
        /// </summary>
        public DialogResult ShowRead()
        {
            lblMsg.Text = ModuleResources.config_type_read;
            return this.ShowDialog(this.Owner);
        }

        public DialogResult ShowWrite()
        {
            lblMsg.Text = ModuleResources.config_type_write;
            return this.ShowDialog(this.Owner);
        }

        private void rbMemory_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
