using System;
using System.Xml;
using Nice.Systems.Remotes;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
	/// <summary>
	/// BM memory of FLOR rolling codes. The BM header (bytes 0-7) is followed by the FLOR
	/// settings: data[8..9] Altera key, data[10] FLOR version, data[11] resynchronisation,
	/// data[12] Rnd window, data[13] rolling code enabled, data[14] only original codes. The
	/// header is 16 bytes and the records take 8-byte slots.
	/// </summary>
	public class FlorMemory : BMMemory
	{
		/// <summary>
		/// Flag bytes: 0x00 means enabled, any other value disabled (0xFF is the erased value).
		/// </summary>
		private const byte FLAG_ON = 0x00;

		public FlorMemory(int banksNumber, int bankSize)
			: base(banksNumber, bankSize)
		{
			this.headerSize = 16;
			this.recordSize = 8;
			this.minWordsToRead = 8;
			this.CodingType = CodingTypeEnum.FLOR;
		}

		public int Altera
		{
			get { return data[8] * 256 + data[9]; }
			set
			{
				data[8] = (byte)((value / 256) % 256);
				data[9] = (byte)(value % 256);
				IsHeaderDirty = true;
				NotifyPropertyChanged("Altera");
			}
		}

		/// <summary>
		/// Altera key is header word 4.
		/// </summary>
		public bool WriteAltera()
		{
			return WriteWord(4);
		}

		public int FlorVersion
		{
			get { return data[10]; }
			set { data[10] = (byte)value; IsHeaderDirty = true; }
		}

		public byte RisincronizeEnabledValue
		{
			get { return data[11]; }
			set { data[11] = value; IsHeaderDirty = true; }
		}

		public bool RisincronizeEnabled
		{
			get { return data[11] == FLAG_ON; }
		}

		public byte RNDWindow
		{
			get { return data[12]; }
			set { data[12] = value; IsHeaderDirty = true; }
		}

		public byte RollingCodeEnabledValue
		{
			get { return data[13]; }
			set { data[13] = value; IsHeaderDirty = true; }
		}

		public bool RollingCodeEnabled
		{
			get { return data[13] == FLAG_ON; }
		}

		public byte OnlyOriginalCodesEnabledValue
		{
			get { return data[14]; }
			set { data[14] = value; IsHeaderDirty = true; }
		}

		public bool OnlyOriginalCodesEnabled
		{
			get { return data[14] == FLAG_ON; }
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			FlorMemoryRecord record = new FlorMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(CodingTypeEnum.FLOR);
			return record;
		}

		/// <summary>
		/// A new memory carries FLOR version 0, so that it reads back as a FLOR memory.
		/// </summary>
		public override void ResetHeader()
		{
			base.ResetHeader();
			this.FlorVersion = 0;
		}

		/// <summary>
		/// A FLOR memory carries its FLOR version; an erased byte means no FLOR header.
		/// </summary>
		public override bool IsValid()
		{
			return !IsVirgin && FlorVersion != 0xFF;
		}

		public override void Copy(Device device)
		{
			if (device is FlorMemory)
			{
				FlorMemory mem = (FlorMemory)device;
				this.Altera = mem.Altera;
				this.FlorVersion = mem.FlorVersion;
				this.RisincronizeEnabledValue = mem.RisincronizeEnabledValue;
				this.RNDWindow = mem.RNDWindow;
				this.RollingCodeEnabledValue = mem.RollingCodeEnabledValue;
				this.OnlyOriginalCodesEnabledValue = mem.OnlyOriginalCodesEnabledValue;
			}
			base.Copy(device);
		}

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			XmlElement pa = serializer.GetElementByTagName(node, "Parameters");
			pa.SetAttribute("Altera", this.Altera.ToString());
			pa.SetAttribute("FlorVersion", this.FlorVersion.ToString());
			pa.SetAttribute("Risincronize", this.RisincronizeEnabledValue.ToString());
			pa.SetAttribute("RNDWindow", this.RNDWindow.ToString());
			pa.SetAttribute("RollingCode", this.RollingCodeEnabledValue.ToString());
			pa.SetAttribute("OnlyOriginalCodes", this.OnlyOriginalCodesEnabledValue.ToString());
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement pa = serializer.GetElementByTagName(node, "Parameters");
			this.Altera = int.Parse(pa.GetAttribute("Altera"));
			this.FlorVersion = int.Parse(pa.GetAttribute("FlorVersion"));
			this.RisincronizeEnabledValue = byte.Parse(pa.GetAttribute("Risincronize"));
			this.RNDWindow = byte.Parse(pa.GetAttribute("RNDWindow"));
			this.RollingCodeEnabledValue = byte.Parse(pa.GetAttribute("RollingCode"));
			this.OnlyOriginalCodesEnabledValue = byte.Parse(pa.GetAttribute("OnlyOriginalCodes"));
		}
	}
}
