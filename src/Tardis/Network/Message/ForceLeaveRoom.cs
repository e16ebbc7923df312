/*
 * Handles a forced room leave: parses ForceLeaveRoomRecv from the body and passes the header Seq,
 * room id and converted payload to UserAgent.OnForceLeaveRoom.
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

            var RECV = Base.ForceLeaveRoomRecv.Parser.ParseFrom(packet.getBytes());

            Base.Header baseHeader = packet.getHeader().BaseHeader;

			user.OnForceLeaveRoom(baseHeader.Seq, RECV.RoomId, new Payload().addAll(PayloadConverter.convert(RECV.Payload)));
		}
	}
}
