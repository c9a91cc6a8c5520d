/*
 * Base class for remote controls: a numeric code with change notification, button and channel
 * settings, and catalog fields loaded from a DataRow. Two remotes are equal when their codes
 * match, and subclasses supply Decode to read a frame.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Nice.Systems.Remotes
{
	public abstract class Remote : Device, INotifyPropertyChanged
	{
		protected uint code;

		private byte buttonMask = 0;
		/// <summary>
		/// Four button flags by default; ButtonMask is stored separately and is not derived from
		/// them here.
		/// </summary>
		protected bool[] buttons = new bool[4];
		protected int channelsNumber = 1;
		protected int codesNumber = 0;
		protected int codeStep = 1;
		/// <summary>
		/// Code range settings filled from the catalog row: by default one channel, no codes, step
		/// 1 and start 0.
		/// </summary>
		protected int codeStart = 0;

		public Remote()
		{
		}

        /// <summary>
        /// Writes the same field as Code but raises no PropertyChanged, so bound views are not told
        /// of the change.
        /// </summary>
        public virtual uint VirtualCode
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public virtual uint Code
        {
            get
            {
                return code;
            }
            set
            {
                // Events fire only on a real change, and both "Code" and "VirtualCode" are raised
                // because they share one field.
                if(value != code)
                {
                    code = value;
                    NotifyPropertyChanged("Code");
                    NotifyPropertyChanged("VirtualCode");
                }
            }
        }

        public byte ButtonMask
        {
            set
            {
                buttonMask = value;
            }
            get
            {
                return buttonMask;
            }
        }

        public bool[] Buttons
        {
            get
            {
                return buttons;
            }
            set
            {
                buttons = value;
            }
        }

        public int ChannelsNumber
        {
            get { return channelsNumber; }
            set { channelsNumber = value; }
        }

        public int CodesNumber
        {
            get { return codesNumber; }
            set { codesNumber = value; }
        }

        public int CodeStep
        {
            set
            {
                codeStep = value;
            }
            get
            {
                return codeStep;
            }
        }

        public int CodeStart
        {
            get { return codeStart; }
            set { codeStart = value; }
        }

		#region IPhysicalDevice Members
		public override string ToString()
		{
			return "" + Code;
		}
		#endregion

        #region IConfigDevice Members

        public virtual bool IsOriginal()
        {
            return true;
        }

        public virtual bool IsCodeValid()
        {
            return true;
        }

        #endregion

		/// <summary>
		/// Equality uses only Code and ignores type and other settings, so any two remotes with the
		/// same code are equal; GetHashCode matches this by hashing Code.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj is Remote && obj != null)
			{
				return (((Remote)obj).Code == this.Code);
			}

			return false;
		}

		public override int GetHashCode()
		{
			return Code.GetHashCode();
		}

        #region Database

        /// <summary>
        /// Copies catalog columns in order. A missing column or a type mismatch, such as DBNull in
        /// a cast column, throws; the message goes to the console and fields set before the failure
        /// are kept. FirmwareVersion is built by concatenation, so DBNull becomes an empty string
        /// instead of failing.
        /// </summary>
        public virtual void FillFromDataRow(DataRow row)
        {
            try
            {
                Id = (string)row["Id"];
                Description = (string)row["Description"];
                CodingType = (CodingTypeEnum)row["CodingType"];
                Family = (string)row["Family"];
                FirmwareVersion = "" + row["FirmwareVersion"];
                Image = (string)row["ImageFile"];
                CodeStart = (int)row["CodeStart"];
                CodeStep = (int)row["CodeStep"];
                ChannelsNumber = (int)row["ChannelsNumber"];
                CodesNumber = (int)row["CodesNumber"];
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #endregion

        #region INotifyPropertyChanged Members
        private PropertyChangedEventHandler propertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Handlers are combined and removed under a lock on this instance, so concurrent
                // subscriptions do not lose each other.
                lock (this)
                {
                    this.propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChanged, value);
                }
            }
            remove
            {
                lock (this)
                {
                    this.propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChanged, value);
                }
            }
        }

        /// <summary>
        /// Calls every subscriber synchronously on the calling thread and does nothing when there
        /// are none.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if(propertyChanged != null)
            {
                this.propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region IDevice Members

        public abstract void Decode(byte[] frame);

        #endregion
    }
}
