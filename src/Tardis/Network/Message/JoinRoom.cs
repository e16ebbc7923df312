/*
 * Parses a join-room response. Error goes to OnError with the header's error code; otherwise
 * OnJoinRoom receives the sequence, a success flag that is true only for True, the room id and the
 * converted payload.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;


namespace Tardis.Network.Message
{
    public class JoinRoom : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[JoinRoom][Receive] Called");
            var joinRoomRes = Base.JoinRoomRes.Parser.ParseFrom(packet.getBytes());
            if (joinRoomRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.JOIN_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            user.OnJoinRoom(header.Seq, joinRoomRes.ResultCode == Base.ResultCode.True, joinRoomRes.RoomId, new Payload().addAll(PayloadConverter.convert(joinRoomRes.Payload)));
        }
    }
}
