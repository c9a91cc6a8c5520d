using System;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// A receiver reached as a node of the DNP bus (directly or through the O-Box radio), known
	/// by the MAC address it reports. A MAC address of 0 means the receiver was never programmed.
	/// </summary>
	public class DNPControlUnit : ControlUnit
	{
		private uint macAddress;

		public DNPControlUnit() : base()
		{
		}

		public uint MACAddress
		{
			get { return macAddress; }
			set { macAddress = value; }
		}
	}
}
