/*
 * Handles local socket shutdown: marks users logged out, then routes a close message through the
 * session agent so the disconnect is processed like a received packet.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

using Peek = Base;
namespace Tardis.Network.Message
{
    public class InternalSocketClose : ICmd<SessionAgent>
    {
        public static void Request(string reason)
        {
            // Every user is marked logged out before the close message is built.
            foreach (var user in Connector.GetUsers())
            {
                user.SetLogin(false);
            }
            var agent = Connector.GetSessionAgent();
            Peek.InternalSocketClose closeSocket = new Peek.InternalSocketClose();
            closeSocket.Reason = reason;
            agent.Receive(new TardisPacket(closeSocket));
        }

        public void Receive(SessionAgent session, TardisPacket packet)
        {
            // Clear runs before the session is told, so by the time OnDisconnect fires the socket
            // is gone and authentication is reset.
            Communicator.Clear();
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[CloseSocket][Receive] Called");
            Peek.InternalSocketClose closeSocket = Peek.InternalSocketClose.Parser.ParseFrom(packet.getBytes());
            session.OnDisconnect(packet.getHeader().BaseHeader.Seq, closeSocket.Reason);
        }
    }
}
