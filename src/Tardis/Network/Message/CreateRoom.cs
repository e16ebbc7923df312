/*
 * Parses a create-room response. An Error result goes to OnError with the header's error code,
 * while True or False is reported through OnCreateRoom with the request sequence, room id and
 * converted payload.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;


namespace Tardis.Network.Message
{
    public class CreateRoom : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[CreateRoom][Receive] Called");
            var createRoomRes = Base.CreateRoomRes.Parser.ParseFrom(packet.getBytes());
            if (createRoomRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.CREATE_ROOM);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;
            user.OnCreateRoom(header.Seq, createRoomRes.ResultCode == Base.ResultCode.True, createRoomRes.RoomId, new Payload().addAll(PayloadConverter.convert(createRoomRes.Payload)));
        }
    }
}
