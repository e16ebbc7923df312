/*
 * Parses a logout reply and reports either an error or the outcome to the user agent, updating the
 * login flag only on success.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

using Peek = Base;

namespace Tardis.Network.Message
{
    public class Logout : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {

            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Logout][Receive] Called");
            var logoutRes = Peek.LogoutRes.Parser.ParseFrom(packet.getPacket().GetBytes());

            if (logoutRes.ResultCode == Peek.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LOGOUT);
                return;
            }

            Peek.Header header = packet.getHeader().BaseHeader;
            // Only a True result marks the user logged out before OnLogout. A False result leaves
            // the login flag unchanged.
            if (logoutRes.ResultCode == Peek.ResultCode.True)
            {
                user.SetLogin(false);
                user.OnLogout(header.Seq, true);
            }
            else
            {
                user.OnLogout(header.Seq, false);
            }
        }
    }
}
