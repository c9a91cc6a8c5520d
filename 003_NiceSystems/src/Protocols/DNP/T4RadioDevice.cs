using System;

namespace Nice.Systems.Protocols.DNP
{
    public class T4RadioDevice : T4Device
    {
        #region membri di front end
        private RadioTypeEnum radioType;
        #endregion

        #region proprietà front-end
        public RadioTypeEnum RadioType
        {
            get { return radioType; }
            set { radioType = value; }
        }
        #endregion

        /// <summary>
        /// Verifica se si tratta di una ricevente di tipo OX4 o superiore
        /// </summary>
        /// <returns></returns>
        public bool ISOX4OrGreater()
        {
            return radioType == RadioTypeEnum.OX4 || radioType == RadioTypeEnum.OX4T;
        }

        #region chiavi Opera
        private bool operaKeysLoaded;
        private ushort distributorKey;
        private ushort installerKey;
        private ushort installationKey;
        private ushort alteraKey;
        #endregion

        /// <summary>
        /// Ritorna true se una delle chiavi opera è valorizzata al di la
        /// dello zero (chiave non valorizzata) e di FFFF (chiave non significativa)
        /// </summary>
        public bool IsOperaKeysLocked
        {
            get
            {
                if (!operaKeysLoaded)
                    throw new InvalidOperationException(String.Format("Opera keys not loaded for the Radio Device [address={0}, endpoint={1}]", Address.Address, Address.Endpoint));

                return distributorKey != 0 ||
                    installerKey != 0 ||
                    installationKey != 0 ||
                    (alteraKey != 0 && alteraKey != 0xFFFF);
            }
        }

        /// <summary>
        /// Numeric passwords are normalized through Int32.Parse, so "0012", " 12" and "+12" all
        /// become "12". Text that does not parse is passed on unchanged.
        /// </summary>
        public override bool CheckLogin(string password)
        {
            int pswd = 0;
            try
            {
                // Attenzione!!! Alcuni inseriscono le password come 00<password>, qui le togliamo
                pswd = Int32.Parse(password);
                password = pswd.ToString();
            }
            catch
            {
                // Si tratta di una password non corretta
            }

            return base.CheckLogin(password);
        }

        /// <summary>
        /// Stores the keys and marks them loaded, which IsOperaKeysLocked requires.
        /// </summary>
        internal void SetOperaKeys(ushort distributorKey, ushort installerKey, ushort installationKey, ushort alteraKey)
        {
            this.distributorKey = distributorKey;
            this.installerKey = installerKey;
            this.installationKey = installationKey;
            this.alteraKey = alteraKey;

            this.operaKeysLoaded = true;
        }
    }
}
