using System;
using System.Linq;
using Nice.BluePC.Remotes;
using Nice.Systems.Remotes;
using System.Drawing;
using Nice.Windows.Forms;
using System.Threading;
using System.Windows.Forms;

namespace Nice.BluePC.Remotes.Moon
{
    /// <summary>
    /// Represents a controller for a transponder
    /// </summary>
    public class TransponderRemoteController : RemoteController
    {
        /// <summary>
        /// Kept alongside the base form passed to the base constructor, which is taken from this
        /// panel.
        /// </summary>
        private BasePanel parentPanel;

        public TransponderRemoteSettings TransponderCurrentSettings
        {
            // The cast throws if CurrentSettings has been set to settings of another type.
            get { return (TransponderRemoteSettings)CurrentSettings; }
            set { CurrentSettings = value; }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="parentPanel">Base panel from wich is called, for gui</param>
        /// <param name="applicationData">Common application data</param>
        /// <param name="remoteSettings">Settings for the transponder remote</param>
        public TransponderRemoteController(BasePanel parentPanel, ApplicationData applicationData, TransponderRemoteSettings remoteSettings) :
            base(parentPanel.ParentBaseForm, applicationData, remoteSettings)
        {
            this.parentPanel = parentPanel;
            // A null settings argument is replaced with empty transponder settings, so the other
            // members never see null settings.
            if (currentSettings == null)
            {
                currentSettings = new TransponderRemoteSettings();
            }
        }

        /// <summary>
        /// Search for a valid remote that could be anyone of the enabled ones
        /// </summary>
        public TransponderRemote SearchRemote(bool showErrors)
        {
            // Returns a transponder built from the "MOCARD" template and decoded from the card, or
            // null if no card code could be read.
            TransponderRemote tr = null;
            //We do an inner cycle to grab the connection and synch key
            int counter = 1;
            // The counter starts at 1, so the body runs once, followed by a 50 ms pause when no
            // card was found.
            while (counter > 0)
            {
                try
                {
                    byte[] code = applicationData.Client.TransponderDeviceManager.ReadCode();

                    tr = (TransponderRemote)RemotesFactory.getRemoteFromDataRow(applicationData.DataAccessManager.GetRemote("MOCARD")); ;
                    tr.Image = "cards.jpg";
                    // A null read means no card is present; the loop goes on and null is returned.
                    if (code != null)
                    {
                        tr.Decode(code);
                        if (tr.IsProgrammable)
                        {
                            // Programmable cards get a "-P" suffix and their own picture.
                            tr.Description += "-P";
                            tr.Image = "mocardp.jpg";
                        }
                        else
                        {
                            tr.Image = "mocard.jpg";
                        }

                        return tr;
                    }
                }
                //We failed to find a remote, lets cancel the result and retry
                catch (Exception)
                {
                    //tr remains null
                }
                counter--;
                Thread.Sleep(50);

            }
            return null;
        }

        protected override bool ChangeRemoteCode(Remote r, int codeNumber)
        {
            try
            {
                applicationData.Client.TransponderDeviceManager.WriteCode((TransponderRemote)r);
                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only the code is written to a transponder, so an RND change always reports success.
        /// </summary>
        protected override bool ChangeRemoteRND(Remote r)
        {
            return true;
        }

    }
}
