/*
 * Handles a local disconnect. Request marks every user logged out and feeds a synthetic close
 * packet carrying the reason to the session agent; Receive then clears Communicator state and
 * reports OnDisconnect.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

namespace Tardis.Network.Message
{
    public class InternalSocketClose : ICmd<SessionAgent>
    {
        public static void Request(string reason)
        {
            foreach (var user in Connector.GetUsers())
            {
                user.SetLogin(false);
            }
            var agent = Connector.GetSessionAgent();
            Base.InternalSocketClose closeSocket = new Base.InternalSocketClose();
            closeSocket.Reason = reason;
            agent.Receive(new TardisPacket(closeSocket));
        }

        public void Receive(SessionAgent session, TardisPacket packet)
        {
            // Clear runs before the callback, so the socket is already gone when OnDisconnect
            // fires.
            Communicator.Clear();
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[CloseSocket][Receive] Called");
            Base.InternalSocketClose closeSocket = Base.InternalSocketClose.Parser.ParseFrom(packet.getBytes());
            session.OnDisconnect(packet.getHeader().BaseHeader.Seq, closeSocket.Reason);
        }
    }
}
