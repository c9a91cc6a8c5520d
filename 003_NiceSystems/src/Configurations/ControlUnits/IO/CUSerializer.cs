using System;
using System.Collections.Generic;
using System.Xml;
using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.Configurations.ControlUnits.IO
{
	/// <summary>
	/// Writes and reads control units as XML: one ControlUnit element per unit, whose TypeInfo
	/// attribute is the class name the factory rebuilds it from. A unit file (.bm, .moo, .smx,
	/// .oxi) is a document with a single unit.
	/// </summary>
	public class CUSerializer : BaseXMLSerializer
	{
		private const string ROOT = "ControlUnitsConfig";
		private const string CU_ELEMENT = "ControlUnit";

		public void Write(XmlElement node, ControlUnit[] controlUnits)
		{
			foreach (ControlUnit cu in controlUnits)
			{
				XmlElement cuNode = AppendChildElement(node, CU_ELEMENT, null);
				cuNode.SetAttribute("TypeInfo", cu.GetType().FullName);
				cu.WriteXml(this, cuNode);
			}
		}

		public ControlUnit[] Read(XmlElement node)
		{
			List<ControlUnit> list = new List<ControlUnit>();
			foreach (XmlNode child in node.ChildNodes)
			{
				XmlElement cuNode = child as XmlElement;
				if (cuNode == null || cuNode.Name != CU_ELEMENT)
					continue;
				ControlUnit cu = ControlUnitsFactory.getControlUnit(cuNode.GetAttribute("TypeInfo"));
				cu.ReadXml(this, cuNode);
				list.Add(cu);
			}
			return list.ToArray();
		}

		public XmlDocument GetXMLDocument(ControlUnit cu)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement root = doc.CreateElement(ROOT);
			doc.AppendChild(root);
			Write(root, new ControlUnit[] { cu });
			return doc;
		}

		/// <summary>
		/// The first unit of the document, or null when it holds none.
		/// </summary>
		public ControlUnit GetControlUnit(XmlDocument doc)
		{
			ControlUnit[] cus = Read(doc.DocumentElement);
			return cus.Length > 0 ? cus[0] : null;
		}

		public ControlUnit ReadFromFile(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			return GetControlUnit(doc);
		}

		public void WriteToFile(string fileName, ControlUnit cu)
		{
			GetXMLDocument(cu).Save(fileName);
		}
	}
}
