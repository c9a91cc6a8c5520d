/*
 * Holds the settings for programming a OneRemote, in three groups: a list of certificates, the
 * certificate configuration values, and old/new pairs of distributor, installation and installer
 * keys. Most property setters return early when the value is unchanged and otherwise raise
 * NotifyPropertyChanged. CertificatesNumber and Certificates assign without notifying. The reset
 * methods first call the base class and then write defaults through the properties, so listeners
 * see each change. In the keys, -1 stands for "not set", and IsKeysEmpty relies on it.
 */
using System.Windows.Forms;

using Nice.Systems.Remotes;
using System.Collections;
using System.Collections.Generic;


namespace Nice.BluePC.Remotes.Opera
{
    /// <summary>
    /// The Remote stored in the base class is expected to be a OneRemote; see the OneRemote
    /// property.
    /// </summary>
    public class OneRemoteSettings : RemoteSettings
    {
        /// <summary>
        /// When true the certificate group is meant to be skipped; reset to false by
        /// ResetCertificatesSettings.
        /// </summary>
        bool skipCertificatesSettings;
        int certNumber;
        /// <summary>
        /// Public field as well as the Certificates property; both refer to the same list, created
        /// in the constructor.
        /// </summary>
        public IList certificates;     // [OneRemoteCertificate]

        // cert config settings
        bool resetBeforeAddCertificate;
        int repetitionButtonsMask;
        int repetitionNumber;
        int repetitionPause;
        int frameNumber;
        int cloneCertEnabled;
        int cloneCertEnabledOnlySameModel;
        int repeaterEnabled;
        byte priority;

        // "key" settings
        bool skipKeySettings;
        /// <summary>
        /// Each key starts at -1 after ResetKeySettings, which IsKeysEmpty reads as "not set".
        /// </summary>
        int oldDistributorKey;
        int newDistributorKey;

        int oldInstallationKey;
        int newInstallationKey;

        int oldInstallerKey;
        int newInstallerKey;


        public Nice.Systems.Remotes.OneRemote OneRemote
        {
            // Casts on every read, so a Remote of another type throws InvalidCastException; a null
            // Remote is returned as null.
            get { return (Nice.Systems.Remotes.OneRemote)Remote; }
            set { this.Remote = value; }
        }

        public bool SkipCertificatesSettings
        {
            get { return skipCertificatesSettings; }
            set
            {
                // Assigning the current value returns early, so listeners are notified only on a
                // real change; the other notifying setters follow the same pattern.
                if (value == this.skipCertificatesSettings)
                    return;

                this.skipCertificatesSettings = value;
                NotifyPropertyChanged("SkipCertificatesSettings");
            }
        }
        public int CertificatesNumber
        {
            get { return certNumber; }
            set
            {

                // Stores the value without any change notification.
                this.certNumber = value;
            }
        }
        public IList Certificates
        {
            get { return certificates; }
            // Replaces the list reference without notifying; ResetCertificatesSettings and
            // IsCertificatesEmpty then work on the new list.
            set
            {
                this.certificates = value;
            }
        }

        public bool ResetBeforeAddCertificate
        {
            get { return resetBeforeAddCertificate; }
            set
            {
                if (value == this.resetBeforeAddCertificate)
                    return;

                this.resetBeforeAddCertificate = value;
                NotifyPropertyChanged("ResetBeforeAddCertificate");
            }
        }
        public int RepetitionButtonsMask
        {
            get { return repetitionButtonsMask; }
            set
            {
                if (value == this.repetitionButtonsMask)
                    return;

                this.repetitionButtonsMask = value;
                NotifyPropertyChanged("RepetitionButtonsMask");
            }
        }
        public int RepetitionNumber
        {
            get { return repetitionNumber; }
            set
            {
                if (value == this.repetitionNumber)
                    return;

                this.repetitionNumber = value;
                NotifyPropertyChanged("RepetitionNumber");
            }
        }
        public int RepetitionPause
        {
            get { return repetitionPause; }
            set
            {
                if (value == this.repetitionPause)
                    return;

                this.repetitionPause = value;
                NotifyPropertyChanged("RepetitionPause");
            }
        }
        public int FrameNumber
        {
            get { return frameNumber; }
            set
            {
                if (value == this.frameNumber)
                    return;

                this.frameNumber = value;
                NotifyPropertyChanged("FrameNumber");
            }
        }
        public int CloneCertEnabled
        {
            get { return cloneCertEnabled; }
            set
            {
                if (value == this.cloneCertEnabled)
                    return;

                this.cloneCertEnabled = value;
                NotifyPropertyChanged("CloneCertEnabled");
            }
        }

        public int CloneCertEnabledOnlySameModel
        {
            get { return cloneCertEnabledOnlySameModel; }
            set
            {
                if (value == this.cloneCertEnabledOnlySameModel)
                    return;

                this.cloneCertEnabledOnlySameModel = value;
                NotifyPropertyChanged("CloneCertEnabledOnlySameModel");
            }
        }

