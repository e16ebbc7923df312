/*
 * TCP transport built on SuperSocket's AsyncTcpSession. Connect creates a fresh session, attaches
 * the shared TardisSocket static handlers and starts connecting. Close closes the session and
 * detaches the same handlers.
 */
using System.Net;
using SuperSocket.ClientEngine;

namespace Tardis.Core.TardisModels
{
    internal class TardisTcpSocket : ITardisSocket
    {
        private AsyncTcpSession tcpSession;

        public void Init()
        {
            tcpSession.Connected += TardisSocket.Connect;                  //OnConnect
            tcpSession.Closed += TardisSocket.Disconnect;                  //OnDisconnect
            tcpSession.DataReceived += TardisSocket.TcpDataReceivedEventArgs;     //OnReceive
            tcpSession.Error += TardisSocket.Errors;                          //OnError
        }

        public void Connect(string ip, int port)
        {
            // A new session is made on every Connect, so the handlers that Init attaches belong to
            // this session only.
            tcpSession = new AsyncTcpSession();
            tcpSession.Proxy = new SocketConnector();
            Init();

            IPAddress address;

            // A literal IP address is used directly; anything else, such as a host name, is
            // resolved through a DnsEndPoint.
            if (IPAddress.TryParse(ip, out address))
            {
                tcpSession.Connect(new IPEndPoint(address, port));
            }
            else
            {
                tcpSession.Connect(new DnsEndPoint(ip, port));
            }
        }

        public bool IsConnected()
        {
            return tcpSession.IsConnected;
        }

        public void Send(byte[] data, int offset, int length)
        {
            tcpSession.Send(data, offset, length);
        }

        public ITardisSocket Create()
        {
            // Returns an unconnected instance; Connect must run before IsConnected, Send or Close,
            // all of which use tcpSession.
            return new TardisTcpSocket();
        }
        public void Close()
        {
            tcpSession.Close();

            tcpSession.Connected -= TardisSocket.Connect;                  //OnConnect
            tcpSession.Closed -= TardisSocket.Disconnect;                  //OnDisconnect
            tcpSession.DataReceived -= TardisSocket.TcpDataReceivedEventArgs;     //OnReceive
            tcpSession.Error -= TardisSocket.Errors;                          //OnError
        }
    }
}
