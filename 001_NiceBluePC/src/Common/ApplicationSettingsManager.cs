/*
 * Loads, saves and defaults the ApplicationSettings stored as XML in a config file, keeping a .bak
 * copy beside it. Save copies the current file to the backup before overwriting it, and Load falls
 * back to that backup when the main file cannot be read. When the file being loaded does not
 * exist, defaults are built and saved at once, so a first run leaves a config file on disk.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Nice.BluePC.Common
{
    public class ApplicationSettingsManager
    {
        private String configFile;
        private String configFileBackup;
        private ApplicationSettings settings;

        public ApplicationSettingsManager(String configFile)
        {
            this.configFile = configFile;
            this.configFileBackup = System.IO.Path.GetDirectoryName(this.configFile) + @"\" + Path.GetFileNameWithoutExtension(this.configFile) + ".bak";  
            // Read-only attributes are cleared up front so the later Save and the backup copy can
            // overwrite both files.
            this.CheckFiles();
        }

        public void Load()
        {
            try
            {
                // Any read or deserialize error clears settings, which triggers the backup
                // attempt. A missing main file does not reach the backup, because LoadFile creates
                // defaults instead and settings is already set. If both attempts fail, settings
                // stays null.
                this.LoadFile(configFile);
            }
            catch (Exception)
            {
                this.settings = null;
            }

            if (this.settings == null)
            {
                try
                {
                    this.LoadFile(configFileBackup);
                }
                catch (Exception)
                {
                    this.settings = null;
                }
            }
        }

        private void LoadFile(String filename)
        {
            if (System.IO.File.Exists(filename))
            {
                XmlSerializer ser = new XmlSerializer(typeof(ApplicationSettings));
                XmlTextReader r = new XmlTextReader(filename);
                // A null resolver keeps the reader from fetching external DTDs or entities that
                // the file refers to.
                r.XmlResolver = null;
                this.settings = (ApplicationSettings)ser.Deserialize(r);
                r.Close();
            }
            else
            {
                // Creates a default configuration file
                this.CreateDefaultSettings();
            }
        }

        public void Save()
        {
            // The backup is refreshed from the existing file before it is overwritten, so the
            // previous settings remain in the .bak file for Load if the new write does not
            // complete.
            if (System.IO.File.Exists(this.configFile))
            {
                System.IO.File.Copy(this.configFile, this.configFileBackup, true); // Back up the settings.
            }
            XmlSerializer ser = new XmlSerializer(typeof(ApplicationSettings));
            // The file is written as UTF-16 with indentation.
            XmlTextWriter w = new XmlTextWriter(this.configFile, System.Text.Encoding.Unicode);
            w.Formatting = Formatting.Indented;
            ser.Serialize(w, this.settings);
            w.Close();
        }

        public ApplicationSettings GetApplicationSettings()
        {
            return this.settings;
        }

        /// <summary>
        /// Builds a single profile named Default with serial, Bluetooth, USB and TCP/IP connector
        /// settings and the current connector set to "none", then saves it straight away.
        /// </summary>
        public void CreateDefaultSettings()
        {

            XmlSerializer ser = new XmlSerializer(typeof(ApplicationSettings));

            this.settings = new ApplicationSettings();
            this.settings.CurrentProfile = "Default";
            this.settings.ApplicationName = "BluePC";
            this.settings.ApplicationVersion = "1.0.0";
            this.settings.Profiles = new ApplicationProfile[1];
            
            this.settings.Profiles[0] = new ApplicationProfile();
            this.settings.Profiles[0].Id = "Default";
            this.settings.Profiles[0].Username = "Installer";
                        
            this.settings.Profiles[0].Connectors = new ConnectionsSettings();
            this.settings.Profiles[0].Connectors.Current = "none";

            this.settings.Profiles[0].Connectors.Serial = new SerialConnectorSettings();
            this.settings.Profiles[0].Connectors.Serial.Port = "COM1";
            this.settings.Profiles[0].Connectors.Serial.BaudRate = 19200;
            this.settings.Profiles[0].Connectors.Serial.Timeout = 2000;

            this.settings.Profiles[0].Connectors.Bluetooth = new BluetoothConnectorSettings();
            this.settings.Profiles[0].Connectors.Bluetooth.InPort = "COM5";
            this.settings.Profiles[0].Connectors.Bluetooth.OutPort = "";
            this.settings.Profiles[0].Connectors.Bluetooth.BaudRate = 19200;
            this.settings.Profiles[0].Connectors.Bluetooth.Timeout = 5000;

            this.settings.Profiles[0].Connectors.Usb = new USBCConnectorSettings();
            this.settings.Profiles[0].Connectors.Usb.VendorId = "";
            this.settings.Profiles[0].Connectors.Usb.ProductId = "";
            this.settings.Profiles[0].Connectors.Usb.Timeout = 2000;

            this.settings.Profiles[0].Connectors.TcpIp = new TCPIPConnectorSettings();
            this.settings.Profiles[0].Connectors.TcpIp.Address = "";
            this.settings.Profiles[0].Connectors.TcpIp.Port = 0;
            this.settings.Profiles[0].Connectors.TcpIp.Timeout = 15000;

            this.Save();

        }

        /// <summary>
        /// Clears read-only on the config and backup files; setting Attributes to Normal also drops
        /// any other attributes such as Hidden. Errors are swallowed so a missing folder or denied
        /// access does not stop construction.
        /// </summary>
        private void CheckFiles()
        {
            try
            {
                FileInfo file = new FileInfo(configFile);
                if (file.Exists && (file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    file.Attributes = FileAttributes.Normal;
                }
            }
            catch { }
            try
            {
                FileInfo file = new FileInfo(this.configFileBackup);
                if (file.Exists && (file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    file.Attributes = FileAttributes.Normal;
                }
            }
            catch { }
        }
    }
}
