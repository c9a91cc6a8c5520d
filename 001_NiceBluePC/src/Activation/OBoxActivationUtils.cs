/*
 * Builds a passport for the current machine and connected box, compares a key's passport against
 * it, and enforces a key's use counter and expiry date. Failed checks throw an Exception with a
 * message instead of returning false, so callers must catch. GenerateDefaultKey creates a key
 * whose wildcard values pass every check in this class.
 */
using System;
using System.Xml.Serialization;

using Nice.Common.Activation;

namespace Nice.BluePC.Activation
{
	public class OBoxActivationUtils
	{
		public static OBoxPassport GeneratePassport(BaseApplicationData applicationData)
		{
			OBoxPassport passport = new OBoxPassport();
			ActivationUtils.FillPassport(passport);
			// The slot order here fixes which of Key0 to Key3 on the passport holds each client
			// key.
			passport.OBoxKeys = new ushort[] {
					applicationData.Client.DistributorKey,
					applicationData.Client.InstallerKey, 
					applicationData.Client.InstallationKey, 
					applicationData.Client.AlteraKey
				};
			passport.OBoxSerialNumber = (int)applicationData.Client.GetMAC();
			passport.UserId = applicationData.CurrentProfile.Username;
			return passport;
		}

		/// <summary>
		/// This function compares two passport: local and other.
		/// </summary>
		/// <returns>true if the two passport match; an exception is thrown otherwise</returns>		
		private static bool ComparePassports(OBoxPassport local, OBoxPassport passport)
		{
			// A CPU ID of "*" in the key's passport matches any machine, and serial -1 matches any
			// box. The OBoxKeys and UserId values are not compared at all.
			bool ret = passport.CpuID.Equals("*") || passport.CpuID.Equals(local.CpuID);

			if (!ret)
				throw new Exception("Invalid CPU ID");

			ret = passport.OBoxSerialNumber.Equals(-1) || passport.OBoxSerialNumber.Equals(local.OBoxSerialNumber);

			if (!ret)
				throw new Exception("Invalid O-Box Serial Number");

			return ret;
		}

		public static bool CheckActivationKey(BaseApplicationData applicationData, OBoxActivationKey key)
		{
			OBoxPassport passport = GeneratePassport(applicationData);
			return ComparePassports(passport, (OBoxPassport)key.Passport);
		}

		public static bool CheckActivationKeyValidity(BaseApplicationData applicationData, OBoxActivationKey key)
		{
			bool ret = false;
			
			// Aggiorna il contatore
			ret = key.Counter == -1 || key.Counter > 0;
			if (!ret)
			{
				throw new Exception("Activation Key Expired. Counter = " + key.Counter);
			}
			// A counter of -1 means unlimited and is not touched. A positive counter is
			// decremented on the passed key object: for example, 1 passes and becomes 0, and the
			// next call throws. The decrement happens before the date check, so a date failure
			// still uses up one count.
			if (key.Counter > 0)
				key.Counter--;

			// DateTime.MinValue turns the date limit off. Otherwise the key passes while
			// ValidUntil is equal to or later than local DateTime.Now.
			ret = key.ValidUntil.Equals(DateTime.MinValue) || !(key.ValidUntil.CompareTo(DateTime.Now) < 0);

			if (!ret)
			{
				throw new Exception("Activation Key Expired. Valid until " + key.ValidUntil);
			}

			return ret;
		}

		/// <summary>
		/// Builds a key with the wildcard values that CheckActivationKey and
		/// CheckActivationKeyValidity accept, and with no permission flags set.
		/// </summary>
		public static OBoxActivationKey GenerateDefaultKey()
		{
			OBoxActivationKey key = new OBoxActivationKey();
			key.Counter = -1;
			key.ValidUntil = DateTime.MinValue;

			key.Passport = new OBoxPassport();
			key.Passport.CpuID = "*";
			key.Passport.CreationDate = DateTime.Now;
			((OBoxPassport)key.Passport).OBoxSerialNumber = -1;
			key.Type = OBoxActivationTypeEnum.None;

			return key;
		}
	}
}
