/*
 * Connects the desktop application to a radio receiver control unit over the DNP device link. It
 * finds the device, matches it to a control unit model from the database, checks and programs its
 * keys and PIN, and moves memory codes and settings between the device, a working copy, the
 * clipboard, files and spreadsheets. CurrentSettings.SelectedCU holds the unit read from the
 * device and CurrentSettings.InternalCU the copy the user edits. UpdateControlUnit, ReadMemory,
 * Save and SetInternalCU keep the two in step. Most device failures are caught and turned into an
 * error message and a false result, so callers must check return values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using Nice.BluePC.IO;
using Nice.BluePC.Library;
using Nice.Common;
using Nice.Systems;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.ControlUnits;
using Nice.Systems.Protocols.DNP;
using Nice.Systems.Protocols.DNP.Profiles;
using Nice.Systems.Remotes;
using System.Windows.Forms;
using Nice.Systems.Configurations.ControlUnits.Converters;
using Nice.Windows.Forms;
using Nice.Common.Log;


namespace Nice.BluePC.ControlUnits.Opera
{
    /// <summary>
    /// Controller for one receiver session. It holds a device manager shared with the application
    /// client, a standard profile proxy for identity data, and a radio device proxy that serves
    /// both as control unit manager and memory manager.
    /// </summary>
    public class OperaCUController : CUController
    {
        /// <summary>
        /// Source name passed to CommonLogger in CheckPastedCuPassword and IsPasteEnabled.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.ControlUnits.Opera.OperaCUController";
        /// <summary>
        /// Device manager taken from the application client. Its DMPClient is opened on a device in
        /// the constructor and opened again in GetFirmware on the first device found.
        /// </summary>
        private DNPDeviceManager device;
        /// <summary>
        /// Built once in the constructor over the same device manager. It keeps working after
        /// GetFirmware reopens the client, because it wraps that manager and not a fixed address.
        /// </summary>
        private StandardProfileProxy stdProxy;
        /// <summary>
        /// Replaced by GetFirmware with a new RadioDeviceProxy. Units returned by
        /// SearchControlUnit, and working copies wired later, get whichever instance is current at
        /// that moment.
        /// </summary>
        protected IOneXIControlUnitManager controlUnitManager;
        /// <summary>
        /// Same object as controlUnitManager, cast to IMemoryManager. It is reassigned together
        /// with it so both always refer to one proxy.
        /// </summary>
        protected IMemoryManager memoryManager;
        /// <summary>
        /// Dialog that remembers whether settings, memory codes or both are chosen. ReadMemory and
        /// Save test its ConfigType flags, and InternalPaste and ReadFile set both flags.
        /// </summary>
        private SelectConfigTypeForm configTypeForm;
        /// <summary>
        /// Cleared at the start of each SearchControlUnit and set only after a matching unit has
        /// been built with its memory.
        /// </summary>
        private bool deviceConnected = false;
        /// <summary>
        /// Created once and reused, so CheckKeys can read its AskAgain choice after each showing.
        /// </summary>
        private OperaSetNullKeysForm setNullKeysForm;
        /// <summary>
        /// Result of the last key check run by UpdateControlUnit. While it is false, every update
        /// of a unit with a non-zero MAC checks the keys again.
        /// </summary>
        private bool lastCheckKeysOk = false;
        /// <summary>
        /// Picks the "OPERA_868" or "OPERA" model list in SearchControlUnit, and forces Era64k
        /// coding without a dialog in NewMemory and SetCodingType.
        /// </summary>
        private bool is868 = false;
        private WizardStatusEnum wizardStatus;

        /// <summary>
        /// Exposes the outcome of the last CheckKeys call made through UpdateControlUnit; this
        /// property itself never runs a check.
        /// </summary>
        public bool LastCheckKeysOk
        {
            get
            {
                return this.lastCheckKeysOk;
            }
        }


        /// <summary>
        /// Setting the flag also switches the client's radio device manager to the matching mode,
        /// so the flag and the radio mode never drift apart through this property.
        /// </summary>
        public bool Is868
        {
            get
            {
                return is868;
            }
            set
            {
                is868 = value;
                if (is868)
                    applicationData.Client.OperaRadioDeviceManager.Set868Mode();
                else
                    applicationData.Client.OperaRadioDeviceManager.Set433Mode();
            }
        }

        public WizardStatusEnum WizardStatus
        {
            get { return wizardStatus; }
            set { wizardStatus = value; }
        }

        /// <summary>
        /// Starts with the broadcast address in both parts. A concrete device address is taken
        /// later, when GetFirmware opens the first device it finds.
        /// </summary>
        public OperaCUController(BasePanel parentPanel, ApplicationData applicationData, OperaCUSettings settings)
            : this(parentPanel, applicationData, new DNPAddress(DNPAddress.BROADCAST, DNPAddress.BROADCAST), settings)
        {

        }
        /// <summary>
        /// Opens the client on a device at the given address before building the proxies, because
        /// both proxies are created over the device manager. DefaultRetry is static, so setting it
        /// to 3 affects every BaseProfileProxy, not only this controller's.
        /// </summary>
        public OperaCUController(BasePanel parentPanel, ApplicationData applicationData, DNPAddress address, OperaCUSettings settings)
            : base(parentPanel, applicationData, settings)
        {
            this.configTypeForm = new SelectConfigTypeForm(parentPanel.ParentBaseForm);
            this.device = applicationData.Client.DNPDeviceManager;
            T4Device t4Device = new T4Device();
            t4Device.Address = address;
            device.DMPClient.Open(t4Device);
            this.stdProxy = new StandardProfileProxy(device);
            this.controlUnitManager = new RadioDeviceProxy(device);
            BaseProfileProxy.DefaultRetry = 3;
            memoryManager = (IMemoryManager)controlUnitManager;
            setNullKeysForm = new OperaSetNullKeysForm();
        }

        /// <summary>
        /// Searches for a device with FindDevice(2000, 1) and throws BluePCException(2) when none
        /// answers. The first device found is opened, and the control unit and memory managers are
        /// rebuilt so that later calls go to that address. The firmware string is then read through
        /// the standard proxy.
        /// </summary>
        protected virtual string GetFirmware()
        {
            T4Device[] devices = stdProxy.FindDevice(2000, 1);
            if (devices == null || devices.Length == 0)
                throw new BluePCException(2);

            device.DMPClient.Open(devices[0]);
            this.controlUnitManager = new RadioDeviceProxy(device);
            BaseProfileProxy.DefaultRetry = 3;
            memoryManager = (IMemoryManager)controlUnitManager;
            return this.stdProxy.FirmwareVersion;
        }

        /// <summary>
        /// Asks the radio device proxy for the model. SearchControlUnit uses it only when the
        /// firmware prefix gives no answer.
        /// </summary>
        protected virtual RadioTypeEnum GetRadioType()
        {
            RadioTypeEnum t = this.controlUnitManager.Type;
            return t;
        }

        /// <summary>
        /// Address of the device the client currently has open, which after GetFirmware is the
        /// device found by the search.
        /// </summary>
        private DNPAddress GetAddress()
        {
            return device.DMPClient.Device.Address;
        }
        protected virtual uint GetMACAddress()
        {
            return this.stdProxy.MACAddress;
        }
        private CodingTypeEnum GetCodingType()
        {
            return this.controlUnitManager.CodingType;
        }
        protected virtual string GetDescription()
        {
            return this.stdProxy.Description;
        }

        /// <summary>
        /// Cuts the text to at most 23 characters before writing it; for example, a 30-character
        /// name is stored as its first 23. Null passes through unchanged. The method returns true
        /// whenever the write does not throw; proxy errors surface as exceptions.
        /// </summary>
        protected virtual bool SetDescription(string s)
        {
            if (s != null)
            {
                s = s.Substring(0, Math.Min(s.Length, 23));
            }
            stdProxy.Description = s;
            return true;
        }

        /// <summary>
        /// Identifies the connected receiver. It reads the firmware, derives the model, picks the
        /// first database row of that model, fills it with the device's address, firmware, MAC,
        /// coding type and description, and gives it a new memory object. Any failure, including no
        /// device answering, ends in null. When no row matches, it also returns null and
        /// deviceConnected stays false.
        /// </summary>
        public virtual OneXIControlUnit SearchControlUnit()
        {
            deviceConnected = false;
            errorDetail = null;
            OneXIControlUnit result = null;
            try
            {
                string firmware = "";

                try
                {
                    firmware = GetFirmware();
                }
                catch (Exception ex)
                {
                    // The message is kept in errorDetail before rethrowing. The outer catch
                    // swallows the exception and returns null, so errorDetail is the caller's only
                    // clue to why the search failed.
                    errorDetail = ex.Message;
                    throw ex;
                }

                // Stays 0 when the firmware string is empty, so only a database row whose type is
                // 0 could match.
                RadioTypeEnum type = 0;                

                if (firmware.Length > 0)
                {
                    // The firmware prefix decides the model first: "XU0…" gives Opera_XU02 and
                    // "XH0…" gives Opera_XH04. Any other non-empty firmware falls back to asking
                    // the device.
                    if (firmware.StartsWith("XU0"))
                        type = RadioTypeEnum.Opera_XU02;
                    else if (firmware.StartsWith("XH0"))
                        type = RadioTypeEnum.Opera_XH04;
                    else
                        type = this.GetRadioType();
                }

                // Candidate models come from the 868 or the standard list depending on is868.
                DataTable cuTable = applicationData.DataAccessManager.GetControlUnitsList(CodingTypeEnum.Invalid, is868?"OPERA_868":"OPERA");


                foreach (DataRow r in cuTable.Rows)
                {
                    // The loop stops at the first row whose type equals the detected type, so
                    // later rows of the same type are never used.
                    OneXIControlUnit cu = (OneXIControlUnit)ControlUnitsFactory.getControlUnit(r);
                    if (type == cu.Type)
                    {
                        result = cu;
                        result.ControlUnitManager = this.controlUnitManager;
                        result.Address = GetAddress();
                        result.FirmwareVersion = (string)firmware;
                        result.MACAddress = this.GetMACAddress();
                        // A MAC of 0 only raises a message; the unit is still returned. Other
                        // methods treat MAC 0 specially, for example ShowPasswordDialog skips the
                        // PIN check.
                        if (result.MACAddress == 0)
                        {
                            baseForm.ShowMessage( MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, "Ricevitore non programmato!!! MAC=0");
                        }
                        result.CodingType = this.GetCodingType();
                        result.Description = this.GetDescription();
                        result.OldDescription = result.Description;
                        result.Type = type;
                        // A coding type reported as Invalid is replaced with Era64k, so the memory
                        // built below always has a concrete coding type.
                        if (result.CodingType == CodingTypeEnum.Invalid)
                        {
                            result.CodingType = CodingTypeEnum.Era64k;
                        }
                        break;
                    }
                }
                if (result == null) return null;
                result.InternalMemory = CreateMemory(result.CodingType);
                deviceConnected = true;
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public SelectConfigTypeForm.ConfigTypeEnum GetConfigType()
        {
            return configTypeForm.ConfigType;
        }

        /// <summary>
        /// Compares the four keys stored in the unit with the four keys held by the client. A unit
        /// that matches the blank pattern tested here (three zero keys, the fourth 0xffff) on a
        /// locked client may be given the client's keys, but only if its memory is empty. In every
        /// other case, all four keys must match, or a form lists which ones differ and the method
        /// returns false. Communication errors show a message and return false.
        /// </summary>
        public bool CheckKeys(OneXIControlUnit cu)
        {
            try
            {
                OperaCUSettings s = (OperaCUSettings)CurrentSettings;
                cu.LoadKeys();
                ushort dk = applicationData.Client.GetOperaKey(BluePCClient.DISTRIBUTOR_KEY);
                ushort ik = applicationData.Client.GetOperaKey(BluePCClient.INSTALLER_KEY);
                ushort iak = applicationData.Client.GetOperaKey(BluePCClient.INSTALLATION_KEY);
                ushort alk = applicationData.Client.GetOperaKey(BluePCClient.ALTERA_KEY);

                // If the keys match the blank pattern but the client is not locked, this branch is
                // skipped and the plain comparison below runs, which fails unless the client keys
                // match those values.
                if (cu.DistributorKey == 0 && cu.InstallerKey == 0 && cu.InstallationKey == 0 && cu.AlteraKey == 0xffff && 
                    applicationData.Client.IsLocked())
                {
                    bool setKeys =false;
                    // When prompting is turned off, keys are written without asking. When it is
                    // on, the user's AskAgain choice is stored for the next call.
                    if (applicationData.AskRXKeyProg)
                    {
                        setKeys = setNullKeysForm.ShowDialog() == DialogResult.OK;
                        applicationData.AskRXKeyProg = setNullKeysForm.AskAgain;
                    }
                    else
                        setKeys = true;

                    if (setKeys)
                    {
                        // Keys are written only when the device memory reads as empty. Stored
                        // codes would otherwise remain under keys they were not programmed with.
                        if (this.CheckIfMemoryIsEmpty())
                        {
                            cu.DistributorKey = dk;
                            cu.InstallerKey = ik;
                            cu.InstallationKey = iak;
                            cu.AlteraKey = alk;
                            cu.SaveKeys();
                            return true;
                        }
                        else
                        {
                            baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_keys_not_empty );
                            return false;
                        }
                    }
                    return false;
                }
                else
                {
                    // Each key is compared separately so the invalid-keys form can show exactly
                    // which of the four differ.
                    bool cdk = (cu.DistributorKey == dk);
                    bool cik = (cu.InstallerKey == ik);
                    bool ciak = (cu.InstallationKey == iak);
                    bool calk = (cu.AlteraKey == alk);
                    if (!(cdk && cik && ciak && calk))
                    {
                        OperaInvalidKeysForm k = new OperaInvalidKeysForm(this.applicationData, cdk,cik, ciak,calk);
                        k.ShowDialog();
                        return false;
                    }
                    else
                        return true;
                }

            }
            catch (Exception)
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                return false;
            }
        }

        /// <summary>
        /// Builds a memory for the coding type and wires it to the shared memory manager. It also
        /// attaches the bank-selection handler, which always approves, and the progress handler,
        /// which forwards to the panel. Each call returns a new object with its own subscriptions.
        /// </summary>
        private OneXIMemory CreateMemory(CodingTypeEnum codingType)
        {
            OneXIMemory op_m = ControlUnitsFactory.getOneXIMemory(codingType);
            op_m.CodingType = codingType;
            op_m.MemoryManager = memoryManager;
            op_m.SelectBank += new Memory.SelectBankEventHandler(MemorySelectBank);
            op_m.Progress += new Memory.ProgressEventHandler(Progress);
            return op_m;
        }


        /// <summary>
        /// Forwards memory progress to the parent panel. The cast requires the parent panel to be
        /// an OperaCUPanel, or an InvalidCastException is thrown.
        /// </summary>
        private void Progress(int value, int total)
        {
            ((OperaCUPanel)this.ParentPanel).Progress(value, total);
        }
        /// <summary>
        /// Reads only the first two read/write blocks of the device memory into a new, unwired
        /// memory object, so no progress is shown. It returns true only if that load succeeds and
        /// the memory reports empty. IsEmpty is not called when Load fails. It requires
        /// CurrentSettings.SelectedCU to be set.
        /// </summary>
        public bool CheckIfMemoryIsEmpty()
        {
            OneXIMemory op_m = ControlUnitsFactory.getOneXIMemory(CurrentSettings.SelectedCU.CodingType);
            op_m.MemoryManager = memoryManager;
            if (op_m.Load(op_m.ReadWriteBlockSize*2) && op_m.IsEmpty()  )
            {
                return true;
            }
            return false;
        }

        public override MemoryRecord GetMemoryRecord(Remote r)
        {
            // Each record is bound to the working copy's memory, not to the device unit's.
            MemoryRecord res = new OneXIMemoryRecord(CurrentSettings.InternalMemory);
            if (res!=null)
                res.Remote = r;
            return res;
        }
        /// <summary>
        /// Carries the extra record fields from the long AddRemote overload to FillRecordForInsert.
        /// It keeps the last values set, so a plain five-argument AddRemote call reuses them, and
        /// fails if none were ever set.
        /// </summary>
        private OneXIMemoryRecord addTmpRec;
        /// <summary>
        /// Lets the base fill the common record fields, then copies buttons, function, group,
        /// priority and timetable from addTmpRec.
        /// </summary>
        protected override void FillRecordForInsert(ref MemoryRecord record)
        {
            base.FillRecordForInsert(ref record);
            OneXIMemoryRecord r = (OneXIMemoryRecord)record;
            r.Buttons = addTmpRec.Buttons;
            r.Function = addTmpRec.Function;
            r.T4Group = addTmpRec.T4Group;
            r.Priority = addTmpRec.Priority;
            r.Timetable = addTmpRec.Timetable;
        }

        /// <summary>
        /// Stores the extra fields in addTmpRec before calling the five-argument overload, because
        /// FillRecordForInsert reads them during that call.
        /// </summary>
        public bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes, bool[] buttons, byte function, byte t4Group, byte priority, bool[] timetable)
        {
            this.addTmpRec = new OneXIMemoryRecord(this.CurrentSettings.InternalMemory);
            this.addTmpRec.Buttons = buttons;
            this.addTmpRec.Function = function;
            this.addTmpRec.T4Group = t4Group;
            this.addTmpRec.Priority = priority;
            this.addTmpRec.Timetable = timetable;
            return AddRemote(fromRemote, toRemote, step, description, notes);
        }


        /// Ritorna false se l'utente annulla la formattazione
        public bool NewMemory(bool selectCodingType)
        {
            // When the base formatting is confirmed and selectCodingType is set, the coding type
            // is chosen (Era64k in 868 mode, otherwise by dialog, seeded with the working copy's
            // type). It is written to both the device unit and the working copy, each with its own
            // new memory. The working copy then takes the device unit's keys as its defaults.
            // KeySettingEnabled is set to true even when the base call returns false.
            bool res = base.NewMemory();
            if (res)
            {
                if(selectCodingType)
                {
                    CodingTypeEnum codingType = CodingTypeEnum.Invalid;
                    if (Is868)
                        codingType = CodingTypeEnum.Era64k;
                    else
                    {
                        SelectCodyngTypeForm c = new SelectCodyngTypeForm();
                        c.CodingType = currentSettings.InternalCU.CodingType;
                        c.ShowDialog(baseForm);
                        codingType = c.CodingType;
                    }

                        currentSettings.SelectedCU.CodingType = codingType;
                        currentSettings.InternalCU.CodingType = codingType;
                        currentSettings.SelectedCU.InternalMemory = CreateMemory(codingType);
                        currentSettings.InternalCU.InternalMemory = CreateMemory(codingType);
                }
            }
            if (res)
            {
                OneXIControlUnit cu = (OneXIControlUnit)currentSettings.SelectedCU;
                ((OneXIControlUnit)currentSettings.InternalCU).SetDefaultKeys(cu.DistributorKey, cu.InstallerKey,
                    cu.InstallationKey, cu.AlteraKey);
            }
            OperaCUSettings s = (OperaCUSettings)CurrentSettings;
            s.KeySettingEnabled = true;
            return res;
        }


        /// <summary>
        /// Replaces the working copy with a new unit built from the device unit's coding type
        /// (taken from its memory), type, family, description and product info. It gets a new
        /// memory object and shares the current control unit manager.
        /// </summary>
        public override void InitMemory()
        {
            OneXIMemory oxiMem = (OneXIMemory)currentSettings.SelectedCU.InternalMemory;
            OneXIMemory oxiMemI = CreateMemory(oxiMem.CodingType);
            OneXIControlUnit oxiCU = new OneXIControlUnit();
            oxiCU.CodingType = oxiMem.CodingType;
            oxiCU.Type = ((OneXIControlUnit)currentSettings.SelectedCU).Type;
            oxiCU.Family = currentSettings.SelectedCU.Family;
            oxiCU.Description = currentSettings.SelectedCU.Description;
            oxiCU.ProductInfo = (((OneXIControlUnit)currentSettings.SelectedCU).ProductInfo);
            oxiCU.InternalMemory = oxiMemI;
            oxiCU.ControlUnitManager = this.controlUnitManager;
            CurrentSettings.InternalCU = oxiCU;
        }

        /// <summary>
        /// Reconciles a freshly searched unit with the one in CurrentSettings. If no unit is
        /// selected, it does nothing and returns true. Keys are checked again when the MAC changes
        /// to a non-zero value, or when the last check failed. When the MAC differs, the current
        /// memory is carried over to the new unit through the clipboard, optionally after
        /// formatting it for a different coding type, and the new unit becomes SelectedCU.
        /// </summary>
        public bool UpdateControlUnit(OneXIControlUnit cu)
        {
            try
            {
                if (CurrentSettings.SelectedCU == null)
                    return true; 
                // A raw coding type of 255 from the device, on a unit with a MAC, triggers the
                // interactive coding type choice before anything else.
                if ( ((OneXIControlUnit)currentSettings.SelectedCU).MACAddress!=0 &&  (int)this.controlUnitManager.CodingType == 255)
                {
                    this.SetCodingType(true);
                }
                // Example: the same device with a non-zero MAC and a successful earlier check
                // skips the check; the same device after a failed check is checked again.
                if ((((OneXIControlUnit)currentSettings.SelectedCU).MACAddress != cu.MACAddress && cu.MACAddress != 0 )  ||  (cu.MACAddress!=0  &&  !lastCheckKeysOk)   )
                {
                    lastCheckKeysOk = CheckKeys(cu);
                    if (!lastCheckKeysOk)
                        return false;
                }

                if (((OneXIControlUnit)currentSettings.SelectedCU).MACAddress != cu.MACAddress)
                {
                    bool clearCodes = false;
                    // Differing coding types force the codes to be cleared. Cancelling the warning
                    // aborts the update with false and leaves SelectedCU unchanged.
                    if (cu.CodingType != CurrentSettings.SelectedCU.CodingType)
                    {
                        if (baseForm.ShowMessage(MessageTypeEnum.WarningMessage,MessageBoxButtons.OKCancel,ModuleResources.coding_type_invalid) == DialogResult.OK)
                            clearCodes = true;
                        else
                            return false;
                    }

                    XmlDocument clip = this.applicationData.ControlUnitClipboard;
                    try
                    {
                        //copio la memoria nella clipboard
                        this.Copy();
                        // The device memory is formatted, its coding type set to match the working
                        // copy without a dialog, and the unit searched again, so the paste below
                        // writes into a memory of the right coding type.
                        if (clearCodes)
                        {
                            OneXIMemory memory = this.CreateMemory(CurrentSettings.InternalMemory.CodingType);
                            memory.Format(true);
                            this.SetCodingType(false);
                            cu = SearchControlUnit();
                        }
                        // Passing true skips the paste-type dialog and replaces settings and codes
                        // in full.
                        this.InternalPaste(true);
                    }
                    finally
                    {
                        // Puts back the clipboard content saved before Copy, so the user's own
                        // clipboard survives this transfer even if the paste throws.
                        this.applicationData.ControlUnitClipboard = clip;
                    }
                    CurrentSettings.SelectedCU = cu;
                }
                return true;
            }
            catch (Exception)
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                return false;
            }
        }


        /// <summary>
        /// Chooses a coding type and writes it to the device, to SelectedCU and to a new SelectedCU
        /// memory. In 868 mode it is always Era64k. Otherwise the dialog is seeded with the working
        /// copy's coding type; with showDialog false that seeded value is used as is, so the device
        /// takes the working copy's type. Errors only show a message, so callers carry on.
        /// </summary>
        private void SetCodingType(bool showDialog)
        {
            try
            {
                CodingTypeEnum codingType = CodingTypeEnum.Invalid;
                if (Is868)
                    codingType = CodingTypeEnum.Era64k;
                else
                {
                    SelectCodyngTypeForm c = new SelectCodyngTypeForm();
                    c.CodingType = CurrentSettings.InternalCU.CodingType;
                    if (showDialog)
                        c.ShowDialog(baseForm);
                    codingType = c.CodingType;
                }
                this.controlUnitManager.CodingType = codingType;
                CurrentSettings.SelectedCU.CodingType = codingType;
                CurrentSettings.SelectedCU.InternalMemory = CreateMemory(codingType);
            }
            catch (Exception )
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx  );
            }
        }

        #region trozzamenti

        /// <summary>
        /// Handler attached by CreateMemory and SetInternalCU; it approves every bank switch.
        /// </summary>
        public void MemorySelectBank(ref bool result, int nextBank, Memory.MemoryOperationType opType)
        {
            result = true;
        }

        /// <summary>
        /// The unit checked by the CheckMemoryPassword callback. ShowPasswordDialog sets it before
        /// opening the dialog.
        /// </summary>
        private OneXIControlUnit checkPswCu;
        /// <summary>
        /// Validation callback for the password dialog. The text must parse as an unsigned integer;
        /// non-numeric input or a device error shows the connection error message and returns
        /// false.
        /// </summary>
        private bool CheckMemoryPassword(string password)
        {
            try
            {
                return checkPswCu.CheckPIN(uint.Parse(password));
            }
            catch
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                return false;
            }
        }

        /// <summary>
        /// Units with MAC 0 pass without any check. Otherwise the PIN stored in the working copy is
        /// tried first, and the dialog appears only if the device rejects it. After a successful
        /// dialog the unit's PIN is copied into the working copy, so the next call passes silently.
        /// Cancelling returns false.
        /// </summary>
        public bool ShowPasswordDialog(OneXIControlUnit m)
        {
            bool res = true;
            if (m.MACAddress == 0)
                return true;

            checkPswCu = m;
            if (!m.CheckPIN(((OneXIControlUnit)currentSettings.InternalCU).PIN))
            {
                InputPasswordForm f = new InputPasswordForm(CheckMemoryPassword);
                f.Password = "" + m.PIN;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    res = true;
                    ((OneXIControlUnit)currentSettings.InternalCU).PIN = m.PIN;
                }
                else
                {
                    res = false;
                }
            }
            return res;
        }

        #endregion

        /// <summary>
        /// Ritorna false se l'utente annulla la lettura
        /// </summary>
        /// <returns></returns>
        public override bool ReadMemory()
        {
            // If the read dialog is not confirmed, the method returns true without reading. After
            // the PIN gate, codes are read when the MemoryCodes flag is set. Key setting is
            // allowed only when no codes are present; when codes are not read, the device memory
            // is tested for emptiness instead.
            try
            {
                if (configTypeForm.ShowRead() == System.Windows.Forms.DialogResult.OK)
                {
                    bool res = this.ShowPasswordDialog((OneXIControlUnit)this.CurrentSettings.SelectedCU);
                    if (res)
                    {
                        if ((SelectConfigTypeForm.ConfigTypeEnum.MemoryCodes & configTypeForm.ConfigType) != 0)
                        {
                            res = base.ReadMemory();
                            if (res)
                            {
                                OperaCUSettings s = (OperaCUSettings)CurrentSettings;
                                s.KeySettingEnabled = (CurrentSettings.InternalMemory.CodesCount == 0);
                            }
                        }
                        else
                        {
                            OperaCUSettings s = (OperaCUSettings)CurrentSettings;
                            s.KeySettingEnabled = CheckIfMemoryIsEmpty();
                        }
                        // Settings are loaded into the working copy only if the code step
                        // succeeded. A successful load clears IsNew, so a later Save does not ask
                        // to overwrite and format.
                        if (res && ((SelectConfigTypeForm.ConfigTypeEnum.Settings & configTypeForm.ConfigType) != 0))
                        {
                            try
                            {
                                ParentPanel.ShowWaitPanel(ModuleResources.loading, false);
                                res = ((OneXIControlUnit)this.CurrentSettings.InternalCU).LoadSettings();
                                if (res)
                                {
                                    CurrentSettings.InternalMemory.IsNew = false;
                                }

                            }
                            finally
                            {
                                ParentPanel.HideWaitPanel();
                            }
                        }
                        // Dirty flags are cleared only after every chosen part has loaded, so a
                        // partial failure leaves them as they were.
                        if (res)
                        {
                            CurrentSettings.InternalMemory.IsDirty = false;
                            CurrentSettings.InternalMemory.IsHeaderDirty = false;
                            MergeNames();
                        }
                    }
                    return res;
                }
                return true;
            }
            catch (Exception)
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                return false;
            }
        }

        private void MergeNames()
        {
        }

        /// <summary>
        /// Formatting is allowed only after the same PIN gate used for reading and saving.
        /// </summary>
        public override bool FormatMemory()
        {
            try
            {
                bool res = this.ShowPasswordDialog((OneXIControlUnit)this.CurrentSettings.SelectedCU);
                if (res)
                {
                    res = base.FormatMemory();
                }
                return res;
            }
            catch
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                return false;
            }
        }

        /// <summary>
        /// Ritorna false se l'utente annulla la lettura o se c'è un errore
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            // The wait panel is shown before the write dialog and hidden in the finally on every
            // path. If the dialog is not confirmed, the method returns true without writing.
            try
            {
                this.ParentPanel.ShowWaitPanel(ModuleResources.wait);
                if (configTypeForm.ShowWrite() == DialogResult.OK)
                {
                    // Taken before the PIN gate; it is the device unit's memory, used only for the
                    // overwrite format below.
                    OneXIMemory op_m = (OneXIMemory)CurrentSettings.SelectedCU.InternalMemory;
                    bool res = this.ShowPasswordDialog((OneXIControlUnit)this.CurrentSettings.SelectedCU);
                    if (res)
                    {
                        // A new working memory, for example one set by a paste, first needs
                        // confirmation. The device memory is then formatted and its coding type
                        // set from the working copy. Cancelling the confirmation returns false.
                        if (CurrentSettings.InternalMemory.IsNew)
                        {
                            if (baseForm.ShowMessage(MessageTypeEnum.InformationMessage, MessageBoxButtons.OKCancel, ModuleResources.confirm_overwrite) == DialogResult.OK)
                            {
                                res = op_m.Format(true, FormatTypeEnum.FormatMemory);
                                this.SetCodingType(false);
                            }
                            else
                                res = false;
                        }
                        else
                            res = true;

                        // After a successful code write, key setting stays enabled only while the
                        // working memory holds no codes.
                        if (res && (SelectConfigTypeForm.ConfigTypeEnum.MemoryCodes & configTypeForm.ConfigType) != 0)
                        {
                            res = base.Save();
                            if (res)
                            {
                                OperaCUSettings s = (OperaCUSettings)CurrentSettings;
                                s.KeySettingEnabled = (CurrentSettings.InternalMemory.CodesCount == 0);
                            }
                        }
                        // The description is written to the device only when it differs from the
                        // device unit's, and is cut to 23 characters by SetDescription. After
                        // that, the device unit's copy is updated and the remaining settings are
                        // saved.
                        if (res && (SelectConfigTypeForm.ConfigTypeEnum.Settings & configTypeForm.ConfigType) != 0)
                        {
                            if (!((OneXIControlUnit)currentSettings.InternalCU).Description.Equals(((OneXIControlUnit)currentSettings.SelectedCU).Description))
                            {
                                res = SetDescription(((OneXIControlUnit)currentSettings.InternalCU).Description);
                            }
                            if (res)
                            {
                                ((OneXIControlUnit)currentSettings.SelectedCU).Description = ((OneXIControlUnit)currentSettings.InternalCU).Description;
                                res = ((OneXIControlUnit)currentSettings.InternalCU).SaveSettings();
                            }
                        }
                    }
                    return res;
                }
                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx + ". " + ex.Message);
                return false;
            }
            finally
            {
                this.ParentPanel.HideWaitPanel();
            }
        }

        /// <summary>
        /// Resetting the keys on the device is refused unless the activation key allows it or the
        /// device memory reads as empty.
        /// </summary>
        public void ResetKeys()
        {
            try
            {
                if (!applicationData.ActivationKey.RXResetKeys && !CheckIfMemoryIsEmpty())
                {
                    baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_keys_not_empty );
                    return;
                }
                ((OneXIControlUnit)CurrentSettings.SelectedCU).ResetKeys();
            }
            catch
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
            }
        }

        /// <summary>
        /// The old-PIN field is disabled when the device unit's PIN is 0. On success, the new PIN
        /// and its enabled state are copied into the working copy so that later PIN checks pass. A
        /// failed change throws change_pin_error, and the inner catch shows it. The outer finally
        /// hides the wait panel even when it was never shown.
        /// </summary>
        public void ChangePassword()
        {
            try
            {
                try
                {
                    OperaCUChangePINForm f = new OperaCUChangePINForm(this.baseForm);
                    f.txtOldPin.Enabled = !(((OneXIControlUnit)CurrentSettings.SelectedCU).PIN == 0);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        ParentPanel.ShowWaitPanel(ModuleResources.wait);
                        if (((OneXIControlUnit)CurrentSettings.SelectedCU).ChangePIN(f.OldPIN, f.NewPIN))
                        {
                            ((OneXIControlUnit)this.CurrentSettings.InternalCU).PIN = ((OneXIControlUnit)this.CurrentSettings.SelectedCU).PIN;
                            ((OneXIControlUnit)this.CurrentSettings.InternalCU).PinEnabled = ((OneXIControlUnit)this.CurrentSettings.SelectedCU).PinEnabled;
                        }
                        else
                        {
                            throw new Exception(ModuleResources.change_pin_error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ex.Message);
                }
            }
            finally
            {
                this.ParentPanel.HideWaitPanel();
            }

        }
        /// <summary>
        /// The unit being checked by CheckPastedCuPassword. It is set and cleared by
        /// CheckCUPassword around the dialog.
        /// </summary>
        private ControlUnit tmpPaste;
        /// <summary>
        /// Validation callback for pasted units. OneXI units compare the entered number with their
        /// PIN, BM units ask their memory to check it, and other types are logged and rejected.
        /// Unparsable input returns false.
        /// </summary>
        private bool CheckPastedCuPassword(string psw)
        {
            bool ret;
            try
            {
                if (tmpPaste is OneXIControlUnit)
                {
                    ret = ((OneXIControlUnit)tmpPaste).PIN == int.Parse(psw);
                }
                else if (tmpPaste is BMControlUnit)
                {
                    ret = ((BMMemory)tmpPaste.InternalMemory).CheckPassword(int.Parse(psw));
                }
                else
                {
                    CommonLogger.Warn(CLASS_NAME, "CheckPastedCuPassword", "Check password not implemented [{0}]", tmpPaste.GetType().FullName);
                    ret = false;
                }
            }
            catch 
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Guards pasted or loaded units. OneXI units with PIN 0, and BM units whose memory
        /// password is 0 or 0xffff, pass without a dialog. Other OneXI or BM units need the
        /// password dialog, and any other type passes. Exceptions return false, and tmpPaste is
        /// cleared in every case.
        /// </summary>
        protected override bool CheckCUPassword(ControlUnit cu)
        {
            try
            {
                tmpPaste = cu;
                if (cu is OneXIControlUnit)
                {
                    OneXIControlUnit op = cu as OneXIControlUnit;
                    if (op.PIN == 0)
                        return true;
                    InputPasswordForm f = new InputPasswordForm(CheckPastedCuPassword);
                    return f.ShowDialog() == DialogResult.OK;
                }
                else if (cu is BMControlUnit)
                {
                    BMMemory op = cu.InternalMemory as BMMemory;
                    if (op.Password == 0 || op.Password == 0xffff)
                        return true;
                    InputPasswordForm f = new InputPasswordForm(CheckPastedCuPassword);
                    return f.ShowDialog() == DialogResult.OK;
                }
                return true;                
            }
            catch 
            {
                return false;
            }
            finally
            {
                tmpPaste = null;
            }
        }


        /// <summary>
        /// Installs an imported unit as the working copy. With replaceAll false, the paste dialog
        /// chooses settings, codes and merge; with replaceAll true, all are taken and codes replace
        /// rather than merge. SMXI and BM units are converted; OneXI units must share the working
        /// copy's family and, on XU04 or XH04 targets, also be XU04 or XH04. A cancelled dialog, a
        /// failed check or a rejected password returns false.
        /// </summary>
        private bool SetInternalCU(ControlUnit newCU, bool replaceAll)
        {
            bool ret = replaceAll  || pasteTypeForm.ShowDialog(baseForm) == DialogResult.OK;
            if (ret)
            {
                OneXIControlUnit cu = null;
                if (newCU is SMXIControlUnit)
                {
                    cu = OXIConverter.Convert((SMXIControlUnit)newCU);
                }
                else if (newCU is BMControlUnit)
                {
                    cu = OXIConverter.Convert((BMControlUnit)newCU);
                } else if (newCU is OneXIControlUnit)
                {
                    if (newCU.Family != CurrentSettings.InternalCU.Family)
                    {
                        baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_invalid_cod_type + " " + newCU.Family );
                        return false;
                    }
                    RadioTypeEnum typeSelectedCuEscluared = ((OneXIControlUnit)currentSettings.InternalCU).Type;
                    RadioTypeEnum typeImportExcluared = ((OneXIControlUnit)newCU).Type;

                    if (typeSelectedCuEscluared == RadioTypeEnum.Opera_XU04 || typeSelectedCuEscluared == RadioTypeEnum.Opera_XH04)
                    {
                        if (typeImportExcluared != RadioTypeEnum.Opera_XU04 && typeImportExcluared != RadioTypeEnum.Opera_XH04)
                        {
                            baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK,
                                String.Format("Attenzione: impossibile procedere con caricamento dati da Modello diverso [{0}]." , ((OneXIControlUnit)newCU).ProductInfo) );
                            return false;
                        }
                    }
                    cu = (OneXIControlUnit)newCU;
                }

                if (CheckCUPassword(newCU))
                {
                    bool s = replaceAll || (pasteTypeForm.LoadType & SelectPasteTypeForm.LoadTypeEnum.Settings) != 0;
                    bool m = replaceAll || (pasteTypeForm.LoadType & SelectPasteTypeForm.LoadTypeEnum.MemoryCodes) != 0;
                    bool add = !replaceAll && (pasteTypeForm.MemoryLoadType & SelectPasteTypeForm.MemoryLoadTypeEnum.Merge ) != 0;

                    // Keeps the working copy as it was before the import, because the settings
                    // step below may replace currentSettings.InternalCU and the memory choices
                    // still need the old memory.
                    OneXIControlUnit external = (OneXIControlUnit)currentSettings.InternalCU;
                    if (s)
                    {
                        // The imported settings are applied, but the current product info is kept.
                        cu.ProductInfo = external.ProductInfo ;
                        currentSettings.InternalCU = cu;
                    }
                    if (m)
                    {
                        // Merge example: with the current memory holding codes A and B and the
                        // import holding B and C, B's description and notes are updated, and C
                        // gets address -1 and is added.
                        if (add)
                        {
                            int index = -1;
                            foreach (MemoryRecord r in ((OneXIControlUnit)cu).InternalMemory.RecordList )
                            {
                                if ((index = external.InternalMemory.FindMemoryRecord(r))!=-1)
                                {
                                    MemoryRecord r2=  external.InternalMemory.GetMemoryRecord(index);
                                    r2.Remote.Description = r.Description;
                                    r2.Notes = r.Notes;
                                }
                                else
                                {
                                    r.Address = -1;
                                    external.InternalMemory.AddMemoryRecord(r, true);
                                }
                            }
                            currentSettings.InternalCU.InternalMemory = external.InternalMemory;
                        }
                        else
                        {
                            currentSettings.InternalCU.InternalMemory = cu.InternalMemory;
                        }
                    }
                    else
                    {
                        // When codes are not chosen, the old memory is kept even if the settings
                        // were replaced.
                        currentSettings.InternalCU.InternalMemory = external.InternalMemory;
                    }
                    //modifica per nome impianto
                    currentSettings.InternalCU.Description = cu.Description;
                    // The description always follows the imported unit. IsNew set to true makes
                    // the next Save ask for confirmation and format the device first.
                    currentSettings.InternalCU.InternalMemory.IsNew = true;
                    ((OneXIControlUnit)currentSettings.InternalCU).ControlUnitManager = this.controlUnitManager;
                    currentSettings.InternalCU.InternalMemory.MemoryManager = memoryManager;
                    // Removing each handler before adding it keeps a memory that was already wired
                    // from being subscribed twice.
                    currentSettings.InternalCU.InternalMemory.SelectBank -= new Memory.SelectBankEventHandler(MemorySelectBank);
                    currentSettings.InternalCU.InternalMemory.SelectBank += new Memory.SelectBankEventHandler(MemorySelectBank);
                    currentSettings.InternalCU.InternalMemory.Progress -= new Memory.ProgressEventHandler(Progress);
                    currentSettings.InternalCU.InternalMemory.Progress += new Memory.ProgressEventHandler(Progress);
                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true whatever the base copy does.
        /// </summary>
        public override bool Copy()
        {
            base.Copy();
            return true;
        }

        /// <summary>
        /// PasteWithoutAsk decides whether the paste dialog is skipped and everything is replaced.
        /// </summary>
        public override bool Paste()
        {            
            return InternalPaste(PasteWithoutAsk ) ;
        }

        /// <summary>
        /// Sets both config flags so that a following Save writes settings and codes. The clipboard
        /// XML is then deserialized and handed to SetInternalCU. Errors are shown through
        /// GetMemoryError and return false.
        /// </summary>
        private bool InternalPaste(bool replaceAll)
        {
            try
            {
                configTypeForm.ConfigType = SelectConfigTypeForm.ConfigTypeEnum.Settings | SelectConfigTypeForm.ConfigTypeEnum.MemoryCodes;
                CUSerializer cus = new CUSerializer();
                return SetInternalCU(cus.GetControlUnit(this.applicationData.ControlUnitClipboard),replaceAll );
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, this.GetMemoryError(ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Allows paste only for these clipboard-to-working-copy coding combinations: BM or SMXI
        /// Roll into Era64k, SMXI Fix into Fix, and any DNPControlUnit with the same coding type.
        /// An empty clipboard, a null result or a deserialization error returns false; errors are
        /// logged.
        /// </summary>
        public override bool IsPasteEnabled()
        {
            if (this.applicationData.ControlUnitClipboard != null)
            {
                try
                {
                    CUSerializer cus = new CUSerializer();
                    ControlUnit c2 = cus.GetControlUnit(this.applicationData.ControlUnitClipboard);
                    if (c2 == null)
                        return false;

                    //Caso Opera->Opera4
                    if (c2 is BMControlUnit && c2.CodingType == CodingTypeEnum.Roll &&
                        CurrentSettings.InternalCU.CodingType == CodingTypeEnum.Era64k)  
                        return true;
                    //Caso Opera->Opera4
                    if (c2 is SMXIControlUnit && c2.CodingType == CodingTypeEnum.Roll &&
                        CurrentSettings.InternalCU.CodingType == CodingTypeEnum.Era64k)       
                        return true;
                    //Caso Eoo->Eoo
                    if (c2 is SMXIControlUnit && c2.CodingType == CodingTypeEnum.Fix  &&
                        CurrentSettings.InternalCU.CodingType == CodingTypeEnum.Fix)       
                        return true;
                    //Caso Opera4->Opera4
                    if (c2 is DNPControlUnit  && c2.CodingType == CurrentSettings.InternalCU.CodingType )
                        return true;

                    return false;
                }
                catch (Exception exc)
                {
                    CommonLogger.Error(exc, CLASS_NAME, "IsPasteEnabled", "Errore nel controllo della clipboard");
                    return false;
                }
            }
            else
                return false;

        }

        /// <summary>
        /// Extensions ending in "COR", in any letter case, are read as BM memory with Roll coding.
        /// This branch returns true once the file is read, whatever SetInternalCU decides. Other
        /// files go through ReadFromFile, and both config flags are set only when SetInternalCU
        /// accepts the unit.
        /// </summary>
        public bool ReadFile(string fileName)
        {
            if (Path.GetExtension(fileName).ToUpper().EndsWith("COR"))
            {
                try
                {
                    BMFileReadWrite bmFileReadWrite = new BMFileReadWrite();
                    BMMemory bmMemory = bmFileReadWrite.ReadFlorMemory(fileName);
                    if (bmMemory == null)
                    {
                        throw new Exception(ModuleResources.error_read_file);
                    }
                    BMControlUnit bmcu = new BMControlUnit();
                    bmcu.CodingType = CodingTypeEnum.Roll;
                    bmcu.InternalMemory = bmMemory;
                    this.SetInternalCU(bmcu, false);
                    return true;
                }
                catch (Exception ex)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, GetMemoryError(ex.Message));
                    return false;
                }
            }
            else
            {
                try
                {
                    ControlUnit c = this.ReadFromFile(fileName);
                    if (c != null)
                    {
                        if (SetInternalCU(c, false))
                        {
                            configTypeForm.ConfigType = SelectConfigTypeForm.ConfigTypeEnum.Settings | SelectConfigTypeForm.ConfigTypeEnum.MemoryCodes;
                            return true;
                        }
                        else return false;
                    }
                    else
                        return false;

                }
                catch (Exception ex)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Imports codes from the first sheet of a spreadsheet through the Jet OLE DB provider.
        /// IMEX=1 makes the provider read mixed-type columns as text. Columns are: code, name,
        /// notes, button/function list, group, priority, and four "X" timetable marks. Reading
        /// stops at the first row with an empty first column. An error stops the import, but
        /// records already added stay. The finally hides the wait panel and closes the reader.
        /// </summary>
        public void LoadFromExcel(string fileName)
        {
            OleDbDataReader odd = null;
            try
            {

                ParentPanel.ShowWaitPanel(ModuleResources.loading, false);
                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                builder.DataSource = fileName;
                builder["Extended Properties"] = "Excel 8.0;IMEX=1;";
                string ConnectString = builder.ConnectionString;
                // Closing brackets are removed from the sheet name so it can be quoted in square
                // brackets.
                string sql = "Select * from [" + OperaCUController.GetExcelSheetNames(fileName)[0].Replace("]", "") + "]";
                OleDbConnection odc = new OleDbConnection(ConnectString);
                odc.Open();
                OleDbCommand cmd = new OleDbCommand(sql, odc);
                // CloseConnection ties the connection to the reader, so closing the reader in the
                // finally also closes the connection.
                odd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                int i = 0;
                int m = 0;

                while (odd.Read() && odd[0].ToString() != null && odd[0].ToString().Trim().Length > 0)
                {
                    uint code = uint.Parse(odd[0].ToString());
                    string name = odd[1].ToString();
                    string notes = odd[2].ToString();

                    string grp = odd[3].ToString();

                      
                    try
                    {
                        // An unparsable group or priority cell becomes 0 instead of stopping the
                        // import.
                        i = int.Parse(odd[4].ToString());
                    }
                    catch
                    {
                        i = 0;
                    }
                    try
                    {
                        m = int.Parse(odd[5].ToString());
                    }
                    catch { m = 0; }
                    bool f1 = odd[6].ToString().Equals("X", StringComparison.InvariantCultureIgnoreCase);
                    bool f2 = odd[7].ToString().Equals("X", StringComparison.InvariantCultureIgnoreCase);
                    bool f3 = odd[8].ToString().Equals("X", StringComparison.InvariantCultureIgnoreCase);
                    bool f4 = odd[9].ToString().Equals("X", StringComparison.InvariantCultureIgnoreCase);

                    // The list cell holds ';'-separated "button,function" pairs, and each pair
                    // makes its own record. For example, "1,5;3,2" adds one record with button 1
                    // and function 5, and another with button 3 and function 2. A row with an
                    // empty list adds nothing.
                    if (grp != null && grp.Trim().Length > 0)
                    {
                        string[] ss = grp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                        if (ss != null && ss.Length > 0)
                        {
                            for (int j = 0; j < ss.Length; j++)
                            {
                                string sss = ss[j];
                                string[] sss2 = sss.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                int but = int.Parse(sss2[0]);
                                byte funct = byte.Parse(sss2[1]);

                                OneXIMemoryRecord r = this.CreateXlsRecord(code, name, notes, false, false, false, false, 0, i, m, f1, f2, f3, f4);
                                // A button number from 1 to 4 sets just that button; any other
                                // number leaves all four cleared.
                                r.Buttons[0] = (but == 1);
                                r.Buttons[1] = (but == 2);
                                r.Buttons[2] = (but == 3);
                                r.Buttons[3] = (but == 4);
                                r.Function = funct;
                                // Records whose code fails the remote's validity check are skipped
                                // silently.
                                if (r.Remote.IsCodeValid())
                                {
                                    CurrentSettings.InternalMemory.AddMemoryRecord(r, true);
                                }
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ex.Message);
            }
            finally
            {
                this.ParentPanel.HideWaitPanel();
                if (odd != null)
                {
                    odd.Close();
                }
            }
        }

        /// <summary>
        /// Builds a record bound to the working memory, with a new remote whose Rnd is fixed at
        /// 100. Group and priority are cast to byte; in an unchecked context, only the low 8 bits
        /// are kept, so 300 becomes 44.
        /// </summary>
        private OneXIMemoryRecord CreateXlsRecord(uint code, string name, string notes, bool b1, bool b2, bool b3, bool b4, byte fn, int t4Group, int priority, bool f1, bool f2, bool f3, bool f4)
        {
            OneXIMemoryRecord r = new OneXIMemoryRecord(CurrentSettings.InternalMemory);
            OneRemote re = new OneRemote();
            re.Code = code;
            re.Rnd = 100;
            re.Description = name;
            r.T4Group = (byte)t4Group;
            r.Priority = (byte)priority;
            r.Remote = re;
            r.Notes = notes;
            r.Timetable[0] = f1;
            r.Timetable[1] = f2;
            r.Timetable[2] = f3;
            r.Timetable[3] = f4;
            r.Buttons[0] = b1;
            r.Buttons[1] = b2;
            r.Buttons[2] = b3;
            r.Buttons[3] = b4;
            r.Function = fn;
            return r;
        }

        /// <summary>
        /// Opens the file with the Excel 8.0 properties only and lists the TABLE_NAME of each row
        /// in the provider's table schema, in the order returned. It returns null on any error or
        /// when no schema table comes back. The connection and table are released in the finally.
        /// </summary>
        private static string[] GetExcelSheetNames(string excelFile)
        {

            System.Data.OleDb.OleDbConnection objConn = null;

            System.Data.DataTable dt = null;

            try
            {

                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                builder.DataSource = excelFile;
                builder["Extended Properties"] = "Excel 8.0";
                String connString = builder.ConnectionString;

                // Create connection object by using the preceding connection string.
                objConn = new OleDbConnection(connString);

                // Open connection with the database.
                objConn.Open();

                // Get the data table containg the schema guid.
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (dt == null)
                {
                    return null;
                }

                String[] excelSheets = new String[dt.Rows.Count];
                int i = 0;

                // Add the sheet name to the string array.
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }

                return excelSheets;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Clean up.
                if (objConn != null)
                {
                    objConn.Close();
                    objConn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }

        /// <summary>
        /// First searches with all buttons cleared. If that finds nothing, it searches once for
        /// each single button and joins the results. For example, a record with only button 2 set
        /// is searched as no buttons, then as button 1, 2, 3 and 4. The warning appears only when
        /// all searches fail and showWarning is set. The caller's Buttons array is restored before
        /// returning.
        /// </summary>
        public override List<MemoryRecord> FindRemote(MemoryRecord r, bool showWarning)
        {
            OneXIMemoryRecord op_r = (OneXIMemoryRecord)r;
            bool[] b = op_r.Buttons;
            op_r.Buttons = new bool[4];
            List<MemoryRecord> res = base.FindRemote(op_r, false);
            if (res.Count == 0)
            {
                op_r.Buttons = new bool[] { true, false, false, false };
                List<MemoryRecord> or2 = base.FindRemote(op_r, false);
                if (or2.Count > 0)
                {
                    res.AddRange(or2);
                }
                op_r.Buttons = new bool[] { false, true, false, false };
                or2 = base.FindRemote(op_r, false);
                if (or2 != null)
                {
                    res.AddRange(or2);
                }
                op_r.Buttons = new bool[] { false, false, true, false };
                or2 = base.FindRemote(op_r, false);
                if (or2 != null)
                {
                    res.AddRange(or2);
                }
                op_r.Buttons = new bool[] { false, false, false, true };
                or2 = base.FindRemote(op_r, false);
                if (or2 != null)
                {
                    res.AddRange(or2);
                }
                if (res.Count == 0)
                {
                    if (showWarning)
                        baseForm.ShowMessage(MessageTypeEnum.ErrorMessage, MessageBoxButtons.OK, ModuleResources.error_code_not_found );
                }
            }
            op_r.Buttons = b;
            return res;
        }

        /// <summary>
        /// Passes the query straight to the control unit manager; the values come back through the
        /// out parameters.
        /// </summary>
        public void GetOutputStatus(out byte channels, out int timer1, out int timer2)
        {
            this.controlUnitManager.GetOutputStatus(out channels, out timer1, out timer2);
        }

        /// <summary>
        /// Passes the command straight to the control unit manager.
        /// </summary>
        public void SendOutputCommand(int button, int command)
        {
            this.controlUnitManager.SendOutputCommand(button, command);
        }

        /// <summary>
        /// Reflects only the outcome of the last SearchControlUnit call. It is not updated when
        /// later operations fail.
        /// </summary>
        public bool DeviceConnected
        {
            get
            {
                return this.deviceConnected;
            }
        }
    }
}
