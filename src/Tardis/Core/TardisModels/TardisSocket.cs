/*
 * Front for the live connection. Connect picks a WebSocket or TCP implementation from the address,
 * and later calls forward to it under one lock. Static handlers take each implementation's
 * connect, close, data and error events and pass them to Communicator, so every transport feeds
 * the same path. Connect must run before Close, Send or IsConnected, which use the chosen
 * implementation.
 */
using System;
using Tardis.Network;
using Tardis.Network.Message;
using SuperSocket.ClientEngine;
using WebSocket4Net;
using Tardis.Core.TardisModel;


namespace Tardis.Core.TardisModels
{
    public class TardisSocket
    {
        private ITardisSocket tardisSocket;

        /// <summary>
        /// Set to true by the Connect handler and to false by the Disconnect handler, both through
        /// Communicator.socket.
        /// </summary>
        private bool isSocketConnectInit;

        private object _lock = new object();

        public TardisSocket()
        {
            
        }

        public static void WebSocketDataReceivedEventArgs(object sender, DataReceivedEventArgs e)
        {
            // WebSocket data arrives as a whole array, so offset 0 and the full length are passed.
            Communicator.Receive(e.Data, 0, e.Data.Length);
        }

        public static void TcpDataReceivedEventArgs (object sender, DataEventArgs e)
        {
		    Communicator.Receive (e.Data, e.Offset, e.Length);
        }

        public static void Connect(object sender, EventArgs e)
        {
            // The flag is set before the Connected message is handled, so that handling already
            // sees the connection as initialized.
            Communicator.socket.SetConnectInit(true);      
            Tardis.Network.Message.Connect.Connected(); 
        }

        public static void Disconnect(object sender, EventArgs e)
        {
            Communicator.socket.SetConnectInit(false);      
            Communicator.onDisconnect("Disconnected");
        }

        public static void Errors(object sender, ErrorEventArgs e)
        {
		    Communicator.Error(e.Exception);
        }
        
        private void Clear()
        {

        }

        internal void SetConnectInit(bool value)
        {
            this.isSocketConnectInit = value;
        }

        public void Connect(string ip, int port)
        {
            lock (_lock)
            {
                // A new implementation object is created on every call, and the previous one is
                // replaced without being closed here.
                if(UseWebSocket(ip))
                {
                    this.tardisSocket = new TardisWebSocket();
                }
                else {
                    this.tardisSocket = new TardisTcpSocket();
                }

                this.tardisSocket.Connect(ip, port);
            }
        }

        /// <summary>
        /// Uses the caller-supplied implementation instead of choosing one from the address.
        /// </summary>
        public void Connect(string ip, int port, ITardisSocket webglSocket)
        {
            lock(_lock)
            {
                this.tardisSocket = webglSocket;
                this.tardisSocket.Connect(ip, port);
            }
        }

        private bool UseWebSocket(string ip)
        {
            if(ip.Contains("ws://") || ip.Contains("wss://"))
            {
                return true;
            }

            return false;
        }

        internal void Close()
        {
            lock (_lock)
            {
                this.tardisSocket.Close();
                Clear();
            }
        }

        internal void Send(byte[] buffer)
        {
            lock (_lock)
            {
                this.tardisSocket.Send(buffer, 0, buffer.Length);
            }                
        }

        internal bool IsSocketConnectInit()
        {
            return this.isSocketConnectInit;
        }

        internal bool IsConnected()
        {
            lock (_lock)
            {
                return this.tardisSocket.IsConnected();
            }
        }
    }
}
