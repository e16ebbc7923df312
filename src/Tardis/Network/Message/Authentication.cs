/*
 * Sends the authentication request and applies its response. The static fields keep the last
 * credentials and payload so the parameterless Request can resend them. The response sets
 * Communicator._authenciateResult before anything else, and a True result turns on pinging.
 */
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

namespace Tardis.Network.Message
{
    public class Authentication : ICmd<SessionAgent>
    {
        /// <summary>
        /// Overwritten on every Request call, so they always hold the most recent attempt.
        /// </summary>
        public static string accountId;
        public static string passwd;
        public static string deviceId;
        public static Payload payload;
        public static void Request()
        {
            Request(deviceId, accountId, passwd, payload);
        }
        public static void Request(string deviceId, string accountId, string passwd, Payload payload)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Authentication][Request] Called");
            var authentication = new Base.AuthenticationReq();
            authentication.AccountId = Authentication.accountId = accountId;
            authentication.Password = Authentication.passwd = passwd;
            authentication.DeviceId = Authentication.deviceId = deviceId;
            authentication.Payload.Add(PayloadConverter.convert(payload.values()));
            Authentication.payload = payload;

            var agent = Connector.GetSessionAgent();
            agent.Request(new Packet(authentication));
        }

        public void Receive(SessionAgent session, TardisPacket packet)
        {
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Authentication][Receive] Called");
            var authenticationRes = Base.AuthenticationRes.Parser.ParseFrom(packet.getPacket().GetBytes());
            // Stored even for Error or False results, which leaves the client unauthenticated.
            Communicator._authenciateResult = authenticationRes.ResultCode;

            // An Error result goes to OnError with the header's error code, while False is
            // reported through OnAuthentication as a failure and still records the account id.
            if (authenticationRes.ResultCode == Base.ResultCode.Error)
            {
                session.OnError(packet.getHeader().GetHeaderErrorCode(), Tardis.SessionCommands.AUTHENTICATE);
                return;
            }

            session.SetAccountId(authenticationRes.AccountId);
            session.OnAuthentication(packet.getHeader().BaseHeader.Seq, authenticationRes.ResultCode == Base.ResultCode.True, new Payload().addAll(PayloadConverter.convert(authenticationRes.Payload)));
        }
    }
}
