/*
 * Holds one user's settings as XML-serializable public fields, including connection settings and
 * an activation key. The key is stored as Base64 of the bytes that ActivationUtils writes. The
 * Password field holds an encoded form; GetClearPassword and SetClearPassword convert to and from
 * plain text.
 */
using System.Xml.Serialization;
using System.IO;
using System;

using Nice.Common.Activation;

namespace Nice.BluePC.Common
{
	public class ApplicationProfile
	{
		[XmlAttribute()]
		public string Id;
		
		public string Culture;

		public string Username;
		public string Password;
		public bool RememberPassword;
		public ConnectionsSettings Connectors;
		private ActivationKey _k;
		public bool SoundsEffects;

		public String LogLevel  = "off";
		public String LogType   = "none";
		
		private long debug = (long) 0xff;

		//Current Installation related columns
		public string CurrentInstallationDeviceId = "";
		public int    CurrentInstallationId = -1;
		
		public bool InstallationKeys;

		// FACILITA IN SERIALIZATION DELLA CHIAVE
		[XmlIgnore()]
		public ActivationKey K
		{
			get { return _k; }
			set { _k = value; }
		}

		/// <summary>
		/// A null key writes no element. On load the text is decoded from Base64 and parsed back by
		/// ActivationUtils.ReadKey.
		/// </summary>
		[XmlElement("K")]
		public string XmlK
		{
			get
			{
				if (K == null)
					return null;

				MemoryStream ostream = new MemoryStream();

				ActivationUtils.WriteKey(_k, ostream);
				
				return Convert.ToBase64String(ostream.ToArray());
			}
			set
			{
				MemoryStream istream = new MemoryStream(Convert.FromBase64String(value));
				_k = ActivationUtils.ReadKey(istream);
			}
		}

		public string GetClearPassword()
		{
			if (Password != null)
			{
				// Reverses SetClearPassword by XORing each decoded byte with 0x45 and widening it
				// to a char.
				byte[] ret = Convert.FromBase64String(Password);
				char[] ret2 = new char[ret.Length];
				
				for (int i=0; i<ret.Length; i++)
					ret2[i]=(char)(ret[i] ^ 0x45);

				return new string(ret2);
			}
			return "";
		}

		public void SetClearPassword(string value)
		{
			// Each char is XORed and truncated to one byte, so a character above 255 loses its
			// high byte. A null or empty value sets Password to null, which GetClearPassword
			// returns as an empty string.
			if ((value != null) && (value.Length > 0))
			{
				char[] toEnc = value.ToCharArray();
				byte[] toEnc2 = new byte[toEnc.Length];

				for (int i=0; i<toEnc.Length; i++)
					toEnc2[i] = (byte)(toEnc[i] ^ 0x45);

				Password = Convert.ToBase64String(toEnc2);
			}
			else
				Password = null;
		}
	}
}
