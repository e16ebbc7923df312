/*
 * Forwards a move-channel notice to the user as a successful OnMoveChannel with the header's
 * sequence and converted payload; the notice has no result code to check.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

namespace Tardis.Network.Message
{
    public class MoveChannelNotice : ICmd<UserAgent>
    {
        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[MoveChannelNotice][Receive] Called");
            Base.MoveChannelNoti moveNoti = Base.MoveChannelNoti.Parser.ParseFrom(packet.getBytes());

            Base.Header header = packet.getHeader().BaseHeader;

            user.OnMoveChannel(header.Seq, true, new Payload().addAll(PayloadConverter.convert(moveNoti.Payload)));
        }
    }
}
