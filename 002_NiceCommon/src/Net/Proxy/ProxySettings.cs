/*
 * Holds a proxy's type, address, credentials and authentication modes in a shape that
 * XmlSerializer can read and write. Port, username and password are hidden from XML and travel
 * instead through string attribute properties that convert on each get and set. The username and
 * password attributes hold Base64 of the UTF-8 bytes, which is an encoding, not encryption. Zero
 * or empty values come back as null from these getters, so XmlSerializer leaves those attributes
 * out.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Nice.Common.Net.Proxy
{
    public class ProxySettings
    {
        public enum ProxyTypeEnum
        {
            None,
            Http
        }
        /// <summary>
        /// Undefined is the default value, so a new instance has both HttpAuthentication and
        /// TcpAuthentication Undefined until they are set.
        /// </summary>
        public enum ProxyAuthenticationTypeEnum
        {
            Undefined,
            None,
            Basic,
            Digest,
            NTLM
        }

        private ProxyTypeEnum type;

        public ProxyTypeEnum Type
        {
            get { return type; }
            set { type = value; }
        }
        private string host;

        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        private int port;

        [XmlIgnore]
        public int Port
        {
            get { return port; }
            set { port = value; }
        }
        [XmlAttribute("Port")]
        public string PortAsString
        {
            get
            {
                // A port of 0 counts as unset and omits the attribute, while 8080 is written as
                // "8080".
                if (port == 0)
                    return null;
                return port.ToString();
            }
            set
            {
                if(String.IsNullOrEmpty(value))
                {
                    port = 0;
                    return;   
                }
                // A non-numeric attribute makes Int32.Parse throw a FormatException, which fails
                // deserialization.
                port = Int32.Parse(value);
            }
        }

        private String authenticationUsername;
        [XmlIgnore]
        public String AuthenticationUsername
        {
            get { return authenticationUsername; }
            set { authenticationUsername = value; }
        }
        [XmlAttribute("Username")]
        public String EncodedAuthenticationUsername
        {
            get 
            {
                if (String.IsNullOrEmpty(authenticationUsername))
                    return null;
                // For example, "user" is written as "dXNlcg==".
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(authenticationUsername));
            }
            set 
            {
                if (String.IsNullOrEmpty(value))
                {
                    // A null or empty value is stored as given, so an empty attribute reads back
                    // as "" and not as null.
                    authenticationUsername = value;
                    return;
                }
                // Text that is not valid Base64 throws a FormatException here.
                byte[] decodedBytes = Convert.FromBase64String(value);
                authenticationUsername = Encoding.UTF8.GetString(decodedBytes, 0, decodedBytes.Length);
            }
        }

        private String authenticationPassword;
        [XmlIgnore]
        public String AuthenticationPassword
        {
            get { return authenticationPassword; }
            set { authenticationPassword = value; }
        }
        [XmlAttribute("Password")]
        public String EncodedAuthenticationPassword
        {
            get
            {
                if (String.IsNullOrEmpty(authenticationPassword))
                    return null;
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(authenticationPassword));
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    authenticationPassword = value;
                    return;
                }
                byte[] decodedBytes = Convert.FromBase64String(value);
                authenticationPassword = Encoding.UTF8.GetString(decodedBytes, 0, decodedBytes.Length);
            }
        }

        private String authenticationDomain;

        /// <summary>
        /// It has no XmlAttribute, so XmlSerializer writes it as a child element in plain text.
        /// </summary>
        public String AuthenticationDomain
        {
            get { return authenticationDomain; }
            set { authenticationDomain = value; }
        }

        private ProxyAuthenticationTypeEnum httpAuthentication;

        public ProxyAuthenticationTypeEnum HttpAuthentication
        {
            get { return httpAuthentication; }
            set { httpAuthentication = value; }
        }

        private ProxyAuthenticationTypeEnum tcpAuthentication;

        public ProxyAuthenticationTypeEnum TcpAuthentication
        {
            get { return tcpAuthentication; }
            set { tcpAuthentication = value; }
        }

        /// <summary>
        /// New instances start with a Timeout of 3000.
        /// </summary>
        private int timeout = 3000;

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
    }
}
