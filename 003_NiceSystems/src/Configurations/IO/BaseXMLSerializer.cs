using System.Xml;

namespace Nice.Systems.Configurations.IO
{
	/// <summary>
	/// Element helpers used by the objects that write themselves to XML.
	/// </summary>
	public class BaseXMLSerializer
	{
		/// <summary>
		/// Appends a child element named name to node; text, when not null, is its inner text.
		/// </summary>
		public XmlElement AppendChildElement(XmlElement node, string name, string text)
		{
			XmlElement child = node.OwnerDocument.CreateElement(name);
			if (text != null)
				child.InnerText = text;
			node.AppendChild(child);
			return child;
		}

		/// <summary>
		/// First direct child of node named name, or null. Only direct children are searched,
		/// since the same name (Parameters) is used at several levels.
		/// </summary>
		public XmlElement GetElementByTagName(XmlElement node, string name)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child is XmlElement && child.Name == name)
					return (XmlElement)child;
			}
			return null;
		}
	}
}
