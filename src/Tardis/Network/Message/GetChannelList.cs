/*
 * Asks the session agent for one service's channel list, and turns the reply into OnChannelList,
 * OnError for an Error result, or a CHANNEL_LIST timeout.
 */
using System.Linq;
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

namespace Tardis.Network.Message
{
    public class GetChannelList : ICmd<SessionAgent>
    {
        /// <summary>
        /// Unlike the channel-info request, no payload is sent here.
        /// </summary>
        public static void Request(string serviceId)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[GetChannelList][Request] Called");
            var getChannelList = new Base.GetChannelListReq();
            getChannelList.ServiceId = serviceId;

            Connector.GetSessionAgent().Request(new Tardis.Packet(getChannelList));
        }

        public void OnTimeout(RequestObject request)
        {
            Connector.GetSession().OnTimeout(request.header.Seq, Tardis.SessionCommands.CHANNEL_LIST);
        }

        public void Receive(SessionAgent session, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[GetChannelList][Receive] Called");
            Base.GetChannelListRes getchannelListRes = Base.GetChannelListRes.Parser.ParseFrom(packet.getBytes());
            if (getchannelListRes.ResultCode == Base.ResultCode.Error)
            {
                session.OnError(packet.getHeader().GetHeaderErrorCode(), Tardis.SessionCommands.CHANNEL_LIST);
                return;
            }

            // ToList copies the channel names into a new list that is handed to the session.
            session.OnChannelList(packet.getHeader().BaseHeader.Seq, getchannelListRes.ResultCode == Base.ResultCode.True, getchannelListRes.ChannelList.ToList<string>());
        }
    }
}
