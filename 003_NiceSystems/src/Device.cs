using System;
using System.Xml;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems
{
	/// <summary>
	/// Base of control units, memories and remotes: identity fields, coding type and their XML
	/// attributes.
	/// </summary>
	public abstract partial class Device : IXMLSerializableObject
	{
		protected CodingTypeEnum codingType;
		private string id;
		private string description = "";
		private string family;
		private string firmwareVersion;
		private string image;

		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string Family
		{
			get { return family; }
			set { family = value; }
		}

		public string FirmwareVersion
		{
			get { return firmwareVersion; }
			set { firmwareVersion = value; }
		}

		public string Image
		{
			get { return image; }
			set { image = value; }
		}

		/// <summary>
		/// Subclasses override the setter to build the memory that goes with the coding.
		/// </summary>
		public virtual CodingTypeEnum CodingType
		{
			get { return codingType; }
			set { codingType = value; }
		}

		/// <summary>
		/// Printable name of the coding type (aliases share a value, so the enum name alone is
		/// not stable).
		/// </summary>
		public string CodingTypeAsString
		{
			get
			{
				switch (codingType)
				{
					case CodingTypeEnum.FLOR: return "FLOR";
					case CodingTypeEnum.FLO: return "FLO";
					case CodingTypeEnum.HCS: return "HCS";
					case CodingTypeEnum.BIO: return "BIO";
					case CodingTypeEnum.FLOR_INFO: return "FLOR_INFO";
					case CodingTypeEnum.FLOR_CERT: return "FLOR_CERT";
					case CodingTypeEnum.FLOR_CERT_INFO: return "FLOR_CERT_INFO";
					case CodingTypeEnum.MHS: return "MHS";
					case CodingTypeEnum.MOT: return "MOT";
					case CodingTypeEnum.MOM: return "MOM";
					case CodingTypeEnum.UNDEFINED: return "UNDEFINED";
					case CodingTypeEnum.ALL: return "ALL";
					default: return codingType.ToString();
				}
			}
		}

		/// <summary>
		/// Copies the identity fields of another device.
		/// </summary>
		public virtual void Copy(Device device)
		{
			this.Id = device.Id;
			this.Description = device.Description;
			this.Family = device.Family;
			this.FirmwareVersion = device.FirmwareVersion;
			this.Image = device.Image;
		}

		public virtual void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			if (Id != null) node.SetAttribute("Id", Id);
			if (Description != null) node.SetAttribute("Description", Description);
			node.SetAttribute("CodingType", ((int)codingType).ToString());
			if (Family != null) node.SetAttribute("Family", Family);
			if (FirmwareVersion != null) node.SetAttribute("FirmwareVersion", FirmwareVersion);
			if (Image != null) node.SetAttribute("Image", Image);
		}

		/// <summary>
		/// CodingType is assigned through the property, so a subclass builds its memory before
		/// the memory contents are read.
		/// </summary>
		public virtual void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			if (node.HasAttribute("Id")) Id = node.GetAttribute("Id");
			if (node.HasAttribute("Description")) Description = node.GetAttribute("Description");
			if (node.HasAttribute("CodingType"))
				CodingType = (CodingTypeEnum)int.Parse(node.GetAttribute("CodingType"));
			if (node.HasAttribute("Family")) Family = node.GetAttribute("Family");
			if (node.HasAttribute("FirmwareVersion")) FirmwareVersion = node.GetAttribute("FirmwareVersion");
			if (node.HasAttribute("Image")) Image = node.GetAttribute("Image");
		}
	}
}
