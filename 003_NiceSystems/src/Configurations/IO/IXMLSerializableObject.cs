using System.Xml;

namespace Nice.Systems.Configurations.IO
{
	/// <summary>
	/// An object that stores itself in, and reads itself from, an XML element.
	/// </summary>
	public interface IXMLSerializableObject
	{
		void WriteXml(BaseXMLSerializer serializer, XmlElement node);
		void ReadXml(BaseXMLSerializer serializer, XmlElement node);
	}
}
