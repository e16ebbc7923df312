/*
 * Handles LoginRes. An Error result is reported with the header's error code. Otherwise the user's
 * login flag is set from the login code, and either OnRelogin or OnLogin is called.
 */
using System.Text;
using Tardis.Interfaces;
using Tardis.Core.TardisModel;

namespace Tardis.Network.Message
{
	public class Login : ICmd<UserAgent>
	{		
		public void Receive(UserAgent user, TardisPacket packet)
		{
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Login][Receive] Called");

            var RECV = Base.LoginRes.Parser.ParseFrom(packet.getPacket().GetBytes());

            if (RECV.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LOGIN);
                return;
            }

            // Any login code other than LoginSuccess leaves the user marked as not logged in, yet
            // the callbacks below still run.
            user.SetLogin(RECV.LoginCode == Base.ResultCodeLogin.LoginSuccess);

            Base.Header baseHeader = packet.getHeader().BaseHeader;
            Payload payload = new Payload().addAll(PayloadConverter.convert(RECV.Payload));
            // The response's ServiceId is passed on as the channel id, and its ChannelId as the
            // lobby id.
            string channelId = RECV.ServiceId;
            string lobbyId = RECV.ChannelId;

            if (RECV.IsRelogined)
            {
                // The rejoin data is wrapped as a Packet under RoomCommand, so the callback
                // receives it together with its command name.
                Payload rejoinPayload = new Payload().add(new Packet(RECV.RoomCommand, RECV.RoomRejoinPayload));

                user.OnRelogin(baseHeader.Seq, (LoginResultType)RECV.LoginCode, channelId, lobbyId, payload
                    , RECV.IsRelogined, RECV.RejoinedRoomId, rejoinPayload);
            }
            else
            {
                user.OnLogin(baseHeader.Seq, (LoginResultType)RECV.LoginCode, channelId, lobbyId, payload);
            }
		}
	}
}
