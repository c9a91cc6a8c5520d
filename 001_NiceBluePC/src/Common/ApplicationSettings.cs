/*
 * Plain data class that XmlSerializer maps to and from config.xml: application name and version,
 * device id, the current profile name and the profile list.
 */
using System;

namespace Nice.BluePC.Common
{
    public class ApplicationSettings
    {
        private String deviceId;
        public String ApplicationName;
        public String ApplicationVersion;
        public String CurrentProfile;
        public ApplicationProfile[] Profiles;

        public String DeviceId
        {
            get
            {
                return this.deviceId;
            }
            set
            {
                this.deviceId = value;
            }
        }

        public ApplicationSettings()
        {
            
        }

        /// <summary>
        /// Returns Profiles[0]; throws if the array is null or empty.
        /// </summary>
        public ApplicationProfile GetCurrentProfile()
        {
            return this.Profiles[0];
        }
    }
}
