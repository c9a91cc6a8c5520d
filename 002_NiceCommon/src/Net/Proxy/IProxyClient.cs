using System.Net.Sockets;

namespace Nice.Common.Net.Proxy
{
	/// <summary>
	/// Opens a TCP connection to host:port through a proxy.
	/// </summary>
	public interface IProxyClient
	{
		TcpClient CreateConnection(string host, int port);
	}
}
