/*
 * Drives one radio remote through the device manager on applicationData.Client: it identifies the
 * remote, changes its code and rnd, writes or removes certificates, sets keys and advanced
 * parameters, and copies what the device reports into the shared OneRemoteSettings. SearchRemote
 * reads the model over the radio, handles the key, checksum and lock replies, and builds a
 * OneRemote from a database row. ProgramRemote, ChangeCode and RestoreOriginalCode call
 * SearchRemote again after writing so the settings hold the code and rnd the device now reports.
 * Is868 should be set before searching, because it picks both the radio band and the row name.
 * Most public methods show errors on baseForm and return false instead of throwing.
 */
using System;
using Nice.BluePC;
using Nice.BluePC.IO;
using Nice.Common;
using Nice.Systems.Remotes;
using Nice.Systems;
using Nice.Windows.Forms;
using System.Threading;

namespace Nice.BluePC.Remotes.Opera
{
    /// <summary>
    /// Controller for remotes handled by the radio device manager. The settings object in
    /// CurrentSettings is the state shared by all methods: the UI fills it, the write methods send
    /// it, and ReadTXSettings fills it from the device.
    /// </summary>
    public class OperaRemoteController : RemoteController
    {
        /// <summary>
        /// Passed as the source name to every CommonLogger.Error call in this class.
        /// </summary>
        private const String CLASS_NAME = "Nice.BluePC.Remotes.Opera.OperaRemoteController";

        /// <summary>
        /// Panel that owns the wait overlay. The methods that talk to the device show it before a
        /// call and hide it on every exit path.
        /// </summary>
        private BasePanel parentPanel;

        /// <summary>
        /// Only stored and returned through WizardStatus. Nothing else in this class reads it.
        /// </summary>
        private WizardStatusEnum wizardStatus;

        /// <summary>
        /// Created once in the constructor and reused, so its AskAgain choice is still there each
        /// time SearchRemote shows it.
        /// </summary>
        private OperaSetNullKeysForm setNullKeysForm;

        /// <summary>
        /// Passed as the previous value next to distributorKey when SynchronizeOboxKeys updates the
        /// client.
        /// </summary>
        private int oldDistributorKey = -1;

        /// <summary>
        /// Each key field holds -1 when there is nothing to sync. SynchronizeOboxKeys pushes only
        /// the fields that are 0 or more.
        /// </summary>
        private int distributorKey = -1;
        private int installerKey = -1;
        private int installationKey = -1;
        private int alteraKey = -1;
        
        /// <summary>
        /// Reply from the most recent GetTXModel call in SearchRemote, kept so callers can see why
        /// a search found no remote.
        /// </summary>
        private BluePCOperaRadioDeviceManager.ACKEnum lastAckValue;

        private bool is868 = false;

        #region Public properties

        /// <summary>
        /// Plain stored value with no side effects.
        /// </summary>
        public WizardStatusEnum WizardStatus
        {
            get { return wizardStatus; }
            set { wizardStatus = value; }
        }

        /// <summary>
        /// Typed view of CurrentSettings. The cast throws InvalidCastException if CurrentSettings
        /// was set to a different settings type.
        /// </summary>
        public OneRemoteSettings OneCurrentSettings
        {
            get { return (OneRemoteSettings)this.CurrentSettings; }
            set { this.CurrentSettings = value; }
        }

        public BluePCOperaRadioDeviceManager.ACKEnum LastAckValue
        {
            get { return lastAckValue; }
        }

        /// <summary>
        /// The setter switches the device manager's radio band at once. SearchRemote also reads
        /// this flag to choose the database row name, so the two stay consistent only if it is set
        /// before searching.
        /// </summary>
        public bool Is868
        {
            set
            {
                this.is868 = value;
                if (is868)
                {
                    this.applicationData.Client.OperaRadioDeviceManager.Set868Mode();
                }
                else
                {
                    this.applicationData.Client.OperaRadioDeviceManager.Set433Mode();
                }
            }
            get { return is868; }
        }

        #endregion

