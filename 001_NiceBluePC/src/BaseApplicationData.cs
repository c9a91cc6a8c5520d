/*
 * Holds the application-wide state of BluePC: the loaded settings and current profile, the data
 * access manager, the device client, and the user's current selections. The constructor loads
 * config.xml first. It then builds the XML data access manager from those settings and the client
 * from the current profile. These last two steps sit in overridable methods so a subclass can
 * supply other implementations. The installation and activation-key properties write straight
 * through to the current profile, so their values reach disk when ShutDown saves the settings.
 */
using System.Xml;
using Nice.BluePC.IO;
using Nice.BluePC.Common;
using Nice.Systems.Configurations.Installations;
using Nice.Systems.Remotes;
using Nice.Systems.ControlUnits;
using Nice.Common.Log;
using System.Windows.Forms;
using System.ComponentModel;
using Nice.Common.Utils;
using Nice.BluePC.Data;
using Nice.BluePC.Activation;

namespace Nice.BluePC
{
	public class BaseApplicationData : INotifyPropertyChanged
	{
		#region Constants
		private const string CLASS_NAME = "Nice.BluePC.BaseApplicationData";
		#endregion

		#region Vars
        /// <summary>
        /// Both prompt flags start true and change only through their properties; nothing in this
        /// class reads them.
        /// </summary>
        private bool askTXKeyProg = true;
        private bool askRXKeyProg = true;
		protected BluePCClient client;
		protected ApplicationSettingsManager settingsManager;
		protected ApplicationProfile currentProfile;
        protected BaseDataAccessManager dataAccessManager;
        protected Remote lastSelectedRemote;
        protected ControlUnit lastSelectedControlUnit;
        protected XmlDocument controlUnitClipboard; 
        protected OBoxInstallation currentInstallation;
        #endregion

		#region IMPLEMENTATION of the INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged with the given property name; with no subscribers the event field
		/// is null and nothing is raised.
		/// </summary>
		protected void NotifyPropertyChanged(string info)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(info));
		}
		#endregion

        #region Properties
		public BluePCClient Client
		{
			get
			{
				return this.client;
            }
            set
            {
                this.client = value;
            }
        }

		public ApplicationSettingsManager SettingsManager
        {
            get
            {
                return this.settingsManager;
            }
        }

		public ApplicationProfile CurrentProfile
        {
            get
            {
                return this.currentProfile;
            }
        }

        public BaseDataAccessManager DataAccessManager
        {
            get
            {
                return this.dataAccessManager;
            }
        }

        public Remote LastSelectedRemote
        {
            get
            {
                return this.lastSelectedRemote;
            }
            set
            {
                this.lastSelectedRemote = value;
            }
        }

        public ControlUnit LastSelectedControlUnit
        {
            get
            {
                return this.lastSelectedControlUnit;
            }

            set
            {
                this.lastSelectedControlUnit = value;
            }
        }

        public XmlDocument ControlUnitClipboard
        {
            get
            {
                return this.controlUnitClipboard;
            }
            set
            {
                this.controlUnitClipboard = value;
            }
        }

        public OBoxInstallation CurrentInstallation
        {
            get
            {
                return this.currentInstallation;
            }
            set
            {
                this.currentInstallation = value;
                // The profile mirrors the chosen installation's Id and DeviceId. Clearing the
                // installation resets them to -1 and an empty string, so the profile does not keep
                // the ids of the previous installation.
                if (this.currentInstallation != null)
                {
                    this.currentProfile.CurrentInstallationId = this.currentInstallation.Id;
                    this.currentProfile.CurrentInstallationDeviceId = this.currentInstallation.DeviceId;
                }
                else
                {
                    this.currentProfile.CurrentInstallationId = -1;
                    this.currentProfile.CurrentInstallationDeviceId = "";
                }
            }
        }

        public OBoxActivationKey ActivationKey
        {
            get
            {
                // Creates and stores a default key on first read, so later reads and the next
                // settings save see the same key. The stored value is cast on return, so it must
                // be an OBoxActivationKey.
                if (this.currentProfile.K == null)
                {
                    this.currentProfile.K = OBoxActivationUtils.GenerateDefaultKey();
                }
                return (OBoxActivationKey)this.currentProfile.K;
            }
            set
            {
                this.currentProfile.K = value;
            }
        }

        public bool AskTXKeyProg
        {
           get
            {
                return this.askTXKeyProg;
            }
            set
            {
                this.askTXKeyProg = value;
            }
        }

        public bool AskRXKeyProg
        {
            get
            {
                return this.askRXKeyProg;
            }
            set
            {
                this.askRXKeyProg = value;
            }
        }
        #endregion


		/// <summary>
		/// Order matters: currentProfile must be set before CreateDataAccessManager and
		/// CreateClient run, since they read the settings and the profile. Both Create methods are
		/// virtual and called here, so a derived override runs before the derived constructor's
		/// body and can only rely on fields set by this constructor.
		/// </summary>
		protected BaseApplicationData(BaseDataAccessManager.IDataDirectory dataDirectory)
		{
			this.settingsManager = new ApplicationSettingsManager(FileUtils.getFilePath("config.xml"));
            this.settingsManager.Load();
			// If neither config.xml nor its backup could be loaded, GetApplicationSettings returns
			// null and this line throws.
			this.currentProfile = this.settingsManager.GetApplicationSettings().GetCurrentProfile();
            
            CommonLogger.Debug(CLASS_NAME, "Contructor", "Settings Loaded");

            this.CreateDataAccessManager(dataDirectory);
            CommonLogger.Debug(CLASS_NAME, "Contructor", "Data Loaded");

            this.CreateClient();
        }

        protected virtual void CreateClient()
        {
            this.client = new BluePCClient(this.currentProfile);
        }

        protected virtual void CreateDataAccessManager(BaseDataAccessManager.IDataDirectory dataDirectory)
        {
            this.dataAccessManager = new XMLDataAccessManager(this.settingsManager.GetApplicationSettings(), FileUtils.getFilePath(@"Data\BluePCDataSet_schema.xml"), FileUtils.getFilePath(@"Data\BluePCDataSet.xml"), dataDirectory);
            this.dataAccessManager.Mode = DataAccessModeEnum.Client;
        }


		/// <summary>
		/// Saves settings, including profile changes made through the properties above, before
		/// closing the device manager and disconnecting the client. DoEvents lets pending window
		/// messages run before Application.Exit closes the forms.
		/// </summary>
		public void ShutDown()
		{
			settingsManager.Save();
			
            Client.DNPDeviceManager.Close();
            
            Client.Disconnect();

			Application.DoEvents();
			
			Application.Exit();
		}
    }
}
