/*
 * Detects, reads, writes, formats, saves, pastes and imports or exports the memory of a control
 * unit through the client's memory manager, adding checks on top of CUController.
 * SearchControlUnit probes the attached memory with the MOM and then the MOT coding types, and
 * falls back to UNI and ROLL probes. CreateMoonMemory builds a memory object of the matching
 * layout and wires it to MemorySelectBank and the panel's Progress handler. During multi-bank
 * operations the memory raises SelectBank, and MemorySelectBank prompts for the next memory,
 * checks its type, version and emptiness, and may format it. ReadMemory, FormatMemory and Save
 * pass through ShowPasswordDialog first, while Paste and ReadFile go through SetInternalCU, which
 * checks the password with CheckCUPassword before copying settings and codes into
 * currentSettings.InternalCU. AddRemote fills the shared addTmpRec, and FillRecordForInsert reads
 * it.
 */
namespace Nice.BluePC.ControlUnits.Moon
{
    #region namespaces

    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

using Nice.BluePC.IO;
using Nice.Common.Log;
using Nice.Systems;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;
    #endregion

    /// <summary>
    /// 
    /// </summary>
    public class MoonController : CUController
    {

        /// <summary>
        /// Backing field of WizardStatus; nothing else in this class reads or writes it.
        /// </summary>
        private WizardStatusEnum wizardStatus;
        /// <summary>
        /// Set by ShowPasswordDialog just before the dialog opens, so the CheckMemoryPassword
        /// callback validates entries against that memory. It is never reset afterwards.
        /// </summary>
        private MoonMemory checkPswMemory;
        /// <summary>
        /// Holds the control unit under check only for the duration of CheckCUPassword, whose
        /// finally block sets it back to null. CheckPastedCuPassword can therefore only work while
        /// that method's dialog is open.
        /// </summary>
        protected ControlUnit tmpPaste;

