using System;

namespace Nice.Common.Activation
{
	/// <summary>
	/// What identifies the machine an activation key is made for; "*" as CpuID stands for any.
	/// </summary>
	public class BasePassport
	{
		private string cpuID = "";
		private DateTime creationDate;

		public string CpuID
		{
			get { return cpuID; }
			set { cpuID = value; }
		}

		public DateTime CreationDate
		{
			get { return creationDate; }
			set { creationDate = value; }
		}
	}
}
