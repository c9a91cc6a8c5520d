using Nice.Systems.Protocols.DNP;

namespace Nice.Systems
{
	public abstract partial class Device
	{
		private DNPAddress address;

		/// <summary>
		/// Bus address of the device on the DNP bus.
		/// </summary>
		public DNPAddress Address
		{
			get { return address; }
			set { address = value; }
		}
	}
}
