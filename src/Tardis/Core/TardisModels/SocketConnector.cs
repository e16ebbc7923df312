using System;
using System.Net;
using System.Net.Sockets;
using SuperSocket.ClientEngine;

namespace Tardis.Core.TardisModels
{
    /// <summary>
    /// Opens the TCP connection for AsyncTcpSession and WebSocket, given to them as their Proxy.
    /// SuperSocket.ClientEngine 0.9.0 connects through Socket.ConnectAsync and ignores its return
    /// value, so a connect that completes at once (as it often does on loopback) is never reported;
    /// this reports both ways.
    /// </summary>
    internal class SocketConnector : IProxyConnector
    {
        public event EventHandler<ProxyEventArgs> Completed;

        public void Connect(EndPoint remoteEndPoint)
        {
            var args = new SocketAsyncEventArgs { RemoteEndPoint = remoteEndPoint };
            args.Completed += (sender, e) => OnConnected(e);
            if (!Socket.ConnectAsync(SocketType.Stream, ProtocolType.Tcp, args))
            {
                OnConnected(args);
            }
        }

        private void OnConnected(SocketAsyncEventArgs args)
        {
            if (args.SocketError == SocketError.Success)
            {
                Completed(this, new ProxyEventArgs(args.ConnectSocket));
            }
            else
            {
                Completed(this, new ProxyEventArgs(new SocketException((int)args.SocketError)));
            }
        }
    }
}
