/*
 * Application-wide context object that extends BaseApplicationData and exists as a single instance
 * created through Initialize. It routes user messages to the main form, marshalling them onto the
 * form's UI thread, and checks whether the O-Box radio type reported by the client fits the type a
 * feature needs. It also plays the part of data-access factory by building an MDB-backed manager
 * in input/output mode. SetMainForm must be called before anything shows a message.
 */
using System;
using System.Windows.Forms;

using Nice.BluePC.Data;
using static Nice.BluePC.IO.BluePCClient;
using Nice.Common.Log;
using Nice.Windows.Forms;

namespace Nice.BluePC
{
    public class ApplicationData : BaseApplicationData
    {
        #region Attributes

        /// <summary>
        /// Passed to CommonLogger as the source class of logged errors.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.ApplicationData";

        /// <summary>
        /// Shared instance; stays null until Initialize runs, so GetInstance returns null before
        /// then.
        /// </summary>
        protected static ApplicationData applicationData = null;

        /// <summary>
        /// Target of ShowMessage; null until SetMainForm is called.
        /// </summary>
        private MainForm mainForm = null;

        /// <summary>
        /// Signature matching ExecuteShowMessage, so Control.Invoke can run it on the form's
        /// thread.
        /// </summary>
        private delegate DialogResult ShowMessageDelegate(MessageTypeEnum type, MessageBoxButtons buttons, string msg);
        private ShowMessageDelegate showMessageHandler = null;

		private DataDirectoryManager _dataDirectoryManager;
        private SoundHelper _soundHelper;

        #endregion

        #region Initialize

        /// <summary>
        /// Only the first call builds the instance; later calls ignore their argument and return
        /// the existing one.
        /// </summary>
        public static ApplicationData Initialize(DataDirectoryManager dataDirectoryManager)
        {
            if (applicationData == null)
            {
                applicationData = new ApplicationData(dataDirectoryManager);
                // The handler is bound here, after construction, to the new instance's
                // ExecuteShowMessage.
                applicationData.showMessageHandler = new ShowMessageDelegate(applicationData.ExecuteShowMessage);
            }
            return applicationData;
        }

        #endregion

        #region Retrieve

        public static ApplicationData GetInstance()
        {
            return applicationData;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so instances come only from Initialize.
        /// </summary>
        private ApplicationData(DataDirectoryManager dataDirectoryManager)
            : base(dataDirectoryManager)
        {
			this._dataDirectoryManager = dataDirectoryManager;

            // Reads application settings through the base class's settingsManager.
            _soundHelper = new SoundHelper(settingsManager.GetApplicationSettings());
        }

        #endregion

        #region Metodi publici

        /// <summary>
        /// Imposta la form principale dell'applicazione
        /// </summary>
        public void SetMainForm(MainForm form)
        {
            mainForm = form;
        }

        /// <summary>
        /// Verifica se il radio type richiesto corrisponde a quello
        /// installato nell'O-Box
        /// </summary>
        public bool CheckRequiredRadioType(RadioTypeEnum requiredType)
        {
            RadioTypeEnum installedType;

            try
            {
                // Client comes from the static import of BluePCClient.
                installedType = Client.GetRadioType();

                if (installedType == requiredType)
                    return true;

                switch (installedType)
                {
                    // Installed type unknown: Europe is accepted silently, Australia is refused
                    // with the missing-radio error, and anything else is refused.
                    case RadioTypeEnum.Unknown:
                        switch (requiredType)
                        {
                            case RadioTypeEnum.Europe:
                                return true;

                            case RadioTypeEnum.Australia:
                                this.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.ERROR_RADIOTYPE_MISSING);
                                return false;

                            default:
                                return false;
                        }

                    // A Europe radio cannot serve Australia, so the hardware error is shown.
                    case RadioTypeEnum.Europe:
                        switch (requiredType)
                        {
                            case RadioTypeEnum.Europe:
                                return true;

                            case RadioTypeEnum.Australia:
                                this.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.ERROR_RADIOTYPE_HARDWARE);
                                return false;

                            default:
                                return false;
                        }

                    // An Australia radio satisfies any required type.
                    case RadioTypeEnum.Australia:
                        return true;

                    default:
                        // Any other installed value throws here and ends up in the catch below.
                        throw new NotSupportedException(string.Format("O-Box radio type not supported by software [installedtype={0}]", installedType));

                }
            }
            catch (Exception ex)
            {
                // Any failure, including ShowMessage throwing because no main form is set, falls
                // back to accepting Europe and refusing the rest.
                CommonLogger.Error(ex, CLASS_NAME, "CheckRequiredRadioType", "Errore nel controllo tipo radio richiesta [requiredtype={0}]", requiredType);
                switch (requiredType)
                {
                    case RadioTypeEnum.Europe:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Visualizza un messaggio sulla form principale
        /// </summary>
        /// <param name="msg"></param>
        public DialogResult ShowMessage(MessageTypeEnum type, MessageBoxButtons buttons, string msg)
        {
            // Thrown explicitly when SetMainForm has not been called yet.
            if (mainForm == null)
                throw new NullReferenceException();

            // Off the UI thread, Invoke blocks until the form's thread has run the handler, then
            // the boxed DialogResult is unboxed.
            if (mainForm.InvokeRequired)
                return (DialogResult)mainForm.Invoke(showMessageHandler, type, buttons, msg);

            return ExecuteShowMessage(type, buttons, msg);
        }

        #endregion


        #region Metodi privati

        private DialogResult ExecuteShowMessage(MessageTypeEnum type, MessageBoxButtons buttons, string msg)
        {
            // Must run on the form's thread; ShowMessage makes sure of that.
            return mainForm.ShowMessage(type, buttons, msg);
        }

        #endregion

        #region Create managers

        /// <summary>
        /// Builds the MDB manager over a new BluePCDataSet, using the application settings and the
        /// given data directory.
        /// </summary>
        protected override void CreateDataAccessManager(Nice.BluePC.Data.BaseDataAccessManager.IDataDirectory dataDirectory)
        {
			BluePCDataSet bluePCDataSet = new BluePCDataSet();
			dataAccessManager = new MDBDataAccessManager(settingsManager.GetApplicationSettings(), bluePCDataSet, dataDirectory);

            // Assegno la modalità di funzionamento
            dataAccessManager.Mode = DataAccessModeEnum.InputOutput;
        }

        #endregion

		#region Properties

		/// <summary>
		/// The same manager that was passed to the constructor and the base class.
		/// </summary>
		public DataDirectoryManager DataDirectoryManager
		{
			get { return _dataDirectoryManager; }
		}

        public SoundHelper Sound
        {
            get { return _soundHelper; }
        }

		#endregion
    }
}
