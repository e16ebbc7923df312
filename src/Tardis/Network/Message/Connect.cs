/*
 * Starts socket connections and reports their outcome to the session agent. Each Request
 * decrements Communicator.connect_seq, so every attempt carries a fresh negative sequence. When
 * the socket is already open, Request reports success at once through Connected. Connected and the
 * connect-error path in Communicator both feed a synthetic InternalConnect into the session agent,
 * and Receive reports its Result through OnConnect.
 */
using Tardis.Core.TardisModel;
using Tardis.Core.TardisModels;
using Tardis.Interfaces;

namespace Tardis.Network.Message
{
    public class Connect : ICmd<SessionAgent>
    {
        /// <summary>
        /// Builds the InternalConnect result from the live socket state, not from any attempt.
        /// </summary>
        public static void Connected()
        {
            var internalConnect = new Base.InternalConnect();
            if (Communicator.socket.IsConnected())
            {
                internalConnect.Result = true;
            }
            else
            {
                internalConnect.Result = false;
            }
            Connector.GetSessionAgent().Receive(new TardisPacket(internalConnect));
        }

        public static void Request(string ip, int port)
        {
            // Decremented before any check, so even a call that finds the socket already open gets
            // a new sequence.
            --Communicator.connect_seq;

            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[ReqConnect] Called");
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[SELRATRA Server IP >> " + ip + "] [ Port >> " + port + "]");

            if (Communicator.IsConnected() == false)
            {
                // A stale, unconnected socket is closed and replaced rather than reused.
                if (Communicator.socket != null)
                {
                    Communicator.socket.Close();
                }

                Communicator.socket = new TardisSocket();
                Communicator.socket.Connect(ip, port);
            }
            else
            {
                Connected();
            }
        }

        /// <summary>
        /// Same flow as the two-argument Request, but passes the supplied socket implementation to
        /// the connect call.
        /// </summary>
        public static void Request(string ip, int port, ITardisSocket webglSocket)
        {
            --Communicator.connect_seq;

            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[ReqConnect] Called");
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[SELRATRA Server IP >> " + ip + "] [ Port >> " + port + "]");

            if (Communicator.IsConnected() == false)
            {
                if (Communicator.socket != null)
                {
                    Communicator.socket.Close();
                }

                Communicator.socket = new TardisSocket();
                Communicator.socket.Connect(ip, port, webglSocket);
            }
            else
            {
                Connected();
            }
        }

        public void Receive(SessionAgent session, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Connect][Receive] Called");

            Base.InternalConnect internalConnect = Base.InternalConnect.Parser.ParseFrom(packet.getPacket().GetBytes());
            if (internalConnect.Result == true)
            {
                session.OnConnect(Communicator.connect_seq, true);
                return;
            }
            
            // A failed connect also runs Communicator.Clear, which resets authentication, the
            // parser and the socket.
            session.OnConnect(Communicator.connect_seq, false);
            Communicator.Clear();
        }
    }
}
