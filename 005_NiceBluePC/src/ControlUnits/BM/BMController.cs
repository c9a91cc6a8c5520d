/*
 * Drives one control unit's memory devices through the client's memory manager: finding and
 * identifying an inserted memory, creating, reading, formatting and saving memories, and importing
 * from files or the clipboard. SearchControlUnit probes the inserted memory as Smart4Qube, then
 * BioQube, then the two SMXI Moon layouts. CreateBMMemory builds memories sized by device type and
 * routes their bank-change and progress events back to MemorySelectBank and the parent panel.
 * ReadMemory, FormatMemory and Save put a password prompt in front of the base operation, and
 * paste and file import both funnel into SetInternalCU. The methods share currentSettings, the
 * cached lastCheckKeysOk flag, and the password targets checkPswMemory and tmpPaste.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

using Nice.BluePC.IO;
using Nice.BluePC.Configurations;

using Nice.Windows;
using Nice.Windows.Forms;

using Nice.Common.IO;
using Nice.Common.Log;

using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.ControlUnits.Converters;
using Nice.Systems.Configurations.ControlUnits.IO;

namespace Nice.BluePC.ControlUnits.BM {
    /// <summary>
    /// Adds memory-device handling to CUController, using the base members currentSettings,
    /// applicationData, baseForm, errorDetail and pasteTypeForm.
    /// </summary>
    public class BMController : CUController {

        /// <summary>
    	/// Class name (for logger).
    	/// </summary>
        private const string CLASS_NAME = "Nice.BluePC.ControlUnits.BM.BMController";

        /// <summary>
        /// Gets if the control unit keys are valid.
        /// </summary>
        public bool LastCheckKeysOk{
            get{ return this.lastCheckKeysOk; }
        }

        /// <summary>
        /// Created once in the constructor and reused each time CheckFlorKeys asks whether to
        /// program an empty key; its AskAgain answer is stored back into
        /// applicationData.AskRXKeyProg.
        /// </summary>
        private BMSetNullKeysForm setNullKeysForm = null;
        /// <summary>
        /// Once UpdateControlUnit gets true from CheckKeys, later calls skip the key check; it goes
        /// back to false only when the coding type changes there.
        /// </summary>
        private bool lastCheckKeysOk = false; //serve per l'inizializzazione delle memorie
        
        private WizardStatusEnum wizardStatus;
        /// <summary>
        /// Set/get of the wizard status for this control unit.
        /// </summary>
        public WizardStatusEnum WizardStatus {
            get { return wizardStatus; }
            set { wizardStatus = value; }
        }

        /// <summary>
        /// Target of CheckMemoryPassword. ShowPasswordDialog sets it before opening the dialog,
        /// because the dialog callback receives only the typed text.
        /// </summary>
        private BMMemory checkPswMemory = null;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parentPanel"></param>
        /// <param name="applicationData"></param>
        /// <param name="settings"></param>
        public BMController(BasePanel parentPanel, ApplicationData applicationData, BMCUSettings settings) : 
            base(parentPanel, applicationData, settings) {

            setNullKeysForm = new BMSetNullKeysForm();
        }

        /// <summary>
        /// Read memory type cod on Bluepc
        /// </summary>
        /// <returns></returns>
        public BMMemoryType GetMemoryType() {
            BMMemoryType memoryType = BMMemoryType.Eeprom;
            // The Eeprom default is replaced by the device's answer. The cast goes through object,
            // so a manager that is not a BluePCMemoryManager throws InvalidCastException at run
            // time; SearchControlUnit turns that into a null result.
            memoryType = ((BluePCMemoryManager)(object)applicationData.Client.MemoryManager).GetMemoryType();
            return memoryType;
        }

        /// <summary>
        /// used both for new and read/view/edit/write
        /// </summary>
        /// <returns></returns>
        public BMControlUnit SearchControlUnit(SearchModeEnum mode) {
            // Cleared first so that only a failure from this search can leave a detail behind.
            errorDetail = null;
            //reset
            CodingTypeEnum codingType = CodingTypeEnum.None;
            Memory internalMemory = null;
            
            try {
                // First probe: a small Smart4Qube memory is loaded from the device. Its coding
                // type is taken only when Load and IsValid both succeed.
                internalMemory = ControlUnitsFactory.getBMMemory(Nice.Systems.CodingTypeEnum.Smart4Qube, 1, Nice.Systems.ControlUnits.BMMemory.DEFAULT_BUFFER_SIZE_128);
                //Get the client memory manager to read the password.
                internalMemory.MemoryManager = applicationData.Client.MemoryManager;
                if (internalMemory.Load() && internalMemory.IsValid()) {
                    codingType = internalMemory.CodingType;
                }
                else {
                    // Fallback probe with the BioQube layout, using the same small buffer and the
                    // same acceptance rule.
                    internalMemory = ControlUnitsFactory.getBMMemory(Nice.Systems.CodingTypeEnum.BioQube, 1, Nice.Systems.ControlUnits.BMMemory.DEFAULT_BUFFER_SIZE_128);
                    //Get the client memory manager to read the password.
                    internalMemory.MemoryManager = applicationData.Client.MemoryManager;
                    if (internalMemory.Load() && internalMemory.IsValid()) {
                        codingType = internalMemory.CodingType;
                    }
                }
            }
            catch (Exception) {
                // Any exception during probing counts as "not found". internalMemory still holds
                // the last probe object, so the else-if branch below can read its error detail and
                // virgin flag.
                codingType = CodingTypeEnum.None;
            }
            if (codingType != CodingTypeEnum.None) {
                BMControlUnit bmCU = new BMControlUnit();

                // The first BM list row whose CodingType matches becomes the template. If none
                // matches, the blank BMControlUnit created above is kept and only gets the coding
                // type.
                DataTable dt = applicationData.DataAccessManager.GetControlUnitsList(CodingTypeEnum.None, "BM");
                for (int i = 0; i < dt.Rows.Count; i++) {
                    if ((CodingTypeEnum)dt.Rows[i]["CodingType"] == codingType) {
                        bmCU = (BMControlUnit)ControlUnitsFactory.getControlUnit(dt.Rows[i]);
                        break;
                    }
                }

                bmCU.CodingType = codingType;
                BMMemoryType memType;
                try {
                    // A failure to read the device type makes the whole search return null, even
                    // though the probe succeeded.
                    memType = GetMemoryType();
                }
                catch (Exception) {
                    return null;
                }
                // The probe memory has the small fixed buffer. Its content is copied into a memory
                // sized for the real device type, which also has its events wired by
                // CreateBMMemory.
                bmCU.InternalMemory = CreateBMMemory(codingType, memType); //Nessun tipo specificato
                bmCU.InternalMemory.Copy(internalMemory);
                return bmCU;
            }
            else if (internalMemory != null) { //Sicuramente c'e' un errore
                if (!string.IsNullOrEmpty(internalMemory.ErrorDetail)) {
                    this.errorDetail = internalMemory.ErrorDetail;
                }
                // Recovery needs a control unit already chosen in the settings, because a virgin
                // memory carries no type of its own.
                if (currentSettings != null && currentSettings.SelectedCU != null) {
                    //Se la centrale e' vergine ripristiniamo il tipo e il nome, ma
                    //formattiamo tutta la memoria, impostando la protezione a no.
                    if (internalMemory.IsVirgin) {
                        BMControlUnit cu = new BMControlUnit();

                        BMMemoryType memType;
                        // Unlike the call in the found branch, this one is not guarded, so a
                        // device-type read failure here propagates to the caller.
                        memType = GetMemoryType();
                        cu.Copy(currentSettings.SelectedCU);
                        cu.InternalMemory = CreateBMMemory(cu.CodingType, memType); //Nessun tipo specificato
                        // Only a Write search seeds the blank memory with the current settings'
                        // memory contents. New and Read searches return it empty.
                        switch (mode)
                        {
                            case SearchModeEnum.Write:
                                cu.InternalMemory.Copy(currentSettings.InternalMemory);
                                break;
                        }
                        return cu;
                    }
                    else //Intel con VCodeV2, provo a leggere Moon
                    {
                        // codingType is still None here, so it becomes non-None only if one of the
                        // two Moon layouts loads and validates: first one-row, then two-row.
                        MoonMemory moonMemory = null;
                        // lets see if it's a moon memory
                        //try to read it as a moon memory
                        try
                        {
                            moonMemory = ControlUnitsFactory.getMoonMemory(CodingTypeEnum.SMXIOneRow, 1, Nice.Systems.ControlUnits.BMMemory.DEFAULT_BUFFER_SIZE_128, false);
                            moonMemory.MemoryManager = applicationData.Client.MemoryManager;
                            if (moonMemory.Load() && moonMemory.IsValid())
                            {
                                codingType = moonMemory.CodingType;
                            }
                            else
                            {
                                moonMemory = ControlUnitsFactory.getMoonMemory(CodingTypeEnum.SMXITwoRows, 1, Nice.Systems.ControlUnits.BMMemory.DEFAULT_BUFFER_SIZE_128, false);
                                moonMemory.MemoryManager = applicationData.Client.MemoryManager;
                                if (moonMemory.Load() && moonMemory.IsValid())
                                {
                                    codingType = moonMemory.CodingType;
                                }
                            }
                            if (codingType != CodingTypeEnum.None)
                            {
                                BMControlUnit sMXICU = new BMControlUnit();
                                sMXICU.CodingType = codingType;
                                // The MoonMemory is stored as is, not copied into a CreateBMMemory
                                // result, so no bank-select or progress handlers are attached to
                                // it here.
                                sMXICU.InternalMemory = moonMemory;
                                return sMXICU;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            // null means no usable memory was identified. Callers such as NewMemory and
            // UpdateControlUnit test for it.
            return null;
        }

        private BMMemory CreateBMMemory(CodingTypeEnum codingType, BMMemoryType memoryType) {
            // Buffer size follows the device type: Eeprom, Flash and Sram get the 128, 512 and
            // 2048 constants. Any other value gives a size of 0.
            int bufferSize = 0;
            int bit = 4;
            switch (memoryType) {
                case BMMemoryType.Eeprom: bufferSize = BMMemory.DEFAULT_BUFFER_SIZE_128; break;
                case BMMemoryType.Flash: bufferSize = BMMemory.DEFAULT_BUFFER_SIZE_512; break;
                case BMMemoryType.Sram: bufferSize = BMMemory.DEFAULT_BUFFER_SIZE_2048; break;
                default: bufferSize = 0; break;
            }
			
            BMMemory bmMemory = ControlUnitsFactory.getBMMemory(codingType, bit, bufferSize);

            bmMemory.MemoryType = memoryType;
            bmMemory.Description = bmMemory.BMTypeDescription;
            bmMemory.MemoryManager = applicationData.Client.MemoryManager;
            // Each new memory raises SelectBank when it needs another physical memory, and
            // MemorySelectBank answers through the ref result. Progress goes straight to the
            // parent panel.
            bmMemory.SelectBank += new Memory.SelectBankEventHandler(this.MemorySelectBank);
            bmMemory.Progress += new Memory.ProgressEventHandler(this.ParentPanel.Progress);
            return bmMemory;
        }

        public bool CheckIfMemoryIsEmpty() {
            // Reads a small memory of the selected unit's coding type from the device. It returns
            // true only when Load succeeds and the content is empty, so a failed load counts as
            // not empty.
            BMMemory memory = ControlUnitsFactory.getBMMemory(CurrentSettings.SelectedCU.CodingType, 1, BMMemory.DEFAULT_BUFFER_SIZE_128);
            memory.MemoryManager = applicationData.Client.MemoryManager;
            if (memory.Load() && memory.IsEmpty()) {
                return true;
            }
            else {
                return false;
            }
        }

        public override MemoryRecord GetMemoryRecord(Nice.Systems.Remotes.Remote r) {
            MemoryRecord record = null;
            // BioQube maps to BIOMemoryRecord, and Smart4Qube, CentroQube and RolliXProQube map to
            // FlorMemoryRecord. Any other coding type, SMXI included, returns null without
            // attaching the remote.
            switch (CurrentSettings.SelectedCU.CodingType) {
                case CodingTypeEnum.BioQube:
                    record = new BIOMemoryRecord(CurrentSettings.InternalMemory);
                    break;
                case CodingTypeEnum.Smart4Qube:
                case CodingTypeEnum.CentroQube:
                case CodingTypeEnum.RolliXProQube:
                    record = new FlorMemoryRecord(CurrentSettings.InternalMemory);
                    break;
            }
            if (record != null) {
                record.Remote = r;
            }
            return record;
        }

        /// <summary>
        /// Inizializza la memoria.
        /// </summary>
        public override void InitMemory() {
            BMMemory selectedMemory = (BMMemory)currentSettings.SelectedCU.InternalMemory; 
            // The buffer size comes from the selected memory's type. MemoryType is reassigned
            // after creation, so the buffer keeps that size; for example an Eeprom selection gives
            // the 128 buffer under an Sram label.
            BMMemory newMemory = CreateBMMemory(selectedMemory.CodingType, selectedMemory.MemoryType);
            BMControlUnit cuNew = new BMControlUnit();
            cuNew.CodingType = selectedMemory.CodingType;
            newMemory.MemoryType = BMMemoryType.Sram;
            cuNew.InternalMemory = newMemory;

            // Replaces the working control unit with a fresh, empty one of the selected coding
            // type.
            CurrentSettings.InternalCU = cuNew;
        }

        public override bool NewMemory() {
            // Only the null check is used from the search. When no device is identified, the
            // selected memory is marked Sram before the base creates the new memory.
            if (SearchControlUnit(SearchModeEnum.New) == null) {
                ((BMMemory)currentSettings.SelectedCU.InternalMemory).MemoryType = BMMemoryType.Sram;
            }
       
            if (base.NewMemory()) {
                // Stamps the client's ALTERA_KEY value into a new Smart4Qube memory. This is the
                // same value CheckFlorKeys compares a memory's Altera against.
                if (CurrentSettings.InternalMemory.CodingType == CodingTypeEnum.Smart4Qube) {
                    //Prendo il codice Altera dal Client
                    ushort floorCode = applicationData.Client.GetOperaKey(BluePCClient.ALTERA_KEY);
                    ((FlorMemory)CurrentSettings.InternalMemory).Altera = floorCode;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the selected control unit with the given one.
        /// </summary>
        /// <param name="cu"></param>
        /// <param name="checkKeys">Check the keys only for single file read.</param>
        /// <returns></returns>
        public bool UpdateControlUnit(BMControlUnit cu, bool checkKeys) {
            // With nothing selected yet, the call reports success without storing cu.
            if (currentSettings.SelectedCU == null)
            {
                return true;
            }
            bool codingTypeChanged = false;
            // On a coding-type mismatch the user must confirm. Cancelling sets executionCancelled
            // and aborts with false.
            if (cu.CodingType != CurrentSettings.SelectedCU.CodingType) {
                //Proposta di modifica
                if (baseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OKCancel, ModuleResources.coding_type_invalid) == DialogResult.OK) {
                    //accettata
                    codingTypeChanged = true;
                }
                else {
                    //non accettata
                    executionCancelled = true;
                    return false;
                }
            }
            //for new cu, lastCheckKeysOk is always false -> check keys only for single read
            if (checkKeys && !lastCheckKeysOk && !codingTypeChanged) {
                // Runs only when the caller asks for it, no earlier call passed, and the coding
                // type is unchanged. A failure aborts before any memory is swapped.
                lastCheckKeysOk = CheckKeys(cu);
                if (!lastCheckKeysOk) {
                    return false;
                }
            }

            // The swap is skipped when either memory is missing, but cu is still stored as
            // SelectedCU below.
            BMMemory curMemory = (BMMemory)CurrentSettings.InternalMemory;
            Memory newMemory = cu.InternalMemory;
            if (curMemory != null && newMemory != null) {
                int size = curMemory.GetRequiredSize();
                // A required size over four banks of the new size, for example 2500 with 512-byte
                // banks, rejects the swap.
                if (size > 4 * newMemory.BankSize) { // in caso di errore: il quarto banco è quello che contiene le info RX, quindi la memoria scambiata deve essere grande più di 3 banchi.
                    baseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.insufficent_bm_memory_size);
                    return false;
                }

                // Sram is the fallback type when the new memory is neither a MoonMemory nor a
                // BMMemory.
                BMMemoryType memType = BMMemoryType.Sram;
                if (newMemory is MoonMemory) {
                    memType = ((MoonMemory)newMemory).MemoryType;
                }
                else if (newMemory is BMMemory) {
                    memType = ((BMMemory)newMemory).MemoryType;
                }
                // Keeps the current coding type but takes the new device's type, so the buffer
                // size follows the newly inserted memory.
                BMMemory createdMemory = CreateBMMemory(curMemory.CodingType, memType);

                if (codingTypeChanged) { 
                    //codifica diversa -> formatto la memoria...
                    createdMemory.Format(true);
                    
                    cu = SearchControlUnit(SearchModeEnum.Read);
                    lastCheckKeysOk = false; // reset keys ok
                }
                // Copy runs after Format, so the formatted memory still receives the current
                // memory's contents before it becomes InternalMemory.
                createdMemory.Copy(curMemory);
                CurrentSettings.InternalMemory = createdMemory;
            }
            currentSettings.SelectedCU = cu;
            return true;
        }

        /// <summary>
        /// Memory select bank event
        /// </summary>
        /// <param name="result"></param>
        /// <param name="nextBank"></param>
        public void MemorySelectBank(ref bool result, int nextBank, Nice.Systems.ControlUnits.Memory.MemoryOperationType opType) {
            string message = ModuleResources.insert_memory; //"Inserire nella scheda un'altra memoria";
            // nextBank is zero-based. Writing three banks with nextBank 1 gives the prompt "... n°
            // 2 di 3". For a single-bank read no number is shown, while a format always shows one.
            if (currentSettings.InternalMemory.GetRequiredBanks() > 1 || opType == Memory.MemoryOperationType.Format) {
                message = message + " n° " + (nextBank + 1);
                if (opType == Memory.MemoryOperationType.Write) {
                    message = message + " di " + currentSettings.InternalMemory.GetRequiredBanks();
                }
            }
            // Cancelling the first prompt sets result to false and stops the operation.
            if (baseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OKCancel, message) == DialogResult.OK) {
                //Controllo se è stato inserita una memoria valida e corrispondente a quella selezionata
                BMMemory selectedMemory = (BMMemory)CurrentSettings.SelectedCU.InternalMemory;
                bool valid = false;
                // Re-reads the device type until it matches the selected memory's type or the user
                // picks Cancel. A mismatch leaves result false, and Retry loops again.
                while (!valid) {
                    BMMemoryType memType;
                    memType = GetMemoryType();
                    if (memType != selectedMemory.MemoryType) {
                        result = false;
                        if (baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.RetryCancel, ModuleResources.error_bmtype + " " + selectedMemory.MemoryType) == DialogResult.Retry) {
                            valid = false;
                        }
                        else {
                            valid = true;
                        }
                    }
                    else {
                        result = true;
                        // For a write onto a non-empty memory, OK formats it, passing true only
                        // for the first bank, and keeps result true. Cancel sets result to false.
                        if (opType == Memory.MemoryOperationType.Write && !CheckIfMemoryIsEmpty()) {
                            if (baseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OKCancel, ModuleResources.memory_not_empty) == DialogResult.OK) {
                                selectedMemory.Format(nextBank == 0);
                                result = true;
                                valid = false;
                            }
                            else {
                                result = false;
                            }
                        }
                        // Once the type matches, this pass ends the loop whatever was chosen about
                        // a non-empty memory.
                        valid = true;
                    }
                }
            }
            else {
                result = false;
            }
        }

        private bool CheckMemoryPassword(string password) {
            try {
                // Callback for InputPasswordForm. Text that is not a valid int, such as letters or
                // an out-of-range number, makes int.Parse throw, and the catch turns that into
                // false.
                return this.checkPswMemory.CheckPassword(int.Parse(password));
            }
            catch {
                return false;
            }
        }

        private bool ShowPasswordDialog(BMMemory m) {
            bool result = true;
            // Set before the check so that CheckMemoryPassword tests against this memory while the
            // dialog is open.
            checkPswMemory = m;
            // If the memory password is not the default one ask the user
            if (!m.CheckPassword(65535)) {
                InputPasswordForm ipf = new InputPasswordForm(CheckMemoryPassword);
                ipf.Password = "" + m.Password;
                if (ipf.ShowDialog() == DialogResult.OK) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            return result;
        }

        public override bool ReadMemory() {
            // Same gate as FormatMemory and Save: the selected memory's password must pass before
            // the base operation runs.
            BMMemory m = (BMMemory)currentSettings.SelectedCU.InternalMemory;
            bool result = ShowPasswordDialog(m);
            if (result) {
                result = base.ReadMemory();
            }
            return result;
        }

        public override bool FormatMemory() {
            BMMemory m = (BMMemory)currentSettings.SelectedCU.InternalMemory;
            bool result = ShowPasswordDialog(m);
            if (result) {
                result = base.FormatMemory();
            }
            return result;
        }

        public override bool Save() {
            BMMemory m = (BMMemory)currentSettings.SelectedCU.InternalMemory;
            bool result = ShowPasswordDialog(m);
            if (result) {
                result = base.Save();
            }
            return result;
        }

        /// <summary>
        /// Holds the control unit under check only while CheckCUPassword runs; its finally block
        /// clears it.
        /// </summary>
        protected ControlUnit tmpPaste = null;
        private bool CheckPastedCuPassword(string psw) {
            try {
                // Only BM units can be checked here. Any other type logs a warning and rejects the
                // password, and text that is not a number also gives false.
                if (this.tmpPaste is BMControlUnit) {
                    BMMemory m = (BMMemory)((BMControlUnit)this.tmpPaste).InternalMemory;
                    return m.CheckPassword(int.Parse(psw));
                }
                else {
                    CommonLogger.Warn(CLASS_NAME, "CheckPastedCuPassword", "Check password not implemented [{0}]", tmpPaste.GetType().FullName);
                    return false;
                }
            }
            catch {
                return false;
            }
        }

        protected override bool CheckCUPassword(ControlUnit cu) {
            try {
                this.tmpPaste = cu;
                if (cu is BMControlUnit) {
                    // If the memory is not a BMMemory, the as-cast gives null and the Password
                    // read throws. The catch then turns that into false.
                    BMMemory memory = (cu.InternalMemory as BMMemory);
                    // A password of 0 or 65535 lets the unit in without a prompt. Non-BM units
                    // pass without any check.
                    if (memory.Password == 0 || memory.Password == 65535) {
                        return true;
                    }
                    InputPasswordForm ipf = new InputPasswordForm(CheckPastedCuPassword);
                    return ipf.ShowDialog() == DialogResult.OK;
                }
                return true;
            }
            catch {
                return false;
            }
            finally {
                this.tmpPaste = null;
            }
        }

        public override bool Paste() {
            try {
                CUSerializer serializer = new CUSerializer();
                // PasteWithoutAsk decides whether SetInternalCU skips the paste-type dialog.
                // Deserialization or copy errors are shown and give false.
                ControlUnit cu = serializer.GetControlUnit(applicationData.ControlUnitClipboard);
                return SetInternalCU(cu, PasteWithoutAsk);
            }
            catch (Exception ex) {
                baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, GetMemoryError(ex.Message));
            }
            return false;
        }

        public bool ReadFile(string fileName) {
            // The extension decides the format: ".bin" contains no "BM" and is read as a raw
            // memory dump, while ".bmx" is read as a serialized control unit. The test ignores
            // case.
            if (System.IO.Path.GetExtension(fileName).ToUpper().IndexOf("BM") == -1) {
                try {
                    ParentPanel.ShowWaitPanel(ModuleResources.wait);
                    BMFileReadWrite bmfile = new BMFileReadWrite();
                    BMMemory bmMemory = null;
                    // Only BioQube and Smart4Qube dumps can be read. Any other coding type leaves
                    // bmMemory null and is reported as a read error.
                    if (currentSettings.InternalCU.CodingType == CodingTypeEnum.BioQube) {
                        bmMemory = bmfile.ReadBIOMemory(fileName);
                    }
                    else if (currentSettings.InternalCU.CodingType == CodingTypeEnum.Smart4Qube) {
                        bmMemory = bmfile.ReadFlorMemory(fileName);
                    }
                    if (bmMemory == null) {
                        throw new Exception(ModuleResources.error_read_file);
                    }

                    BMControlUnit bmControlUnit = new BMControlUnit();
                    // The coding type comes from the current memory, not from the file.
                    bmControlUnit.CodingType = currentSettings.InternalMemory.CodingType;
                    bmControlUnit.InternalMemory = bmMemory;
                    // replaceAll is false, so the user picks what to load. The method returns true
                    // even if SetInternalCU declines.
                    SetInternalCU(bmControlUnit, false);
                    return true;
                }
                catch (Exception ex) {
                    baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, GetMemoryError(ex.Message));
                    return false;
                }
                finally {
                    // Runs on success and on error, so the wait panel never stays open.
                    ParentPanel.HideWaitPanel();
                }
            }
            else { //Lettura da file ControlUnit
                ControlUnit cu = ReadFromFile(fileName);
                if (cu != null) {
                    // A serialized unit of another coding type is rejected with a message and
                    // nothing is loaded.
                    if (cu.CodingType != currentSettings.InternalCU.CodingType) {
                        baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_invalid_cod_type + " " + cu.CodingType);
                        cu = null;
                    }
                }
                if (cu != null) {
                    SetInternalCU(cu, false);
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Replace the selected control unit with the temporary control unit.
        /// </summary>
        /// <param name="newCU"></param>
        /// <param name="replaceAll">The settings are copyed only if this value is true or the user agrees.</param>
        /// <returns></returns>
        private bool SetInternalCU(ControlUnit newCU, bool replaceAll) {
            //replace All mean: paste without asking, in must be false when we read a file, and is true when we paste a control unit
            bool go = replaceAll || pasteTypeForm.ShowDialog(baseForm) == DialogResult.OK;
            // When replaceAll is false, the paste-type dialog must be confirmed. Its LoadType and
            // MemoryLoadType flags then choose what to copy below.
            if (go) {
                //Se e' control unit o SMXI
                BMControlUnit cu = null;
                // BM units are used directly and SMXI units are converted. Any other type leaves
                // cu null.
                if (newCU is BMControlUnit) {
                    cu = (BMControlUnit)newCU;
                }
                else if (newCU is SMXIControlUnit) {
                    cu = BMConverter.Convert((SMXIControlUnit)newCU);
                }

                // The password is checked on the unit as received, before conversion, so an SMXI
                // unit passes CheckCUPassword without a prompt.
                if (CheckCUPassword(newCU)) {

                    // replaceAll forces both settings and codes and disables merge, so the
                    // incoming codes replace the current ones.
                    bool copySettings = replaceAll || ((pasteTypeForm.LoadType & SelectPasteTypeForm.LoadTypeEnum.Settings) != 0);
                    bool copyCodes = replaceAll || ((pasteTypeForm.LoadType & SelectPasteTypeForm.LoadTypeEnum.MemoryCodes) != 0);
                    bool merge = !replaceAll && ((pasteTypeForm.MemoryLoadType & SelectPasteTypeForm.MemoryLoadTypeEnum.Merge) != 0);

                    //Versus from file
                    if (copySettings) {
                        // Settings and codes are copied into the existing internal memory rather
                        // than replacing it, so its type and size stay the same.
                        currentSettings.InternalCU.InternalMemory.CopySettings(cu.InternalMemory);
                    }

                    if (copyCodes) {
                        currentSettings.InternalCU.InternalMemory.CopyCodes(cu.InternalMemory, merge);
                    }
                    CurrentSettings.InternalCU.Description = cu.Description;
                    CurrentSettings.InternalCU.InternalMemory.IsNew = true; // se lascio IsNew = false,scrivo solo parte della memoria
                    // Re-attaches the client memory manager so that a later write goes to the
                    // device.
                    CurrentSettings.InternalCU.InternalMemory.MemoryManager = applicationData.Client.MemoryManager;
                    // Handlers are removed before being added, so repeated loads into the same
                    // memory keep a single subscription.
                    CurrentSettings.InternalCU.InternalMemory.SelectBank -= new Memory.SelectBankEventHandler(this.MemorySelectBank);
                    CurrentSettings.InternalCU.InternalMemory.SelectBank += new Memory.SelectBankEventHandler(this.MemorySelectBank);
                    CurrentSettings.InternalCU.InternalMemory.Progress -= new Memory.ProgressEventHandler(this.ParentPanel.Progress);
                    CurrentSettings.InternalCU.InternalMemory.Progress += new Memory.ProgressEventHandler(this.ParentPanel.Progress);
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }

        public override bool WriteFile(string fileName) {
            // Same extension rule as ReadFile. Raw dumps are written only for BioQube and
            // Smart4Qube, other coding types return false, and BM extensions use the base
            // serializer.
            if (System.IO.Path.GetExtension(fileName).ToUpper().IndexOf("BM") == -1) {
                try {
                    ParentPanel.ShowWaitPanel(ModuleResources.wait);
                    BMFileReadWrite file = new BMFileReadWrite();
                    if (currentSettings.InternalCU.CodingType == CodingTypeEnum.BioQube) {
                        // A memory that is not of the expected class makes the cast throw. The
                        // error is shown and the method returns false.
                        return file.WriteBIOMemory((BIOMemory)currentSettings.InternalMemory, fileName);
                    }
                    else if (currentSettings.InternalCU.CodingType == CodingTypeEnum.Smart4Qube) {
                        return file.WriteFlorMemory((FlorMemory)currentSettings.InternalMemory, fileName);
                    }
                    return false;
                }
                catch (Exception ex) {
                    baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, GetMemoryError(ex.Message));
                    return false;
                }
                finally {
                    ParentPanel.HideWaitPanel();
                }
            }
            else { //Scrittura su file ControlUnit
                return base.WriteFile(fileName);
            }
        }

        public override bool IsPasteEnabled() {
            if (applicationData.ControlUnitClipboard != null) {
                CUSerializer serializer = new CUSerializer();
                // Deserializes the clipboard on every call, outside a try. Paste is enabled only
                // for a BM or SMXI unit whose coding type matches the working unit.
                ControlUnit cu = serializer.GetControlUnit(applicationData.ControlUnitClipboard);

                return (cu != null && cu is BMControlUnit && cu.CodingType == currentSettings.InternalCU.CodingType) ||
                    (cu != null && cu is SMXIControlUnit && cu.CodingType == currentSettings.InternalCU.CodingType);
            }
            return false;
        }

        /// <summary>
        /// Reset tutti i parametri avanzati.
        /// </summary>
        /// <param name="factoryValues"></param>
        public void ResetAdvancedSettings(bool factoryValues) {
            ((BMCUSettings)currentSettings).ResetAdvancedSettings(factoryValues);
        }

        /// <summary>
        /// Scrive i parametri avanzati.
        /// </summary>
        public bool SetAdvancedParameters() {
            return true;
        }

        /// <summary>
        /// Check if the keys are valid.
        /// </summary>
        /// <param name="cu"></param>
        /// <returns></returns>
        public bool CheckKeys(BMControlUnit cu) {
            // Only Smart4Qube memories have their key verified. BioQube and both SMXI types pass,
            // and any other type, CentroQube for example, throws NotSupportedException to the
            // caller.
            switch (cu.InternalMemory.CodingType) {
                case CodingTypeEnum.BioQube:
                    return true;
                case CodingTypeEnum.Smart4Qube:
                    return CheckFlorKeys((FlorMemory)cu.InternalMemory);
                case CodingTypeEnum.SMXIOneRow:
                case CodingTypeEnum.SMXITwoRows:
                    return true;
                default:
                    throw new NotSupportedException(String.Format("Memory type not supported [{0}]", cu.InternalMemory.CodingType.ToString()));
            }
        }

        private bool CheckFlorKeys(FlorMemory memory) {
            try {
                //Estrae codice di sicurezza dal client
                ushort floorCode = applicationData.Client.GetOperaKey(BluePCClient.ALTERA_KEY);
                //Estrae codice dalla centrale
                if (memory.Altera == UInt16.MaxValue && applicationData.Client.AlteraKey != UInt16.MaxValue && applicationData.Client.IsLocked()) {
                    //La chiave di opera e' a 65535 e la chiave non è nulla
                    bool ok = false;
                    // The confirmation form appears only while AskRXKeyProg is set; otherwise
                    // programming proceeds without asking.
                    if (applicationData.AskRXKeyProg) {
                        ok = (setNullKeysForm.ShowDialog() == DialogResult.OK);
                        applicationData.AskRXKeyProg = setNullKeysForm.AskAgain;
                    }
                    else {
                        ok = true;
                    }
                    if (ok) {
                        // The client key is written into the memory only if the inserted memory is
                        // empty. A memory that already holds data is refused with an error.
                        if (CheckIfMemoryIsEmpty()) {
                            memory.Altera = floorCode;
                            memory.WriteAltera();
                            return true;
                        }
                        else {
                            baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_keys_not_empty);
                            return false;
                        }
                    }
                    return false;
                }
                else {
                    //Offset altera
                    bool comp = (memory.Altera == floorCode);
                    if (!comp) {
                        BMInvalidKeysForm invalidKeys = new BMInvalidKeysForm(applicationData, comp);
                        invalidKeys.ShowDialog();
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception) {
                // Any exception, such as a failed key read from the client, is reported as a
                // connection error and fails the check.
                baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_conn_rx);
                return false;
            }
        }
    }
}
