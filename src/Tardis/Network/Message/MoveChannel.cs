/*
 * Handles the reply to a channel move: an Error result goes to OnError under MOVE_CHANNEL. Any
 * other result calls OnMoveChannel with the header sequence, a flag that is true only for
 * ResultCode.True, and the converted payload.
 */
using Tardis.Interfaces;
using Tardis.Core.TardisModel;

namespace Tardis.Network.Message
{
	public class MoveChannel : ICmd<UserAgent>
	{
		public void Receive(UserAgent user, TardisPacket packet)
		{
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[MoveChannel][Receive] Called");

            var moveChannelRes = Base.MoveChannelRes.Parser.ParseFrom(packet.getBytes());

            if (moveChannelRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.MOVE_CHANNEL);
                return;
            }

            Base.Header baseHeader = packet.getHeader().BaseHeader;

			user.OnMoveChannel(baseHeader.Seq, moveChannelRes.ResultCode == Base.ResultCode.True, new Payload().addAll(PayloadConverter.convert(moveChannelRes.Payload)));
		}
	}
}
