using System;
using System.Xml;
using Nice.Systems.Remotes;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// MOON memory of transponder cards (MOM). Slots 0 and 1 hold the two master cards. Besides
	/// the MoonMemory settings, data[62] holds the card type and data[63] the last code used.
	/// Bank 0 is tagged 0x4D41 and each further bank n 0x4D00 + n + 1.
	/// </summary>
	public class TransponderMemory : MoonMemory
	{
		public TransponderMemory(int banksNumber, int bankSize)
			: base(banksNumber, bankSize)
		{
			this.headerSize = 8;
			this.recordSize = 8;
			this.minWordsToRead = 32;
			this.codingType = CodingTypeEnum.MOM;
		}

		public override byte LastCodeUsed
		{
			get { return data[63]; }
			set { data[63] = value; IsHeaderDirty = true; }
		}

		public int CardTypeAsInt
		{
			get { return data[62]; }
			set
			{
				data[62] = (byte)value;
				IsHeaderDirty = true;
				NotifyPropertyChanged("CardTypeAsInt");
			}
		}

		public int CardType
		{
			get { return CardTypeAsInt; }
		}

		/// <summary>
		/// True while either master slot (0 or 1) is still empty.
		/// </summary>
		public bool MissingMaster()
		{
			return IsRecordNullOrEmpty(0) || IsRecordNullOrEmpty(1);
		}

		public override void ResetHeader()
		{
			base.ResetHeader();
			Version = 0x4D41;
			if (BanksNumber > 1) VersionBlock2 = 0x4D02;
			if (BanksNumber > 2) VersionBlock3 = 0x4D03;
			if (BanksNumber > 3) VersionBlock4 = 0x4D04;
		}

		public override bool IsVersionValid(int bankNumber)
		{
			if (bankNumber == 0)
				return Version == 0x4D41;
			// Each module is read as bank 0, so its own tag is in Version.
			return Version == (0x4D00 + bankNumber + 1);
		}

		public override bool IsValid()
		{
			return Version == 0x4D41;
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			TransponderMemoryRecord record = new TransponderMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(CodingTypeEnum.MOM);
			return record;
		}

		public override void Copy(Device device)
		{
			if (device is TransponderMemory)
				this.CardTypeAsInt = ((TransponderMemory)device).CardTypeAsInt;
			base.Copy(device);
		}

		protected override void ExecuteCopySettings(byte[] fromData)
		{
			base.ExecuteCopySettings(fromData);
			data[62] = fromData[62];
		}

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			XmlElement param = serializer.GetElementByTagName(node, "Parameters");
			param.SetAttribute("CardType", CardTypeAsInt.ToString());
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement param = serializer.GetElementByTagName(node, "Parameters");
			this.CardTypeAsInt = int.Parse(param.GetAttribute("CardType"));
		}
	}
}
