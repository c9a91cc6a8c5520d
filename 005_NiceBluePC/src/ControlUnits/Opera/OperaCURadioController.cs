/*
 * Radio-module variant of the Opera controller. It points both device managers at the client's
 * OperaRadioDeviceManager and reads or writes one certificate slot. That manager is shared, so
 * each accessor first sets its CurrentCertificate to this controller's certificate; a read made
 * without that step would report whichever slot was last selected. Control unit search is retried
 * a fixed number of times.
 */
using System;
using System.Linq;
using Nice.BluePC.Opera.Controls;
using Nice.Windows.Forms;
using Nice.BluePC.ControlUnits.Opera.Controls;
using Nice.Systems.ControlUnits;
using Nice.Windows;
using Nice.Systems;
using Nice.Systems.Protocols.DNP;
using Nice.BluePC.Remotes.Opera.Controls;
using Nice.Systems.Remotes;
using Nice.Windows.Controls;
using log4net;
namespace Nice.BluePC.ControlUnits.Opera
{
    public class OperaCURadioController : OperaCUController
    {
        #region Private Constants

        private const int SEARCH_RETRY = 3;

        #endregion
        #region Private Fields

        /// <summary>
        /// Certificate slot this controller selects on the shared radio device manager before each
        /// access.
        /// </summary>
        private int certificate;

        #endregion
        public int Certificate
        {
            get { return certificate; }
            set { certificate = value; }
        }

        #region Public Constructors

        public OperaCURadioController(BasePanel parentPanel, ApplicationData applicationData, OperaCUSettings settings, int certificate) 
            : base(parentPanel, applicationData, settings)
        {
            controlUnitManager = applicationData.Client.OperaRadioDeviceManager;
            memoryManager = applicationData.Client.OperaRadioDeviceManager;
            this.certificate = certificate;
            // This controller always works in the non-868 mode, whatever the settings say.
            Is868 = false;
        }

        #endregion
        #region Protected Methods

        protected override string GetDescription()
        {
            applicationData.Client.OperaRadioDeviceManager.CurrentCertificate = certificate;
            return applicationData.Client.OperaRadioDeviceManager.Description;
        }

        protected override bool SetDescription(string s)
        {
            // Descriptions are cut to at most 23 characters, so a 30-character string is stored as
            // its first 23; null is passed on unchanged. The method returns true without checking
            // the write.
            if (s != null)
                s = s.Substring(0, Math.Min(s.Length, 23));

            applicationData.Client.OperaRadioDeviceManager.CurrentCertificate = certificate;
            applicationData.Client.OperaRadioDeviceManager.Description = s;
            return true;
        }

        protected override string GetFirmware()
        {
            applicationData.Client.OperaRadioDeviceManager.CurrentCertificate = certificate;
            return applicationData.Client.OperaRadioDeviceManager.GetFirmwareVersion();
        }

        protected override RadioTypeEnum GetRadioType()
        {
            applicationData.Client.OperaRadioDeviceManager.CurrentCertificate = certificate;
            return applicationData.Client.OperaRadioDeviceManager.Type;
        }

        private DNPAddress GetAddress()
        {
            // Always the fixed address 0,0.
            return (new DNPAddress(0, 0));
        }

        protected override uint GetMACAddress()
        {
            applicationData.Client.OperaRadioDeviceManager.CurrentCertificate = certificate;
            return applicationData.Client.OperaRadioDeviceManager.MACAddress;
        }

        /// <summary>
        /// Find the control unit on the system.
        /// Retry the search a SEARCH_RETRY times if any error occours
        /// </summary>
        /// <returns>The control unit if found, null otherwise</returns>
        public override OneXIControlUnit SearchControlUnit()
        {
            // With 3 attempts the counter goes 2, 1, 0. An exception counts as a failed attempt
            // and is swallowed, so after three misses the method returns null instead of throwing.
            int remainingAttempts = SEARCH_RETRY;
            OneXIControlUnit cu = null;
            do
            {
                remainingAttempts--;
                try
                {
                    cu = base.SearchControlUnit();
                }
                catch
                {
                }

            } while (cu == null && remainingAttempts > 0);

            return cu;
        }

        #endregion
    }
}
