using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Nice.Common.Activation
{
	/// <summary>
	/// Reads and writes activation keys and passports as the XML of their serializers, and fills
	/// a passport with this machine's identity.
	/// </summary>
	public class ActivationUtils
	{
		public static void FillPassport(BasePassport passport)
		{
			passport.CpuID = GetCpuID();
			passport.CreationDate = DateTime.Now;
		}

		public static void WriteKey(ActivationKey key, Stream ostream)
		{
			new XmlSerializer(typeof(ActivationKeySerializer)).Serialize(ostream, new ActivationKeySerializer(key));
		}

		public static ActivationKey ReadKey(Stream istream)
		{
			return ((ActivationKeySerializer)new XmlSerializer(typeof(ActivationKeySerializer)).Deserialize(istream)).Key;
		}

		public static void WritePassport(BasePassport passport, Stream ostream)
		{
			new XmlSerializer(typeof(PassportSerializer)).Serialize(ostream, new PassportSerializer(passport));
		}

		/// <summary>
		/// The processor id that Windows reports; elsewhere a hash of the processor description,
		/// which is the same on every start of the same machine.
		/// </summary>
		private static string GetCpuID()
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor"))
					foreach (ManagementObject cpu in searcher.Get())
						return Convert.ToString(cpu["ProcessorId"]);
			}
			StringBuilder description = new StringBuilder(Environment.MachineName);
			// The first processor's lines, less those that change while it runs (clock speed).
			if (File.Exists("/proc/cpuinfo"))
				foreach (string line in File.ReadAllText("/proc/cpuinfo").Split(new string[] { "\n\n" }, StringSplitOptions.None)[0].Split('\n'))
					if (line.IndexOf("MHz", StringComparison.OrdinalIgnoreCase) < 0 && line.IndexOf("bogomips", StringComparison.OrdinalIgnoreCase) < 0)
						description.Append(line);
			using (SHA1 sha = SHA1.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(description.ToString())), 0, 8).Replace("-", "");
		}
	}
}