        /// <summary>
        /// The base class receives the panel's parent form, which the other methods use as baseForm
        /// for dialogs. Null settings are replaced with a fresh OneRemoteSettings, so
        /// OneCurrentSettings never dereferences null after construction.
        /// </summary>
        public OperaRemoteController(BasePanel parentPanel, ApplicationData applicationData, OneRemoteSettings remoteSettings)
            : base(parentPanel.ParentBaseForm, applicationData, remoteSettings)
        {
            this.parentPanel = parentPanel;

            if (this.currentSettings == null)
            {
                this.currentSettings = new OneRemoteSettings();
            }

            this.setNullKeysForm = new OperaSetNullKeysForm();
        }

        /// <summary>
        /// Starts with empty settings; the other constructor creates them.
        /// </summary>
        public OperaRemoteController(BasePanel parentPanel, ApplicationData applicationData)
            : this(parentPanel, applicationData, null)
        {
        }

        #region Methods for search and program remote

        /// <summary>
        /// Returns the detected remote, or null when no model is recognised or the database lookup
        /// fails. It sets lastAckValue, and with showErrors true it may show dialogs. The model
        /// number from GetTXModel picks the case: 1 to 6 map to a "ONE" row and 7 maps to an
        /// "OPERA" row keyed by the radio model.
        /// </summary>
        public OneRemote SearchRemote(bool showErrors)
        {
            OneRemote remote = null;

            // The loop repeats while model stays -1 and attempts remain. Starting at 1 gives
            // exactly one attempt, and a larger start adds retries 50 ms apart.
            int tryCount = 1;
            int model = -1;

            // Filled by GetTXModel and shown by OperaInvalidKeysForm when the checksum is invalid.
            byte[] tempKeys = new byte[4];
            
            // Goes into remote.Locked. It is set by the invalid-keys, invalid-checksum and locked
            // branches below.
            bool locked = false;
            string fwVersion = "";
            OneRemote.RemoteBrandEnum brand = OneRemote.RemoteBrandEnum.BRAND_UNKNOWN;
            OneRemote.RemoteModelEnum radioModel = OneRemote.RemoteModelEnum.MODEL_UNKNOWN;

            while ((tryCount > 0) && (model == -1))
            {
                model = -1;
                uint code = 0;
                int rnd = 0;

                try
                {
                    // All ref arguments are outputs of this call. The ack decides which recovery
                    // branch runs before the model switch.
                    lastAckValue = applicationData.Client.OperaRadioDeviceManager.GetTXModel(ref model, ref brand, ref radioModel, ref fwVersion, ref code, ref rnd, ref tempKeys);                    
                    // The remote has keys this program does not accept. It tries to program them
                    // from the null state, with confirmation if the user asked for it.
                    if (lastAckValue == BluePCOperaRadioDeviceManager.ACKEnum.InvalidKeys)
                    {
                        try
                        {
                            bool valid = false;

                            // When AskTXKeyProg is false the dialog is skipped and programming
                            // goes ahead as if confirmed. Otherwise the user's AskAgain choice is
                            // saved for the next search.
                            if (applicationData.AskTXKeyProg)
                            {
                                valid = setNullKeysForm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                                applicationData.AskTXKeyProg = setNullKeysForm.AskAgain;
                            }
                            else
                            {
                                valid = true;
                            }

                            if(valid)
                            {
                                try
                                {
                                    parentPanel.ShowWaitPanel(ModuleResources.wait);
                                    // Lets the wait panel paint before the blocking radio call
                                    // starts.
                                    System.Windows.Forms.Application.DoEvents();
                                    // On success this refreshes model, firmware, code and rnd with
                                    // the values read after the keys are written.
                                    valid = applicationData.Client.OperaRadioDeviceManager.SetRemoteKeysFromNull(ref model, ref fwVersion, ref code, ref rnd);
                                    parentPanel.HideWaitPanel();
                                }
                                catch (Exception ex)
                                {
                                    parentPanel.HideWaitPanel();
                                    Nice.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "SearchRemote", "Errore nella programmazione delle chiavi sul telecomando");
                                    baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.error_setting_psw);
                                    valid = false;
                                    model = -1;
                                }

                                // A true return still counts as failure if the call left model at
                                // -1.
                                valid = valid && (model != -1);

                                if (!valid)
                                {
                                    // Jumps to the handler below, which resets the remote keys.
                                    // Execution then falls through to the model switch.
                                    throw new Exception();
                                }

                                // A remote whose keys were just programmed is reported as locked.
                                locked = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            System.Console.WriteLine(exc);
                            applicationData.Client.OperaRadioDeviceManager.ResetRemoteKeys();
                        }
                    }
                    else if (lastAckValue == BluePCOperaRadioDeviceManager.ACKEnum.InvalidChecksum)
                    {
                        // The invalid-checksum dialog needs both applicationData and the raw
                        // tempKeys. The remote is treated as locked whether or not the dialog is
                        // shown.
                        if (showErrors)
                        {
                            OperaInvalidKeysForm f = new OperaInvalidKeysForm(applicationData, tempKeys);
                            f.ShowDialog();
                        }

                        locked = true;
                    }
                    else if (lastAckValue == BluePCOperaRadioDeviceManager.ACKEnum.Locked)
                    {
                        // For a Locked reply the client decides the final value.
                        locked = applicationData.Client.IsLocked();
                    }
                    
                }
                catch(Exception ex)
                {
                    // Any failure in the exchange sends the switch to default, so this attempt
                    // returns no remote.
                    model = -1;
                }

                switch (model)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        {
                            try
                            {
                                // Builds the row name from the model number and the band, for
                                // example model 3 in 868 mode looks up "ONE3_868" and in 433 mode
                                // "ONE3".
                                remote = (OneRemote)RemotesFactory.getRemoteFromDataRow(applicationData.DataAccessManager.GetRemote("ONE" + model + (is868 ? "_868" : "")));
                                remote.CodingType = CodingTypeEnum.OPERA;
                                remote.FirmwareVersion = fwVersion;
                                remote.Code = code;
                                remote.Rnd = rnd;
                                remote.Locked = locked;
                                // These models always get unknown brand and model, whatever
                                // GetTXModel reported.
                                remote.SetModel(OneRemote.RemoteBrandEnum.BRAND_UNKNOWN, OneRemote.RemoteModelEnum.MODEL_UNKNOWN);
                            }
                            catch (Exception e)
                            {
                                Nice.Common.Log.CommonLogger.Error(e, CLASS_NAME, "SearchRemote", "Errore nel riconoscimento del dispositivo [model={0}, fw={1}, code={2}]", model, fwVersion, code);
                                this.baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
                                remote = null;
                            }
                        }
                        break;
                    case 7:
                        {
                            try
                            {
                                // The radio model reported by the device is appended with the X
                                // format specifier, so each radio model maps to its own row for
                                // each band.
                                string rem_model = is868 ? "OPERA868" : "OPERA433";
                                rem_model = string.Format("{0}-{1:X}", rem_model, radioModel);
                                remote = (OneRemote)RemotesFactory.getRemoteFromDataRow(applicationData.DataAccessManager.GetRemote(rem_model));
                                remote.CodingType = CodingTypeEnum.OPERA;
                                remote.FirmwareVersion = fwVersion;
                                remote.Code = code;
                                remote.Rnd = rnd;
                                remote.Locked = locked;

                                // Unlike models 1 to 6, this case keeps the brand and radio model
                                // reported by the device.
                                remote.SetModel(brand, radioModel);
                            }
                            catch (Exception e)
                            {
                                Nice.Common.Log.CommonLogger.Error(e, CLASS_NAME, "SearchRemote", "Errore nel riconoscimento del dispositivo [model={0}, fw={1}, code={2}]", model, fwVersion, code);
                                this.baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
                                remote = null;
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Counts this attempt. The short sleep gives the device time before any further
                // attempt.
                tryCount--;
                Thread.Sleep(50);
            }

            return remote;
        }
        #endregion

        #region Methods for read and write controlling information


        /// <summary>
        /// Clears the certificate list in the shared settings before it is rebuilt or emptied.
        /// </summary>
        public void ResetCertificatesSettings()
        {
            this.OneCurrentSettings.ResetCertificatesSettings();
        }

        /// <summary>
        /// Returns false at the first certificate whose ButtonsMask is 0, after naming it in an
        /// error dialog. An empty list passes.
        /// </summary>
        public bool CheckCertificatesSettings()
        {
            foreach (OneRemoteCertificate cert in this.OneCurrentSettings.Certificates)
            {
                if (cert.ButtonsMask == 0)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.check_cert_settings + cert.Certificate + "\"");

                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Writes every certificate in the settings to the current remote. When reset is true it
        /// first removes all certificates from the device. If the device is full and the user
        /// accepts, the whole pass restarts with reset forced on, so the device is emptied and the
        /// full list is written again. The result is true only if no write failed.
        /// </summary>
        public bool WriteCertificates(bool reset)
        {
            bool retValue;
            try
            {
                bool result = true;
                bool result2 = true;
                bool retry;

                do
                {
                    retry = false;
                    if (reset)
                    {
                        // If removal fails, result stays false and no certificate is written in
                        // this pass.
                        result = applicationData.Client.OperaRadioDeviceManager.RemoveCertificates(OneCurrentSettings.OneRemote);
                    }
                    if (result)
                    {
                        foreach (OneRemoteCertificate cert in this.OneCurrentSettings.Certificates)
                        {
                            try
                            {
                                result = applicationData.Client.OperaRadioDeviceManager.WriteCertificate(OneCurrentSettings.OneRemote, cert);
                            }
                            catch (BluePCOperaRadioException e)
                            {
                                // A full certificate table is handled separately. Yes turns on
                                // reset and retry and breaks out of the loop, so the do-while
                                // removes everything and rewrites the list. No stops with failure.
                                if (e.Ack == BluePCOperaRadioDeviceManager.ACKEnum.MaxCertificatesReached)
                                {
                                    if (baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.YesNo, ModuleResources.warn_certificate_max_count) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        result = false;
                                        reset = true;
                                        retry = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    // Any other device error marks the overall result as failed.
                                    // OK still lets the remaining certificates be written and
                                    // Cancel stops the loop.
                                    result2 = false;									
                                    if (baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OKCancel, e.Message + " (" + cert.Certificate + ")") == System.Windows.Forms.DialogResult.OK)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                            }

                            // A false return from WriteCertificate stops the loop too, as does a
                            // declined prompt.
                            if (!result)
                            {
                                break;
                            }
                        }
                    }
                } while (retry);

                // result2 keeps a skipped-by-OK error from turning into success.
                retValue = result && result2;
            }
            catch (Exception ex)
            {
                this.baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);

                retValue = false;
            }

            return retValue;
        }


        /// <summary>
        /// Replaces the remote and the whole certificate list in the shared settings with this one
        /// certificate. Later calls to WriteCertificates will write only this one.
        /// </summary>
        public bool WriteCertificate(OneRemote r, OneRemoteCertificate cert, bool reset)
        {
            this.OneCurrentSettings.Remote = r;
            this.OneCurrentSettings.Certificates.Clear();
            this.OneCurrentSettings.Certificates.Add(cert);

            return this.WriteCertificates(reset);
        }


        /// <summary>
        /// Removes all certificates from the current remote. Without showMessages it skips both the
        /// confirmation and the success dialog. A cancelled confirmation counts as success, and the
        /// finally block hides the wait panel on every path.
        /// </summary>
        public bool RemoveCertificates(bool showMessages)
        {
            try
            {
                bool result = true;

                parentPanel.ShowWaitPanel(ModuleResources.wait);

                if (!showMessages || baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OKCancel, ModuleResources.confirm_reset_cert) == System.Windows.Forms.DialogResult.OK)
                {
                    result = applicationData.Client.OperaRadioDeviceManager.RemoveCertificates(OneCurrentSettings.OneRemote);
                    if (result)
                    {
                        if(showMessages)
                        {
                            baseForm.ShowMessage(MessageTypeEnum.INFO, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.operation_successfull);
                        }
                    }
                }
                else
                {
                    result = true;
                }

                return result;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);

                return false;
            }
            finally
            {
                parentPanel.HideWaitPanel();
            }
        }

