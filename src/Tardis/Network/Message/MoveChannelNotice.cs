/*
 * Passes a server move-channel notice to the user agent with its payload.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

using Peek = Base;
namespace Tardis.Network.Message
{
    public class MoveChannelNotice : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[MoveChannelNotice][Receive] Called");
            Peek.MoveChannelNoti moveNoti = Peek.MoveChannelNoti.Parser.ParseFrom(packet.getBytes());

            Peek.Header header = packet.getHeader().BaseHeader;

            // The notice has no result code, so the move is always reported as successful.
            user.OnMoveChannel(header.Seq, true, new Payload().addAll(PayloadConverter.convert(moveNoti.Payload)));
        }
    }
}