        public int RepeaterEnabled
        {
            get { return repeaterEnabled; }
            set
            {
                if (value == this.repeaterEnabled)
                    return;

                this.repeaterEnabled = value;
                NotifyPropertyChanged("RepeaterEnabled");
            }
        }

        public byte Priority
        {
            get { return priority; }
            set
            {
                if (value == this.priority)
                    return;

                this.priority = value;
                NotifyPropertyChanged("Priority");
            }
        }

        public bool SkipKeySettings
        {
            get { return skipKeySettings; }
            set
            {
                if (value == this.skipKeySettings)
                    return;

                this.skipKeySettings = value;
                NotifyPropertyChanged("SkipKeySettings");
            }
        }

        public int OldDistributorKey
        {
            get { return oldDistributorKey; }
            set
            {
                if (value == this.oldDistributorKey)
                    return;

                this.oldDistributorKey = value;
                NotifyPropertyChanged("OldDistributorKey");
            }
        }

        public int NewDistributorKey
        {
            get { return newDistributorKey; }
            set
            {
                if (value == this.newDistributorKey)
                    return;

                this.newDistributorKey = value;
                NotifyPropertyChanged("NewDistributorKey");
            }
        }

        public int OldInstallationKey
        {
            get { return oldInstallationKey; }
            set
            {
                if (value == this.oldInstallationKey)
                    return;

                this.oldInstallationKey = value;
                NotifyPropertyChanged("OldInstallationKey");
            }
        }


        public int NewInstallationKey
        {
            get { return newInstallationKey; }
            set
            {
                if (value == this.newInstallationKey)
                    return;

                this.newInstallationKey = value;
                NotifyPropertyChanged("NewInstallationKey");
            }
        }

        public int OldInstallerKey
        {
            get { return oldInstallerKey; }
            set
            {
                if (value == this.oldInstallerKey)
                    return;

                this.oldInstallerKey = value;
                NotifyPropertyChanged("OldInstallerKey");
            }
        }

        public int NewInstallerKey
        {
            get { return newInstallerKey; }
            set
            {
                if (value == this.newInstallerKey)
                    return;

                this.newInstallerKey = value;
                NotifyPropertyChanged("NewInstallerKey");
            }
        }

        public OneRemoteSettings()
        {
            // init structures
            this.certificates = new List<OneRemoteCertificate>();
            // The list must exist before this call, since the reset clears it through the
            // Certificates property.
            this.ResetCertificatesSettings();
        }

        /// <summary>
        /// Empties the certificate list and restores the certificate flags: reset-before-add on,
        /// skip off.
        /// </summary>
        public void ResetCertificatesSettings()
        {
            this.Certificates.Clear();
            this.ResetBeforeAddCertificate = true;
            this.SkipCertificatesSettings = false;
        }

        /// <summary>
        /// With factoryValues true the certificate configuration gets fixed defaults: for example
        /// FrameNumber 5, CloneCertEnabledOnlySameModel 2, Priority 1. Otherwise every value is set
        /// to 0. RepetitionButtonsMask is 0 in both cases.
        /// </summary>
        public override void ResetAdvancedSettings(bool factoryValues)
        {
            base.ResetAdvancedSettings(factoryValues);

            if (factoryValues)
            {
                RepetitionNumber = 1;
                RepetitionPause = 1;
                RepetitionButtonsMask = 0;
                FrameNumber = 5;
                CloneCertEnabled = 1;
                CloneCertEnabledOnlySameModel = 2;
                RepeaterEnabled = 2;
                Priority = 1;
                return;
            }

            RepetitionNumber = 0;
            RepetitionPause = 0;
            RepetitionButtonsMask = 0;
            FrameNumber = 0;
            CloneCertEnabled = 0;
            CloneCertEnabledOnlySameModel = 0;
            RepeaterEnabled = 0;
            Priority = 0;
        }

        /// <summary>
        /// Sets all six keys to -1, the "not set" value that IsKeysEmpty tests for.
        /// </summary>
        public override void ResetKeySettings()
        {
            base.ResetKeySettings();

            OldDistributorKey = -1;
            NewDistributorKey = -1;
            OldInstallationKey = -1;
            NewInstallationKey = -1;
            OldInstallerKey = -1;
            NewInstallerKey = -1;
        }
        /// <summary>
        /// Only the three new keys are checked; the old keys do not affect the result. If all three
        /// are -1 the answer comes from the base class, otherwise it is false. For example,
        /// NewInstallerKey = 1234 makes it return false.
        /// </summary>
        public override bool IsKeysEmpty()
        {
            if (NewDistributorKey == -1
                && NewInstallationKey == -1
                && NewInstallerKey == -1)
                return base.IsKeysEmpty();
            return false;
        }

        /// <summary>
        /// Reads the list directly, so it reflects whatever list the Certificates setter last
        /// assigned.
        /// </summary>
        public bool IsCertificatesEmpty()
        {
            return certificates.Count == 0;
        }
    }

}
