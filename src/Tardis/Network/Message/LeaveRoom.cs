/*
 * Parses a leave-room response. Error goes to OnError with the header's error code; otherwise
 * OnLeaveRoom receives the sequence, a success flag that is true only for True, the room id and
 * the converted payload.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;


namespace Tardis.Network.Message
{
    public class LeaveRoom : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[LeaveRoom][Receive] Called");
            var leaveRoomRes = Base.LeaveRoomRes.Parser.ParseFrom(packet.getBytes());
            if (leaveRoomRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.LEAVE_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            user.OnLeaveRoom(header.Seq, leaveRoomRes.ResultCode == Base.ResultCode.True, leaveRoomRes.RoomId, new Payload().addAll(PayloadConverter.convert(leaveRoomRes.Payload)));
        }
    }
}