        /// <summary>
        /// Both overrides send the change to the device for the given remote. The cast requires r
        /// to be a OneRemote.
        /// </summary>
        protected override bool ChangeRemoteCode(Remote r, int codeNumber)
        {
            return applicationData.Client.OperaRadioDeviceManager.ChangeCode((OneRemote)r, codeNumber);
        }

        protected override bool ChangeRemoteRND(Remote r)
        {
            return applicationData.Client.OperaRadioDeviceManager.ChangeRND((OneRemote)r);
        }

        /// <summary>
        /// After the base change succeeds, the remote is searched again and the code and rnd it now
        /// reports are copied into the settings. If that search finds nothing, reading settedRemote
        /// throws, and the handler shows the message and returns false.
        /// </summary>
        public override bool ChangeCode(uint newCode, int codeNumber)
        {
            try
            {
                if (base.ChangeCode(newCode, codeNumber))
                {
                    OneRemote settedRemote = SearchRemote(true);

                    this.currentSettings.Remote.Code = settedRemote.Code;
                    ((RollingCodeRemote)this.currentSettings.Remote).Rnd = settedRemote.Rnd;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation unless showMessages is false. It then writes a fixed code through
        /// ChangeRemoteCode with code number 2 and reads the code and rnd back from the device. If
        /// any step throws, the code that was in the settings before is put back.
        /// </summary>
        public bool RestoreOriginalCode(bool showMessages)
        {
            uint prevCode = this.currentSettings.Remote.Code;
            try
            {
                bool success = true;

                if (!showMessages || baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OKCancel, ModuleResources.confirm_original) == System.Windows.Forms.DialogResult.OK)
                {
                    parentPanel.ShowWaitPanel(ModuleResources.wait);

                    // The settings remote is the one ChangeRemoteCode receives, so the fixed code
                    // must be stored before that call.
                    this.currentSettings.Remote.Code = 0x0FFFFFFFu;
                    success = ChangeRemoteCode(OneCurrentSettings.OneRemote, 2);

                    if (!success)
                    {
                        // Sent to the handler, which restores prevCode and shows the message.
                        throw new Exception(ModuleResources.generic_error);
                    }

                    OneRemote settedRemote = SearchRemote(true);

                    this.currentSettings.Remote.Code = settedRemote.Code;
                    ((RollingCodeRemote)this.currentSettings.Remote).Rnd = settedRemote.Rnd;

                    if (success)
                    {
                        if (showMessages)
                        {
                            baseForm.ShowMessage(MessageTypeEnum.INFO, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.operation_successfull);
                        }
                    }
                }
                else
                {
                    // A cancelled confirmation is not an error.
                    success = true;
                }

                return success;
            }
            catch (Exception ex)
            {
                this.currentSettings.Remote.Code = prevCode;
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
            finally
            {
                parentPanel.HideWaitPanel();
            }
        }

        /// <summary>
        /// SetResetFlags takes the flags to clear first and the flags to set second. Disabling
        /// passes RND as a flag to clear, enabling passes it as a flag to set.
        /// </summary>
        public bool EnableRND(bool enable)
        {
            try
            {
                if (!enable)
                {
                    return applicationData.Client.OperaRadioDeviceManager.SetResetFlags(BluePCOperaRadioDeviceManager.RemoteFlags.RND, 0);
                }
                else
                {
                    return applicationData.Client.OperaRadioDeviceManager.SetResetFlags(0, BluePCOperaRadioDeviceManager.RemoteFlags.RND);
                }
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends the advanced settings in order: repetitions, then priority, then frame number,
        /// then flags. Each step runs only if the previous one succeeded. A zero in a setting skips
        /// that write. Repetitions and priority are stored 1-based and sent 0-based, for example
        /// RepetitionNumber 3 and RepetitionPause 10 go out as 2 and 9. FrameNumber is sent
        /// unchanged.
        /// </summary>
        public bool SetAdvancedParameters()
        {
            bool success = true;

            try
            {
                if (this.OneCurrentSettings.RepetitionNumber > 0 && this.OneCurrentSettings.RepetitionPause > 0)
                {
                    success = applicationData.Client.OperaRadioDeviceManager.SetRepetitions(OneCurrentSettings.RepetitionButtonsMask, (byte)(OneCurrentSettings.RepetitionNumber - 1), (byte)(OneCurrentSettings.RepetitionPause - 1));
                }
                if (success && this.OneCurrentSettings.Priority > 0)
                {
                    success = applicationData.Client.OperaRadioDeviceManager.SetRemotePriority((byte)(OneCurrentSettings.Priority - 1));
                }
                if (success && this.OneCurrentSettings.FrameNumber > 0)
                {
                    success = applicationData.Client.OperaRadioDeviceManager.SetFrameNumber((byte)this.OneCurrentSettings.FrameNumber);
                }
                if (success)
                {
                    // Each tri-state setting uses 1 to add its flag to setFlags and 2 to add it to
                    // resetFlags. Any other value leaves that flag as it is on the device.
                    BluePCOperaRadioDeviceManager.RemoteFlags resetFlags = 0;
                    BluePCOperaRadioDeviceManager.RemoteFlags setFlags = 0;

                    switch (OneCurrentSettings.CloneCertEnabled)
                    {
                        case 1:
                            setFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.CloneCertDisabled;
                            break;
                        case 2:
                            resetFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.CloneCertDisabled;
                            break;
                    }
                    switch (OneCurrentSettings.CloneCertEnabledOnlySameModel)
                    {
                        case 1:
                            setFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.CloningOnlySameModelEnable;
                            break;
                        case 2:
                            resetFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.CloningOnlySameModelEnable;
                            break;
                    }
                    switch (OneCurrentSettings.RepeaterEnabled)
                    {
                        case 1:
                            setFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.RepeaterMode;
                            break;
                        case 2:
                            resetFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.RepeaterMode;
                            break;
                    }
                    switch (OneCurrentSettings.RndEnabled)
                    {
                        case 1:
                            setFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.RND;
                            break;
                        case 2:
                            resetFlags |= BluePCOperaRadioDeviceManager.RemoteFlags.RND;
                            break;
                    }

                    // If every tri-state is left as it is, no flag command is sent and success
                    // keeps its value.
                    if (resetFlags != 0 || setFlags != 0)
                    {
                        success = applicationData.Client.OperaRadioDeviceManager.SetResetFlags(resetFlags, setFlags);
                    }
                }

                return success;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// After confirmation it restores the original code, clears all certificates, and resets
        /// and writes the advanced settings. Each step runs only if the previous one succeeded.
        /// Cancel returns true with nothing changed.
        /// </summary>
        public bool RestoreFactoryValues()
        {
            try
            {
                if (baseForm.ShowMessage(MessageTypeEnum.QUESTION, System.Windows.Forms.MessageBoxButtons.OKCancel, ModuleResources.confirm_reset) == System.Windows.Forms.DialogResult.OK)
                {
                    this.ResetCodeChangeSettings();
                    // Silent versions are used so only one final dialog is shown.
                    bool success = this.RestoreOriginalCode(false);
                    if (success)
                    {
                        // The 500 ms pauses give the device time between consecutive radio
                        // operations.
                        Thread.Sleep(500);
                        this.ResetCertificatesSettings();
                        success = this.RemoveCertificates(false);
                    }
                    if (success)
                    {
                        try
                        {
                            parentPanel.ShowWaitPanel(ModuleResources.wait);
                            Thread.Sleep(500);
                            // The advanced settings are reset before SetAdvancedParameters sends
                            // them.
                            this.ResetAdvancedSettings(true);
                            success = SetAdvancedParameters();
                        }
                        finally
                        {
                            parentPanel.HideWaitPanel();
                        }
                    }
                    if (success)
                    {
                        baseForm.ShowMessage(MessageTypeEnum.INFO, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.operation_successfull);
                    }
                    return success;
                }

                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Errors are shown and not rethrown, so callers cannot tell whether the reset worked.
        /// </summary>
        public void ResetKeys()
        {
            try
            {
                applicationData.Client.OperaRadioDeviceManager.ResetRemoteKeys();
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
            }
        }

        public void ResetKeySettings()
        {
            this.CurrentSettings.ResetKeySettings();
        }

        /// <summary>
        /// Writes each key the user entered to the remote, in this order: installer, installation,
        /// then the key stored in NewAlteraKey. When the device accepts a key, the client's copy is
        /// updated too. The matching field keeps the value for SynchronizeOboxKeys. The first
        /// failure stops the sequence, so later keys are not written.
        /// </summary>
        public bool SetRemoteKeys()
        {
            try
            {
                ushort tempKey;
                // la chiave NewInstrallerKey == -1 se non è stata inserita dall'utente
                if (this.OneCurrentSettings.NewInstallerKey != -1)
                {
                    try
                    {
                        // Values are cast to ushort, so only 0 to 65535 keep their value.
                        tempKey = (ushort)this.OneCurrentSettings.NewInstallerKey;
                        if (applicationData.Client.OperaRadioDeviceManager.SetInstallerKey(tempKey))
                        {
                            applicationData.Client.SetInstallerKey(tempKey);
                        }
                        // Stored even when the device call returns false. Only an exception clears
                        // it.
                        this.installerKey = tempKey;
                    }
                    catch(Exception ex)
                    {
                        installerKey = -1;
                        // The number after the resource text tells which key failed: 2 for
                        // installer, 3 for installation and 4 for the last key. The outer handler
                        // shows the message and returns false.
                        throw new Exception(ModuleResources.error_setting_psw + " 2 : " + ex.Message);
                    }
                }
                else
                {
                    installerKey = -1;
                }

                if (this.OneCurrentSettings.NewInstallationKey != -1)
                {
                    try
                    {
                        tempKey = (ushort)this.OneCurrentSettings.NewInstallationKey;
                        if (applicationData.Client.OperaRadioDeviceManager.SetInstallationKey(tempKey))
                        {
                            applicationData.Client.SetInstallationKey(tempKey);
                        }
                        this.installationKey = tempKey;
                    }
                    catch (Exception ex)
                    {
                        installationKey = -1;
                        throw new Exception(ModuleResources.error_setting_psw + " 3 : " + ex.Message);
                    }
                }
                else
                {
                    installationKey = -1;
                }

                if (this.currentSettings.NewAlteraKey != -1)
                {
                    try
                    {
                        tempKey = (ushort)this.currentSettings.NewAlteraKey;
                        if (applicationData.Client.OperaRadioDeviceManager.SetAlteraKey(tempKey))
                        {
                            applicationData.Client.SetAlteraKey(tempKey);
                        }
                        this.alteraKey = tempKey;
                    }
                    catch (Exception ex)
                    {
                        alteraKey = -1;
                        throw new Exception(ModuleResources.error_setting_psw + " 4 : " + ex.Message);
                    }
                }
                else
                {
                    alteraKey = -1;
                }

                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        #endregion


        /// <summary>
        /// Runs only when the settings hold keys. Errors are shown with the key-setting message and
        /// not rethrown.
        /// </summary>
        public void RestoreOBoxKeys()
        {
            if (!currentSettings.IsKeysEmpty())
            {
                try
                {
                    applicationData.Client.RestoreKeys();
                }
                catch (Exception ex)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.error_setting_psw + ":" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs only when the settings hold keys. Unlike RestoreOBoxKeys, exceptions from
        /// BackupKeys reach the caller.
        /// </summary>
        public void BackupOBoxKeys()
        {
            if (!currentSettings.IsKeysEmpty())
            {
                applicationData.Client.BackupKeys();
            }
        }

        /// <summary>
        /// Copies every key field that is 0 or more into the client, so it reflects what
        /// SetRemoteKeys last stored.
        /// </summary>
        public void SynchronizeOboxKeys()
        {
            if (this.distributorKey >= 0)
            {
                applicationData.Client.SetDistributorKey((ushort)this.oldDistributorKey, (ushort)this.distributorKey);
            }
            if (this.installerKey >= 0)
            {
                applicationData.Client.SetInstallerKey((ushort)this.installerKey);
            }
            if (this.installationKey >= 0)
            {
                applicationData.Client.SetInstallationKey((ushort)this.installationKey);
            }
            if (this.alteraKey >= 0)
            {
                applicationData.Client.SetAlteraKey((ushort)this.alteraKey);
            }
        }
        #region Methods for read TX settings

        /// <summary>
        /// Reads the certificate count, flags, frame number and priority from the remote into the
        /// settings. Each set flag becomes 2 and each clear flag becomes 1. Priority is stored one
        /// higher than the device value, for example 0 becomes 1. If the read throws, the error is
        /// shown and the settings are left as they were.
        /// </summary>
        public void ReadTXSettings()
        {
            try
            {
				int certNumber = 0;
				BluePCOperaRadioDeviceManager.RemoteFlags flags = 0;
                int frameNumber = 0;
				byte priority = 0;

                this.applicationData.Client.OperaRadioDeviceManager.GetRemoteConfig(ref certNumber, ref flags, ref frameNumber, ref priority);

                this.OneCurrentSettings.CertificatesNumber = certNumber;

                if ((flags & BluePCOperaRadioDeviceManager.RemoteFlags.CloneCertDisabled) != 0)
                {
                    this.OneCurrentSettings.CloneCertEnabled = 2;
                }
                else
                {
                    this.OneCurrentSettings.CloneCertEnabled = 1;
                }
                if ((flags & BluePCOperaRadioDeviceManager.RemoteFlags.CloningOnlySameModelEnable) != 0)
                {
                    this.OneCurrentSettings.CloneCertEnabledOnlySameModel = 2;
                }
                else
                {
                    this.OneCurrentSettings.CloneCertEnabledOnlySameModel = 1;
                }
                if ((flags & BluePCOperaRadioDeviceManager.RemoteFlags.RepeaterMode) != 0)
                {
                    this.OneCurrentSettings.RepeaterEnabled = 2;
                }
                else
                {
                    this.OneCurrentSettings.RepeaterEnabled = 1;
                }
                if ((flags & BluePCOperaRadioDeviceManager.RemoteFlags.RND) != 0)
                {
                    this.OneCurrentSettings.RndEnabled = 2;
                }
                else
                {
                    this.OneCurrentSettings.RndEnabled = 1;
                }


                this.OneCurrentSettings.FrameNumber = frameNumber;
                // The cast wraps, so a device priority of 255 is stored as 0, and
                // SetAdvancedParameters skips priority when it is 0.
                this.OneCurrentSettings.Priority = (byte)(priority + 1);

            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.generic_error + ":" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Detects the remote, sets its code and rnd with code number 2, then writes the advanced
        /// parameters with a derived priority. The wait panel stays up for the whole sequence and
        /// the finally block hides it.
        /// </summary>
        public bool ProgramRemote(uint code, byte priority, bool increasePriority)
        {
            try
            {
                this.parentPanel.ShowWaitPanel(ModuleResources.wait);

                OneRemote r = SearchRemote(true);
                if (r != null)
                {
                    // The detected remote becomes the shared current remote, and
                    // CheckCodeChangeSettings and ChangeCodeRND work on it.
                    this.CurrentSettings.Remote = r;
                    this.CurrentSettings.NewCode = code;
                    this.CurrentSettings.NewRnd = 90;

                    if (CheckCodeChangeSettings())
                    {
                        int newCodeNumber = 2;
                        if (ChangeCodeRND(newCodeNumber))
                        {
                            System.Threading.Thread.Sleep(50);
                            if (increasePriority)
                            {
                                // SetAdvancedParameters subtracts 1, so the device receives
                                // priority + 1 here and priority otherwise. For example, priority
                                // 3 is stored as 5 and sent as 4. Because of the byte cast, 254
                                // and 255 wrap to 0 and 1, and 0 skips the priority write.
                                this.OneCurrentSettings.Priority = (byte)(priority + 2);
                            }
                            else
                            {
                                this.OneCurrentSettings.Priority = (byte)(priority + 1);
                            }

                            // Its return value is not checked, so the programmed message appears
                            // even if these writes fail.
                            SetAdvancedParameters();

                            baseForm.ShowMessage(MessageTypeEnum.INFO, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.tx_programmed);

                            return true;
                        }
                        else
                        {
                            baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.generic_error);

                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ModuleResources.unknown_rem_model);

                    return false;
                }
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, System.Windows.Forms.MessageBoxButtons.OK, ex.Message);
                return false;
            }
            finally
            {
                this.parentPanel.HideWaitPanel();
            }
        }
    }
}
