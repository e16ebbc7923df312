using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Stubs;
using Tardis;
using Tardis.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tardis.Tests
{
    // Each test gets the stand-in server on free loopback ports and a fresh Connector.Init(), and
    // pumps Connector.Update() as a game's frame does until what it waits for has come.
    public abstract class Harness : IDisposable
    {
        protected readonly int tcpPort = FreePort();
        protected readonly int wsPort = FreePort();
        protected readonly TardisServer server;
        protected readonly SessionAgent session;

        protected Harness()
        {
            server = new TardisServer(tcpPort, wsPort);
            server.Start();
            Connector.pingInterval = 3;
            Connector.pingDisconnectCount = 5;
            Connector.defaultReqestTimeout = 15;
            Connector.defaultRetryCount = 0;
            Connector.Init();
            session = Connector.GetSession();
        }

        public virtual void Dispose()
        {
            Connector.CloseSocket();
            Pump(() => !Communicator.IsConnected() && Communicator.socket == null);
            server.Dispose();
        }

        protected static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        protected static void Pump(Func<bool> done, int seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < end, "timed out waiting");
                Connector.Update();
                Thread.Sleep(5);
            }
        }

        protected void Authenticated(string accountId = "alice")
        {
            bool? connected = null, authenticated = null;
            session.Connect("127.0.0.1", tcpPort, (s, result) => connected = result);
            Pump(() => connected != null);
            session.Authenticate("device", accountId, "secret", (s, result, payload) => authenticated = result);
            Pump(() => authenticated != null);
            Assert.True(connected.Value && authenticated.Value);
        }

        protected UserAgent LoggedIn(string serviceId, string subId = "")
        {
            var user = Connector.CreateUser(serviceId, subId);
            LoginResultType? result = null;
            user.Login((u, r, service, channel, payload, relogin, roomId, roomPayload) => result = r);
            Pump(() => result != null);
            Assert.Equal(LoginResultType.LOGIN_SUCCESS, result);
            return user;
        }
    }
}
