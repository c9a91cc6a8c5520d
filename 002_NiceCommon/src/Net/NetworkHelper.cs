/*
 * Opens TCP connections and HTTP requests according to the current ProxySettings. The settings
 * start as a default instance and can be replaced by the constructor or ChangeProxy.
 * CreateTcpClient connects directly when no proxy is set, or when the system's default web proxy
 * bypasses the host, and otherwise tunnels through HttpProxyClient. MakeWebRequest applies the
 * settings to each request through SetProxy. Failures in both methods are logged and rethrown,
 * while the protected ExecuteTcpProxySettingsTest overloads report the result of a trial
 * connection as a bool.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Nice.Common.Log;
using Nice.Common.Net.Proxy;

namespace Nice.Common.Net
{
    public class NetworkHelper : INetworkHelper
    {
        /// <summary>
        /// A fresh ProxySettings has Type None, its first enum value, so a helper built without
        /// settings connects directly.
        /// </summary>
        private ProxySettings proxySettings = new ProxySettings();

        public NetworkHelper()
        {
        }

        public NetworkHelper(ProxySettings proxySettings)
        {
            this.proxySettings = proxySettings;
        }

        #region INetworkHelper Members
        public void ChangeProxy(ProxySettings proxySettings)
        {
            this.proxySettings = proxySettings;
        }

        public TcpClient CreateTcpClient(string host, int port)
        {
            try
            {
                IProxyClient proxyClient = null;
                TcpClient result = null;

                switch (proxySettings.Type)
                {
                    case ProxySettings.ProxyTypeEnum.None:
                        result = new TcpClient(host, port);
                        break;
                    case ProxySettings.ProxyTypeEnum.Http:
                        // The bypass check asks the system default proxy, not proxySettings, using
                        // an http URI built from the host alone; the port plays no part in it.
                        if (WebRequest.DefaultWebProxy.IsBypassed(new Uri(string.Format("http://{0}/", host))))
                        {
                            result = new TcpClient(host, port);
                            break;
                        }
                        proxyClient = new HttpProxyClient(proxySettings);
                        result = proxyClient.CreateConnection(host, port);
                        break;
                    default:
                        // Any ProxyTypeEnum value added beyond None and Http lands here.
                        throw new NotImplementedException(String.Format("{0}:CreateTcpClient - Proxy type not implemented [{1}]", GetType().FullName, proxySettings.Type.ToString()));
                }
                return result;
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "CreateTcpClient", "Errore nella creazione della connessione Tcp", ex);
                // The exception is rethrown after logging, so callers still see every connection
                // failure.
                throw ex;
            }
        }

        public HttpWebResponse MakeWebRequest(string requestUriString)
        {
            // A malformed string makes the Uri constructor throw here, before the logging try
            // block.
            return MakeWebRequest(new Uri(requestUriString));
        }
        public HttpWebResponse MakeWebRequest(Uri requestUri)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUri);
                SetProxy(request, proxySettings);
                // GetResponse throws a WebException for error status codes, which the catch logs
                // and rethrows; on success the caller owns the response and must close it.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                return response;
            }
            catch (Exception ex)
            {
                // Only the path of the URI goes into the log, without host or query.
                OldLogger.Error(GetType().FullName, "MakeWebRequest", String.Format("Errore nell'esecuzione della richiesta web [url={0}]", requestUri.AbsolutePath), ex);
                throw ex;
            }
        }
        #endregion

        #region private part
        protected void SetProxy(WebRequest request, ProxySettings proxy)
        {
            // Every request gets a fixed 30-second timeout in milliseconds, whatever the settings'
            // Timeout holds.
            request.Timeout = 30000;

            switch (proxy.Type)
            {
                case ProxySettings.ProxyTypeEnum.None:
                    break;
                case ProxySettings.ProxyTypeEnum.Http:
                    request.Proxy = new WebProxy(proxy.Host, proxy.Port);
                    // Undefined, the default value, and Digest both reach the default branch and
                    // throw, so an Http proxy needs HttpAuthentication set to None, Basic or NTLM.
                    switch (proxy.HttpAuthentication)
                    {
                        case ProxySettings.ProxyAuthenticationTypeEnum.None:
                            break;
                        case ProxySettings.ProxyAuthenticationTypeEnum.Basic:
                            // The domain is passed only when it is non-empty.
                            if (String.IsNullOrEmpty(proxy.AuthenticationDomain))
                                request.Credentials = new NetworkCredential(proxy.AuthenticationUsername, proxy.AuthenticationPassword);
                            else
                                request.Credentials = new NetworkCredential(proxy.AuthenticationUsername, proxy.AuthenticationPassword, proxy.AuthenticationDomain);
                            // The credentials go only to the proxy, sent on the first request
                            // without waiting for a challenge.
                            request.Proxy.Credentials = request.Credentials;
                            request.Credentials = null;
                            request.PreAuthenticate = true;
                            break;
                        case ProxySettings.ProxyAuthenticationTypeEnum.NTLM:
                            // NTLM sends the process's default Windows credentials; unlike Basic,
                            // request.Credentials stays set, so the target server can receive them
                            // too.
                            request.Credentials = CredentialCache.DefaultNetworkCredentials;
                            request.Proxy.Credentials = request.Credentials;
                            request.PreAuthenticate = true;
                            break;
                        default:
                            throw new NotImplementedException(String.Format("{0}:SetProxy - Proxy Authentication not implemented [{1}]", GetType().FullName, proxy.HttpAuthentication.ToString()));
                    }

                    break;
                default:
                    throw new NotImplementedException(String.Format("{0}:SetProxy - Proxy type not implemented [{1}]", GetType().FullName, proxy.Type.ToString()));

            }
        }

        /// <summary>
        /// Returns true when a connection through testProxy to host:port opens, closing it at once;
        /// any failure is logged and gives false.
        /// </summary>
        protected bool ExecuteTcpProxySettingsTest(ProxySettings testProxy, string host, int port)
        {
            try
            {
                HttpProxyClient proxyClient = new HttpProxyClient(testProxy);
                TcpClient tcpClient = proxyClient.CreateConnection(host, port);
                tcpClient.Close();
                return true;
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ExecuteTcpProxySettingsTest", String.Format("Errore nel test delle impostazioni del proxy per host={0} e port={1}", host, port), ex);
                return false;
            }

        }

        /// <summary>
        /// Probes ports 80, 443, 8080, 8443 and 22 in that order, stops at the first one that
        /// connects, and reports it through testedPort. If none connects, testedPort stays 0 and
        /// the result is false.
        /// </summary>
        protected bool ExecuteTcpProxySettingsTest(ProxySettings testProxy, string host, out int testedPort)
        {
            testedPort = 0;

            try
            {
                HttpProxyClient proxyClient = new HttpProxyClient(testProxy);

                if (testedPort == 0)
                {
                    try
                    {
                        // The empty catch swallows each port's failure so the next port is still
                        // tried; the outer catch only sees errors thrown outside these attempts.
                        proxyClient.CreateConnection(host, 80);
                        testedPort = 80;
                    }
                    catch
                    {
                    }
                }
                if (testedPort == 0)
                {
                    try
                    {
                        proxyClient.CreateConnection(host, 443);
                        testedPort = 443;
                    }
                    catch
                    {
                    }
                }
                if (testedPort == 0)
                {
                    try
                    {
                        proxyClient.CreateConnection(host, 8080);
                        testedPort = 8080;
                    }
                    catch
                    {
                    }
                }
                if (testedPort == 0)
                {
                    try
                    {
                        proxyClient.CreateConnection(host, 8443);
                        testedPort = 8443;
                    }
                    catch
                    {
                    }
                }
                if (testedPort == 0)
                {
                    try
                    {
                        proxyClient.CreateConnection(host, 22);
                        testedPort = 22;
                    }
                    catch
                    {
                    }
                }

                if (testedPort == 0)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ExecuteTcpProxySettingsTest", "Errore nel test delle impostazioni del proxy", ex);
                return false;
            }
        }
        #endregion
    }
}
