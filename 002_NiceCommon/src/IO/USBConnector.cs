using System;
using System.IO;
using Microsoft.Win32;

namespace Nice.Common.IO
{
	/// <summary>
	/// Finds the serial port that a USB device with the given vendor and product ids (hex, e.g.
	/// "0403") exposes.
	/// </summary>
	public class USBConnector
	{
		private const int BAUD_RATE = 115200;

		/// <summary>
		/// A connector on the device's serial port, or null when no such device is plugged in.
		/// </summary>
		public static IConnector FindDevice(string vendorId, string productId)
		{
			string port = Environment.OSVersion.Platform == PlatformID.Win32NT
				? FindWindowsPort(vendorId, productId)
				: FindSysfsPort(vendorId, productId);
			return port == null ? null : new SerialConnector(port, BAUD_RATE);
		}

		private static string FindWindowsPort(string vendorId, string productId)
		{
			string key = String.Format(@"SYSTEM\CurrentControlSet\Enum\USB\VID_{0}&PID_{1}", vendorId, productId);
			using (RegistryKey device = Registry.LocalMachine.OpenSubKey(key))
			{
				if (device == null)
					return null;
				foreach (string instance in device.GetSubKeyNames())
					using (RegistryKey parameters = device.OpenSubKey(instance + @"\Device Parameters"))
					{
						object port = parameters == null ? null : parameters.GetValue("PortName");
						if (port != null)
							return port.ToString();
					}
			}
			return null;
		}

		private static string FindSysfsPort(string vendorId, string productId)
		{
			const string ttys = "/sys/class/tty";
			if (!Directory.Exists(ttys))
				return null;
			foreach (string tty in Directory.GetDirectories(ttys))
			{
				// The tty's device is a USB interface; the ids are on the USB device above it.
				string usbDevice = Path.Combine(tty, "device/..");
				if (SameId(Path.Combine(usbDevice, "idVendor"), vendorId) && SameId(Path.Combine(usbDevice, "idProduct"), productId))
					return "/dev/" + Path.GetFileName(tty);
			}
			return null;
		}

		private static bool SameId(string file, string id)
		{
			return File.Exists(file) && String.Equals(File.ReadAllText(file).Trim(), id, StringComparison.OrdinalIgnoreCase);
		}
	}
}
