using System;
using System.Net;
using System.Net.Sockets;
using Nice.Common.Net.Proxy;

namespace Nice.Common.Net
{
	/// <summary>
	/// Opens TCP connections and web requests, through a proxy where the settings name one.
	/// </summary>
	public interface INetworkHelper
	{
		void ChangeProxy(ProxySettings proxySettings);
		TcpClient CreateTcpClient(string host, int port);
		HttpWebResponse MakeWebRequest(string requestUriString);
		HttpWebResponse MakeWebRequest(Uri requestUri);
	}
}
