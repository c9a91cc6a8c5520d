/*
 * Models the OneXI receiver as plain fields: the four keys, the configuration word, certificates,
 * PIN and identity strings, which the radio members of this partial class load from and save to
 * the device manager. The configuration settings are single bits of one ushort, read and changed
 * through GetFlag and SetFlag, so every flag property edits the same word. WriteXml and ReadXml
 * keep these fields in a Parameters element, while Copy adds only the product info and radio type
 * to what the base copies.
 */
using System;
using System.Xml;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// OneXI (Opera) receiver. Besides its memory it holds the four installation keys, the PIN,
	/// the four certificates and the 16-bit configuration word, whose bits are the receiver
	/// settings (bit 0 only original codes, 1 Rnd disabled, 2 lock TX certificates, 3 lock RX
	/// certificates, 4 lock memory, 5 bus code write, 6 bus code read, 7 authorization groups,
	/// 8 repeater, 9 button release, 10 priority disabled).
	/// </summary>
	public partial class OneXIControlUnit : DNPControlUnit
	{
		private const ushort ONLY_ORIGINALS = 0x0001;
		private const ushort DISABLE_RND = 0x0002;
		private const ushort LOCK_TX_CERT = 0x0004;
		private const ushort LOCK_RX_CERT = 0x0008;
		private const ushort LOCK_MEMORY = 0x0010;
		private const ushort BUS_CODE_WRITE = 0x0020;
		private const ushort BUS_CODE_READ = 0x0040;
		private const ushort AUTHORIZATION_GROUP = 0x0080;
		private const ushort REPEATER = 0x0100;
		private const ushort BUTTON_RELEASE = 0x0200;
		private const ushort DISABLE_PRIORITY = 0x0400;

		/// <summary>
		/// Starts at 0xFFFF and the other keys at 0, the same defaults ResetKeys writes.
		/// </summary>
		private int alteraKey = 0xFFFF;
		private int distributorKey = 0;
		private int installerKey = 0;
		private int installationKey = 0;
		private ushort configuration = 0;
		/// <summary>
		/// Fixed at four entries; LoadSettings fills them by index and the XML names them
		/// Certificate0 to Certificate3.
		/// </summary>
		private int[] certificates = new int[4];
		private uint pin;
		private bool pinEnabled;
		private string productInfo;
		private string oldDescription;
		/// <summary>
		/// Integer backing of the Type property, saved in XML as its number rather than the enum
		/// name.
		/// </summary>
		private int radioType;

		public OneXIControlUnit() : base()
		{
		}

		public override CodingTypeEnum CodingType
		{
			get { return base.CodingType; }
			set
			{
				// After the base stores the coding type, InternalMemory is replaced by the memory
				// the factory returns for it.
				base.CodingType = value;
				this.InternalMemory = ControlUnitsFactory.getOneXIMemory(codingType);
			}
		}

		#region keys
		public int AlteraKey
		{
			get { return alteraKey; }
			set { alteraKey = value; }
		}

		public int DistributorKey
		{
			get { return distributorKey; }
			set { distributorKey = value; }
		}

		public int InstallerKey
		{
			get { return installerKey; }
			set { installerKey = value; }
		}

		public int InstallationKey
		{
			get { return installationKey; }
			set { installationKey = value; }
		}

		public void SetDefaultKeys(int distributorKey, int installerKey, int installationKey, int alteraKey)
		{
			// No range is checked here; SaveKeys later casts each key to ushort, keeping only its
			// low 16 bits.
			this.DistributorKey = distributorKey;
			this.InstallerKey = installerKey;
			this.InstallationKey = installationKey;
			this.AlteraKey = alteraKey;
		}
		#endregion

		#region configuration
		public ushort Configuration
		{
			get { return configuration; }
			set { configuration = value; }
		}

		private bool GetFlag(ushort flag)
		{
			// Example: configuration 0x0011 gives true for LOCK_MEMORY (0x0010) and
			// ONLY_ORIGINALS, false for the other flags.
			return (configuration & flag) != 0;
		}

		private void SetFlag(ushort flag, bool value)
		{
			// The complement is cast back to ushort because ~ on a ushort yields an int; clearing
			// LOCK_MEMORY from 0x0011 leaves 0x0001.
			if (value)
				configuration |= flag;
			else
				configuration &= (ushort)~flag;
		}

		public bool OnlyOriginals
		{
			get { return GetFlag(ONLY_ORIGINALS); }
			set { SetFlag(ONLY_ORIGINALS, value); }
		}

		public bool DisableRnd
		{
			get { return GetFlag(DISABLE_RND); }
			set { SetFlag(DISABLE_RND, value); }
		}

		public bool LockTxCert
		{
			get { return GetFlag(LOCK_TX_CERT); }
			set { SetFlag(LOCK_TX_CERT, value); }
		}

		public bool LockRxCert
		{
			get { return GetFlag(LOCK_RX_CERT); }
			set { SetFlag(LOCK_RX_CERT, value); }
		}

		public bool LockMemory
		{
			get { return GetFlag(LOCK_MEMORY); }
			set { SetFlag(LOCK_MEMORY, value); }
		}

		public bool EnableBusCodeWrite
		{
			get { return GetFlag(BUS_CODE_WRITE); }
			set { SetFlag(BUS_CODE_WRITE, value); }
		}

		public bool EnableBusCodeRead
		{
			get { return GetFlag(BUS_CODE_READ); }
			set { SetFlag(BUS_CODE_READ, value); }
		}

		public bool EnableAuthorizationGroup
		{
			get { return GetFlag(AUTHORIZATION_GROUP); }
			set { SetFlag(AUTHORIZATION_GROUP, value); }
		}

		public bool EnableRepeater
		{
			get { return GetFlag(REPEATER); }
			set { SetFlag(REPEATER, value); }
		}

		public bool EnableButtonRelease
		{
			get { return GetFlag(BUTTON_RELEASE); }
			set { SetFlag(BUTTON_RELEASE, value); }
		}

		public bool DisablePriority
		{
			get { return GetFlag(DISABLE_PRIORITY); }
			set { SetFlag(DISABLE_PRIORITY, value); }
		}
		#endregion

		#region certificates, identity
		/// <summary>
		/// Read-only: the certificates change only through LoadSettings or ReadXml.
		/// </summary>
		public int Certificate0 { get { return certificates[0]; } }
		public int Certificate1 { get { return certificates[1]; } }
		public int Certificate2 { get { return certificates[2]; } }
		public int Certificate3 { get { return certificates[3]; } }

		public uint PIN
		{
			get { return pin; }
			set { pin = value; }
		}

		/// <summary>
		/// Kept apart from PIN: LoadSettings and ChangePIN set it to PIN != 0, but ReadXml restores
		/// it as saved.
		/// </summary>
		public bool PinEnabled
		{
			get { return pinEnabled; }
			set { pinEnabled = value; }
		}

		public string ProductInfo
		{
			get { return productInfo; }
			set { productInfo = value; }
		}

		public string OldDescription
		{
			get { return oldDescription; }
			set { oldDescription = value; }
		}
		#endregion

		public override void Copy(Device device)
		{
			// Keys, configuration, certificates, PIN and OldDescription are not copied here; only
			// productInfo and radioType are added to what the base copies.
			base.Copy(device);
			OneXIControlUnit cu = device as OneXIControlUnit;
			if (cu != null)
			{
				this.productInfo = cu.productInfo;
				this.radioType = cu.radioType;
			}
		}

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			XmlElement pa = serializer.AppendChildElement(node, "Parameters", null);
			pa.SetAttribute("AlteraKey", alteraKey.ToString());
			pa.SetAttribute("DistributorKey", distributorKey.ToString());
			pa.SetAttribute("InstallerKey", installerKey.ToString());
			pa.SetAttribute("InstallationKey", installationKey.ToString());
			// Configuration goes out as a decimal number, so 0x0011 is written as 17.
			pa.SetAttribute("Configuration", configuration.ToString());
			for (int i = 0; i < certificates.Length; i++)
				pa.SetAttribute("Certificate" + i, certificates[i].ToString());
			pa.SetAttribute("MACAddress", MACAddress.ToString());
			pa.SetAttribute("PIN", pin.ToString());
			pa.SetAttribute("PinEnabled", pinEnabled.ToString());
			// A null ProductInfo is written as an empty string, so it reads back as empty, not
			// null.
			pa.SetAttribute("ProductInfo", productInfo ?? "");
			pa.SetAttribute("RadioType", radioType.ToString());
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			// Fields are set directly, bypassing the properties; only MACAddress goes through its
			// base property.
			XmlElement pa = serializer.GetElementByTagName(node, "Parameters");
			alteraKey = int.Parse(pa.GetAttribute("AlteraKey"));
			distributorKey = int.Parse(pa.GetAttribute("DistributorKey"));
			installerKey = int.Parse(pa.GetAttribute("InstallerKey"));
			installationKey = int.Parse(pa.GetAttribute("InstallationKey"));
			configuration = ushort.Parse(pa.GetAttribute("Configuration"));
			for (int i = 0; i < certificates.Length; i++)
				certificates[i] = int.Parse(pa.GetAttribute("Certificate" + i));
			MACAddress = uint.Parse(pa.GetAttribute("MACAddress"));
			pin = uint.Parse(pa.GetAttribute("PIN"));
			pinEnabled = bool.Parse(pa.GetAttribute("PinEnabled"));
			productInfo = pa.GetAttribute("ProductInfo");
			// A missing attribute arrives as an empty string, which each Parse call here rejects
			// with an exception.
			radioType = int.Parse(pa.GetAttribute("RadioType"));
		}
	}
}
