/*
 * Dialog where the user picks what to paste (settings, memory codes or both) and, for memory
 * codes, whether to replace or merge the data. Both public properties read and write the radio
 * buttons directly, so the backing fields only keep the last value computed or assigned. One
 * shared CheckedChanged handler enables the replace/merge group only while memory codes are part
 * of the choice.
 */
using System;
using System.Windows.Forms;


namespace Nice.BluePC.ControlUnits
{
    public partial class SelectPasteTypeForm : Form
    {
        [Flags]
        public enum LoadTypeEnum
        {
            None = 0,
            Settings = 0b0001,
            MemoryCodes = 0b0010
        }

        [Flags]
        public enum MemoryLoadTypeEnum
        {
            None = 0,
            Replace = 0b0001,
            Merge = 0b0010
        }

        private LoadTypeEnum loadType;
        private MemoryLoadTypeEnum memoryLoadType;

        public LoadTypeEnum LoadType
        {
            get
            {
                loadType = LoadTypeEnum.None;

                if (rbSettings.Checked)
                {
                    loadType |= LoadTypeEnum.Settings;
                }
                else if (rbMemory.Checked)
                {
                    loadType |= LoadTypeEnum.MemoryCodes;
                }
                else
                {
                    // Reached when rbAll is checked, or when no load-type button is checked, so
                    // both cases report Settings | MemoryCodes.
                    loadType = LoadTypeEnum.Settings | LoadTypeEnum.MemoryCodes;
                }

                return loadType;
            }

            // A value with neither flag, such as None, checks no button and leaves the current
            // selection as it is.
            set
            {
                loadType = value;

                if ((loadType & LoadTypeEnum.Settings) != 0 && (loadType & LoadTypeEnum.MemoryCodes) != 0)
                {
                    rbAll.Checked = true;
                }
                else if ((loadType & LoadTypeEnum.Settings) != 0)
                {
                    rbSettings.Checked = true;
                }
                else if ((loadType & LoadTypeEnum.MemoryCodes) != 0)
                {
                    rbMemory.Checked = true;
                }
            }
        }

        public MemoryLoadTypeEnum MemoryLoadType
        {
            get
            {
                memoryLoadType = 0;

                if (rbReplaceData.Checked)
                {
                    memoryLoadType = MemoryLoadTypeEnum.Replace;
                }
                else
                {
                    // Any state other than rbReplaceData being checked reads as Merge, including
                    // when neither button is checked.
                    memoryLoadType = MemoryLoadTypeEnum.Merge;
                }

                return memoryLoadType;
            }

            set
            {
                memoryLoadType = value;
                // Only exactly Replace checks rbReplaceData, so None or Replace | Merge select
                // Merge.
                rbReplaceData.Checked = (memoryLoadType == MemoryLoadTypeEnum.Replace);
                rbMergeData.Checked = !rbReplaceData.Checked;
            }
        }

        public SelectPasteTypeForm()
        {
            InitializeComponent();

            // The designer checks rbAll first, so this switch fires CheckedChanged and leaves
            // gbMemoryLoad enabled.
            this.LoadType = LoadTypeEnum.MemoryCodes;

            rbReplaceData.Checked = true;
        }

        private void rbSettings_CheckedChanged(object sender, EventArgs e)
        {
            // For example, selecting rbSettings leaves both rbAll and rbMemory false, which
            // disables the replace/merge choice.
            gbMemoryLoad.Enabled = rbAll.Checked || rbMemory.Checked;
        }

        public void Lock()
        {
            gbLoadType.Enabled = false;
        }

        public void Unlock()
        {
            gbLoadType.Enabled = true;
        }
    }
}
