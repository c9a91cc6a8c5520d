using System;

namespace Nice.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Sends the commands of one DMP profile to the device open on a DNPDeviceManager's DMP
    /// client and checks the replies.
    /// </summary>
    public abstract class BaseProfileProxy
    {
        private static int defaultRetry;

        /// <summary>
        /// Extra attempts after a command gets no valid reply; 0 sends each command once.
        /// </summary>
        public static int DefaultRetry
        {
            get { return defaultRetry; }
            set { defaultRetry = value; }
        }

        protected DNPDeviceManager deviceManager;
        private ProfileTypeEnum profile;

        protected BaseProfileProxy(DNPDeviceManager deviceManager, ProfileTypeEnum profile)
        {
            this.deviceManager = deviceManager;
            this.profile = profile;
        }

        /// <summary>
        /// Sends the command and returns the device's successful reply. A reply with an error
        /// code throws its DMPException straight away; a missing or broken reply is retried
        /// DefaultRetry times, then its exception is thrown.
        /// </summary>
        protected DMPPacket SendCommand(byte command, byte[] data)
        {
            DMPClient client = deviceManager.DMPClient;
            int attempts = defaultRetry + 1;
            while (true)
            {
                DMPPacket request = new DMPPacket(profile, command, DMPFlagsEnum.Mask, 0, data);
                try
                {
                    client.Write(request);
                    DMPPacket reply = client.Read();
                    DMPPacket.CheckErrorCode(reply, request, false);
                    return reply;
                }
                catch (DMPException)
                {
                    throw;
                }
                catch (Exception)
                {
                    attempts--;
                    if (attempts <= 0)
                        throw;
                }
            }
        }
    }
}
