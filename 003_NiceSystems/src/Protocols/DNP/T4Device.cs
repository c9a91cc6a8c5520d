/*
 * Holds the identity, supported profiles and login state of a device reached at a DNP address.
 * LoadPassword must be called before CheckLogin, which otherwise refuses every login. CheckLogin
 * compares the entered password with the stored user and installer passwords and sets MenuMode and
 * LoginMode, whose combination decides what the caller may reach. Devices supporting the Display
 * profile use only the installer password; other devices use both.
 */
using System;

namespace Nice.Systems.Protocols.DNP
{
    public class T4Device
    {
        #region membri
        /// <summary>
        /// Starts at 0x0A until set; the output buffer length has no initializer and starts at
        /// zero.
        /// </summary>
        private byte inputBufferLenght = 0x0A;
        private byte outputBufferLenght;
        private uint macAddress;
        private DNPAddress address;
        private ProfileTypeEnum[] profiles;
        private String description;
        private String producer;
        private String product;
        private String hwVersion;
        private String fwVersion;
        #endregion

        #region proprietà
        public byte InputBufferLenght
        {
            get { return inputBufferLenght; }
            set { inputBufferLenght = value; }
        }
        public byte OutputBufferLenght
        {
            get { return outputBufferLenght; }
            set { outputBufferLenght = value; }
        }
        public uint MACAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }
        public DNPAddress Address
        {
            get { return address; }
            set { address = value; }
        }
        public ProfileTypeEnum[] Profiles
        {
            get { return profiles; }
            set { profiles = value; }
        }
        public String Description
        {
            get { return description; }
            set { description = value; }
        }
        public String Producer
        {
            get { return producer; }
            set { producer = value; }
        }
        public String Product
        {
            get { return product; }
            set { product = value; }
        }
        public String HWVersion
        {
            get { return hwVersion; }
            set { hwVersion = value; }
        }
        public String FWVersion
        {
            get { return fwVersion; }
            set { fwVersion = value; }
        }

        /// <summary>
        /// Scans the profile array linearly; a null or empty array means no profile is supported.
        /// </summary>
        public bool SupportProfile( ProfileTypeEnum profile )
        {
            if ( profiles != null && profiles.Length > 0 )
            {
                for ( int i = 0; i < profiles.Length; i++ )
                {
                    if ( profiles[ i ] == profile )
                        return true;
                }

                return false;
            }
            else
                return false;
        }
        #endregion

        #region membri login
        private MenuModeEnum menuMode;
        private LoginModeEnum loginMode;
        private String userPassword;
        private String installerPassword;
        /// <summary>
        /// Only LoadPassword sets this flag, and nothing in this class clears it; CheckLogin
        /// refuses every login while it is false.
        /// </summary>
        private bool passwordLoaded;
        #endregion

        #region proprietà login
        public MenuModeEnum MenuMode
        {
            get { return menuMode; }
            set { menuMode = value; }
        }
        public LoginModeEnum LoginMode
        {
            get { return loginMode; }
            set { loginMode = value; }
        }
        public String UserPassword
        {
            get { return userPassword; }
        }
        public String InstallerPassword
        {
            get { return installerPassword; }
        }
        public bool IsPasswordLoaded
        {
            get { return passwordLoaded; }
        }
        #endregion

        /// <summary>
        /// Carica le password univoche del device di posizione e di radio
        /// </summary>
        /// <param name="userPassword"></param>
        /// <param name="installerPassword"></param>
        public void LoadPassword( String userPassword, String installerPassword )
        {
            // Either password may be null or empty. CheckLogin treats an empty password as not
            // set, which can grant access without any match.
            this.userPassword= userPassword;
            this.installerPassword = installerPassword;
            this.passwordLoaded = true;
        }

