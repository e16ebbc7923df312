/*
 * Requests channel information for one service and channel through the session agent, and handles
 * the reply, a timeout or an error. Each payload entry in the reply is kept as its own Payload
 * rather than merged.
 */
using System.Collections.Generic;
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

namespace Tardis.Network.Message
{
    class GetChannelInfo : ICmd<SessionAgent>
    {
        public static void Request(string serviceId, string channelId, Payload payload)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[GetChannelInfo][Request] Called");
            var getChannelInfo = new Base.GetChannelInfoReq();
            getChannelInfo.ServiceId = serviceId;
            getChannelInfo.ChannelId = channelId;

            getChannelInfo.Payload.Add(PayloadConverter.convert(payload.values()));

            Connector.GetSessionAgent().Request(new Tardis.Packet(getChannelInfo));
        }

        /// <summary>
        /// Reports the timeout as CHANNEL_INFO with the request's sequence.
        /// </summary>
        public void OnTimeout(RequestObject request)
        {
            Connector.GetSession().OnTimeout(request.header.Seq, Tardis.SessionCommands.CHANNEL_INFO);
        }

        public void Receive(SessionAgent session, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[GetChannelInfo][Receive] Called");
            var getchannelInfoRes = Base.GetChannelInfoRes.Parser.ParseFrom(packet.getBytes());
            if (getchannelInfoRes.ResultCode == Base.ResultCode.Error)
            {
                session.OnError(packet.getHeader().GetHeaderErrorCode(), Tardis.SessionCommands.CHANNEL_INFO);
                return;
            }

            // A reply with three payload entries gives the session a list of three single-value
            // Payloads; a reply with none gives an empty list.
            List<Payload> listPayload = new List<Payload>();
            foreach(var p in getchannelInfoRes.Payload)
            {
                listPayload.Add(new Payload().add(PayloadConverter.convert(p)));
            }

            session.OnChannelInfo(packet.getHeader().BaseHeader.Seq, getchannelInfoRes.ResultCode == Base.ResultCode.True, listPayload);
        }
    }
}