        /// <summary>
        /// Gets or sets the wizard status.
        /// </summary>
        public WizardStatusEnum WizardStatus
        {
            get
            {
                return wizardStatus;
            }
            set
            {
                wizardStatus = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MoonController"/> class.
        /// </summary>
        /// <param name="parentPanel">The parent panel.</param>
        /// <param name="applicationData">The application data.</param>
        /// <param name="settings">The settings.</param>
        public MoonController(BasePanel parentPanel, ApplicationData applicationData, MoonCUSettings settings)
            : base(parentPanel, applicationData, settings)
        {
        }

        /// <summary>
        /// Gets the memory type.
        /// </summary>
        /// <returns></returns>
        public BMMemoryType GetMemoryType()
        {
            // The cast requires the client's memory manager to be a BluePCMemoryManager, otherwise
            // an InvalidCastException is thrown. SearchControlUnit catches this on its main path
            // and returns null.
            BMMemoryType type = ((BluePCMemoryManager)this.applicationData.Client.MemoryManager).GetMemoryType();
            return type;
        }

        /// <summary>
        /// Searches the control unit.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public MoonControlUnit SearchControlUnit(SearchModeEnum mode)
        {
            // Cleared first so that an error from an earlier search does not survive. The only
            // place that sets it again below is the failure branch.
            this.errorDetail = null;
            CodingTypeEnum cod = CodingTypeEnum.CODE_NONE;
            MoonMemory mm = null;

            try
            {
                // Each probe is a single 128-byte, non-Bluebus memory that only loads the header.
                // MOM is tried first and MOT only if MOM fails to load or validate. If both fail,
                // mm is left holding the MOT probe, and that is the object the failure branch
                // reports on.
                mm = ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOM, 1, 128, false);
                mm.MemoryManager = this.applicationData.Client.MemoryManager;
                if (mm.Load() && mm.IsValid())
                {
                    cod = mm.CodingType;
                }
                else
                {
                    mm = ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOT, 1, 128, false);
                    mm.MemoryManager = this.applicationData.Client.MemoryManager;
                    if (mm.Load() && mm.IsValid())
                    {
                        cod = mm.CodingType;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during probing falls into the failure branch. If the very first
                // factory call threw, mm is still null and the method ends by returning null.
                cod = CodingTypeEnum.CODE_NONE;
            }
            if (cod != CodingTypeEnum.CODE_NONE)
            {
                // ok, rilegge la CU
                MoonControlUnit cu = new MoonControlUnit();
                // Scans every MOON control unit row for the detected coding type. A matching row
                // is accepted when the last character of its firmware version is 'B' exactly when
                // the memory is Bluebus. Example: for a Bluebus memory with rows "1.0" and "1.0B"
                // of the same coding, the first row is loaded and passed over, and the loop stops
                // on the second.
                DataTable dt = applicationData.DataAccessManager.GetControlUnitsList(CodingTypeEnum.CODE_NONE, "MOON");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if ((CodingTypeEnum)dt.Rows[i]["CodingType"] == cod)
                    {
                        cu = (MoonControlUnit)ControlUnitsFactory.getControlUnit(dt.Rows[i]);
                        // FirmwareVersion must be non-empty here, because its last character is
                        // indexed. If no row satisfies the Bluebus test, cu keeps the last row
                        // with the right coding that was visited. If no row has the right coding,
                        // cu stays a blank MoonControlUnit.
                        if ((cu.FirmwareVersion[cu.FirmwareVersion.Length - 1] == 'B' && mm.IsBluebusVersion ||
                            cu.FirmwareVersion[cu.FirmwareVersion.Length - 1] != 'B' && !mm.IsBluebusVersion))
                        {
                            break;
                        }
                    }
                }

                // The coding type read from the hardware replaces whatever the database row
                // carried.
                cu.CodingType = cod;
                BMMemoryType mt;
                // Even with a recognised coding type, the search gives up and returns null when
                // the memory type cannot be read.
                try
                {
                    mt = GetMemoryType();
                }
                catch (Exception)
                {
                    return null;
                }
                // The full-size memory takes its bank count and bank size from the detected memory
                // type and Bluebus flag. The header probe is then copied into it, so the returned
                // unit carries what was just read.
                cu.InternalMemory = CreateMoonMemory(cod, mt, (mm).IsBluebusVersion);
                cu.InternalMemory.Copy(mm);

                return cu;
            }
            else
            {
                // Reached when no MOM or MOT memory was recognised.
                if (mm != null)
                {
                    // Passes on the probe's own error text only when it has one, so errorDetail
                    // stays null otherwise.
                    if (!string.IsNullOrEmpty(mm.ErrorDetail))
                    {
                        this.errorDetail = mm.ErrorDetail;
                    }
                    // The fallbacks below apply only while a control unit is already selected in
                    // the current settings. Without one, the method returns null.
                    if (this.currentSettings != null && this.currentSettings.SelectedCU != null)
                    {
                        // A virgin memory has nothing to read, so the unit is built from the
                        // selected settings instead of from the hardware. Only in Write mode does
                        // it also receive the settings' internal memory as content to be written.
                        // In other modes it gets a freshly created memory.
                        if (mm.IsVirgin)
                        {
                            MoonControlUnit controlUnit = new MoonControlUnit();
                            BMMemoryType memoryType = GetMemoryType();
                            controlUnit.Copy(this.currentSettings.SelectedCU);
                            controlUnit.InternalMemory = CreateMoonMemory(controlUnit.CodingType, memoryType, controlUnit.IsBlueBusVersion);
                            if (mode == SearchModeEnum.Write)
                            {
                                controlUnit.InternalMemory.Copy(this.currentSettings.InternalMemory);
                            }
                            return controlUnit;
                        }
                        else
                        {
                            // For a used memory that is neither MOM nor MOT, UNI and then ROLL are
                            // probed. On success the returned MoonControlUnit holds a BMMemory,
                            // not a MoonMemory, as its InternalMemory. UpdateControlUnit reads the
                            // memory type from either class.
                            BMMemory bmm = null;
                            try
                            {
                                bmm = ControlUnitsFactory.getBMMemory(CodingTypeEnum.UNI, 1, 128);
                                bmm.MemoryManager = this.applicationData.Client.MemoryManager;
                                if (bmm.Load() && bmm.IsValid())
                                {
                                    cod = bmm.CodingType;
                                }
                                else
                                {
                                    bmm = ControlUnitsFactory.getBMMemory(CodingTypeEnum.ROLL, 1, 128);
                                    bmm.MemoryManager = this.applicationData.Client.MemoryManager;
                                    if (bmm.Load() && bmm.IsValid())
                                    {
                                        cod = bmm.CodingType;
                                    }
                                }
                                // cod is still CODE_NONE on entry here, so it changes only if one
                                // of the two probes above loaded and validated.
                                if (cod != CodingTypeEnum.CODE_NONE)
                                {
                                    // ok, rilegge la CU
                                    MoonControlUnit cu = new MoonControlUnit();
                                    cu.CodingType = cod;
                                    cu.InternalMemory = bmm;
                                    return cu;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

            }
            // Null means nothing usable was found. NewMemory reacts by forcing the selected memory
            // to Type2048.
            return null;
        }
        /// <summary>
        /// Creates the moon memory.
        /// </summary>
        /// <param name="codingType">Type of the coding.</param>
        /// <param name="memoryType">Type of the memory.</param>
        /// <param name="isBluebus">if set to <c>true</c> [is bluebus].</param>
        /// <returns></returns>
        private MoonMemory CreateMoonMemory(CodingTypeEnum codingType, BMMemoryType memoryType, bool isBluebus)
        {
            // Bluebus memories use one bank and all others use four, while the bank size follows
            // the memory type. Example: Type512 without Bluebus gives 4 banks of 512 bytes.
            // Type2048 with Bluebus gives 1 bank of 2048 bytes. An unrecognised type gives a bank
            // size of 0.
            int bankSize = 0;
            int banks = isBluebus ? 1 : 4;

            switch (memoryType)
            {
                case BMMemoryType.Type128:
                    bankSize = 128;
                    break;
                case BMMemoryType.Type512:
                    bankSize = 512;
                    break;
                case BMMemoryType.Type2048:
                    bankSize = 2048;
                    break;
                default:
                    bankSize = 0;
                    break;
            }
            MoonMemory result = ControlUnitsFactory.getMoonMemory(codingType, banks, bankSize, isBluebus);
            result.MemoryType = memoryType;
            result.Description = result.BMTypeDescription;
            result.MemoryManager = this.applicationData.Client.MemoryManager;

            // Each new memory gets its own subscriptions. Multi-bank transfers then call
            // MemorySelectBank to ask for the next memory and report progress to the parent panel.
            result.SelectBank += new Memory.SelectBankEventHandler(this.MemorySelectBank);
            result.Progress += new Memory.ProgressEventHandler(this.ParentPanel.Progress);
            return result;
        }
        /// <summary>
        /// Checks if memory is empty and OK.
        /// </summary>
        /// <param name="bankNumber">The bank number.</param>
        /// <param name="empty">if set to <c>true</c> [empty].</param>
        /// <param name="ok">if set to <c>true</c> [ok].</param>
        public void CheckIfMemoryIsEmptyAndOK(int bankNumber, ref bool empty, ref bool ok)
        {
            // Always reads a single 128-byte, non-Bluebus header with the selected coding type,
            // whatever the real memory size. empty is true only if the load succeeded and the
            // memory is empty. ok is computed even when the load failed.
            MoonMemory mm = ControlUnitsFactory.getMoonMemory(CurrentSettings.SelectedCU.CodingType, 1, 128, false);
            mm.MemoryManager = this.applicationData.Client.MemoryManager;
            empty = mm.Load() && mm.IsEmpty();
            ok = mm.IsVersionValid(bankNumber);
        }
        /// <summary>
        /// Gets the memory record.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <returns></returns>
        public override MemoryRecord GetMemoryRecord(Remote r)
        {
            MemoryRecord result = null;
            // The record class follows the selected unit's coding type: MOM gives a transponder
            // record and MOT gives a MOT record. Any other coding type returns null, which
            // AddRemote then casts and dereferences directly.
            switch (CurrentSettings.SelectedCU.CodingType)
            {
                case CodingTypeEnum.MOM:
                    result = new TransponderMemoryRecord(CurrentSettings.InternalMemory);
                    break;
                case CodingTypeEnum.MOT:
                    result = new MOTMemoryRecord(CurrentSettings.InternalMemory);
                    break;
                default:
                    break;
            }
            if (result != null)
            {
                // The remote is attached only when a record was actually built.
                result.Remote = r;
            }
            return result;
        }
        /// <summary>
        /// Initializes the memory.
        /// </summary>
        public override void InitMemory()
        {
            // Creates an empty memory with the same coding type and Bluebus layout as the selected
            // unit's memory. CreateMoonMemory chooses the banks and bank size from the selected
            // memory's type, and only after that is MemoryType set to Type2048. The new unit then
            // replaces currentSettings.InternalCU.
            MoonMemory mm = (MoonMemory)currentSettings.SelectedCU.InternalMemory;
            MoonMemory newMemory = CreateMoonMemory(mm.CodingType, mm.MemoryType, mm.IsBluebusVersion);
            MoonControlUnit mcu = new MoonControlUnit();
            mcu.CodingType = mm.CodingType;
            newMemory.MemoryType = BMMemoryType.Type2048;
            mcu.InternalMemory = newMemory;
            CurrentSettings.InternalCU = mcu;
        }
        /// <summary>
        /// Creates a new memory.
        /// </summary>
        /// <returns></returns>
        public override bool NewMemory()
        {
            // Only whether the search finds a control unit matters here. When nothing is detected,
            // the selected memory's type is forced to Type2048 before the base class creates the
            // new memory.
            MoonControlUnit cu = this.SearchControlUnit(SearchModeEnum.New);
            if (cu == null)
            {
                ((MoonMemory)this.currentSettings.SelectedCU.InternalMemory).MemoryType = BMMemoryType.Type2048;
            }
            bool result = base.NewMemory();
            return result;
        }
        /// <summary>
        /// Updates the control unit.
        /// </summary>
        /// <param name="cu">The cu.</param>
        /// <returns></returns>
        public bool UpdateControlUnit(MoonControlUnit cu)
        {
            // With no selected unit there is nothing to compare, so the detected unit is accepted
            // without touching the settings.
            if (currentSettings.SelectedCU == null)
                return true;
            bool formatMem = false;
            // A different coding type needs the user's consent to format the memory. Refusing sets
            // executionCancelled and aborts.
            if (cu.CodingType != CurrentSettings.SelectedCU.CodingType)
            {
                // tipo di codifica diverso..
                if (baseForm.ShowMessage(MessageTypeEnum.Information3, MessageBoxButtons.OKCancel, ModuleResources.coding_type_invalid) == DialogResult.OK)
                {
                    formatMem = true;
                }
                else
                {
                    executionCancelled = true;
                    return false;
                }
            }
            else if (cu.IsBlueBusVersion != ((MoonControlUnit)CurrentSettings.SelectedCU).IsBlueBusVersion)
            {
                MoonMemory m = cu.InternalMemory as MoonMemory;
                // The selection is Bluebus while the detected memory is not but can be upgraded.
                // Accepting marks the memory Bluebus, writes both timers, and then overwrites cu
                // with the selected unit. Refusing returns false without setting
                // executionCancelled.
                if (((MoonControlUnit)CurrentSettings.SelectedCU).IsBlueBusVersion && !cu.IsBlueBusVersion && m.IsBlueBusUpgradable)
                {
                    if (baseForm.ShowMessage(MessageTypeEnum.Information3, MessageBoxButtons.OKCancel, ModuleResources.MOON_change_to_bluebus) == DialogResult.OK)
                    {
                        m.IsBluebusVersion = true;
                        m.WriteTimer1();
                        m.WriteTimer2();

                        cu.Copy(CurrentSettings.SelectedCU);
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    // Any other Bluebus mismatch, such as a Bluebus memory detected for a
                    // non-Bluebus selection, is handled like a coding-type mismatch.
                    if (baseForm.ShowMessage(MessageTypeEnum.Information3, MessageBoxButtons.OKCancel, ModuleResources.coding_type_invalid) == DialogResult.OK)
                    {
                        formatMem = true;
                    }
                    else
                    {
                        executionCancelled = true;
                        return false;
                    }
                }
            }
            // oldMemory is the content being edited; newMemory is the memory detected on the
            // hardware.
            MoonMemory oldMemory = (MoonMemory)CurrentSettings.InternalMemory;
            Memory newMemory = cu.InternalMemory;
            if (oldMemory != null && newMemory != null)
            {
                int requiredSize = oldMemory.GetRequiredSize();
                // Rejects contents that need more than four banks of the new size: a required
                // size of 2500 on 512-byte banks is refused, 2048 is accepted.
                if (requiredSize > 4 * newMemory.BankSize)
                {
                    baseForm.ShowMessage(MessageTypeEnum.Information3, MessageBoxButtons.OK, ModuleResources.insufficent_bm_memory_size);
                    return false;
                }
                // Type2048 stays the type when the detected memory is neither a MoonMemory nor a
                // BMMemory.
                BMMemoryType mt = BMMemoryType.Type2048;
                if (newMemory is MoonMemory)
                {
                    mt = ((MoonMemory)newMemory).MemoryType;
                }
                else if (newMemory is BMMemory)
                {
                    mt = ((BMMemory)newMemory).MemoryType;
                }
                // The replacement memory combines the old coding type, the detected memory type
                // and the selected unit's Bluebus flag.
                MoonMemory m = CreateMoonMemory(oldMemory.CodingType, mt, ((MoonControlUnit)CurrentSettings.SelectedCU).IsBlueBusVersion);
                if (formatMem)
                {
                    // After formatting, the hardware is searched again in Read mode, so cu becomes
                    // whatever that search now finds, which may be null.
                    m.Format(true);
                    cu = this.SearchControlUnit(SearchModeEnum.Read);

                }
                // The edited content is copied into the rebuilt memory after any formatting, and
                // that memory becomes the settings' internal memory.
                m.Copy(oldMemory);
                CurrentSettings.InternalMemory = m;
            }
            // Runs on every accepted path, including when either memory was null and no rebuild
            // happened.
            currentSettings.SelectedCU = cu;
            return true;
        }
        /// <summary>
        /// Memories the select bank.
        /// </summary>
        /// <param name="result">if set to <c>true</c> [result].</param>
        /// <param name="nextBank">The next bank.</param>
        /// <param name="opType">Type of the op.</param>
        public void MemorySelectBank(ref bool result, int nextBank, Memory.MemoryOperationType opType)
        {
            // The bank number is shown 1-based, either when the content needs more than one bank
            // or on any read. On writes the total is added as well. Example: writing nextBank 1 of
            // 3 required banks appends " n° 2 di 3".
            string message = ModuleResources.insert_memory;
            if (currentSettings.InternalMemory.GetRequiredBanks() > 1 || opType == Memory.MemoryOperationType.Read)
            {
                message += " n° " + (nextBank + 1);
                if (opType == Memory.MemoryOperationType.Write)
                {
                    message += " di " + currentSettings.InternalMemory.GetRequiredBanks();
                }
            }
            // Cancelling this first prompt sets result to false for the raised SelectBank event.
            if (baseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, message) == DialogResult.OK)
            {
                MoonMemory dest = (MoonMemory)CurrentSettings.SelectedCU.InternalMemory;
                bool exit = false;
                // Loops until the inserted memory has the expected type and passes its checks, or
                // until the user cancels one of the retry prompts.
                while (!exit)
                {
                    BMMemoryType mt = GetMemoryType();
                    // The memory type is read again on every pass, so a retry after swapping the
                    // memory is checked afresh. Cancel leaves result false.
                    if (mt != dest.MemoryType)
                    {
                        result = false;
                        if (baseForm.ShowMessage(MessageTypeEnum.Information6, MessageBoxButtons.RetryCancel, ModuleResources.error_bmtype + " " + dest.MemoryType) == DialogResult.Retry)
                        {
                            exit = false;
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                    else
                    {
                        bool isEmpty = false;
                        bool ok = false;
                        // Emptiness is judged from a header read, and version validity is judged
                        // for the requested bank.
                        CheckIfMemoryIsEmptyAndOK(nextBank, ref isEmpty, ref ok);
                        result = true;
                        exit = true;
                        // A read from a memory with an invalid version sets result to false. OK
                        // loops back and checks the memory again, while Cancel ends with result
                        // false.
                        if (opType == Memory.MemoryOperationType.Read && !ok)
                        {
                            result = false;
                            if (baseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, "Errore sequenza memoria." + message) == DialogResult.OK)
                            {
                                exit = false;
                            }
                            else
                            {
                                exit = true;
                            }
                        }
                        // A write onto a non-empty memory asks before formatting it. Only the
                        // first bank (nextBank 0) is formatted with true. Refusing sets result to
                        // false, and the loop still ends.
                        if (result && opType == Memory.MemoryOperationType.Write && !isEmpty)
                        {
                            if (baseForm.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, ModuleResources.memory_not_empty) == DialogResult.OK)
                            {
                                dest.Format(nextBank == 0);
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
        }
        /// <summary>
        /// Checks the memory password.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        private bool CheckMemoryPassword(string password)
        {
            try
            {
                // Text that is not a valid int, such as letters or an out-of-range number, throws
                // and yields false, as does any exception from CheckPassword. Example: "1234" is
                // checked as 1234.
                int value = int.Parse(password);
                return checkPswMemory.CheckPassword(value);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the password dialog.
        /// </summary>
        /// <param name="m">The m.</param>
        /// <returns></returns>
        private bool ShowPasswordDialog(MoonMemory m)
        {
            bool success = true;
            this.checkPswMemory = m;
            // If the memory accepts 0xffff, no dialog is shown and the method returns true.
            // Otherwise the outcome follows the dialog's result, with CheckMemoryPassword judging
            // each entry.
            if (!m.CheckPassword(0xffff))
            {
                using (InputPasswordForm ipForm = new InputPasswordForm(this.CheckMemoryPassword))
                {
                    // The dialog opens empty, and the callback above decides whether the typed
                    // entry is accepted.
                    ipForm.Password = "";
                    if (ipForm.ShowDialog() == DialogResult.OK)
                    {
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }
                }
            }
            return success;
        }
        /// <summary>
        /// Reads the memory.
        /// </summary>
        /// <returns></returns>
        public override bool ReadMemory()
        {
            // The selected unit's memory must pass the password check before the base read runs; a
            // failed check returns false without reading.
            MoonMemory cur = (MoonMemory)this.currentSettings.SelectedCU.InternalMemory;
            bool res = this.ShowPasswordDialog(cur);
            if (res)
            {
                res = base.ReadMemory();
            }
            return res;
        }
        /// <summary>
        /// Formats the memory.
        /// </summary>
        /// <returns></returns>
        public override bool FormatMemory()
        {
            // The same password gate applies before formatting.
            MoonMemory cur = (MoonMemory)currentSettings.SelectedCU.InternalMemory;
            bool res = ShowPasswordDialog(cur);
            if (res)
            {
                res = base.FormatMemory();
            }
            return res;
        }
        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            // The password dialog is shown first. Then, whatever its outcome, a transponder memory
            // in Petra mode that is missing its master stops the save with a message. base.Save
            // runs only when both checks pass.
            MoonMemory selected = (MoonMemory)currentSettings.SelectedCU.InternalMemory;
            bool res = ShowPasswordDialog(selected);
            MoonMemory cur = (MoonMemory)currentSettings.InternalMemory;
            if (cur is TransponderMemory
                && ((TransponderMemory)cur).Mode == MoonMemory.ProgrammingModeEnum.Petra
                && ((TransponderMemory)cur).MissingMaster())
            {
                this.baseForm.ShowMessage(MessageTypeEnum.Information6, MessageBoxButtons.OK, ModuleResources.ERR_master_needed);
                return false;
            }

            if (res)
            {
                res = base.Save();
            }
            return res;
        }
        /// <summary>
        /// Checks the password of the pasted control unit
        /// </summary>
        /// <param name="psw">The password.</param>
        /// <returns></returns>
        private bool CheckPastedCuPassword(string psw)
        {
            bool success;

            try
            {
                // Reads the unit stored in tmpPaste by CheckCUPassword. Non-Moon units are logged
                // under CLASS_NAME and rejected. A password that does not parse throws and is
                // rejected too.
                if (this.tmpPaste is MoonControlUnit)
                {
                    success = ((MoonMemory)this.tmpPaste.InternalMemory).CheckPassword(int.Parse(psw));
                }
                else
                {
                    CommonLogger.Warn(CLASS_NAME, "CheckPastedCuPassword", "Check password not implemented [{0}]", this.tmpPaste.GetType().FullName);
                    success = false;
                }
            }
            catch
            {
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Checks the control unit password before pasting
        /// </summary>
        /// <param name="cu"></param>
        /// <returns></returns>
        protected override bool CheckCUPassword(ControlUnit cu)
        {
            try
            {
                // Stores the unit so the dialog's callback can check against it; the finally block
                // clears it on every path, including the returns below.
                this.tmpPaste = cu;
                if (cu is MoonControlUnit)
                {
                    MoonMemory m = cu.InternalMemory as MoonMemory;
                    // A stored password of 0 or 0xffff lets the paste through without asking.
                    if (m.Password == 0 || m.Password == 0xffff)
                    {
                        return true;
                    }
                    using (InputPasswordForm ipForm = new InputPasswordForm(this.CheckPastedCuPassword))
                    {
                        return ipForm.ShowDialog() == DialogResult.OK;
                    }
                }
                // Units that are not MoonControlUnit pass without any check. Any exception makes
                // the check fail.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                this.tmpPaste = null;
            }
        }
        /// <summary>
        /// Pastes this instance.
        /// </summary>
        /// <returns></returns>
        public override bool Paste()
        {
            try
            {
                // The clipboard is deserialised again on each paste. PasteWithoutAsk becomes
                // replaceAll, which decides whether the paste-type dialog is skipped. Errors are
                // shown through GetMemoryError and yield false.
                CUSerializer serializer = new CUSerializer();
                ControlUnit newCU = serializer.GetControlUnit(applicationData.ControlUnitClipboard);
                return this.SetInternalCU(newCU, this.PasteWithoutAsk);
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.Information6, MessageBoxButtons.OK, GetMemoryError(ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Reads the file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public bool ReadFile(string fileName)
        {
            // Any extension containing "MOO" in any letter case goes through ReadFromFile. All
            // other extensions go through BMFileReadWrite according to coding type. Example:
            // "data.moo" becomes ".MOO" and takes the ReadFromFile path, while "data.bin" takes
            // the reader path.
            if (Path.GetExtension(fileName).ToUpper().IndexOf("MOO") == -1)
            {
                try
                {
                    ParentPanel.ShowWaitPanel(ModuleResources.wait);
                    BMFileReadWrite rf = new BMFileReadWrite();
                    MoonMemory mm = null;
                    if (currentSettings.InternalCU.CodingType == CodingTypeEnum.MOT)
                    {
                        mm = rf.ReadMOTMemory(fileName);
                    }
                    else if (currentSettings.InternalCU.CodingType == CodingTypeEnum.MOM)
                    {
                        mm = rf.ReadMOMMemory(fileName);
                    }
                    // Coding types other than MOT and MOM leave mm null. The resulting exception
                    // ends up in the message box below.
                    if (mm == null)
                    {
                        throw new Exception(ModuleResources.error_read_file);
                    }
                    MoonControlUnit newCU = new MoonControlUnit();
                    // The coding type is taken from the settings' internal memory, not from
                    // InternalCU.
                    newCU.CodingType = currentSettings.InternalMemory.CodingType;
                    newCU.InternalMemory = mm;
                    // With replaceAll false the paste-type dialog is shown. ReadFile returns true
                    // whatever SetInternalCU answers.
                    this.SetInternalCU(newCU, false);
                    return true;
                }
                catch (Exception ex)
                {
                    baseForm.ShowMessage(MessageTypeEnum.Information6, MessageBoxButtons.OK, GetMemoryError(ex.Message));
                    return false;
                }
                finally
                {
                    // The wait panel is hidden on every exit, including after an exception.
                    ParentPanel.HideWaitPanel();
                }
            }
            else
            {
                ControlUnit cu = this.ReadFromFile(fileName);
                // A unit whose coding type differs from the current one is rejected with a message
                // and not applied.
                if (cu != null && cu.CodingType != currentSettings.InternalCU.CodingType)
                {
                    baseForm.ShowMessage(MessageTypeEnum.Information6, MessageBoxButtons.OK, ModuleResources.error_invalid_cod_type + " " + cu.CodingType);
                    cu = null;
                }
                if (cu != null)
                {
                    this.SetInternalCU(cu, false);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sets the internal CU.
        /// </summary>
        /// <param name="newCU">The new CU.</param>
        /// <param name="replaceAll">if set to <c>true</c> [replace all].</param>
        /// <returns></returns>
        private bool SetInternalCU(ControlUnit newCU, bool replaceAll)
        {
            // Visualizza menu di paste (solo se in pase di copia)
            bool show = replaceAll || this.pasteTypeForm.ShowDialog(baseForm) == DialogResult.OK;
            // With replaceAll the paste-type dialog is skipped. Otherwise cancelling it returns
            // false.
            if (show)
            {
                MoonControlUnit cu = null;
                // cu stays null for non-Moon units, yet the copy steps below read from cu.
                if (newCU is MoonControlUnit)
                {
                    cu = (MoonControlUnit)newCU;
                }
                if (this.CheckCUPassword(newCU))
                {
                    // replaceAll copies both settings and codes without merging. Otherwise each
                    // part is chosen by a flag in the dialog's LoadType bitmask, and merging by
                    // the MemoryLoadType bitmask.
                    bool copySettings = replaceAll || (this.pasteTypeForm.LoadType & SelectPasteTypeForm.LoadTypeEnum.Settings) != 0;
                    bool copyCodes = replaceAll || (this.pasteTypeForm.LoadType & SelectPasteTypeForm.LoadTypeEnum.MemoryCodes) != 0;
                    bool merge = !replaceAll && (pasteTypeForm.MemoryLoadType & SelectPasteTypeForm.MemoryLoadTypeEnum.Merge) != 0;
                    if (copySettings)
                    {
                        this.currentSettings.InternalCU.InternalMemory.CopySettings(cu.InternalMemory);
                    }
                    if (copyCodes)
                    {
                        this.currentSettings.InternalCU.InternalMemory.CopyCodes(cu.InternalMemory, merge);
                    }

                    this.currentSettings.InternalCU.Description = cu.Description;
                    // Marks the result as new memory and binds it to the client's memory manager
                    // before it is used for hardware transfers.
                    this.currentSettings.InternalCU.InternalMemory.IsNew = true;
                    this.currentSettings.InternalCU.InternalMemory.MemoryManager = applicationData.Client.MemoryManager;
                    // Removing before adding keeps exactly one subscription of each handler, even
                    // when this runs several times on the same memory. Delegates for the same
                    // instance method compare equal, so the removal matches.
                    this.currentSettings.InternalCU.InternalMemory.SelectBank -= new Memory.SelectBankEventHandler(this.MemorySelectBank);
                    this.currentSettings.InternalCU.InternalMemory.SelectBank += new Memory.SelectBankEventHandler(this.MemorySelectBank);
                    this.currentSettings.InternalCU.InternalMemory.Progress -= new Memory.ProgressEventHandler(this.ParentPanel.Progress);
                    this.currentSettings.InternalCU.InternalMemory.Progress += new Memory.ProgressEventHandler(this.ParentPanel.Progress);

                    // Applies only to MOM memories in Normal mode.
                    if (this.currentSettings.InternalCU.InternalMemory.CodingType == CodingTypeEnum.MOM
                        && ((MoonMemory)this.currentSettings.InternalCU.InternalMemory).Mode == MoonMemory.ProgrammingModeEnum.Normal)
                    {
                        // Prima memorizzazione!!!
                        ((MoonMemory)this.currentSettings.InternalCU.InternalMemory).FirstCodeInsert = 2;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public override bool WriteFile(string fileName)
        {
            // Uses the same extension split as ReadFile. Non-"MOO" files are written by
            // BMFileReadWrite, which casts InternalMemory to the class for the coding type. Coding
            // types other than MOT or MOM return false.
            if (Path.GetExtension(fileName).ToUpper().IndexOf("MOO") == -1)
            {
                try
                {
                    ParentPanel.ShowWaitPanel(ModuleResources.wait);
                    BMFileReadWrite rf = new BMFileReadWrite();
                    if (currentSettings.InternalCU.CodingType == CodingTypeEnum.MOT)
                    {
                        return rf.WriteMOTMemory((MOTMemory)this.currentSettings.InternalMemory, fileName);
                    }
                    else if (currentSettings.InternalCU.CodingType == CodingTypeEnum.MOM)
                    {
                        return rf.WriteMOMMemory((TransponderMemory)this.currentSettings.InternalMemory, fileName);
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    baseForm.ShowMessage(MessageTypeEnum.Information6, MessageBoxButtons.OK, GetMemoryError(ex.Message));
                    return false;
                }
                finally
                {
                    // The wait panel is hidden on every exit, including after an exception.
                    ParentPanel.HideWaitPanel();
                }
            }
            else
            {
                return base.WriteFile(fileName);
            }
        }
        /// <summary>
        /// Determines whether [is paste enabled].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is paste enabled]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsPasteEnabled()
        {
            // The clipboard is deserialised on every call. Paste is enabled only for a Moon unit
            // whose coding type matches the current InternalCU.
            if (applicationData.ControlUnitClipboard != null)
            {
                CUSerializer serializer = new CUSerializer();
                ControlUnit cu = serializer.GetControlUnit(applicationData.ControlUnitClipboard);
                return (cu != null && cu is MoonControlUnit && cu.CodingType == currentSettings.InternalCU.CodingType);
            }
            return false;
        }
        /// <summary>
        /// Resets the advanced settings.
        /// </summary>
        /// <param name="factoryValues">if set to <c>true</c> [factory values].</param>
        public void ResetAdvancedSettings(bool factoryValues)
        {
            // The cast requires the settings to be MoonCUSettings, which the constructor's
            // parameter type provides.
            MoonCUSettings currentCUSettings = (MoonCUSettings)this.currentSettings;
            currentCUSettings.ResetAdvancedSettings(factoryValues);
        }

        public bool SetAdvancedParameters()
        {
            // Returns true once the settings cast succeeds; no parameters are written here.
            MoonCUSettings currentCUSettings = (MoonCUSettings)this.currentSettings;
            return true;
        }

        protected override void FillRecordForInsert(ref MemoryRecord record)
        {
            // The base fills the common fields first. The Moon-specific fields then come from
            // addTmpRec, so AddRemote must have set it beforehand.
            base.FillRecordForInsert(ref record);
            MoonMemoryRecord mr = (MoonMemoryRecord)record;
            mr.Counter = this.addTmpRec.Counter;
            mr.IsUnlimited = this.addTmpRec.IsUnlimited;
            mr.Channel1 = this.addTmpRec.Channel1;
            mr.Channel2 = this.addTmpRec.Channel2;
            if (mr is MOTMemoryRecord)
            {
                MOTMemoryRecord mot = (MOTMemoryRecord)mr;
                mot.Id = ((MOTMemoryRecord)this.addTmpRec).Id;
                // The digit count is never smaller than the length of the code's decimal string.
                // Example: code 12345 with DigitNumber 3 gives 5, while DigitNumber 8 stays 8.
                mot.DigitNumber = Math.Max(((MOTMemoryRecord)this.addTmpRec).DigitNumber, mot.Code.ToString().Length);
            }
        }

        /// <summary>
        /// Template for the Moon-specific fields. AddRemote sets it and it is never cleared.
        /// </summary>
        MoonMemoryRecord addTmpRec;

        internal bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes, int counter, bool isUnlimited, bool ch1, bool ch2, int id, int digitNumber)
        {
            // Builds the template from the first remote; its Id and DigitNumber are set only for
            // MOT records. The base then adds the remotes from fromRemote to toRemote using step.
            this.addTmpRec = (MoonMemoryRecord)GetMemoryRecord(fromRemote);
            this.addTmpRec.Counter = counter;
            this.addTmpRec.IsUnlimited = isUnlimited;
            this.addTmpRec.Channel1 = ch1;
            this.addTmpRec.Channel2 = ch2;
            if (this.addTmpRec is MOTMemoryRecord)
            {
                ((MOTMemoryRecord)this.addTmpRec).Id = id;
                ((MOTMemoryRecord)this.addTmpRec).DigitNumber = digitNumber;
            }
            return base.AddRemote(fromRemote, toRemote, step, description, notes);
        }

        #region Private constants

        /// <summary>
        /// Source name passed to CommonLogger when a pasted unit's password cannot be checked.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.ControlUnits.Moon.MoonController";

        #endregion

    }
}
