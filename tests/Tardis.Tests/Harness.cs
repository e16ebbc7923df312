/*
 * Base class for the session tests, which start a server on two loopback ports (TCP and WebSocket)
 * and reset the SDK's static Connector state per test. The SDK delivers its callbacks only from
 * Connector.Update(), so every wait goes through Pump, which calls Update until a condition holds
 * or ten seconds pass. Authenticated and LoggedIn chain connect, authenticate and login through
 * Pump, and Dispose closes the socket and pumps until Communicator has let it go before stopping
 * the server. Recorder turns listener callbacks into comparable strings. SilentPeer is a
 * one-client TCP peer that answers only authentication, for ping and timeout tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Base;
using Google.Protobuf;
using Stubs;
using Tardis.Network;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tardis.Tests
{
    // Each test gets the stand-in server on free loopback ports and a fresh Connector.Init(), and
    // pumps Connector.Update() as a game's frame does until what it waits for has come.
    public abstract class Harness : IDisposable
    {
        /// <summary>
        /// FreePort is called once per field, so the TCP and WebSocket ports are chosen separately.
        /// </summary>
        protected readonly int tcpPort = FreePort();
        protected readonly int wsPort = FreePort();
        protected readonly TardisServer server;
        protected readonly SessionAgent session;

        /// <summary>
        /// The Connector settings are assigned before Connector.Init(), as every test here does; a
        /// test that changes them and calls Init again works the same way.
        /// </summary>
        protected Harness()
        {
            server = new TardisServer(tcpPort, wsPort);
            server.Start();
            Connector.pingInterval = 3;
            Connector.pingDisconnectCount = 5;
            Connector.defaultReqestTimeout = 15;
            // No retries by default, so a request that goes unanswered fails after one try unless
            // a test raises this.
            Connector.defaultRetryCount = 0;
            Connector.Init();
            session = Connector.GetSession();
        }

        public virtual void Dispose()
        {
            Connector.CloseSocket();
            // Communicator.socket is cleared only as Update() handles the close, so the server is
            // stopped after that and not while the SDK still reads from it.
            Pump(() => Communicator.socket == null);
            server.Dispose();
        }

        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port; it is released at once,
        /// so it is free just then, and a connect to it afterwards finds nothing listening.
        /// </summary>
        protected static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Polls done, and between checks runs one Update() and sleeps 5 ms. Each callback the
        /// tests wait on fires inside an Update() on this thread.
        /// </summary>
        protected static void Pump(Func<bool> done, int seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done())
            {
                // The deadline is checked before each Update(), so a wait that never ends fails
                // the test after the given seconds, 10 by default.
                Assert.True(DateTime.UtcNow < end, "timed out waiting");
                Connector.Update();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Port 0 stands for the harness server's TCP port; a SilentPeer's port is passed in
        /// instead.
        /// </summary>
        protected void Authenticated(string accountId = "alice", int port = 0)
        {
            bool? connected = null, authenticated = null;
            // Each nullable bool stays null until its callback fires, which is what the pump waits
            // on.
            session.Connect("127.0.0.1", port == 0 ? tcpPort : port, (s, result) => connected = result);
            Pump(() => connected != null);
            session.Authenticate("device", accountId, "secret", (s, result, payload) => authenticated = result);
            Pump(() => authenticated != null);
            Assert.True(connected.Value && authenticated.Value);
        }

        protected UserAgent LoggedIn(string serviceId, string subId = "")
        {
            var user = Connector.CreateUser(serviceId, subId);
            LoginResultType? result = null;
            // Only the result matters; the login callback's other values are ignored.
            user.Login((u, r, service, channel, payload, relogin, roomId, roomPayload) => result = r);
            Pump(() => result != null);
            Assert.Equal(LoginResultType.LOGIN_SUCCESS, result);
            return user;
        }

        /// <summary>
        /// A Payload with command "chat" and UTF-8 text. It travels under the message name
        /// "Payload", which is what SilentPeer counts and what a timeout reports.
        /// </summary>
        protected static Packet Chat(string text)
        {
            return new Packet(new Base.Payload { Command = "chat", Data = ByteString.CopyFromUtf8(text) });
        }
    }

    // Records each callback it gets as a line of text.
    public class Recorder : ISessionListener, ISessionNotificationListener, IUserListener, IUserNotificationListener
    {
        /// <summary>
        /// One string per callback, in the order received, so tests can compare whole sequences.
        /// </summary>
        public readonly List<string> Events = new List<string>();
        /// <summary>
        /// Matches by prefix, so a test can wait for an event without knowing its result text.
        /// </summary>
        public bool Has(string prefix) { return Events.Exists(e => e.StartsWith(prefix)); }

        public void OnConnect(SessionAgent s, bool result) { Events.Add("OnConnect " + result); }
        public void OnAuthentication(SessionAgent s, bool result, Payload p) { Events.Add("OnAuthentication " + result); }
        public void OnChannelList(SessionAgent s, bool result, List<string> ids) { Events.Add("OnChannelList " + result + " " + string.Join(",", ids)); }
        public void OnChannelInfo(SessionAgent s, bool result, List<Payload> infos) { Events.Add("OnChannelInfo " + result + " " + infos.Count); }
        public void OnDisconnect(SessionAgent s, string reason) { Events.Add("OnDisconnect"); }
        public void OnForceDisconnect(SessionAgent s, Payload p) { Events.Add("OnForceDisconnect"); }
        public void OnError(SessionAgent s, ErrorCode error, SessionCommands command) { Events.Add("OnError " + error + " " + command); }
        public void OnError(SessionAgent s, ErrorCode error, string command) { Events.Add("OnError " + error + " " + command); }
        public void OnLogin(UserAgent u, LoginResultType r, string serviceId, string channelId, Payload p) { Events.Add($"OnLogin {r} {serviceId} {channelId}"); }
        public void OnRelogin(UserAgent u, LoginResultType r, string serviceId, string channelId, Payload p, bool rejoined, string roomId, Payload roomPayload)
        {
            // Records whether the room payload holds a JoinRoomRes, and not its contents.
            Events.Add($"OnRelogin {r} {rejoined} {roomId} {roomPayload.contains("JoinRoomRes")}");
        }
        public void OnAutoJoinRoom(UserAgent u, AutoJoinRoomResultType r, string roomId, Payload p) { Events.Add($"OnAutoJoinRoom {r} {roomId}"); }
        public void OnCreateRoom(UserAgent u, bool r, string roomId, Payload p) { Events.Add($"OnCreateRoom {r} {roomId}"); }
        public void OnJoinRoom(UserAgent u, bool r, string roomId, Payload p) { Events.Add($"OnJoinRoom {r} {roomId}"); }
        public void OnNamedRoomJoin(UserAgent u, bool r, string roomName, Payload p) { Events.Add($"OnNamedRoomJoin {r} {roomName}"); }
        public void OnLeaveRoom(UserAgent u, bool r, string roomId, Payload p) { Events.Add($"OnLeaveRoom {r} {roomId}"); }
        public void OnForceLeaveRoom(UserAgent u, string roomId, Payload p) { Events.Add($"OnForceLeaveRoom {roomId}"); }
        public void OnMoveChannel(UserAgent u, bool r, Payload p) { Events.Add($"OnMoveChannel {r}"); }
        public void OnSnapshot(UserAgent u, bool r, Payload p) { Events.Add($"OnSnapshot {r}"); }
        public void OnForceLogout(UserAgent u, Payload p) { Events.Add("OnForceLogout"); }
        public void OnError(UserAgent u, ErrorCode error, UserCommands command) { Events.Add($"OnError {error} {command}"); }
        public void OnError(UserAgent u, ErrorCode error, string command) { Events.Add($"OnError {error} {command}"); }
        public void OnLogout(UserAgent u, bool r) { Events.Add($"OnLogout {r}"); }
    }

    // A peer that answers AuthenticationReq with TRUE and nothing else, and counts the messages it
    // gets: a server that stops answering.
    public sealed class SilentPeer : IDisposable
    {
        /// <summary>
        /// Port 0 again, so Port reports whatever the system assigned.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> received = new List<string>();

        public SilentPeer()
        {
            listener.Start();
            // Serve runs on a pool thread while the test pumps the SDK on its own thread.
            Task.Run(Serve);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        /// <summary>
        /// received is also written from Serve's thread, so both sides lock it.
        /// </summary>
        public int Count(string msgName)
        {
            lock (received) return received.Count(name => name == msgName);
        }

        private void Serve()
        {
            // Accepts a single client; a second connect to this peer would not be served.
            using var client = listener.AcceptTcpClient();
            var stream = client.GetStream();
            // ReadExactly throws EndOfStreamException, a kind of IOException, when the SDK closes
            // mid-frame, so any close ends Serve quietly.
            try
            {
                int size;
                // ReadByte returns -1 once the client closes, which ends the loop.
                while ((size = stream.ReadByte()) >= 0)
                {
                    var header = Header.Parser.ParseFrom(Read(stream, size));
                    // The body is read and discarded so the next ReadByte lands on the next
                    // frame's length byte.
                    Read(stream, header.BodySize);
                    lock (received) received.Add(header.MsgName);
                    // Pings and requests are counted but never answered, so the SDK sees them time
                    // out.
                    if (header.MsgName != "AuthenticationReq") continue;
                    var body = new AuthenticationRes { AccountId = "alice" }.ToByteArray();
                    // The reply copies the request's Seq, which is how the SDK pairs the reply
                    // with the pending AuthenticationReq.
                    var head = new Header { MsgName = "AuthenticationRes", Seq = header.Seq, BodySize = body.Length }.ToByteArray();
                    // Writes the reply in the frame shape the SDK reads: length byte, header,
                    // body.
                    stream.Write(new[] { (byte)head.Length }.Concat(head).Concat(body).ToArray());
                }
            }
            catch (IOException) { }
        }

        private static byte[] Read(Stream stream, int count)
        {
            var bytes = new byte[count];
            stream.ReadExactly(bytes);
            return bytes;
        }

        public void Dispose()
        {
            // Stopping the listener unblocks AcceptTcpClient if no client ever came.
            listener.Stop();
        }
    }
}
