/*
 * Maps one upgrade script to XML: a sqlscript root holding a version element and repeated sql
 * elements, each of them one command. The version is kept as a Version for sorting and comparison,
 * and reaches the serializer as a string through SqlVersionValue. Filename is not serialized and
 * is filled in by the loader.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace Nice.BluePC.Data
{
    /// <summary>
    /// Data
    /// </summary>
    [XmlRoot("sqlscript")]
    [Serializable()]
    public class SqlScript
    {
        [XmlIgnore()]
        public string Filename;

        [XmlIgnore()]
        public Version SqlVersion;

        /// <summary>
        /// Each sql element becomes one entry, in document order, which is the order in which the
        /// commands run.
        /// </summary>
        [XmlElement("sql")]
        public List<string> SqlCommands;

        /// <summary>
        /// Restituisce o imposta
        /// </summary>
        [XmlElement("version")]
        public string SqlVersionValue
        {
            get
            {
                // Throws if SqlVersion was never set, for example when the XML has no version
                // element.
                return this.SqlVersion.ToString();
            }
            set
            {
                // A malformed version string throws here, which makes the deserialization fail.
                this.SqlVersion = new Version(value);
            }
        }

        /// <summary>
        /// Esegue la deserializzazione dell'oggetto
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static SqlScript Deserialize(StreamReader reader)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SqlScript));
                XmlReaderSettings settings = new XmlReaderSettings();
                // A DTD in the input makes the reader throw, and a null resolver keeps it from
                // fetching external resources.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    return (SqlScript)serializer.Deserialize(xmlReader);
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown to the caller, so a bad script file stops loading.
                throw ex;
            }            
        }
    }
}
