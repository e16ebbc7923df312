/*
 * WebSocket transport built on WebSocket4Net. It forwards open, close, data and error events to
 * the TardisSocket static handlers. It keeps its own isConnected flag, which is set on open and
 * cleared on error or close.
 */
using System;
using SuperSocket.ClientEngine;
using WebSocket4Net;


namespace Tardis.Core.TardisModels
{
    public class TardisWebSocket : ITardisSocket
    {
        private WebSocket webSocket;

        private bool isConnected;
        public TardisWebSocket()
        {
            
        } 

        protected void OnOpened(object sender, EventArgs e)
        {
            isConnected = true;

            TardisSocket.Connect(sender, e);
        }

        protected void OnReceived(object sender, DataReceivedEventArgs e)
        {
            TardisSocket.WebSocketDataReceivedEventArgs(sender, e);
        }

        protected void OnClosed(object sender, EventArgs e)
        {
            webSocket.Error -= OnError;
            // Disconnect is forwarded only if the socket was connected, so a close that follows an
            // error, or a second close, reports nothing.
            if (isConnected)
            {
                isConnected = false;

                TardisSocket.Disconnect(sender, e);
            }
        }

        protected void OnError(object sender, ErrorEventArgs e)
        {
            // Clearing the flag here means a Closed event that follows an error does not also
            // raise Disconnect.
            isConnected = false;

            TardisSocket.Errors(sender, e);
        }

        public virtual void Connect(string ip, int port)
        {

            string url = string.Format("{0}:{1}/tardis", ip, port);

            this.webSocket = new WebSocket(url);
            webSocket.Proxy = new SocketConnector();
            Init();
            
            webSocket.Open();
        }

        public void Init()
        {
            webSocket.Opened += OnOpened;
            webSocket.Closed += OnClosed;
            webSocket.DataReceived += OnReceived;
            webSocket.Error += OnError;
        }

        public void Close()
        {
            webSocket.Opened -= OnOpened;
            webSocket.Closed -= OnClosed;
            webSocket.DataReceived -= OnReceived;
            webSocket.Error -= OnError;

            webSocket.Close();
            // The handlers were removed above, so OnClosed is called directly to report the
            // disconnect once, and only if the socket was connected.
            OnClosed(webSocket, EventArgs.Empty);
        }

        public bool IsConnected()
        {
            return isConnected;
        }

        public void Send(byte[] data, int offset, int length)
        {
            webSocket.Send(data, offset, length);
        }

        public ITardisSocket Create()
        {
            return new TardisWebSocket();
        }
    }
}
