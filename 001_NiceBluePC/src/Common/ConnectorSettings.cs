/*
 * Defines the Timeout and OpenDelay fields shared by every link type. Each subclass adds its own
 * addressing: a serial port and baud rate, Bluetooth in and out ports with a baud rate, USB vendor
 * and product IDs, or a TCP address and port.
 */
using System;

namespace Nice.BluePC.Common
{
	public class ConnectorSettings
	{
		public int Timeout;
		public int OpenDelay;

		public ConnectorSettings()
		{
		}
	}

	public class SerialConnectorSettings : ConnectorSettings
	{
		public String Port;
		public Int32 BaudRate;
	}

	public class BluetoothConnectorSettings : ConnectorSettings
	{
		public String InPort;
		public String OutPort;
		public Int32 BaudRate;
	}

	public class USBCConnectorSettings : ConnectorSettings
	{
		public String VendorId;
		public String ProductId;
	}

	public class TCPIPConnectorSettings : ConnectorSettings
	{
		public String Address;
		public Int32 Port;
	}
}
