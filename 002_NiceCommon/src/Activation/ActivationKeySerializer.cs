/*
 * Lets XML carry an ActivationKey of any derived type. WriteXml stores the runtime type's
 * assembly-qualified name in a "type" attribute and then serializes the key with an XmlSerializer
 * built for that exact type. ReadXml resolves the name, checks that it derives from ActivationKey,
 * and deserializes the inner element with a matching serializer. Key stays null until ReadXml runs
 * when the parameterless constructor is used.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Nice.Common.Activation
{
    public class ActivationKeySerializer: IXmlSerializable
    {
        private ActivationKey key;

        public ActivationKeySerializer()
        {
        }
        public ActivationKeySerializer(ActivationKey key)
        {
            this.key = key;
        }

        public ActivationKey Key
        {
            get { return key; }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            Type keyType = Type.GetType(reader.GetAttribute("type"));
            if (keyType == null || !typeof(ActivationKey).IsAssignableFrom(keyType))
                throw new XmlException(String.Format("Invalid activation key type [{0}]", reader.GetAttribute("type")));
            // Steps past the wrapper's own start tag so the inner serializer starts on the key's
            // element; ReadEndElement then consumes the wrapper's closing tag.
            reader.ReadStartElement();
            XmlSerializer serializer = new XmlSerializer(keyType);
            key = (ActivationKey)serializer.Deserialize(reader);
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("type", key.GetType().AssemblyQualifiedName);
            XmlSerializer serializer = new XmlSerializer(key.GetType());
            serializer.Serialize(writer, key);
        }

        #endregion
    }
}
