using System;
using System.Windows.Forms;

using Nice.BluePC.Remotes.Moon;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;

namespace Nice.BluePC.Remotes.Controls
{
    /// <summary>
    /// Controller of the Moon radio remote (MOTRX): reads the remote that is transmitting to the
    /// box radio.
    /// </summary>
    public class MOTRXRemoteController : BaseController
    {
        private RemoteSettings currentSettings = new RemoteSettings();

        /// <summary>
        /// The Remote of the settings is the model chosen in the catalogue until a remote is read.
        /// </summary>
        public RemoteSettings CurrentSettings
        {
            get { return currentSettings; }
        }

        public MOTRXRemoteController(MOTRXRemotePanel parentPanel, ApplicationData applicationData) :
            base(parentPanel.ParentBaseForm, applicationData)
        {
        }

        /// <summary>
        /// Reads one frame in the coding of the current model and decodes it into a new remote of
        /// that model. Returns null when no remote transmitted (no frame or code 0); with
        /// showErrors the user is told.
        /// </summary>
        public FlorRemote SearchRemote(bool showErrors)
        {
            try
            {
                Remote model = currentSettings.Remote;
                FlorRemote r = (FlorRemote)RemotesFactory.getRemoteFromDataRow(applicationData.DataAccessManager.GetRemote(model.Id));
                byte[] frame = applicationData.Client.RadioDeviceManager.ReadFrame(r.CodingType);
                r.Decode(frame);
                if (r.Code != 0)
                {
                    return r;
                }
            }
            catch (Exception)
            {
                // no remote transmitting: null is returned
            }

            if (showErrors)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
            }
            return null;
        }
    }
}
