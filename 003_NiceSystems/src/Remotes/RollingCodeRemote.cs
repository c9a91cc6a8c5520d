/*
 * Adds an Rnd value to remotes, raises PropertyChanged for both Rnd and RndAsText when it changes,
 * and appends it to the text form, e.g. "123 (45)".
 */
using System.Windows.Forms;


namespace Nice.Systems.Remotes
{
    public abstract class RollingCodeRemote : Remote
    {
        private int rnd = 0;

        protected RollingCodeRemote()
		{
		}

        public int Rnd
        {
            get
            {
                return rnd;
            }
            set
            {
                if(value != rnd)
                {
                    rnd = value;
                    NotifyPropertyChanged("Rnd");
                    NotifyPropertyChanged("RndAsText");
                }
            }
        }

        public string RndAsText
        {
            get
            {
                // The value 0xFFFF is shown as "OFF"; any other value as its decimal number.
                if(rnd == 0xFFFF)
                {
                    return "OFF";
                }

                return "" + rnd;
            }
        }

        public override string ToString()
        {
            return base.ToString() + " (" + Rnd + ")";
        }
    }
}
