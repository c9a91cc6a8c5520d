using System;
using System.Data;
using Nice.Systems.Protocols.DNP;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// The members of the OneXI receiver that go through its device interface.
	/// </summary>
	public partial class OneXIControlUnit
	{
		private IOneXIControlUnitManager controlUnitManager;

		public IOneXIControlUnitManager ControlUnitManager
		{
			get { return controlUnitManager; }
			set { controlUnitManager = value; }
		}

		public RadioTypeEnum Type
		{
			get { return (RadioTypeEnum)radioType; }
			set { radioType = (int)value; }
		}

		/// <summary>
		/// The catalogue row's RadioType column names the RadioTypeEnum member of the model, so a
		/// detected receiver type can be matched against the rows.
		/// </summary>
		public override void FillFromDataRow(DataRow row)
		{
			base.FillFromDataRow(row);
			Type = (RadioTypeEnum)Enum.Parse(typeof(RadioTypeEnum), (string)row["RadioType"]);
		}

		public bool Is868
		{
			get { return Type == RadioTypeEnum.RC868; }
		}

		public bool IsOX4()
		{
			return Type == RadioTypeEnum.OX4 || Type == RadioTypeEnum.OX4T;
		}

		/// <summary>
		/// The OX4T model carries a transmitter.
		/// </summary>
		public bool HasTrasmitter
		{
			get { return Type == RadioTypeEnum.OX4T; }
		}

		public void LoadKeys()
		{
			ushort dk = 0, ik = 0, iak = 0, ak = 0;
			controlUnitManager.GetKeys(ref dk, ref ik, ref iak, ref ak);
			SetDefaultKeys(dk, ik, iak, ak);
		}

		public void SaveKeys()
		{
			controlUnitManager.DistributorKey = (ushort)DistributorKey;
			controlUnitManager.InstallerKey = (ushort)InstallerKey;
			controlUnitManager.InstallationKey = (ushort)InstallationKey;
			controlUnitManager.AlteraKey = (ushort)AlteraKey;
		}

		/// <summary>
		/// Writes the default keys (Altera 0xFFFF, the others 0) to the receiver.
		/// </summary>
		public void ResetKeys()
		{
			SetDefaultKeys(0, 0, 0, 0xFFFF);
			SaveKeys();
		}

		/// <summary>
		/// Reads configuration word, certificates, MAC address and PIN from the receiver.
		/// </summary>
		public bool LoadSettings()
		{
			try
			{
				byte[] conf = controlUnitManager.Configuration;
				Configuration = (ushort)(conf[0] * 256 + conf[1]);
				for (int i = 0; i < certificates.Length; i++)
					certificates[i] = controlUnitManager.GetCertificate(i);
				MACAddress = controlUnitManager.MACAddress;
				PIN = controlUnitManager.PIN;
				PinEnabled = PIN != 0;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool SaveSettings()
		{
			try
			{
				controlUnitManager.Configuration = new byte[] { (byte)(Configuration >> 8), (byte)Configuration };
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool CheckPIN(uint pin)
		{
			return pin == PIN;
		}

		/// <summary>
		/// Writes newPIN to the receiver when oldPIN matches; a PIN of 0 disables it.
		/// </summary>
		public bool ChangePIN(uint oldPIN, uint newPIN)
		{
			if (!CheckPIN(oldPIN))
				return false;
			controlUnitManager.PIN = newPIN;
			PIN = newPIN;
			PinEnabled = newPIN != 0;
			return true;
		}
	}
}
