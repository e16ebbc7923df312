/*
 * Turns an auto-join-room response into user callbacks: an Error result becomes OnError with the
 * header's error code, and anything else reaches OnAutoJoinRoom with the result type, room id and
 * converted payload.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;
namespace Tardis.Network.Message
{
    public class AutoJoinRoom : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket tardisPacket)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[AutoJoinRoom][Receive] Called");
            var autojoinRoomRes = Base.AutoJoinRoomRes.Parser.ParseFrom(tardisPacket.getBytes());
            if (autojoinRoomRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(tardisPacket.getHeader().GetHeaderErrorCode(), UserCommands.AUTOJOIN_ROOM);
                return;
            }

            // The numeric ResultType is cast straight to AutoJoinRoomResultType, so a value with
            // no matching member passes through as an undefined enum value.
            AutoJoinRoomResultType type = (AutoJoinRoomResultType)autojoinRoomRes.ResultType;
            Core.TardisModel.Header header = tardisPacket.getHeader();
            user.OnAutoJoinRoom(header.BaseHeader.Seq, type, autojoinRoomRes.RoomId, new Payload().addAll(PayloadConverter.convert(autojoinRoomRes.Payload)));
        }
    }
}
