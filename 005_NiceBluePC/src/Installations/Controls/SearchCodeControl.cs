/*
 * Searches every customer's installation for memory records that match a code, a description
 * fragment or a notes fragment. Each match becomes a row in the FindRemote table, which the grid
 * shows through the binding source, and an entry in a dictionary keyed by a composite string, so
 * GetCurrentResult can map the selected row back to its installation, control unit and memory
 * slot. A second path listens through a radio receiver for a chosen remote family. Once two
 * consecutive receptions agree, it writes the remote's virtual code into the code box, stops
 * listening and runs the same search. Init must run before either path, because it supplies the
 * controller, application data and parent form that both use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Nice.Systems.Configurations.Installations;
using Nice.Systems.ControlUnits;
using static Nice.Systems.ControlUnits.Memory;
using Nice.Systems.Remotes;
using Nice.BluePC.Remotes.Controls;
using Nice.BluePC.Data;
using Nice.Common;
using Nice.Systems;
using Nice.BluePC.IO;

namespace Nice.BluePC.Installations.Controls
{
    public partial class SearchCodeControl : UserControl
    {
        /// <summary>
        /// Used as the source name in the error log entry written by ExecuteSearch.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.Installations.Controls.SearchCodeControl";

#region Events
        /// <summary>
        /// Raised with this control as sender and empty args; a handler can then read the chosen
        /// row through GetCurrentResult.
        /// </summary>
        public event EventHandler ResultDoubleClick;
        /// <summary>
        /// Forwards the grid's SelectionChanged, again with this control as sender.
        /// </summary>
        public event EventHandler SelectionChanged;
#endregion

        #region SearchMemoryRecordFilter

        /// <summary>
        /// Passed to installation.FindRemotes. A criterion is active only when its input is
        /// non-empty (or, for the code, nonzero), and a record must pass every active criterion.
        /// </summary>
        private class SearchMemoryRecordFilter : IMemoryRecordFilter
        {
            #region Variabili di Istanza

            uint code;
            bool codeEnabled;

            string name;
            bool nameEnabled;

            string notes;
            bool notesEnabled;

            #endregion

            #region Costruttori

            /// <summary>
            /// Name and notes are lowercased once here, so IsValid only has to lower the record
            /// side for a case-insensitive substring test; both must be non-null, because ToLower
            /// runs before the emptiness check.
            /// </summary>
            public SearchMemoryRecordFilter(string code, string name, string notes)
            {
                // Empty or "0" both mean no code filter; text that does not parse as uint also
                // leaves the code filter off.
                if (string.IsNullOrEmpty(code) || code.Equals("0"))
                    this.code = 0;
                else
                    uint.TryParse(code, out this.code);
                // "00123" parses to 123 and turns the code criterion on; "abc" fails TryParse,
                // which leaves 0, so the code criterion stays off.
                this.codeEnabled = (this.code != 0);

                this.name = name.ToLower();
                this.nameEnabled = !string.IsNullOrEmpty(name);

                this.notes = notes.ToLower();
                this.notesEnabled = !string.IsNullOrEmpty(notes);
            }

            #endregion

            #region Public Methods

            #region IMemoryRecordFilter Membri di

            public bool IsValid(ControlUnit cu, MemoryRecord record)
            {
                // Either field may match: searching 123 accepts a record whose VirtualCode is 123
                // even if its Code differs.
                if (codeEnabled && (record.Code != code && record.VirtualCode != code))
                    return false;

                if (nameEnabled && !record.Description.ToLower().Contains(name))
                    return false;

                if (notesEnabled && !record.Notes.ToLower().Contains(notes))
                    return false;

                return true;
            }

            /// <summary>
            /// False when all three inputs are empty; ExecuteSearch then does nothing and leaves
            /// the previous results on screen.
            /// </summary>
            public bool IsEnabled
            {
                get
                {
                    return (codeEnabled || nameEnabled || notesEnabled);
                }
            }

            #endregion

            #endregion
        }
        #endregion

        #region SearchResult

        /// <summary>
        /// Identifies one matching memory slot; memoryIndex is the zero-based record address, while
        /// the grid shows it plus one.
        /// </summary>
        public class SearchResult
        {
            #region Attributi di Istanza

            OBoxInstallation installation;
            ControlUnit controlunit;
            int controlUnitIndex;
            int memoryIndex;

            #endregion

            #region Costruttori

            public SearchResult(OBoxInstallation installation, ControlUnit controlunit, int controlUnitIndex, int memoryIndex)
            {
                this.installation = installation;
                this.controlunit = controlunit;
                this.controlUnitIndex = controlUnitIndex;
                this.memoryIndex = memoryIndex;
            }

            #endregion

            #region Proprietà

            public OBoxInstallation Installation
            {
                get
                {
                    return this.installation;
                }
            }

            public ControlUnit ControlUnit
            {
                get
                {
                    return this.controlunit;
                }
            }

            public int ControlUnitIndex
            {
                get
                {
                    return this.controlUnitIndex;
                }
            }

            public int MemoryIndex
            {
                get
                {
                    return this.memoryIndex;
                }
            }

            public string Key
            {
                get
                {
                    return GetKey(installation.DeviceId, installation.Id, controlUnitIndex, memoryIndex);
                }
            }

            /// <summary>
            /// Produces "deviceId-installationId-cuIndex-memoryIndex", for example device "D1", id
            /// 7, unit 0, address 12 gives "D1-7-0-12"; storing and lookup must build it from equal
            /// values.
            /// </summary>
            public static string GetKey(string deviceId, int installationId, int controlUnitIndex, int memoryIndex)
            {
                return String.Format("{0}-{1}-{2}-{3}", deviceId, installationId, controlUnitIndex, memoryIndex);
            }

            #endregion
        }

        #endregion

        #region RemoteCodingType

        /// <summary>
        /// Combo box item that pairs a coding type with the 868/433 band choice; ToString makes the
        /// combo display Description.
        /// </summary>
        private struct RemoteCodingType
        {
            public string Code;
            public string Description;
            public CodingTypeEnum CodingType;
            public bool Is868;

            public RemoteCodingType(string code, string description, CodingTypeEnum codingType, bool is868)
            {
                this.Code = code;
                this.Description = description;
                this.CodingType = codingType;
                this.Is868 = is868;
            }

            public override string ToString()
            {
                return Description;
            }
        }

        #endregion
#region Variabili di Istanza

        /// <summary>
        /// Rebuilt on every search alongside the FindRemote table; GetCurrentResult reads it to
        /// turn a grid row back into a SearchResult.
        /// </summary>
        Dictionary<string, SearchResult> searchResults = new Dictionary<string, SearchResult>();

        ApplicationData applicationData;
        BaseForm parentBaseForm;
        OBoxInstController instController;

        /// <summary>
        /// searchedRemote is the type being listened for and receives the final confirmed decode;
        /// previousRemote keeps only Code (and Rnd) of the last reception for comparison.
        /// </summary>
        Remote searchedRemote = null;
        Remote previousRemote = null;
        /// <summary>
        /// A non-null receiver means listening is active; StartSearchTX refuses to start twice and
        /// StopSearchTX does nothing without it.
        /// </summary>
        RemoteReceiver receiver = null;
        /// <summary>
        /// Counts errors with code 1 in RemoteReceived, reset on each start and after every third
        /// one.
        /// </summary>
        int receiverRetry = 0;

#endregion

#region Costruttori

        public SearchCodeControl()
        {
            InitializeComponent();
        }

#endregion

#region Events

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Stops the receiver and restores the inputs whenever the control is hidden.
            if (!this.Visible)
            {
                // Stop receiving when the control is hidden
                StopSearchTX();
            }
        }

#endregion

#region Public Methods

        /// <summary>
        /// LoadReceptionMode adds combo items each time, so calling Init more than once duplicates
        /// the list.
        /// </summary>
        public void Init(BaseForm parentBaseForm, ApplicationData applicationData)
        {
            this.parentBaseForm = parentBaseForm;
            this.applicationData = applicationData;
            this.instController = new OBoxInstController(parentBaseForm, applicationData);
            LoadReceptionMode();
        }

        /// <summary>
        /// Loads the supported reception modes
        /// </summary>
        private void LoadReceptionMode()
        {
            cbRemoteFamily.Items.Add(new RemoteCodingType("OPERA", ModuleResources.REMOTEFAMILY_OPERA, CodingTypeEnum.OPERA, false));
            // Shares CodingTypeEnum.OPERA with the previous entry; only Is868 differs, and
            // StartSearchTX uses it to pick the radio band.
            cbRemoteFamily.Items.Add(new RemoteCodingType("OPERA_868", ModuleResources.REMOTEFAMILY_OPERA868, CodingTypeEnum.OPERA, true));
            cbRemoteFamily.Items.Add(new RemoteCodingType("MOON", ModuleResources.REMOTEFAMILY_MOM, CodingTypeEnum.MOON, false));
            cbRemoteFamily.Items.Add(new RemoteCodingType("FLOR", ModuleResources.REMOTEFAMILY_FLOR, CodingTypeEnum.FLOR, false));
            cbRemoteFamily.Items.Add(new RemoteCodingType("SMILO", ModuleResources.REMOTEFAMILY_HCS, CodingTypeEnum.HCS, false));
            cbRemoteFamily.Items.Add(new RemoteCodingType("BIO", ModuleResources.REMOTEFAMILY_BIO, CodingTypeEnum.BIO, false));
            cbRemoteFamily.Items.Add(new RemoteCodingType("FLO", ModuleResources.REMOTEFAMILY_FLO, CodingTypeEnum.FLO, false));            
            // Preselects the first family, so a start click finds a selected item.
            cbRemoteFamily.SelectedIndex = 0;
        }

#endregion

#region Private Methods

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ExecuteSearch();
        }

        private void ExecuteSearch()
        {
            SearchMemoryRecordFilter filter = new SearchMemoryRecordFilter(txtCode.Text, txtName.Text, txtNotes.Text);
            if (filter.IsEnabled)
            {
                this.SuspendLayout();
                // Binding is suspended while rows are added and resumed after the try/catch, which
                // swallows errors, so binding and layout are always resumed.
                this.bindingSource.SuspendBinding();
                InstallationsDataSet.FindRemoteDataTable fr = installationsDS.FindRemote;
                // Table and dictionary are cleared together so every grid row has a dictionary
                // entry.
                fr.Clear();
                searchResults.Clear();
                try
                {
                    DataTable customers = instController.GetAllCustomersList();
                    foreach (DataRow dr in customers.Rows)
                    {
                        Customer customer = instController.GetCustomerFromDataRow(dr);
                        // Loads every customer's installation, so the search cost grows with the
                        // number of customers.
                        OBoxInstallation installation = instController.ReadOBoxInstallation(customer.DeviceId, customer.Id);
                        Dictionary<ControlUnit, MemoryRecord[]> result = installation.FindRemotes(filter);
                        if (result.Count > 0)
                        {
                            foreach (ControlUnit cu in result.Keys)
                            {
                                // Position within installation.ControlUnits; stored both in the
                                // row and in the key.
                                int cuIndex = installation.ControlUnits.IndexOf(cu);
                                MemoryRecord[] mrs = result[cu];
                                for (int j = 0; j < mrs.Length; j++)
                                {
                                    int address = mrs[j].Address;
                                    InstallationsDataSet.FindRemoteRow row = fr.NewFindRemoteRow();
                                    row.CustomerDeviceId = customer.DeviceId;
                                    row.CustomerId = customer.Id;
                                    row.CustomerName = customer.Name;
                                    row.ControlUnitIndex = cuIndex;
                                    row.ControlUnitName = cu.Description;
                                    // Shown one-based: address 0 appears as 1, and
                                    // GetCurrentResult subtracts 1 again.
                                    row.MemoryIndex = address + 1;
                                    row.MemoryName = mrs[j].Description;
                                    fr.AddFindRemoteRow(row);
                                    // The key uses the installation's DeviceId and Id, while
                                    // GetCurrentResult rebuilds it from the row's customer fields,
                                    // so those must be equal. A duplicate key makes Add throw,
                                    // which lands in the catch and empties all results.
                                    searchResults.Add(SearchResult.GetKey(installation.DeviceId, installation.Id, cuIndex, address), new SearchResult(installation, cu, cuIndex, address));
                                }
                            }
                        }
                    }
                    if (searchResults.Count == 0)
                    {
                        this.parentBaseForm.ShowMessage(Windows.Forms.MessageTypeEnum.Information, MessageBoxButtons.OK, ModuleResources.search_empty);
                    }
                }
                catch (Exception ex)
                {
                    // Logs the error and discards partial results, so the grid ends empty rather
                    // than half filled.
                    Nice.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "btnSearch_Click", "Errore nella ricerca del telecomando nelle installazioni");
                    fr.Clear();
                    searchResults.Clear();
                }
                this.bindingSource.ResumeBinding();
                this.ResumeLayout();
            }
        }

        private void btnResetSearch_Click(object sender, EventArgs e)
        {
            // "0" is the value the filter treats as no code criterion.
            this.txtCode.Text = "0";
            this.txtName.Text = this.txtNotes.Text = "";
            this.bindingSource.SuspendBinding();
            // Only the grid table is cleared here; searchResults keeps its entries until the next
            // search.
            this.installationsDS.FindRemote.Clear();
            this.bindingSource.ResumeBinding();
        }

        private void DataGridView_DoubleClick(object sender, EventArgs e)
        {
            if (this.ResultDoubleClick != null)
                this.ResultDoubleClick(this, EventArgs.Empty);
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.SelectionChanged != null)
                this.SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns null unless exactly one grid row is selected; with full-row selection,
        /// bindingSource.Current follows that row.
        /// </summary>
        public SearchResult GetCurrentResult()
        {
            SearchResult result = null;
            if (DataGridView.SelectedRows.Count == 1)
            {
                DataRowView row = (DataRowView)this.bindingSource.Current;
                string customerDeviceId = (string)row.Row["CustomerDeviceId"];
                int customerId = (int)row.Row["CustomerId"];
                int controlUnitIndex = (int)row.Row["ControlUnitIndex"];
                // Undoes the +1 applied when the row was filled, giving back the zero-based
                // address used in the key.
                int memoryIndex = (int)row.Row["MemoryIndex"] - 1;
                // The dictionary indexer throws KeyNotFoundException if no entry has this key.
                result = searchResults[SearchResult.GetKey(customerDeviceId, customerId, controlUnitIndex, memoryIndex)];
            }
            return result;
        }
#endregion

        private void btnSearchTXStop_Click(object sender, EventArgs e)
        {
            StopSearchTX();
        }

        private void btnSearchTXStart_Click(object sender, EventArgs e)
        {
            if (cbRemoteFamily.SelectedItem != null)
            {
                // The combo holds only RemoteCodingType items, so the unboxing cast holds.
                RemoteCodingType item = (RemoteCodingType)cbRemoteFamily.SelectedItem;
                StartSearchTX(item.CodingType, item.Is868);
            }
        }

        /// <summary>
        /// Start search
        /// </summary>
        private bool StartSearchTX(CodingTypeEnum codingType, bool is868)
        {
            // Cleared before the running check, so even a refused second start discards the
            // comparison history.
            previousRemote = null;

            // if mode is already started do not start it again
            if (this.receiver != null)
                return false;

            receiverRetry = 0;

            try
            {
                // The band is set before the receiver is created, so receptions use the chosen
                // band.
                if (is868)
                    this.applicationData.Client.OperaRadioDeviceManager.Set868Mode();
                else
                    this.applicationData.Client.OperaRadioDeviceManager.Set433Mode();

                searchedRemote = RemotesFactory.getRemote(codingType);
                this.receiver = new RemoteReceiver(this, this.applicationData, searchedRemote, new RemoteReceiver.RemoteReceivedDelegate(this.RemoteReceived));
                this.receiver.Interval = 500;
                this.receiver.Start();

                // Search inputs and the grid stay disabled while listening; StopSearchTX
                // re-enables the same set.
                txtCode.Enabled = false;
                txtName.Enabled = false;
                txtNotes.Enabled = false;
                cbRemoteFamily.Enabled = false;
                this.DataGridView.Enabled = false;
                btnResetSearch.Enabled = false;
                btnSearch.Enabled = false;

                // Start and Stop swap visibility and z-order, so only one of the pair is visible.
                this.btnSearchTXStart.Visible = false;
                this.btnSearchTXStart.SendToBack();
                this.btnSearchTXStop.Visible = true;
                this.btnSearchTXStop.BringToFront();
            }
            catch
            {
                // Any failure leaves receiver null so a later start can try again; the band switch
                // may already have been applied.
                this.receiver = null;
                return false;
            }
            return true;
        }

        private void StopSearchTX()
        {
            if (this.receiver != null)
            {
                try
                {
                    // The finally clears receiver even if Stop throws; the exception then
                    // propagates and the UI restore below is skipped.
                    this.receiver.Stop();
                }
                finally
                {
                    this.receiver = null;
                }

                searchedRemote = null;
                txtCode.Enabled = true;
                txtName.Enabled = true;
                txtNotes.Enabled = true;
                cbRemoteFamily.Enabled = true;
                this.DataGridView.Enabled = true;
                btnResetSearch.Enabled = true;
                btnSearch.Enabled = true;

                this.btnSearchTXStop.Visible = false;
                this.btnSearchTXStop.SendToBack();
                this.btnSearchTXStart.Visible = true;
                this.btnSearchTXStart.BringToFront();
            }
        }

        /// <summary>
        /// Remote Received
        /// </summary>
        private void RemoteReceived(byte[] buffer)
        {
            bool done = false;
            try
            {
                // Each buffer is decoded into a fresh instance, so searchedRemote changes only on
                // a confirmed match.
                Remote received = RemotesFactory.getRemote(searchedRemote.CodingType);
                received.Decode(buffer);

                // A code of 0 never confirms a match, but it is still stored below as the previous
                // reception.
                if (received.Code > 0)
                {
                    // First reception with code 55 finds previousRemote null, so done is false; a
                    // following reception with code 55 gives true.
                    done = ((object)previousRemote != null) && (received.Code == previousRemote.Code);
                    // With a previous Rnd of 10, only 10, 11 or 12 are accepted; 9 or 13 reject
                    // the match.
                    if (searchedRemote is RollingCodeRemote) // if the remote is of rolling type, check that even rnd is between the previous rnd and the previous rnd + a range (3)
                        done = done && (((RollingCodeRemote)received).Rnd >= ((RollingCodeRemote)previousRemote).Rnd && ((RollingCodeRemote)received).Rnd < (((RollingCodeRemote)previousRemote).Rnd + 3));

                    if (done)
                    {
                        // Decode the last message
                        searchedRemote.Decode(buffer);

                        // Play success beep
                        applicationData.Sound.SuccessBeep();
                    }
                }

                // Stores a fresh copy holding only Code and, for rolling types, Rnd; runs after
                // every decoded reception, matched or not.
                previousRemote = RemotesFactory.getRemote(received.CodingType);
                previousRemote.Code = received.Code;

                if (previousRemote is RollingCodeRemote)
                    ((RollingCodeRemote)previousRemote).Rnd = ((RollingCodeRemote)received).Rnd;
            }
            catch (Exception ex)
            {
                // Ignora errore salvo il timeout
                byte errorCode = 0;
                // Only a BluePCException with error code 1 is counted; every other error is
                // dropped silently.
                if (ex is BluePCException)
                    errorCode = ((BluePCException)ex).ErrorCode;
                if (errorCode == 1)
                {
                    this.receiverRetry++;
                    if (this.receiverRetry == 3) // Al terzo time consecutivo chiedi se si vuole riprovare
                    {
                        // OK restarts the receiver. Cancel leaves it stopped while this.receiver
                        // stays set, so StopSearchTX is still needed to restore the inputs.
                        receiver.Stop();
                        if (this.parentBaseForm.ShowMessage(Windows.Forms.MessageTypeEnum.Warning, MessageBoxButtons.OKCancel, ex.Message) == DialogResult.OK)
                            receiver.Start();
                        this.receiverRetry = 0; // Azzera il contatore
                    }
                }
            }
            finally
            {
                if (done)
                {
                    // The virtual code is written before StopSearchTX re-enables the inputs;
                    // ExecuteSearch then reads it, and the filter matches it against Code or
                    // VirtualCode.
                    txtCode.Text = searchedRemote.VirtualCode.ToString();
                    StopSearchTX();
                    Application.DoEvents();
                    ExecuteSearch();
                }
                // Repaints and pumps messages after every reception, so the display keeps up while
                // listening continues.
                this.Refresh();
                Application.DoEvents();
            }
        }
    }
}
