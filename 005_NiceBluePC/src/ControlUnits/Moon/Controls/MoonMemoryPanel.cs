/*
 * Shows a Moon receiver's memory as a grid with one row per slot and passes each memory operation
 * to the MoonController: read, new, format, file load and save, copy, paste, delete and save. The
 * grid is then rebuilt from the controller's current memory. Init must run before any other call,
 * because it stores the controller and the base panel that every handler uses, and it fills the
 * grid for the first time. Each operation runs inside try/finally, so the grid is rebuilt even
 * when the controller call throws. Adding, searching and editing records are passed on to the
 * MoonCUPanel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nice.Windows.Controls;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.ControlUnits.Moon.Controls
{
    /// <summary>
    /// Memory codes of a Moon receiver: the grid of the slots (code, counter, channels, MOT id,
    /// name and notes) and the buttons that add, find and delete codes.
    /// </summary>
    public partial class MoonMemoryPanel : CUFunctionPanel
    {
        private MoonController controller;
        private MoonCUPanel basePanel;
        /// <summary>
        /// Index of the row selected before the last rebuild. UpdateGrid records it before
        /// replacing the data source and restores it afterwards, so the view stays on the same
        /// slot.
        /// </summary>
        private int lastSelRow;

        #region Construction
        public MoonMemoryPanel()
        {
            this.InitializeComponent();

            // The grid shows only its declared columns, such as Position, Code, Counter and Id.
            // With auto generation it would also add a column for every public property of the
            // bound record type.
            this.dgMemory.AutoGenerateColumns = false;
        }

        public void Init(MoonCUPanel basePanel, ApplicationData data, MoonController controller)
        {
            // The controller must be stored before UpdateGrid runs, because UpdateGrid reads
            // controller.CurrentSettings.
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);

            this.controller = controller;
            this.basePanel = basePanel;

            this.UpdateGrid();
        }
        #endregion

        public override void Open()
        {
            base.Open();
            // Runs after base.Open so that the Delete button matches the record that is current
            // when the panel is shown.
            this.UpdateToolbar();
        }

        public void View()
        {
            this.UpdateGrid();
        }

        public void Edit()
        {
            try
            {
                // UpdateGrid runs in finally, so a failed read still shows whatever memory the
                // controller holds afterwards.
                this.controller.ReadMemory();
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        /// <summary>
        /// setMode gives the new memory the easy programming mode (for MOT memories this also
        /// sets the easy programming password); without it the memory keeps the mode it was
        /// built with.
        /// </summary>
        public void New(bool setMode)
        {
            try
            {
                // The mode is set only when NewMemory returns true and setMode is set. The cast
                // requires the new internal memory to be a MoonMemory.
                if (controller.NewMemory() && setMode)
                {
                    ((MoonMemory)controller.CurrentSettings.InternalMemory).Mode = MoonMemory.ProgrammingModeEnum.Easy;
                }
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        public void Reset()
        {
            try
            {
                controller.FormatMemory();
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        public void ReadFile(string fileName)
        {
            try
            {
                this.controller.ReadFile(fileName);
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        public void WriteFile(string fileName)
        {
            try
            {
                this.controller.WriteFile(fileName);
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        public bool Copy()
        {
            try
            {
                // The finally block rebuilds the grid before the controller's result reaches the
                // caller. Paste below works the same way.
                return controller.Copy();
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        public bool Paste()
        {
            try
            {
                return this.controller.Paste();
            }
            finally
            {
                this.UpdateGrid();
            }
        }

        public override bool Perform()
        {
            // Returns the result of the controller's Save unchanged. This panel adds no check of
            // its own.
            return this.controller.Save();
        }

        /// <summary>
        /// One row per slot from 0 to LastCodeIndex, so a row index is its memory slot. The MOT
        /// id column is shown only for MOT memories.
        /// </summary>
        private void UpdateGrid()
        {
            try
            {
                // The selection is read here, before the data source is replaced, because
                // rebuilding the binding list resets the grid's rows.
                if (dgMemory.SelectedRows.Count > 0) this.lastSelRow = dgMemory.SelectedRows[0].Index;
                else this.lastSelRow = 0;
                this.SuspendLayout();

                Memory memory = this.controller.CurrentSettings.InternalMemory;

                // Must be set before the rows are added, so the Id column's visibility matches the
                // record type bound below.
                this.Id.Visible = memory is MOTMemory;

                // A typed list, as BMMemoryPanel has, so that the grid finds the record columns.
                if (memory is MOTMemory) this.bsMemory.DataSource = new BindingList<MOTMemoryRecord>();
                else this.bsMemory.DataSource = new BindingList<MoonMemoryRecord>();
                // The bound is inclusive. With LastCodeIndex 9 the grid gets 10 rows, slots 0 to
                // 9, and with -1 it gets none.
                for (int i = 0; i <= memory.LastCodeIndex; i++)
                {
                    this.bsMemory.Add(memory.GetMemoryRecord(i));
                }

                // Capacity is shown in parentheses, for example "(1000)", next to the count of
                // stored codes.
                this.lblMemorySize.Text = "(" + memory.MaxCodesNumber + ")";
                this.lblCodesNumber.Text = "" + memory.CodesCount;
            }
            finally
            {
                this.ResumeLayout();
                // Row 0 is excluded, and so is a stored index that no longer fits. If the new
                // memory has 3 rows and row 5 was selected, the grid stays on its default row.
                if (this.lastSelRow > 0 && this.lastSelRow < dgMemory.Rows.Count)
                {
                    dgMemory.CurrentCell = dgMemory.Rows[lastSelRow].Cells[0];
                }
            }
        }

        /// <summary>
        /// Records are returned in the order of SelectedRows, which need not be slot order, and may
        /// include empty slots with Code 0.
        /// </summary>
        private MemoryRecord[] GetSelectedRecords()
        {
            MemoryRecord[] recs = new MemoryRecord[dgMemory.SelectedRows.Count];
            for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
            {
                recs[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
            }
            return recs;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                // Every selected record is passed, whatever its code. The Delete button's enabled
                // state depends only on the current record.
                this.controller.RemoveRemotes(GetSelectedRecords());
                this.UpdateGrid();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            basePanel.AddRemote(false);
        }

        private void btnAddSequence_Click(object sender, EventArgs e)
        {
            basePanel.AddRemote(true);
        }

        private void btnAddAuto_Click(object sender, EventArgs e)
        {
            basePanel.AddRemoteFromTX();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            basePanel.FindRemote();
        }

        private void modifyCodesMenuItem_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                basePanel.EditRecords(GetSelectedRecords());
            }
        }

        private void dgMemory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the binding source's current record rather than e.RowIndex. Double-clicking an
            // empty slot (Code 0) does nothing.
            MemoryRecord rec = (MemoryRecord)this.bsMemory.Current;
            if (rec != null && rec.Code != 0)
            {
                basePanel.EditRecord(rec);
            }
        }

        private void bsMemory_CurrentChanged(object sender, EventArgs e)
        {
            this.UpdateToolbar();
        }

        private void UpdateToolbar()
        {
            MemoryRecord rec = (MemoryRecord)this.bsMemory.Current;
            // Delete is enabled only when the current record holds a code. With no current record
            // it is disabled.
            this.btnDelete.Enabled = rec != null && rec.Code != 0;
        }

        /// <summary>
        /// Empty slots are greyed, addresses shown 1-based, a zero code blank, and the counter as
        /// the report prints it: "###" for unlimited, blank when not set.
        /// </summary>
        private void dgMemory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any exception, for example from a row index outside the bound list, is swallowed,
            // and the cell keeps its default formatting.
            try
            {
                MemoryRecord rec = (MemoryRecord)this.dgMemory.Rows[e.RowIndex].DataBoundItem;
                if (rec.Code == 0)
                {
                    e.CellStyle.BackColor = BaseStyle.BUTTON_DISABLED_COLOR;
                }

                if (e.ColumnIndex == this.Position.Index)
                {
                    // The bound position is the 0-based slot. Slot 0 shows as 1 and slot 9 as 10.
                    e.Value = Convert.ToInt32(e.Value) + 1;
                }
                else if (e.ColumnIndex == this.Code.Index && rec.Code == 0)
                {
                    e.Value = "";
                }
                else if (e.ColumnIndex == this.Counter.Index)
                {
                    // A counter equal to UNLIMITED_COUNTER shows as "###". A counter of 0 or
                    // below, or any counter in an empty slot, is blanked. Other counters keep
                    // their number.
                    int counter = Convert.ToInt32(e.Value);
                    if (counter == MoonMemoryRecord.UNLIMITED_COUNTER)
                        e.Value = "###";
                    else if (rec.Code == 0 || counter <= 0)
                        e.Value = "";
                }
            }
            catch
            {
            }
        }

        public void SelectMemoryIndex(int index)
        {
            try
            {
                // Index 0 and out-of-range indexes are ignored. A valid row becomes the only
                // selected row and is scrolled to the top of the view.
                if (index > 0 && index < this.dgMemory.Rows.Count)
                {
                    this.dgMemory.ClearSelection();
                    this.dgMemory.Rows[index].Selected = true;
                    this.dgMemory.FirstDisplayedScrollingRowIndex = index;
                    this.dgMemory.Refresh();
                }
            }
            catch
            {
                // ignore it
            }
        }
    }
}