        /// <summary>
        /// Effettua l'autenticazione dell'utente sul dispositivo.
        /// Le password utilizzate di tipo utente e installatore dipendono dal tipo di
        /// device con cui si lavora
        /// </summary>
        /// <param name="password">
        /// La password inserta dall'utente per effettuare il login
        /// </param>
        /// <returns></returns>
        public virtual bool CheckLogin( String password )
        {
            // Without loaded passwords the method returns false and leaves MenuMode and LoginMode
            // as they were.
            if (!passwordLoaded)
                return false;

            // Both modes start anonymous, so any branch that sets nothing denies the login.
            MenuModeEnum newMenuMode = MenuModeEnum.AnonymousMode;
            LoginModeEnum newLoginMode = LoginModeEnum.AnonymousMode;

            try
            {
                // Display-profile devices check only the installer password. If it is empty, every
                // input opens the installer menu with an anonymous login; if it is set, only a
                // match succeeds.
                if (SupportProfile(ProfileTypeEnum.Display))
                {
                    // POSIZIONE
                    if (String.IsNullOrEmpty(installerPassword))
                    {
                        newMenuMode = MenuModeEnum.InstallerMode;
                        newLoginMode = LoginModeEnum.AnonymousMode;
                    }
                    else if (installerPassword.Equals(password))
                    {
                        newMenuMode = MenuModeEnum.InstallerMode;
                        newLoginMode = LoginModeEnum.InstallerMode;
                    }
                }
                else 
                {
                    // For other devices, with no passwords at all the installer menu opens
                    // anonymously. With only an installer password, a match gives installer menu
                    // and login, and any other input still opens the user menu anonymously.
                    if (String.IsNullOrEmpty(userPassword) && String.IsNullOrEmpty(installerPassword))
                    {
                        newMenuMode = MenuModeEnum.InstallerMode;
                        newLoginMode = LoginModeEnum.AnonymousMode;
                    }
                    else if (String.IsNullOrEmpty(userPassword))
                    {
                        if (installerPassword.Equals(password))
                        {
                            newMenuMode = MenuModeEnum.InstallerMode;
                            newLoginMode = LoginModeEnum.InstallerMode;
                        }
                        else
                        {
                            newMenuMode = MenuModeEnum.UserMode;
                            newLoginMode = LoginModeEnum.AnonymousMode;
                        }
                    }
                    else if (String.IsNullOrEmpty(installerPassword))
                    {
                        // With only a user password, a match opens the installer menu under a user
                        // login; a mismatch stays anonymous.
                        if (userPassword.Equals(password))
                        {
                            newMenuMode = MenuModeEnum.InstallerMode;
                            newLoginMode = LoginModeEnum.UserMode;
                        }
                    }
                    else if (installerPassword.Equals(password))
                    {
                        // With both passwords set, the installer password is checked first. For
                        // user "1234" and installer "9999", input "1234" gives user menu and user
                        // login, and input "5555" stays anonymous and returns false.
                        newMenuMode = MenuModeEnum.InstallerMode;
                        newLoginMode = LoginModeEnum.InstallerMode;
                    }
                    else if (userPassword.Equals(password))
                    {
                        newMenuMode = MenuModeEnum.UserMode;
                        newLoginMode = LoginModeEnum.UserMode;
                    }
                }


                if (Common.Log.CommonLogger.IsDebugEnabled)
                    Common.Log.CommonLogger.Debug(typeof(T4Device).ToString(), "CheckLogin",
                        "Login modo={0}, Menu modo={1} su device=[{2},{3}]",
                        newLoginMode, newMenuMode, address.Address, address.Endpoint);
            }
            catch (Exception ex)
            {
                Common.Log.CommonLogger.Error(ex, typeof(T4Device).ToString(), "CheckLogin",
                        "Errore nell'autenticazione dell'utente sul dispositivo [{0},{1}]", address.Address, address.Endpoint);
            }

            // The modes are assigned after the try block, so modes computed before an exception,
            // such as one from logging with a null Address, are still stored.
            menuMode = newMenuMode;
            loginMode = newLoginMode;

            // The result is true whenever a menu opens, even when LoginMode stays anonymous.
            return newMenuMode != MenuModeEnum.AnonymousMode;
        }
    }
}
