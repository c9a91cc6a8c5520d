using System;
using System.Linq;
using Nice.Systems.Remotes;
using System.Windows.Forms;
using Nice.Windows.Forms;

namespace Nice.BluePC.Remotes
{
    /// <summary>
    /// Abstract class that rappresents an abstract BM Remote Controller
    /// </summary>
    public abstract class RemoteController : BaseController
    {
        /// <summary>
        /// Holds the code range, step, RND and the target remote that every operation below reads
        /// and updates.
        /// </summary>
        protected RemoteSettings currentSettings;

        public virtual RemoteSettings CurrentSettings
        {
            get { return currentSettings; }
            set { currentSettings = value; }
        }

        /// <summary>
        /// Writes the remote's current Code to the device; returns false on failure and the caller
        /// then restores the previous code.
        /// </summary>
        protected abstract bool ChangeRemoteCode(Remote r, int codeNumber);
        /// <summary>
        /// Writes the remote's current Rnd to the device; the base class has already assigned the
        /// new value before calling.
        /// </summary>
        protected abstract bool ChangeRemoteRND(Remote r);

        /// <summary>
        /// Creates a new instance of the abstract class RemoteController
        /// </summary>
        /// <param name="parentBaseForm">BaseForm container</param>
        /// <param name="applicationData">application data</param>
        public RemoteController(BaseForm parentBaseForm, ApplicationData applicationData, RemoteSettings remoteSettings) :
            base(parentBaseForm, applicationData)
        {
            currentSettings = remoteSettings;
        }

        /// <summary>
        /// Verifies if the current settings inputs are coherent for codes and rnd changing
        /// </summary>
        /// <returns>The user must correct his input</returns>
        public bool CheckCodeChangeSettings()
        {
            //at least one data is present to change code or rnd
            if (CurrentSettings.NewCode <= 0 && CurrentSettings.NewRnd <= 0)
                return false;

            //If there is a To-code check that it is higher than NewCode, otherwise from error unless we are changing only RND (and not sequentially)
            if (CurrentSettings.ToCode <= 0 || CurrentSettings.ToCode < CurrentSettings.NewCode + CurrentSettings.CodeStep)
                if (currentSettings.SequenceProgEnabled == true)
                    return false;

            //If codeStep is passed check that it is greater than 0
            if (CurrentSettings.CodeStep <= 0 && currentSettings.SequenceProgEnabled == true)
                return false;

            //Inputs are coherent for changing
            CurrentSettings.NextCode = CurrentSettings.NewCode;
            // NextCode starts at NewCode, so ChangeCodeRND writes the first code of the range
            // before stepping.
            return true;
        }

        /// <summary>
        /// Verifies if the inserted settings are coherent, and fills them with a cross reference calculation
        /// </summary>
        /// <returns>if the settings are coherent</returns>
        public bool VerifyCodeChangeSettings()
        {
            // Fills in whichever of CodesAmount, ToCode or CodeStep is missing from the other
            // inputs; with none of the three combinations, nothing is changed.
            if (currentSettings.NewCode > 0 && currentSettings.ToCode > 0 && currentSettings.CodeStep > 0)
            {
                // Integer division counts only whole steps, e.g. NewCode 100, ToCode 120, step 5
                // gives (20 / 5) + 1 = 5 codes: 100, 105, 110, 115, 120.
                int increment = (int)(((currentSettings.ToCode - currentSettings.NewCode) / currentSettings.CodeStep) + 1);
                currentSettings.CodesAmount = increment;

            }
            else if (currentSettings.NewCode > 0 && currentSettings.CodesAmount > 0 && currentSettings.CodeStep > 0)
            {
                // The last code is the first plus (amount - 1) steps, e.g. 100 + 5 * (5 - 1) =
                // 120.
                currentSettings.ToCode = (uint)(currentSettings.NewCode + (currentSettings.CodeStep * (currentSettings.CodesAmount - 1)));
            }
            else if (currentSettings.NewCode > 0 && currentSettings.ToCode > 0 && currentSettings.CodesAmount > 1)
            {
                // The inverse of the two above, e.g. 5 codes from 100 to 120 give a step of
                // 20 / (5 - 1) = 5.
                currentSettings.CodeStep = (int)((currentSettings.ToCode - currentSettings.NewCode) / (currentSettings.CodesAmount - 1));
            }

            // Always reports success; the coherence checks are in CheckCodeChangeSettings.
            return true;
        }

        /// <summary>
        /// Resets code change settings
        /// </summary>
        public void ResetCodeChangeSettings()
        {
            CurrentSettings.ResetCodeChangeSettings();
        }

