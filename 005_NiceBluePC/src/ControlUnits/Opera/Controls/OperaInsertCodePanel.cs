/*
 * Edits the memory-record fields of a OneXI control unit on top of InsertCodePanel: a mode and
 * function, four buttons, a T4 group, a priority and a four-slot timetable. InitBindings fills
 * cbFunction with a short or full list based on the selected unit, then loads the controls from
 * currentRecord in Edit mode or sets defaults otherwise. The control values are written out in
 * three ways: AddRemote passes them to OperaCUController, FillCurrentRecord writes them into
 * currentRecord, and FillRecord copies only the fields whose checkbox is ticked. In group edit
 * those checkboxes are shown, and the mouse and click handlers tick a field's checkbox as soon as
 * the user touches its control. Throughout, cbMode index 0 encodes Function 0; otherwise Function
 * is cbFunction's index plus 1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;

using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;

using Nice.BluePC;
using Nice.BluePC.ControlUnits.Controls;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    public partial class OperaInsertCodePanel : InsertCodePanel
    {
        /// <summary>
        /// A second resource manager for this type, read by LoadFunctions to rebuild the cbFunction
        /// items after the designer-filled list has been cleared.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager uires;

        public OperaInsertCodePanel()
        {
            InitializeComponent();
            // LoadFunctions reads from this field, so it must be set before any call to
            // InitBindings.
            this.uires = new System.ComponentModel.ComponentResourceManager(typeof(OperaInsertCodePanel));
        }

        protected override void ConfigPanels()
        {
            base.ConfigPanels();
            // Priority is hidden in Search mode and shown in every other mode.
            if (mode == ModeEnum.Search)
            {
                lblPriority.Visible = cbPriority.Visible = false;
            }
            else
            {
                lblPriority.Visible = cbPriority.Visible = true;
            }

            this.lblFunctionsHeader.Visible = FunctionSettingsPanel.Visible =
                mode != ModeEnum.Search;
            // The Opera section is shown only outside Search mode, and only when the selected
            // unit's coding type is Original.
            this.lblOperaHeader.Visible = OperaSettingsPanel.Visible =
                mode != ModeEnum.Search && controller.CurrentSettings.SelectedCU.CodingType == CodingTypeEnum.Original;

            // The per-field checkboxes appear only in group edit. All of them are cleared on every
            // call, so FillRecord copies no optional field until the user touches its control.
            ButtonsCheck.Visible = FunctionsCheck.Visible = T4GroupCheck.Visible = authGroupCheck.Visible =
                PriorityCheck.Visible = groupEdit;

            ButtonsCheck.Checked = FunctionsCheck.Checked = T4GroupCheck.Checked = authGroupCheck.Checked =
                PriorityCheck.Checked = false;
        }

        /// <summary>
        /// Items are cleared first so that repeated calls don't stack entries. With isONEX2 the
        /// list keeps only the first two entries, so the encoded Function can only be 1 or 2.
        /// Otherwise all fifteen entries are loaded, for Function 1 to 15.
        /// </summary>
        private void LoadFunctions(bool isONEX2)
        {
            this.cbFunction.SuspendLayout();
            cbFunction.Items.Clear();
            if (isONEX2)
            {
                this.cbFunction.Items.AddRange(new object[] {
            this.uires.GetString("cbFunction.Items"),
            this.uires.GetString("cbFunction.Items1")});
            }
            else
            {
                this.cbFunction.Items.AddRange(new object[] {
            this.uires.GetString("cbFunction.Items"),
            this.uires.GetString("cbFunction.Items1"),
            this.uires.GetString("cbFunction.Items2"),
            this.uires.GetString("cbFunction.Items3"),
            this.uires.GetString("cbFunction.Items4"),
            this.uires.GetString("cbFunction.Items5"),
            this.uires.GetString("cbFunction.Items6"),
            this.uires.GetString("cbFunction.Items7"),
            this.uires.GetString("cbFunction.Items8"),
            this.uires.GetString("cbFunction.Items9"),
            this.uires.GetString("cbFunction.Items10"),
            this.uires.GetString("cbFunction.Items11"),
            this.uires.GetString("cbFunction.Items12"),
            this.uires.GetString("cbFunction.Items13"),
            this.uires.GetString("cbFunction.Items14")});
            }
            this.cbFunction.ResumeLayout();
        }

        protected override bool ButtonsVisible()
        {
            return true;
        }

        protected override bool FunctionVisible()
        {
            return true;
        }

        protected override bool OriginalVisible()
        {
            return controller.CurrentSettings.SelectedCU.CodingType == CodingTypeEnum.Original;
        }

        protected override void InitBindings()
        {
            base.InitBindings();

            if (controller.CurrentSettings.SelectedCU is OneXIControlUnit)
            {
                // Orion and Radiocode radio types get the short function list. Any other radio
                // type, and any unit that isn't a OneXIControlUnit, gets the full list.
                switch (((OneXIControlUnit)controller.CurrentSettings.SelectedCU).Type)
                {
                    case Nice.Systems.Protocols.DNP.RadioTypeEnum.Orion:
                    case Nice.Systems.Protocols.DNP.RadioTypeEnum.Radiocode:
                        this.LoadFunctions(true);
                        break;
                    default:
                        this.LoadFunctions(false);
                        break;
                }
            }
            else
            {
                this.LoadFunctions(false);
            }
            if (mode == ModeEnum.Edit)
            {
                // In Edit mode currentRecord must be a OneXIMemoryRecord, or this cast throws
                // InvalidCastException.
                OneXIMemoryRecord mr = (OneXIMemoryRecord)currentRecord;

                // The decode reverses the encoding. For example, Function 3 selects mode index 1
                // and function index 2, and Function 0 selects mode index 0. Setting SelectedIndex
                // from code raises SelectedIndexChanged, which updates cbFunction.Enabled, but it
                // doesn't raise SelectionChangeCommitted, so the chosen function is not reset
                // here.
                if (mr.Function == 0)
                {
                    cbMode.SelectedIndex = 0;
                    cbFunction.SelectedIndex = 0;
                }
                else
                {
                    cbMode.SelectedIndex = 1;
                    cbFunction.SelectedIndex = mr.Function - 1;
                }
                // T4Group and Priority are stored as plain combo indices, with no offset.
                cbT4Group.SelectedIndex = mr.T4Group;
                cbPriority.SelectedIndex = mr.Priority;

                // Buttons and Timetable must each hold at least four entries, one per control.
                var buttons = mr.Buttons;
                rbButton1.Checked = buttons[0];
                rbButton2.Checked = buttons[1];
                rbButton3.Checked = buttons[2];
                rbButton4.Checked = buttons[3];

                var timetable = mr.Timetable;
                cbHour1.Checked = timetable[0];
                cbHour2.Checked = timetable[1];
                cbHour3.Checked = timetable[2];
                cbHour4.Checked = timetable[3];
            }
            else
            {
                // New records default to mode index 1 with the first function, which encodes
                // Function 1.
                cbMode.SelectedIndex = 1;
                cbFunction.SelectedIndex = 0;

                cbT4Group.SelectedIndex = 0;
                cbPriority.SelectedIndex = 0;

                rbButton1.Checked = false;
                rbButton2.Checked = false;
                rbButton3.Checked = false;
                rbButton4.Checked = false;

                cbHour1.Checked = false;
                cbHour2.Checked = false;
                cbHour3.Checked = false;
                cbHour4.Checked = false;

            }
        }

        /// <summary>
        /// The encoding matches FillCurrentRecord. When the function is 0, an all-false button
        /// array is sent no matter which radio button is checked. The timetable is always taken
        /// from the hour checkboxes.
        /// </summary>
        protected override bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes)
        {
            bool[] buttons, timetable;
            byte function = 0, t4Group = 0, priority = 0;

            if (cbMode.SelectedIndex == 0)
                function = 0;
            else
                function = (byte)(cbFunction.SelectedIndex + 1);
            t4Group = (byte)cbT4Group.SelectedIndex;
            priority = (byte)cbPriority.SelectedIndex;

            if (function != 0)
                buttons = new bool[] { rbButton1.Checked, rbButton2.Checked, rbButton3.Checked, rbButton4.Checked };
            else
                buttons = new bool[4];
            timetable = new bool[] { cbHour1.Checked, cbHour2.Checked, cbHour3.Checked, cbHour4.Checked };

            return ((OperaCUController)controller).AddRemote(fromRemote, toRemote, step, description, notes, buttons,
                function, t4Group, priority, timetable);
        }

        /// <summary>
        /// The fields are written before base.FillCurrentRecord runs, so the base class sees the
        /// updated values.
        /// </summary>
        protected override void FillCurrentRecord()
        {
            OneXIMemoryRecord mr = (OneXIMemoryRecord)currentRecord;
            if (cbMode.SelectedIndex == 0)
            {
                mr.Function = 0;
            }
            else
            {
                mr.Function = (byte)(cbFunction.SelectedIndex + 1);
            }
            mr.T4Group = (byte)cbT4Group.SelectedIndex;
            mr.Priority = (byte)cbPriority.SelectedIndex;
            if (mr.Function != 0)
            {
                mr.Buttons = new bool[] { rbButton1.Checked, rbButton2.Checked, rbButton3.Checked, rbButton4.Checked };
            }
            else
            {
                mr.Buttons = new bool[4];
            }
            mr.Timetable = new bool[] { cbHour1.Checked, cbHour2.Checked, cbHour3.Checked, cbHour4.Checked };
            base.FillCurrentRecord();
        }

        /// <summary>
        /// The base fields are filled first. After that, each OneXI field is overwritten only if
        /// its checkbox is ticked, so unticked fields keep the record's existing values.
        /// </summary>
        protected override void FillRecord(MemoryRecord memoryRecord)
        {
            base.FillRecord(memoryRecord);

            OneXIMemoryRecord mr = (OneXIMemoryRecord)memoryRecord;

            if (FunctionsCheck.Checked)
            {
                if (cbMode.SelectedIndex == 0)
                {
                    mr.Function = 0;
                }
                else
                {
                    mr.Function = (byte)(cbFunction.SelectedIndex + 1);
                }
            }
            if (T4GroupCheck.Checked)
            {
                mr.T4Group = (byte)cbT4Group.SelectedIndex;
            }
            if (PriorityCheck.Checked)
            {
                mr.Priority = (byte)cbPriority.SelectedIndex;
            }
            if (ButtonsCheck.Checked)
            {
                // This test reads mr.Function. If FunctionsCheck is unticked, that is the record's
                // existing function rather than the on-screen choice, so the buttons may be
                // cleared or copied based on the stored value.
                if (mr.Function != 0)
                {
                    mr.Buttons = new bool[] { rbButton1.Checked, rbButton2.Checked, rbButton3.Checked, rbButton4.Checked };
                }
                else
                {
                    mr.Buttons = new bool[4];
                }
            }
            if (authGroupCheck.Checked)
            {
                mr.Timetable = new bool[] { cbHour1.Checked, cbHour2.Checked, cbHour3.Checked, cbHour4.Checked };
            }
        }

        /// <summary>
        /// After the base handling, the four button states from the received remote are mirrored
        /// into the radio buttons. Priority is taken only from a OneRemote. As before,
        /// remote.Buttons must hold at least four entries.
        /// </summary>
        protected override void TxReceived()
        {
            base.TxReceived();
            bool[] buttons = remote.Buttons;
            rbButton1.Checked = buttons[0];
            rbButton2.Checked = buttons[1];
            rbButton3.Checked = buttons[2];
            rbButton4.Checked = buttons[3];
            if (remote is OneRemote)
            {
                cbPriority.SelectedIndex = ((OneRemote)remote).Priority;
            }
        }

        /// <summary>
        /// A Comparison for MemoryRecord. A null sorts before any record, two nulls compare equal,
        /// and otherwise the order follows Address.CompareTo.
        /// </summary>
        private static Int32 CompareRecordByAddress(MemoryRecord a, MemoryRecord b)
        {
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (b == null)
                {
                    return 1;
                }
                int retval = a.Address.CompareTo(b.Address);
                return retval;
            }
        }

        private void lblButtons_Click(object sender, EventArgs e)
        {

        }

        private void rbButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by all four button radios. A click ticks ButtonsCheck so that FillRecord copies
        /// the buttons in group edit.
        /// </summary>
        private void rbButton1_Click(object sender, EventArgs e)
        {
            ButtonsCheck.Checked = true;
        }

        /// <summary>
        /// Pressing a control marks its field for copying even if the user then picks the same
        /// value again.
        /// </summary>
        private void cbFunction_MouseDown(object sender, MouseEventArgs e)
        {
            FunctionsCheck.Checked = true;
        }

        private void cbT4Group_MouseDown(object sender, MouseEventArgs e)
        {
            T4GroupCheck.Checked = true;
        }

        /// <summary>
        /// Shared by all four hour checkboxes, which together make up the timetable field.
        /// </summary>
        private void cbHour2_MouseDown(object sender, MouseEventArgs e)
        {
            authGroupCheck.Checked = true;
        }

        private void cbPriority_MouseDown(object sender, MouseEventArgs e)
        {
            PriorityCheck.Checked = true;
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode index 0 means no function, so the function list is locked.
            cbFunction.Enabled = !(cbMode.SelectedIndex == 0);
        }

        private void cbMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised only by user selection. A user mode change
            // therefore resets the function to the first entry, while the programmatic setting in
            // InitBindings keeps the loaded value.
            cbFunction.SelectedIndex = 0;
        }
    }
}
