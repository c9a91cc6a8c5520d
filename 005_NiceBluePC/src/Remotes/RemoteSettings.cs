using System.ComponentModel;

using Nice.Systems.Remotes;

namespace Nice.BluePC.Remotes
{
    /// <summary>
    /// Settings a remote controller works on: the remote being programmed, the code/RND change
    /// (single code or a sequence NewCode..ToCode by CodeStep), the RND option and the Altera key.
    /// Setters that change a value raise a property change notification, so the panels' data
    /// bindings follow; setting the same value does nothing.
    /// </summary>
    public class RemoteSettings : INotifyPropertyChanged
    {
        Remote remote;

        // code change settings
        bool skipCodeSettings;
        uint newCode;
        uint nextCode;
        uint toCode;
        int codeStep;
        int codesAmount;
        bool sequenceProgEnabled;
        int newRnd;

        // advanced settings
        bool skipAdvancedSettings;
        int rndEnabled;

        // "key" settings
        int newAlteraKey = -1;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public Remote Remote
        {
            get { return remote; }
            set
            {
                if (value == this.remote)
                    return;

                this.remote = value;
                NotifyPropertyChanged("Remote");
            }
        }

        public bool SkipCodeSettings
        {
            get { return skipCodeSettings; }
            set
            {
                if (value == this.skipCodeSettings)
                    return;

                this.skipCodeSettings = value;
                NotifyPropertyChanged("SkipCodeSettings");
            }
        }

        /// <summary>
        /// First code to write; 0 = no code change (RND only).
        /// </summary>
        public uint NewCode
        {
            get { return newCode; }
            set
            {
                if (value == this.newCode)
                    return;

                this.newCode = value;
                NotifyPropertyChanged("NewCode");
            }
        }

        /// <summary>
        /// Code the next remote of a sequence gets.
        /// </summary>
        public uint NextCode
        {
            get { return nextCode; }
            set
            {
                if (value == this.nextCode)
                    return;

                this.nextCode = value;
                NotifyPropertyChanged("NextCode");
            }
        }

        /// <summary>
        /// Last code of a sequence; 0 = none.
        /// </summary>
        public uint ToCode
        {
            get { return toCode; }
            set
            {
                if (value == this.toCode)
                    return;

                this.toCode = value;
                NotifyPropertyChanged("ToCode");
            }
        }

        public int CodeStep
        {
            get { return codeStep; }
            set
            {
                if (value == this.codeStep)
                    return;

                this.codeStep = value;
                NotifyPropertyChanged("CodeStep");
            }
        }

        public int CodesAmount
        {
            get { return codesAmount; }
            set
            {
                if (value == this.codesAmount)
                    return;

                this.codesAmount = value;
                NotifyPropertyChanged("CodesAmount");
            }
        }

        public bool SequenceProgEnabled
        {
            get { return sequenceProgEnabled; }
            set
            {
                if (value == this.sequenceProgEnabled)
                    return;

                this.sequenceProgEnabled = value;
                NotifyPropertyChanged("SequenceProgEnabled");
            }
        }

        /// <summary>
        /// RND to write; 0 = leave the RND as it is.
        /// </summary>
        public int NewRnd
        {
            get { return newRnd; }
            set
            {
                if (value == this.newRnd)
                    return;

                this.newRnd = value;
                NotifyPropertyChanged("NewRnd");
            }
        }

        public bool SkipAdvancedSettings
        {
            get { return skipAdvancedSettings; }
            set
            {
                if (value == this.skipAdvancedSettings)
                    return;

                this.skipAdvancedSettings = value;
                NotifyPropertyChanged("SkipAdvancedSettings");
            }
        }

        /// <summary>
        /// 0 = leave unchanged, 1 = RND on, 2 = RND off.
        /// </summary>
        public int RndEnabled
        {
            get { return rndEnabled; }
            set
            {
                if (value == this.rndEnabled)
                    return;

                this.rndEnabled = value;
                NotifyPropertyChanged("RndEnabled");
            }
        }

        /// <summary>
        /// -1 = no key entered.
        /// </summary>
        public int NewAlteraKey
        {
            get { return newAlteraKey; }
            set
            {
                if (value == this.newAlteraKey)
                    return;

                this.newAlteraKey = value;
                NotifyPropertyChanged("NewAlteraKey");
            }
        }

        /// <summary>
        /// Empties the code change: no code, no sequence, no RND.
        /// </summary>
        public void ResetCodeChangeSettings()
        {
            NewCode = 0;
            NextCode = 0;
            ToCode = 0;
            CodeStep = 0;
            CodesAmount = 0;
            SequenceProgEnabled = false;
            NewRnd = 0;
            SkipCodeSettings = false;
        }

        /// <summary>
        /// Factory mode turns RND on; otherwise the RND option is left unchanged.
        /// </summary>
        public virtual void ResetAdvancedSettings(bool factoryValues)
        {
            RndEnabled = factoryValues ? 1 : 0;
            SkipAdvancedSettings = false;
        }

        /// <summary>
        /// Uses -1 to mark that a key is not set.
        /// </summary>
        public virtual void ResetKeySettings()
        {
            NewAlteraKey = -1;
        }

        public virtual bool IsKeysEmpty()
        {
            return NewAlteraKey == -1;
        }
    }
}
