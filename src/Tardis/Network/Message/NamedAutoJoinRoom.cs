/*
 * Handles the reply to a named auto-join room request: an Error result goes to OnError under
 * NAMED_AUTOJOIN_ROOM. Any other result calls OnNamedRoomJoin with the sequence, a success flag
 * true only for ResultCode.True, the room id and the converted payload.
 */
using Tardis.Interfaces;
using Tardis.Core.TardisModel;

namespace Tardis.Network.Message
{
	public class NamedAutoJoinRoom : ICmd<UserAgent>
	{		
		public void Receive(UserAgent user, TardisPacket packet)
		{
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[NamedAutoJoinRoom][Receive] Called");

			Base.NamedAutoJoinRoomRes namedAutoJoinRoomRes = Base.NamedAutoJoinRoomRes.Parser.ParseFrom(packet.getBytes());
            
            if(namedAutoJoinRoomRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.NAMED_AUTOJOIN_ROOM);
                return;
            }

            Base.Header baseHeader = packet.getHeader().BaseHeader;

			user.OnNamedRoomJoin(baseHeader.Seq, namedAutoJoinRoomRes.ResultCode == Base.ResultCode.True, namedAutoJoinRoomRes.RoomId, new Payload().addAll(PayloadConverter.convert(namedAutoJoinRoomRes.Payload)));
		}
	}
}
