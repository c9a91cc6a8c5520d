using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Nice.Common.Activation
{
	/// <summary>
	/// Writes a passport as a "type" attribute holding its assembly-qualified type name and the
	/// passport serialized as that runtime type, so subclasses read back as themselves.
	/// </summary>
	public class PassportSerializer : IXmlSerializable
	{
		private BasePassport passport;

		public PassportSerializer()
		{
		}

		public PassportSerializer(BasePassport passport)
		{
			this.passport = passport;
		}

		public BasePassport Passport
		{
			get { return passport; }
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			Type passportType = Type.GetType(reader.GetAttribute("type"));
			if (passportType == null || !typeof(BasePassport).IsAssignableFrom(passportType))
				throw new XmlException(String.Format("Invalid passport type [{0}]", reader.GetAttribute("type")));
			reader.ReadStartElement();
			XmlSerializer serializer = new XmlSerializer(passportType);
			passport = (BasePassport)serializer.Deserialize(reader);
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteAttributeString("type", passport.GetType().AssemblyQualifiedName);
			XmlSerializer serializer = new XmlSerializer(passport.GetType());
			serializer.Serialize(writer, passport);
		}
	}
}
