/*
 * Handles the snapshot reply and its timeout. An Error result goes to OnError, and any other
 * result calls OnSnapshot with a success flag true only for ResultCode.True plus the converted
 * payload. On timeout, the user is looked up from the request header and told through OnTimeout
 * with the request's sequence.
 */
using Tardis.Interfaces;
using Tardis.Core.TardisModel;

namespace Tardis.Network.Message
{
    public class SnapShot : ICmd<UserAgent>
    {
        public void OnTimeout(RequestObject request)
        {
            Connector.GetUser(request.header).OnTimeout(request.header.Seq, UserCommands.SNAPSHOT);
        }

        public void Receive(UserAgent user, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Snapshot][Receive] Called");

            var snapshotRes = Base.SnapshotRes.Parser.ParseFrom(packet.getBytes());

            if (snapshotRes.ResultCode == Base.ResultCode.Error)
            {
                user.OnError(packet.getHeader().GetHeaderErrorCode(), UserCommands.SNAPSHOT);
                return;
            }

            Base.Header header = packet.getHeader().BaseHeader;

            user.OnSnapshot(header.Seq, snapshotRes.ResultCode == Base.ResultCode.True, new Payload().addAll(PayloadConverter.convert(snapshotRes.Payload)));
        }

    }
}
