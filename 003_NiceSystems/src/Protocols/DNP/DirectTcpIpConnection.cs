/*
 * Wraps one TCP client for a fixed address and port. Connect opens the client through an
 * INetworkHelper, Connected reports whether its socket is connected, and Disconnect shuts it down
 * and releases it.
 */
using System;
using System.Net.Sockets;


using Nice.Common.Log;
using Nice.Common.Net;

namespace Nice.Systems.Protocols.DNP
{
	/// <summary>
	/// Summary description for TcpIpConnection.
	/// </summary>
	public class DirectTcpIpConnection : ITcpIpConnection	{

		private	string ipAddress;
		private int ipPort;
		private int readTimeout;
		private int writeTimeout;

		private TcpClient client;		
       
		public DirectTcpIpConnection(string ipAddress, int ipPort, int readTimeout, int writeTimeout)
		{
			this.ipAddress = ipAddress;
			this.ipPort = ipPort;
			this.readTimeout = readTimeout;
			this.writeTimeout = writeTimeout;
		}

		public bool Connected
		{
			get
			{
				return client != null && client.Client != null && client.Client.Connected;
			}
		}
		
		/// <summary>
		/// Waits openDelay milliseconds after opening, but only when openDelay is positive. Any
		/// failure is logged and null is returned instead of an exception.
		/// </summary>
		public System.Net.Sockets.TcpClient Connect(int openDelay, INetworkHelper network)
		{
			try
			{
				client = network.CreateTcpClient(this.ipAddress, this.ipPort);
				if (openDelay > 0)
					System.Threading.Thread.Sleep(openDelay);

				return client;

			}
			catch (Exception e)
			{
				OldLogger.Error(GetType().FullName, "Connect", "Errore nella connessione", e);
				return null;
			}
		}

		/// <summary>
		/// Does nothing when there is no client. The socket is shut down only while it is
		/// connected. Unlike Connect, errors are logged and then rethrown.
		/// </summary>
		public void Disconnect()
		{
			try
			{
				if (client != null)
				{
					if (client.Client.Connected)
						client.Client.Shutdown(SocketShutdown.Both);

					client.Close();
					client = null;
				}
			}
			catch (Exception e)
			{
				OldLogger.Error (GetType().FullName, "Disconnect", "Errore nella disconnessione", e);	
				throw e;
			}

		}
	
	}
}
