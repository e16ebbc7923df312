/*
 * Handles the login reply. An Error result goes to OnError with the header's error code. Any other
 * result sets the login flag only when LoginCode is LoginSuccess, then reports through OnRelogin
 * if IsRelogined is set, or through OnLogin otherwise.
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

            var loginRes = Base.LoginRes.Parser.ParseFrom(packet.getPacket().GetBytes());

            if (loginRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LOGIN);
                return;
            }

            // A reply that is not Error but carries a non-success LoginCode still reaches OnLogin
            // or OnRelogin, with the login flag set to false.
            user.SetLogin(loginRes.LoginCode == Base.ResultCodeLogin.LoginSuccess);

            Base.Header baseHeader = packet.getHeader().BaseHeader;
            Payload payload = new Payload().addAll(PayloadConverter.convert(loginRes.Payload));
            string serviceId = loginRes.ServiceId;
            string channelId = loginRes.ChannelId;

            if (loginRes.IsRelogined)
            {
                // The rejoin data becomes a single Packet whose command is RoomCommand and whose
                // bytes are RoomRejoinPayload.
                Payload rejoinPayload = new Payload().add(new Packet(loginRes.RoomCommand, loginRes.RoomRejoinPayload));

                user.OnRelogin(baseHeader.Seq, (LoginResultType)loginRes.LoginCode, serviceId, channelId, payload
                    , loginRes.IsRelogined, loginRes.RejoinedRoomId, rejoinPayload);
            }
            else
            {
                user.OnLogin(baseHeader.Seq, (LoginResultType)loginRes.LoginCode, serviceId, channelId, payload);
            }
		}
	}
}