        /// <summary>
        /// Sets the given settings as the starting Code for the controller, emptying the helping fields
        /// </summary>
        public void UpdateNewCode()
        {
            // Moves the start of the range to the next code still to be written, so a later run
            // resumes where the sequence stopped.
            CurrentSettings.NewCode = CurrentSettings.NextCode;
        }

        /// <summary>
        /// Tells if the controller should continue the sequence of BOX programming, by changing the internal remote
        /// NextCode and UpdateNewCode, or if the sequence has come to an end
        /// </summary>
        public bool ContinueSequenceProgramming
        {
            get
            {
                // The sequence goes on while NewCode, which UpdateNewCode keeps equal to NextCode,
                // is still below ToCode; without a step or an upper bound it is treated as a
                // single write.
                return (currentSettings.NextCode > 0 && currentSettings.CodeStep > 0 &&
                    currentSettings.ToCode > 0 && currentSettings.NewCode < currentSettings.ToCode);
            }
        }

        /// <summary>
        /// Change the code specified as NextCode and the rnd, if there is a CodeStep configured
        /// </summary>
        /// <param name="codeNumber">indicator of which code is written (used for: 1st, 2nd, clone)</param>
        /// <returns>operation successfulness</returns>
        public bool ChangeCodeRND(int codeNumber)
        {
            bool success = true;
            try
            {
                // With no step, one write of NextCode is allowed; with a step, only while NextCode
                // has not passed ToCode.
                if (currentSettings.CodeStep <= 0 || (currentSettings.CodeStep > 0 && currentSettings.ToCode > 0 && currentSettings.NextCode <= currentSettings.ToCode))
                {
                    // A NextCode of zero skips the code write, so only the RND is changed.
                    if (currentSettings.NextCode > 0)
                    {
                        success = ChangeCode(CurrentSettings.NextCode, codeNumber);
                    }

                    if (success && currentSettings.NewRnd > 0)
                    {
                        success = ChangeRND(currentSettings.NewRnd);
                    }

                    // NextCode only advances after a fully successful write, so a failed remote
                    // can be retried with the same code.
                    if (success && currentSettings.CodeStep > 0 && currentSettings.ToCode > 0 && currentSettings.NextCode < currentSettings.ToCode)
                        currentSettings.NextCode += (uint)currentSettings.CodeStep;

                    return success;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Change the code of the remote to the new one
        /// </summary>
        /// <param name="newCode">new Code</param>
        /// <param name="codeNumber">indicator of which code is written (used for: 1st, 2nd, clone)</param>
        /// <returns>operation successfulness</returns>
        public virtual bool ChangeCode(uint newCode, int codeNumber)
        {
            // Keeps the old code so the in-memory remote matches the device again if the write
            // fails.
            uint tempCode = currentSettings.Remote.Code;

            try
            {
                currentSettings.Remote.Code = newCode;
                // A false result is turned into an exception so the restore and error message
                // below also handle it.
                if (ChangeRemoteCode(CurrentSettings.Remote, codeNumber) == false)
                    throw new Exception(Nice.BluePC.ModuleResources.generic_error);

                return true;
            }
            catch (Exception ex)
            {
                currentSettings.Remote.Code = tempCode;
                baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Changes the rnd of the remote to the new one
        /// </summary>
        /// <param name="newRnd">the new RND</param>
        /// <returns>operation successfulness</returns>
        public bool ChangeRND(int newRnd)
        {
            // The cast assumes the current remote is a rolling-code remote; otherwise the cast
            // throws before the try block and the exception reaches the caller.
            int tempRnd = ((RollingCodeRemote)currentSettings.Remote).Rnd;
            try
            {
                ((RollingCodeRemote)currentSettings.Remote).Rnd = newRnd;
                if (ChangeRemoteRND(currentSettings.Remote))
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                ((RollingCodeRemote)currentSettings.Remote).Rnd = tempRnd;
                baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Clones a remote
        /// </summary>
        /// <param name="r">the remote model</param>
        /// <returns>operation successfulness</returns>
        public bool CloneRemote(Remote r)
        {
            // This function simply writes the new code

            bool success = true;

            // writes the code
            success = ChangeCode(r.Code, 2);

            // if there is a successful write, writes the RND
            if (success && r is RollingCodeRemote)
                success = ChangeRND(((RollingCodeRemote)r).Rnd);

            // The RND is copied only when the source is a rolling-code remote and its code has
            // been written.
            return success;
        }

        /// <summary>
        /// The factoryValues choice is passed through to the settings object unchanged.
        /// </summary>
        public void ResetAdvancedSettings(bool factoryValues)
        {
            currentSettings.ResetAdvancedSettings(factoryValues);
        }

    }
}
