/*
 * Parses a join-room reply and reports either an error or the result, room id and payload to the
 * user agent.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

using Peek = Base;

namespace Tardis.Network.Message
{
    public class JoinRoom : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[JoinRoom][Receive] Called");
            var joinRoomRes = Peek.JoinRoomRes.Parser.ParseFrom(packet.getBytes());
            if (joinRoomRes.ResultCode == Peek.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.JOIN_ROOM);
                return;
            }

            Peek.Header header = packet.getHeader().BaseHeader;
            // ResultCode.True becomes true; any other code that is not Error becomes false.
            user.OnJoinRoom(header.Seq, (joinRoomRes.ResultCode == Peek.ResultCode.True) ? true : false, joinRoomRes.RoomId, new Payload().addAll(PayloadConverter.convert(joinRoomRes.Payload)));
        }
    }
}
