/*
 * A WinForms panel that shows a control unit's internal memory as a grid of records and passes
 * user actions to a BMController and to the owning BMCUPanel. Init must run before any other
 * member: it stores the controller and base panel, picks a typed BindingList for Flor or BIO
 * coding, and fills the grid. Each operation that changes memory calls the controller first and
 * then rebuilds the grid through UpdateGrid, usually in a finally block so the view is refreshed
 * even when the controller throws. Position and current-record changes in the binding source drive
 * the delete button's enabled state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nice.Windows;
using Nice.BluePC.ControlUnits.BM.Controls;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.BluePC.Remotes.Opera;
using Nice.Windows.Controls;
using Nice.BluePC.Remotes.FlorBIO;

namespace Nice.BluePC.ControlUnits.BM.Controls
{
    public partial class BMMemoryPanel : CUFunctionPanel
    {
        /// <summary>
        /// Assigned only in Init; every member that reaches the controller needs Init to have run
        /// first.
        /// </summary>
        private BMController controller;
        private BMCUPanel basePanel;
        /// <summary>
        /// Row index saved at the start of UpdateGrid and restored after the rebuild, because
        /// clearing the binding source drops the grid's selection.
        /// </summary>
        private int lastSelRow;

        #region Construction
        public BMMemoryPanel()
        {
            this.InitializeComponent();

            this.dgMemory.AutoGenerateColumns = false;
        }

        /// <summary>
        /// The fields are assigned before InitBindings and UpdateGrid because both read the
        /// controller's current settings.
        /// </summary>
        public void Init(BMCUPanel basePanel, ApplicationData data, BMController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);

            this.controller = controller;
            this.basePanel = basePanel;
            
            this.InitBindings();
            this.UpdateGrid();
        }

        /// <summary>
        /// For coding types other than Flor or BIO, the data source is left as it was and
        /// btnReplaceTX keeps its current enabled state.
        /// </summary>
        private void InitBindings()
        {
            if (controller.CurrentSettings.SelectedCU.CodingType == CodingTypeEnum.Flor)
            {
                this.bsMemory.DataSource = new BindingList<FlorMemoryRecord>();
            }
            else if (controller.CurrentSettings.SelectedCU.CodingType == CodingTypeEnum.BIO)
            {
                this.bsMemory.DataSource = new BindingList<BIOMemoryRecord>();
            }

            switch (controller.CurrentSettings.SelectedCU.CodingType)
            {
                case CodingTypeEnum.BIO:
                    this.btnReplaceTX.Enabled = false;
                    break;
                case CodingTypeEnum.Flor:
                    this.btnReplaceTX.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the delete button so it matches the current record when the panel is shown.
        /// </summary>
        public override void Open()
        {
            base.Open();
            this.UpdateToolbar();
        }

        public override void Close()
        {
        }

        public void View()
        {
            this.UpdateGrid();
        }

        public void Edit()
        {
            this.ReadMemory();
        }

        /// <summary>
        /// The finally block keeps the grid in step with memory even if NewMemory throws; the
        /// exception still propagates to the caller.
        /// </summary>
        public void New()
        {
            try
            {
                controller.NewMemory();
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

        private void ReadMemory()
        {
            try
            {
                this.controller.ReadMemory();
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

        /// <summary>
        /// Returns the controller's result unchanged, but the grid is rebuilt whether the copy
        /// succeeds, fails or throws.
        /// </summary>
        public bool Copy()
        {
            try
            {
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

        /// <summary>
        /// Rebuilds every row from memory slots 0 through LastCodeIndex inclusive, so a
        /// LastCodeIndex of 4 gives five rows, including empty slots whose code is 0. BIO memory
        /// hides the Original and RND columns. The labels show MaxCodesNumber in parentheses and
        /// CodesCount as plain text.
        /// </summary>
        private void UpdateGrid()
        {
            try
            {
                if (dgMemory.SelectedRows.Count > 0) this.lastSelRow = dgMemory.SelectedRows[0].Index;
                else this.lastSelRow = 0;
                this.SuspendLayout();

                Memory memory = this.controller.CurrentSettings.InternalMemory;

                if (memory.CodingType == CodingTypeEnum.BIO)
                {
                    this.Original.Visible = false;
                    this.RND.Visible = false;
                }
                else
                {
                    this.Original.Visible = true;
                    this.RND.Visible = true;
                }

                // Clearing and re-adding all records replaces the bound objects, so edits made
                // elsewhere to memory become visible.
                this.bsMemory.Clear();
                for (int i = 0; i <= memory.LastCodeIndex; i++)
                {
                    MemoryRecord rec = memory.GetMemoryRecord(i);
                    this.bsMemory.Add(rec);
                }

                this.lblMemorySize.Text = "(" + memory.MaxCodesNumber + ")";
                this.lblCodesNumber.Text = "" + memory.CodesCount;
            }
            finally
            {
                this.ResumeLayout();
                // Selection is restored only for an index above 0 that still fits the new row
                // count; if the saved row was 0, or the list shrank past it, the grid keeps its
                // default current cell.
                if (this.lastSelRow > 0 && this.lastSelRow < dgMemory.Rows.Count)
                {
                    dgMemory.CurrentCell = dgMemory.Rows[lastSelRow].Cells[0]; 
                }
            }
        }

        public override bool Perform()
        {
            return this.controller.Save();
        }

        /// <summary>
        /// Collects the bound record of every selected row, since full-row selection allows
        /// several, and removes them all in one controller call.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] recs = new MemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                {
                    recs[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
                }
                this.controller.RemoveRemotes(recs);
                this.UpdateGrid();
            }
        }

        private void btnAdd_Click_1(object sender, EventArgs e)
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

        /// <summary>
        /// Uses the binding source's current record rather than the clicked row index; empty slots
        /// with code 0 are not opened for editing.
        /// </summary>
        private void dgMemory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            MemoryRecord rec = (MemoryRecord)this.bsMemory.Current;
            if (rec != null && rec.Code != 0)
            {
                basePanel.EditRecord(rec);
            }
        }

        private void InsertCode()
        {
            this.UpdateGrid();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            basePanel.FindRemote();
        }

        private void bsMemory_CurrentChanged(object sender, EventArgs e)
        {
            this.UpdateToolbar();
        }

        /// <summary>
        /// Delete is enabled only when a current record exists and its code is nonzero; the
        /// designer wires both CurrentChanged and PositionChanged here.
        /// </summary>
        private void UpdateToolbar()
        {
            MemoryRecord rec = (MemoryRecord)this.bsMemory.Current;

            this.btnDelete.Enabled = rec != null && rec.Code != 0;
        }

        /// <summary>
        /// Rows whose Code cell reads "0" get the disabled colour on every cell. Position displays
        /// Address plus one, so address 0 shows as 1. Code and RND values of 0 are shown blank. Any
        /// failure, such as a null value or a failed conversion, is swallowed and the cell keeps
        /// its default formatting.
        /// </summary>
        private void dgMemory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgMemory.Rows[e.RowIndex].Cells[this.Code.Index].Value.ToString() == "0")
                {
                    Color c = BaseStyle.BUTTON_DISABLED_COLOR;
                    e.CellStyle.BackColor = c;
                }

                if (e.ColumnIndex == this.Position.Index)
                {
                    e.Value = Convert.ToInt32(e.Value) + 1;
                }

                if (e.ColumnIndex == this.Code.Index || e.ColumnIndex == this.RND.Index)
                {
                    Int32 temp = Convert.ToInt32(e.Value);

                    if (temp == 0)
                    {
                        e.Value = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts only indexes from 1 to the last row, so index 0 is ignored; the chosen row is
        /// selected and scrolled to the top of the view.
        /// </summary>
        public void SelectMemoryIndex(int index)
        {
            try
            {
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

        /// <summary>
        /// Hands all selected records to the base panel for a single multi-record edit.
        /// </summary>
        private void modifyCodesMenuItem_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] recs = new MemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                {
                    recs[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
                }
                basePanel.EditRecords(recs);
            }
        }

        /// <summary>
        /// Only the first record in SelectedRows is programmed. It is then written back into the
        /// internal memory at its own Address and the grid is rebuilt; this happens whether or not
        /// programming took place.
        /// </summary>
        private void btnReplaceTX_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] recs = new MemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                {
                    recs[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;
                }
                ProgramRemote(recs[0], CodingTypeEnum.Unknown, string.Empty);
                controller.CurrentSettings.InternalCU.InternalMemory.SetMemoryRecord(recs[0].Address, recs[0]);
                this.UpdateGrid();
            }
        }
        /// <summary>
        /// With an Unknown coding the user picks a coding type and remote family in a dialog;
        /// cancelling leaves Unknown, so nothing is programmed. The NiceOneChron branch sets bit
        /// 0x08000000 in Remote.Code only when programming returns true, while the Flor branch sets
        /// it after the call without checking a result. For example, 0x00001234 becomes 0x08001234.
        /// </summary>
        private void ProgramRemote(MemoryRecord rec, CodingTypeEnum codiyng, string remoteFamily)
        {
            if (codiyng == CodingTypeEnum.Unknown)
            {
                SelectRemoteFamilyForm f = new SelectRemoteFamilyForm(this.applicationData, controller, CodingTypeEnum.NiceOneChron);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    codiyng = f.SelectedCodingType;
                    remoteFamily = f.SelectedRemoteFamily;
                }
            }

            switch (codiyng)
            {
                case CodingTypeEnum.Unknown:
                    break;
                case CodingTypeEnum.NiceOneChron:
                    {
                        OperaRemoteController programmer = new OperaRemoteController(this.basePanel, applicationData);
                        programmer.Is868 = false;

                        if (programmer.ProgramRemote(rec.Code, 0, false))
                        {
                            rec.Remote.Code = rec.Remote.Code | 0x08000000;
                        }
                        break;
                    }
                case CodingTypeEnum.Flor:
                    {
                        FlorBIOController programmer = new FlorBIOController(baseForm, applicationData);
                        programmer.ProgramRemote(remoteFamily, rec.Code, 0);
                        rec.Remote.Code = rec.Remote.Code | 0x08000000;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// components holds the binding source and the context menu created by the designer, so
        /// disposing it releases them along with the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
