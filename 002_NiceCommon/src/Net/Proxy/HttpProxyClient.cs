using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Nice.Common.Net.Proxy
{
	/// <summary>
	/// Tunnels a TCP connection through an HTTP proxy with the CONNECT method; with Basic TCP
	/// authentication the settings' credentials go in a Proxy-Authorization header.
	/// </summary>
	public class HttpProxyClient : IProxyClient
	{
		private ProxySettings proxySettings;

		public HttpProxyClient(ProxySettings proxySettings)
		{
			this.proxySettings = proxySettings;
		}

		public TcpClient CreateConnection(string host, int port)
		{
			TcpClient client = new TcpClient(proxySettings.Host, proxySettings.Port);
			client.ReceiveTimeout = proxySettings.Timeout;
			NetworkStream stream = client.GetStream();

			StringBuilder request = new StringBuilder();
			request.AppendFormat("CONNECT {0}:{1} HTTP/1.0\r\nHost: {0}:{1}\r\n", host, port);
			if (proxySettings.TcpAuthentication == ProxySettings.ProxyAuthenticationTypeEnum.Basic)
			{
				string credentials = proxySettings.AuthenticationUsername + ":" + proxySettings.AuthenticationPassword;
				request.AppendFormat("Proxy-Authorization: Basic {0}\r\n", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
			}
			request.Append("\r\n");
			byte[] bytes = Encoding.ASCII.GetBytes(request.ToString());
			stream.Write(bytes, 0, bytes.Length);

			// The reply header ends with an empty line; the tunnel is open on a 200 status.
			string status = ReadLine(stream);
			while (ReadLine(stream).Length > 0)
			{
			}
			string[] parts = status.Split(' ');
			if (parts.Length < 2 || parts[1] != "200")
			{
				client.Close();
				throw new IOException(String.Format("Proxy refused the connection to {0}:{1} [{2}]", host, port, status));
			}
			client.ReceiveTimeout = 0;
			return client;
		}

		private static string ReadLine(NetworkStream stream)
		{
			StringBuilder line = new StringBuilder();
			int b;
			while ((b = stream.ReadByte()) >= 0 && b != '\n')
				if (b != '\r')
					line.Append((char)b);
			if (b < 0 && line.Length == 0)
				throw new IOException("Proxy closed the connection");
			return line.ToString();
		}
	}
}
