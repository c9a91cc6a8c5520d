/*
 * Keeps a settings object for each link type and picks the active one by matching Current against
 * the name constants.
 */
using System;
using System.Xml.Serialization;

namespace Nice.BluePC.Common
{
	public class ConnectionsSettings
	{
		public const string SERIAL = "Serial";
		public const string USB = "Usb";
		public const string BLUETOOTH = "Bluetooth";
		public const string TCPIP = "TcpIp";

		[XmlAttribute]
		public String Current;

		public SerialConnectorSettings Serial;
		public BluetoothConnectorSettings Bluetooth;
		public USBCConnectorSettings Usb;
		public TCPIPConnectorSettings TcpIp;

		public ConnectorSettings GetCurrentConnectorSettings()
		{
			// Matching is exact and case-sensitive. A null or unknown Current returns null, and so
			// does a selected type whose settings object was never filled.
			switch (this.Current)
			{
				case BLUETOOTH:
					return this.Bluetooth;
				case SERIAL:
					return this.Serial;
				case TCPIP:
					return this.TcpIp;
				case USB:
					return this.Usb;
			}
			return null;
		}

	}
}
