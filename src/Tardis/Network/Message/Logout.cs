/*
 * Applies a logout response to a user. Error goes to OnError with the header's error code. True
 * clears the user's login flag before calling OnLogout with true, and any other result leaves the
 * flag as it is.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;


namespace Tardis.Network.Message
{
    public class Logout : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {

            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Logout][Receive] Called");
            var logoutRes = Base.LogoutRes.Parser.ParseFrom(packet.getPacket().GetBytes());

            if (logoutRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LOGOUT);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            if (logoutRes.ResultCode == Base.ResultCode.True)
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
