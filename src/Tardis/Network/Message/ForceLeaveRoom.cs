/*
 * Handles a notice that the user was removed from a room: parses Base.ForceLeaveRoomRecv from the
 * body and passes the header sequence, the room id and the converted payload to
 * UserAgent.OnForceLeaveRoom.
 */
using Tardis.Interfaces;
using Tardis.Core.TardisModel;
using Tardis.Defines.Enums;

namespace Tardis.Network.Message
{
	public class ForceLeaveRoom : ICmd<UserAgent>
	{
		public void Receive(UserAgent user, TardisPacket packet)
		{
			Communicator.lvNetLogger(NetLogLevel.LV4, "[ForceLeaveRoom][Receive] Called");

            var forceLeaveRoomRecv = Base.ForceLeaveRoomRecv.Parser.ParseFrom(packet.getBytes());

            Base.Header baseHeader = packet.getHeader().BaseHeader;

			user.OnForceLeaveRoom(baseHeader.Seq, forceLeaveRoomRecv.RoomId, new Payload().addAll(PayloadConverter.convert(forceLeaveRoomRecv.Payload)));
		}
	}
}
