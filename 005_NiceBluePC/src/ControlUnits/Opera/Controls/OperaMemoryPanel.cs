/*
 * Shows the control unit's internal memory of remote codes in a grid and lets the user add,
 * delete, edit, search and reprogram remotes from a toolbar and context menu. Init stores the
 * controller and the parent OperaCUPanel, prepares the binding source and fills the grid. After
 * that, every public hook such as Edit, New, Reset or Paste rebuilds the grid through UpdateGrid
 * from controller.CurrentSettings.InternalMemory. Add, search and edit actions go to the parent
 * panel, and delete goes to the controller. Each change of the current binding-source row
 * re-evaluates which toolbar buttons are enabled. Init must run before Open or any update, because
 * controller and cuPanel stay null until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits.Controls;
using static Nice.BluePC.IO.BluePCClient;
using Nice.BluePC.Remotes.FlorBIO;
using Nice.BluePC.Remotes.Opera;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Windows.Controls;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    public partial class OperaMemoryPanel : CUFunctionPanel
    {
        /// <summary>
        /// Set by Init; it supplies the current settings, the internal memory and the Is868 flag
        /// that gates radio-dependent actions.
        /// </summary>
        private OperaCUController controller;
        /// <summary>
        /// Parent panel that opens the add, edit, search and certificate dialogs for this panel.
        /// </summary>
        private OperaCUPanel cuPanel;
        /// <summary>
        /// Grid row saved by UpdateGrid before the rebuild so the selection can be restored
        /// afterwards.
        /// </summary>
        private int lastSelRow;

        public OperaMemoryPanel()
        {
            this.InitializeComponent();
            // Columns are bound through their DataPropertyName values from the designer, so they
            // must not be regenerated from the record type.
            this.dgMemory.AutoGenerateColumns = false;
        }

        public void Init(OperaCUPanel basePanel, ApplicationData data, OperaCUController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);
            this.controller = controller;
            cuPanel = basePanel;
            // InitBindings must run before UpdateGrid: it gives bsMemory the list that holds the
            // records and sets RND visibility, which CellFormatting reads.
            InitBindings();
            UpdateGrid();
        }

        private void InitBindings()
        {
            // Starts empty; UpdateGrid fills it with one record per memory slot.
            bsMemory.DataSource = new BindingList<OneXIMemoryRecord>();
            // For the 0772S coding type the RND column is hidden, so CellFormatting skips its gold
            // highlight.
            RND.Visible = !(((Device)controller.CurrentSettings.SelectedCU).CodingType == CodingTypeEnum.CodingType_0772S);
        }


        public override void Open()
        {
            base.Open();
            // Button states depend on the current record, so they are recomputed each time the
            // panel opens.
            UpdateToolbar();
        }

        public override void Close()
        {
        }

        /// <summary>
        /// This event handler is fired when device has been successfully saved
        /// </summary>
        public void Edit()
        {
            this.UpdateGrid();
        }

        /// <summary>
        /// This event handler is fired when "New" function has been activated
        /// </summary>
        public void New()
        {
            UpdateGrid();
        }

        /// <summary>
        /// This event handler is fired when device has been reset
        /// </summary>
        public void Reset()
        {
            UpdateGrid();
        }

        /// <summary>
        /// This evet handler is fired when device has been updated
        /// </summary>
        public void UpdatePanel()
        {
            this.UpdateGrid();
        }

        /// <summary>
        /// This event handler is fired when device has been "copied"
        /// </summary>
        public void Copy()
        {
            this.UpdateGrid();
        }

        /// <summary>
        /// This event handler is fired when device has been "pasted"
        /// </summary>
        public void Paste()
        {
            this.UpdateGrid();
        }

        /// <summary>
        /// Rebuilds the grid from the controller's memory, refreshes the capacity and count labels,
        /// and tries to keep the previously selected row.
        /// </summary>
        private void UpdateGrid()
        {
            try
            {
                // Only the first selected row is remembered; with no selection it falls back to 0.
                if (dgMemory.SelectedRows.Count > 0)
                    lastSelRow = dgMemory.SelectedRows[0].Index;
                else
                    lastSelRow = 0;

                this.SuspendLayout();

                Memory memory = controller.CurrentSettings.InternalMemory;
                dgMemory.DataSource = null;

                bsMemory.Clear();
                dgMemory.DataSource = bsMemory;

                // The bound is inclusive, so a LastCodeIndex of 4 yields 5 rows, slots 0 to 4.
                // Slots whose code is 0 are included and shaded by CellFormatting.
                for (int i = 0; i <= memory.LastCodeIndex; i++)
                {
                    MemoryRecord rec = memory.GetMemoryRecord(i);
                    bsMemory.Add(rec);
                }

                // Capacity is shown in parentheses, for example "(1000)", and the stored code
                // count goes in the other label.
                lblMemorySize.Text = "(" + memory.MaxCodesNumber + ")";
                lblCodesNumber.Text = "" + memory.CodesCount;
            }
            finally
            {
                this.ResumeLayout();
                // Row 0 is never restored, because 0 also stands for no selection. An index past
                // the new row count, for example after a delete, is ignored.
                if (lastSelRow > 0 && lastSelRow < dgMemory.Rows.Count)
                    dgMemory.CurrentCell = dgMemory.Rows[lastSelRow].Cells[0];
            }
        }

        /// <summary>
        /// This method may be overriden to perform general useful operations when the control process has been finished 
        /// </summary>
        public override bool Perform()
        {
            // do nothing
            return true;
        }

        /// <summary>
        /// All selected records go to the controller in a single call, and the grid is then rebuilt
        /// so addresses and counts match memory.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] recList = new MemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                    recList[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;

                controller.RemoveRemotes(recList);
                UpdateGrid();
            }
        }

        private void btnAdd_Click_1(object sender, EventArgs e)
        {
            // Passes false; the sequence button passes true to the same parent method.
            cuPanel.AddRemote(false);
        }

        private void btnAddSequence_Click(object sender, EventArgs e)
        {
            cuPanel.AddRemote(true);
        }

        private void btnAddAuto_Click(object sender, EventArgs e)
        {
            // On 868 units the automatic add runs only if the required T2 radio check passes;
            // otherwise it runs directly.
            if (controller.Is868)
            {
                if (applicationData.CheckRequiredRadioType(RadioTypeEnum.BPC_RADIO_T2))
                    cuPanel.AddRemoteFromTX();
            }
            else
                cuPanel.AddRemoteFromTX();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            cuPanel.FindRemote();
        }

        private void dgMemory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the binding source's current record rather than the clicked row. Slots with
            // code 0 are not opened for editing.
            MemoryRecord rec = (MemoryRecord)bsMemory.Current;
            if (rec != null && rec.Code != 0)
                cuPanel.EditRecord(rec);
        }


        /// <summary>
        /// Passes every selected record to the parent panel at once for a bulk edit.
        /// </summary>
        private void modifyCodesMenuItem_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                MemoryRecord[] recList = new MemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                    recList[i] = (MemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;

                cuPanel.EditRecords(recList);
            }
        }

        private void InsertCode()
        {
            UpdateGrid();
        }

        private void bsMemory_CurrentChanged(object sender, EventArgs e)
        {
            UpdateToolbar();
        }

        /// <summary>
        /// Delete needs a current record. Replace needs a non-empty code. Certificate programming
        /// needs the Opera_Cert coding type. Priority replacement needs all three conditions plus a
        /// priority below 3, so a record at priority 2 can be raised once more before the button
        /// disables. Any exception leaves the buttons as they were.
        /// </summary>
        private void UpdateToolbar()
        {
            OneXIMemoryRecord rec = null;

            try
            {
                rec = (OneXIMemoryRecord)bsMemory.Current;
                btnDelete.Enabled = rec != null;
                btnReplaceTX.Enabled = rec != null && rec.Code != 0;
                btnProgramTXCert.Enabled = controller.CurrentSettings.InternalCU.CodingType == CodingTypeEnum.CodingType_Opera_Cert;
                btnReplaceTXPriority.Enabled = (rec != null && rec.Code != 0) && controller.CurrentSettings.InternalCU.CodingType == CodingTypeEnum.CodingType_Opera_Cert && rec.Priority < 3;

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Row shading applies to every cell of the row, and a zero code takes precedence over the
        /// RND value 65535. Position shows Address plus one, so address 0 appears as 1. Code and
        /// RND values of 0 show blank, and an RND of 65535 shows "OFF". Failures, for example from
        /// a null cell value, leave the default formatting.
        /// </summary>
        private void dgMemory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (dgMemory.Rows[e.RowIndex].Cells[Code.Index].Value.ToString() == "0")
                    e.CellStyle.BackColor = BaseStyle.BUTTON_DISABLED_COLOR;
                else if (RND.Visible && dgMemory.Rows[e.RowIndex].Cells[RND.Index].Value.ToString() == "65535")
                    e.CellStyle.BackColor = Color.Gold;
                
                if (e.ColumnIndex == Position.Index)
                    e.Value = Convert.ToInt32(e.Value) + 1;

                if (e.ColumnIndex == Code.Index || e.ColumnIndex == RND.Index )
                {
                    int code = Convert.ToInt32(e.Value);

                    if (code == 0)
                        e.Value = "";

                    if (e.ColumnIndex == RND.Index && code == 65535)
                        e.Value = "OFF";
                }
            }
            catch
            {
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Wired to the priority-replacement button. Only the first selected record is
        /// reprogrammed, with a priority increase and the Opera_Cert coding. The family is
        /// OPERA_868 or OPERA depending on Is868. The record is then written back to memory at its
        /// own address and the grid is rebuilt.
        /// </summary>
        private void btnProgramTX_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                if (controller.Is868)
                {
                    if (!applicationData.CheckRequiredRadioType(RadioTypeEnum.BPC_RADIO_T2))
                        return;
                }

                OneXIMemoryRecord[] recList = new OneXIMemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                    recList[i] = (OneXIMemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;

                ProgramRemote(recList[0], true, CodingTypeEnum.CodingType_Opera_Cert, controller.Is868 ? "OPERA_868" : "OPERA");

                controller.CurrentSettings.InternalCU.InternalMemory.SetMemoryRecord(recList[0].Address, recList[0]);

                UpdateGrid();
            }
        }

        /// <summary>
        /// Passes CodingType_Unknown, so ProgramRemote first asks the user to pick the coding type
        /// and remote family. The priority is left unchanged.
        /// </summary>
        private void btnReplaceTX_Click(object sender, EventArgs e)
        {
            if (dgMemory.SelectedRows.Count > 0)
            {
                if (controller.Is868)
                {
                    if (!applicationData.CheckRequiredRadioType(RadioTypeEnum.BPC_RADIO_T2))
                        return;
                }

                OneXIMemoryRecord[] recList = new OneXIMemoryRecord[dgMemory.SelectedRows.Count];
                for (int i = 0; i < dgMemory.SelectedRows.Count; i++)
                    recList[i] = (OneXIMemoryRecord)dgMemory.SelectedRows[i].DataBoundItem;

                ProgramRemote(recList[0], false, CodingTypeEnum.CodingType_Unknown, string.Empty);

                controller.CurrentSettings.InternalCU.InternalMemory.SetMemoryRecord(recList[0].Address, recList[0]);

                UpdateGrid();
            }
        }

        /// <summary>
        /// If the family dialog is cancelled, the coding type stays Unknown and neither switch case
        /// runs, so the record is untouched. On success both paths OR 0x08000000 into the stored
        /// code, so 0x00001234 becomes 0x08001234. The Opera_Cert path also sets Rnd to 100 and
        /// optionally increments the priority. The O80 path passes the chosen family and the
        /// record's Rnd to FlorBIOController.
        /// </summary>
        private void ProgramRemote(OneXIMemoryRecord rec, bool increasePriority, CodingTypeEnum codiyng, string remoteFamily)
        {
            SelectRemoteFamilyForm frm;

            if (codiyng == CodingTypeEnum.CodingType_Unknown)
            {
                frm = new SelectRemoteFamilyForm(applicationData, controller, CodingTypeEnum.CodingType_Opera_Cert);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    codiyng = frm.SelectedCodingType;
                    remoteFamily = frm.SelectedRemoteFamily;
                }
            }

            switch (codiyng)
            {
                case CodingTypeEnum.CodingType_Opera_Cert:
                    OperaRemoteController rRemoteController = new OperaRemoteController(cuPanel, applicationData);
                    rRemoteController.Is868 = controller.Is868;
                    if (rRemoteController.ProgramRemote(rec.Code, rec.Priority, increasePriority))
                    {
                        if (increasePriority)
                            rec.Priority++;

                        ((RollingCodeRemote)rec.Remote).Rnd = 100;
                        rec.Remote.Code = rec.Remote.Code | 0x08000000u;
                    }
                    break;
                case CodingTypeEnum.CodingType_O80:
                    FlorBIOController frController = new FlorBIOController(this.baseForm, applicationData);
                    if (frController.ProgramRemote(remoteFamily, rec.Code, rec.Rnd))
                        rec.Remote.Code = rec.Remote.Code | 0x08000000u;
                    break;
            }
        }


        /// <summary>
        /// Ctrl+C copies the selected cells to the clipboard. Ctrl+V pastes tab-separated cells and
        /// newline-separated rows starting at the current cell. Pasting stops at the first empty
        /// line or the last row, and cells past the last column are dropped. Each text value is
        /// converted to the target cell's ValueType. Any exception abandons the rest of the paste
        /// silently.
        /// </summary>
        private void dgMemory_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.C)
                {
                    DataObject dataObj = dgMemory.GetClipboardContent();
                    Clipboard.SetDataObject(dataObj);
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    string s = Clipboard.GetText();
                    string[] lines = s.Split('\n');
                    int row = dgMemory.CurrentCell.RowIndex;
                    int col = dgMemory.CurrentCell.ColumnIndex;
                    foreach (string line in lines)
                    {
                        if (row >= dgMemory.RowCount || line.Length <= 0)
                            break;

                        string[] cells = line.Split('\t');
                        for (int i = 0; i < cells.GetLength(0); ++i)
                        {
                            if (col + i >= dgMemory.ColumnCount)
                                break;

                            dgMemory[col + i, row].Value = Convert.ChangeType(cells[i],
                                dgMemory[col + i, row].ValueType);
                        }
                        row++;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Uses the same 868 radio gate as the automatic add before opening the certificate-based
        /// add on the parent panel.
        /// </summary>
        private void btnProgramTXCert_Click(object sender, EventArgs e)
        {
            if (controller.Is868)
            {
                if (applicationData.CheckRequiredRadioType(RadioTypeEnum.BPC_RADIO_T2))
                    cuPanel.AddTXWithCertificate();
            }
            else
                cuPanel.AddTXWithCertificate();
        }

        private void dgMemory_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Selects and scrolls to a row from outside, for example after a search. Like UpdateGrid,
        /// it ignores index 0 and any index beyond the last row.
        /// </summary>
        public void SelectMemoryIndex(int index)
        {
            try
            {
                if (index > 0 && index < dgMemory.Rows.Count)
                {
                    dgMemory.ClearSelection();
                    dgMemory.Rows[index].Selected = true;
                    dgMemory.FirstDisplayedScrollingRowIndex = index;
                    dgMemory.Refresh();
                }
            }
            catch { }
        }
    }
}
