/*
 * Drives FLOR and BIO remotes through a RemoteProgrammer built on the client's remote connector
 * manager. SearchRemote probes the connected device as each family in turn and returns a new
 * remote of the detected family, preferring BIO. ProgramRemote loads a remote definition by
 * family, sets its code and, for rolling-code remotes, its random value, and validates it. It then
 * checks the device, writes the code and shows the outcome to the user. The base class reaches
 * code and random writes through the two overrides.
 */
using System;
using Nice.BluePC.Remotes;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using System.Threading;


namespace Nice.BluePC.Remotes.FlorBIO
{
    public class FlorBIOController : RemoteController
    {
        #region Fields

        //Facade mediatore tra il PC e le funzioni del dominio
        private RemoteProgrammer programmer;
        
        #endregion
        #region Constructors

        public FlorBIOController(BaseForm parentBaseForm, ApplicationData applicationData)
            : base(parentBaseForm, applicationData, null)
        {
            // Shared by SearchRemote and both overrides; ProgramRemote builds its own local
            // programmer instead.
            programmer = new RemoteProgrammer(applicationData.Client.RemoteConnectorManager);
        }


        #endregion

        #region Services
        public Remote SearchRemote()
        {
            Remote r = null;
            // With one try the loop body runs exactly once: 1 becomes 0 at the decrement and the
            // loop ends.
            int maxTries = 1;
            bool isFlor = false;
            bool isBIO = false;
            // Passed by reference to each CheckRemote call and reset to 0 whenever a check throws.
            byte notUsedCodeNumber = 0;
            while (maxTries > 0)
            {
                try
                {
                    // A throwing check leaves isFlor false, so the device counts as not FLOR.
                    r = new FlorRemote { Family = "FLOR", Id = "FLOR" };
                    isFlor = programmer.CheckRemote(r, ref notUsedCodeNumber);
                }
                catch (Exception) { r = null; notUsedCodeNumber = 0; }
                try
                {
                    r = new BIORemote { Family = "BIO", Id = "BIO" };
                    isBIO = programmer.CheckRemote(r, ref notUsedCodeNumber);

                }
                catch (Exception) { r = null; notUsedCodeNumber = 0; }
                
                // BIO takes precedence even when the FLOR check also succeeded; a fresh instance
                // is returned rather than the probed one.
                if (isBIO)
                {
                    r = new BIORemote { Family = "BIO", Id = "BIO" };
                    break;
                }
                
                if (isFlor && !isBIO )
                {
                    r = new FlorRemote { Family = "FLOR", Id = "FLOR" };
                    break;
                }
                
                if (!isFlor && !isBIO)
                {
                    r = null;
                }

                // Reached only when neither family was detected, so the 100 ms pause runs just
                // before returning null.
                maxTries--;
                //Seve altrimenti il dispositivo non fa in tempo ad aprire l'handle
                System.Threading.Thread.Sleep(100);
            }

            return r;
        }


        #endregion

        /// <summary>
        /// Result is the programmer's success flag for the write.
        /// </summary>
        protected override bool ChangeRemoteCode(Remote r, int codeNumber)
        {
            return programmer.WriteRemoteCode(r, codeNumber);
        }


        protected override bool ChangeRemoteRND(Remote r)
        {
            return programmer.WriteRemoteRND(r);
        }

        /// <summary>
        /// rnd is used only when the loaded remote is a RollingCodeRemote.
        /// </summary>
        public bool ProgramRemote(string remoteFamily, uint code,int rnd)
        {
            try
            {
                // A null result means the family is unknown and leads to the unknown-model message
                // below.
                Remote r = RemotesFactory.getRemoteFromDataRow(applicationData.DataAccessManager.GetRemote(remoteFamily));

                if (r != null)
                {
                    byte codeNumber = 0;
                    

                    r.Code = code;
                    if(r is RollingCodeRemote)
                        ((RollingCodeRemote)r).Rnd = rnd;
                    // Validation happens before any device access, so an invalid code never
                    // reaches the device.
                    if (!r.IsCodeValid())
                    {
                        baseForm.ShowMessage(MessageTypeEnum.ERROR_MESSAGE, MessageBoxButtons.OK, ModuleResources.invalid_code);
                        return false;
                    }
                    
                    RemoteProgrammer programmer = new RemoteProgrammer(applicationData.Client.RemoteConnectorManager);

                    // CheckRemote fills codeNumber; a false result returns false without any
                    // message.
                    if (programmer.CheckRemote(r, ref codeNumber))
                    {                              
                            // When the reported number equals CodesNumber, the user must confirm
                            // substitution; cancelling returns false with nothing written.
                            if (codeNumber == r.CodesNumber)
                            {
                                if (baseForm.ShowMessage(MessageTypeEnum.QUESTION_MESSAGE, MessageBoxButtons.OKCancel, ModuleResources.confirm_sobstitution_msg) != DialogResult.OK)
                                {
                                    return false;
                                }

                            }
                            // The code goes into slot CodesNumber; with CodesNumber 2, slot 2 is
                            // written and slot 1 is then disabled.
                            if (!programmer.WriteRemoteCode(r, r.CodesNumber))
                            {
                                baseForm.ShowMessage(MessageTypeEnum.ERROR_MESSAGE, MessageBoxButtons.OK, ModuleResources.generic_error);
                                return false;
                            }

                            // Remotes with a single code skip disabling slot 1.
                            if (r.CodesNumber > 1)
                            {

                                if (!programmer.DisableRemoteCode(r, 1))
                                {
                                    baseForm.ShowMessage(MessageTypeEnum.ERROR_MESSAGE, MessageBoxButtons.OK, ModuleResources.generic_error);
                                    return false;
                                }
                            }
                            baseForm.ShowMessage(MessageTypeEnum.INFORMATION_MESSAGE, MessageBoxButtons.OK, ModuleResources.tx_programmed);
                            return true;
                                                  

                        
                    }
                    return false;
                }
                baseForm.ShowMessage(MessageTypeEnum.ERROR_MESSAGE, MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
                return false;
            }
            catch (Exception e)
            {
                // Any exception, including from data access, is shown by its message and yields
                // false.
                baseForm.ShowMessage(MessageTypeEnum.ERROR_MESSAGE, MessageBoxButtons.OK,e.Message);
                return false;
            }
        }

    }
}
