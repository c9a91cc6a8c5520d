using System;
using System.Net.Sockets;
using Nice.Common.Net;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// A TCP link to a DNP bus gateway.
    /// </summary>
    public interface ITcpIpConnection
    {
        bool Connected { get; }

        /// <summary>
        /// Returns the connected client, or null when the connection fails.
        /// </summary>
        TcpClient Connect(int openDelay, INetworkHelper network);

        void Disconnect();
    }
}
