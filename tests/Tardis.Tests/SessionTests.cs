/*
 * Exercises the session API of the connector end to end. Each test registers Recorder or lambda
 * listeners on the shared session from Harness, then drives connect, authenticate, request or
 * disconnect calls. It then pumps until an expected callback count or event appears and asserts.
 * Recorded events are compared as ordered string lists, so the order in which callbacks fire is
 * part of what is checked. Several tests change static Connector settings such as loggers, ping
 * interval or request timeout. A SilentPeer endpoint is used where replies must not come, so pings
 * and requests run into their timeouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tardis.Core.TardisModels;
using Tardis.Defines.Enums;
using Tardis.Network;
using Xunit;

namespace Tardis.Tests
{
    // Session features (connect, authenticate, channels, keep-alive, timeouts, messages, disconnect), against the stand-in server.
    public class SessionTests : Harness
    {
        [Fact]
        public void InitHandsTheLoggersToTheSdk()
        {
            var logs = new List<string>();
            var netLogs = new List<string>();
            // The loggers are assigned before Init and replaced with no-ops right after it. The
            // lists still fill afterwards, which shows the SDK kept the instances it was handed at
            // Init.
            Connector.logger = (level, log) => logs.Add(level + " " + log);
            Connector.lvNetLogger = (level, log) => netLogs.Add(log);
            Connector.Init();
            Connector.logger = (level, log) => { };
            Connector.lvNetLogger = (level, log) => { };

            // With no connection, GetChannelList must log a Warn-level "Not Connected" on the
            // general logger and a request trace on the net logger.
            Connector.GetSession().GetChannelList("svc");

            Assert.Contains(logs, log => log.StartsWith(LogLevel.Warn + " Not Connected"));
            Assert.Contains("[GetChannelList][Request] Called", netLogs);
        }

        [Fact]
        public void ConnectOverTcp()
        {
            var recorder = new Recorder();
            session.AddSessionListener(recorder);
            var results = new List<bool>();
            // The first connect targets the live TCP port and the second a free port with nothing
            // listening, so results must read true then false. A failed connect reports OnConnect
            // False but no OnDisconnect.
            session.Connect("127.0.0.1", tcpPort, (s, result) => results.Add(result));
            Pump(() => results.Count == 1);
            session.Disconnect();
            // Waiting for OnDisconnect before reconnecting keeps the recorder's event order fixed.
            Pump(() => recorder.Has("OnDisconnect"));

            session.Connect("127.0.0.1", FreePort(), (s, result) => results.Add(result));
            Pump(() => results.Count == 2);

            Assert.Equal(new[] { true, false }, results);
            Assert.Equal(new[] { "OnConnect True", "OnDisconnect", "OnConnect False" }, recorder.Events);
            Assert.False(Communicator.IsConnected());
        }

        [Fact]
        public void ConnectOverWebSocket()
        {
            var recorder = new Recorder();
            session.AddSessionListener(recorder);
            var results = new List<string>();
            session.Connect("ws://127.0.0.1", wsPort, (s, result) => results.Add("connect " + result));
            Pump(() => results.Count == 1);
            session.Authenticate("device", "alice", "secret", (s, result, payload) => results.Add("authenticate " + result));
            Pump(() => results.Count == 2);
            session.Disconnect((s, reason) => results.Add("disconnect"));
            Pump(() => results.Count == 3);
            Assert.False(Communicator.IsConnected());

            session.Connect("ws://127.0.0.1", FreePort(), (s, result) => results.Add("connect " + result));
            Pump(() => results.Count == 4);

            // This overload takes an explicit TardisWebSocket instance instead of choosing the
            // transport from the host.
            session.Connect(new TardisWebSocket(), "ws://127.0.0.1", wsPort, (s, result) => results.Add("connect " + result));
            Pump(() => results.Count == 5);
            // CloseSocket drops the transport without a disconnect request, yet listeners must
            // still get a second OnDisconnect, which ends the expected event list.
            Connector.CloseSocket();
            Pump(() => recorder.Events.Count(e => e == "OnDisconnect") == 2);

            Assert.Equal(new[] { "connect True", "authenticate True", "disconnect", "connect False", "connect True" }, results);
            Assert.Equal(new[] { "OnConnect True", "OnAuthentication True", "OnDisconnect", "OnConnect False", "OnConnect True", "OnDisconnect" }, recorder.Events);
        }

        [Fact]
        public void Authenticate()
        {
            var warnings = new List<string>();
            Connector.logger = (level, log) => warnings.Add(log);
            var recorder = new Recorder();
            session.AddSessionListener(recorder);
            session.Connect("127.0.0.1", tcpPort);
            Pump(() => recorder.Has("OnConnect"));
            // This request is sent while authentication is still pending, which must log a warning
            // containing "before Authenticate-done".
            session.GetChannelList("svc");
            // An empty password with a null payload is rejected, giving OnAuthentication False.
            session.Authenticate("device", "alice", "", (Payload)null);
            Pump(() => recorder.Has("OnAuthentication"));
            Connector.logger = (level, log) => { };

            Assert.Contains(warnings, log => log.Contains("before Authenticate-done"));
            Assert.Equal(new[] { "OnConnect True", "OnAuthentication False" }, recorder.Events);

            Payload answer = null;
            // The callback keeps the payload only on success, so answer stays null on failure and
            // Pump keeps waiting. The reply's "Payload" packet carries back the "hello" chat sent
            // with the request.
            session.Authenticate("device", "alice", "secret", (s, result, payload) => answer = result ? payload : null,
                new Payload().add(Chat("hello")));
            Pump(() => answer != null);
            Assert.Equal("alice", session.GetAccountId());
            Assert.Equal("hello", Base.Payload.Parser.ParseFrom(answer.getPacket("Payload").GetBytes()).Data.ToStringUtf8());
        }

        [Fact]
        public void ChannelList()
        {
            Authenticated();
            var recorder = new Recorder();
            session.AddSessionListener(recorder);
            session.GetChannelList("svc");
            Pump(() => recorder.Has("OnChannelList"));
            // Single also asserts that exactly one event was seen, since the recorder was added
            // after Authenticated.
            Assert.Equal("OnChannelList True channel-1,channel-2", recorder.Events.Single());
        }

        [Fact]
        public void ChannelInfo()
        {
            Authenticated();
            // With one user logged in on svc-info, the expected counts are channel-1 at "1" and
            // channel-2 at "0".
            LoggedIn("svc-info");
            List<Payload> infos = null;
            session.GetChannelInfo("svc-info", "", null, (s, result, list) => infos = result ? list : null);
            Pump(() => infos != null);
            // Each info payload must hold exactly one packet, whose command is the channel name
            // and whose bytes are the user count as UTF-8 text. Single throws if a payload carries
            // more.
            var counts = infos.Select(p => p.values().Single()).ToDictionary(p => p.GetCommand(), p => Encoding.UTF8.GetString(p.GetBytes()));
            Assert.Equal(new Dictionary<string, string> { { "channel-1", "1" }, { "channel-2", "0" } }, counts);

            bool? unknown = null;
            // An unknown channel name must make the callback report false rather than an empty
            // list.
            session.GetChannelInfo("svc-info", "channel-9", null, (s, result, list) => unknown = result);
            Pump(() => unknown != null);
            Assert.False(unknown);
        }

        [Fact]
        public void Disconnect()
        {
            var recorder = new Recorder();
            session.AddSessionListener(recorder);
            // Three ways of losing the connection are checked in turn, each after
            // re-authenticating: Disconnect with a reason callback, CloseSocket, and disposing the
            // server. The OnDisconnect count must reach 1, 2 and 3.
            Authenticated();
            string reason = null;
            session.Disconnect((s, r) => reason = r);
            Pump(() => reason != null);
            Assert.False(Communicator.IsConnected());

            Authenticated();
            Connector.CloseSocket();
            Pump(() => recorder.Events.Count(e => e == "OnDisconnect") == 2);

            Authenticated();
            // Disposing the server closes the far end, and the client must still notice it and
            // report OnDisconnect.
            server.Dispose();
            Pump(() => recorder.Events.Count(e => e == "OnDisconnect") == 3);
            Assert.False(Communicator.IsConnected());
        }

        [Fact]
        public void KeepAlive()
        {
            // Pings go every second and one missed answer is enough to disconnect. A responsive
            // server must keep the link up through the three-second window, while the silent peer
            // must cause a disconnect after at least two pings.
            Connector.pingInterval = 1;
            Connector.pingDisconnectCount = 1;
            var recorder = new Recorder();
            session.AddSessionListener(recorder);
            Authenticated();
            var until = DateTime.UtcNow.AddSeconds(3);
            // The wait ends early on a disconnect, so the IsConnected assertion fails without
            // waiting out the window.
            Pump(() => DateTime.UtcNow > until || recorder.Has("OnDisconnect"));
            Assert.True(Communicator.IsConnected());
            session.Disconnect();
            Pump(() => recorder.Has("OnDisconnect"));

            using var peer = new SilentPeer();
            Authenticated(port: peer.Port);
            // The extra argument 5 gives this wait a longer limit than the default, leaving room
            // for two pings and the disconnect.
            Pump(() => recorder.Events.Count(e => e == "OnDisconnect") == 2, 5);
            Assert.True(peer.Count("Ping") >= 2);
        }

        [Fact]
        public void RequestTimeout()
        {
            // With a one-second timeout and one retry, each default request is sent twice, so the
            // peer counts 2 channel-list and 2 login requests. The chat overrides this with
            // SetRetryCount(2), giving 3 Payload sends before its single timeout error.
            Connector.defaultReqestTimeout = 1;
            Connector.defaultRetryCount = 1;
            var errors = new Recorder();
            var removed = new Recorder();
            foreach (var recorder in new[] { errors, removed })
            {
                session.AddSessionErrorListener(recorder);
                session.AddSessionErrorCustomCommandListener(recorder);
            }
            // removed is unregistered from both error listener kinds right after being added, so
            // it must record nothing.
            session.RemoveSessionErrorListener(removed);
            session.RemoveSessionErrorCustomCommandListener(removed);
            using var peer = new SilentPeer();
            Authenticated(port: peer.Port);
            var user = Connector.CreateUser("svc-timeout", "");
            // The cast picks which AddUserErrorListener overload receives the Recorder.
            user.AddUserErrorListener((IUserOnErrorCommand)errors);

            session.GetChannelList("svc");
            user.Login();
            // The channel-list and login timeouts may arrive in either order, so they are checked
            // with Contains. The Payload timeout is awaited separately and must come third.
            Pump(() => errors.Events.Count == 2);
            session.Request(Chat("hello").setTimeout(1).SetRetryCount(2));
            Pump(() => errors.Events.Count == 3);

            Assert.Contains("OnError TIMEOUT CHANNEL_LIST", errors.Events);
            Assert.Contains("OnError TIMEOUT LOGIN", errors.Events);
            Assert.Equal("OnError TIMEOUT Payload", errors.Events[2]);
            Assert.Equal((2, 2, 3), (peer.Count("GetChannelListReq"), peer.Count("LoginReq"), peer.Count("Payload")));
            Assert.Empty(removed.Events);
        }

        [Fact]
        public void CustomSessionMessages()
        {
            Authenticated();
            var heard = new List<string>();
            Action<SessionAgent, Base.Payload> listener = (s, message) => heard.Add(message.Data.ToStringUtf8());
            // The listener gets session messages parsed as Base.Payload, so both the request's and
            // the send's text are heard.
            session.AddListener(listener);
            Packet answer = null;
            session.Request(Chat("request"), (s, packet) => answer = packet);
            Pump(() => answer != null);
            session.Send(Chat("send"));
            Pump(() => heard.Count == 2);
            session.RemoveListener(listener);
            session.Send(Chat("unheard"));
            answer = null;
            // Waiting for this reply gives the removed listener time to have received "unheard"
            // had it still been registered.
            session.Request(Chat("last"), (s, packet) => answer = packet);
            Pump(() => answer != null);

            Assert.Equal(new[] { "request", "send" }, heard);
            Assert.Equal("last", Base.Payload.Parser.ParseFrom(answer.GetBytes()).Data.ToStringUtf8());
        }

        [Fact]
        public void SessionListeners()
        {
            var kept = new Recorder();
            var removed = new Recorder();
            foreach (var recorder in new[] { kept, removed })
            {
                // Both recorders register for session and notification events, then removed is
                // unregistered from each. Only kept may record, and removed must stay empty.
                session.AddSessionListener(recorder);
                session.AddSessionNotificationListener(recorder);
            }
            session.RemoveSessionListener(removed);
            session.RemoveSessionNotificationListener(removed);
            Authenticated();
            session.GetChannelList("svc");
            session.GetChannelInfo("svc", "channel-2", null);
            Pump(() => kept.Has("OnChannelInfo"));
            LoggedIn("svc-listeners");
            server.Kick("svc-listeners", "");
            Pump(() => kept.Has("OnDisconnect"));

            // The kick must yield OnForceDisconnect twice and then OnDisconnect in kept's list.
            // "OnChannelInfo True 1" is the one-user count reported for channel-2.
            Assert.Equal(new[] { "OnConnect True", "OnAuthentication True", "OnChannelList True channel-1,channel-2", "OnChannelInfo True 1",
                "OnForceDisconnect", "OnForceDisconnect", "OnDisconnect" }, kept.Events);
            Assert.Empty(removed.Events);
        }

        [Fact]
        public void ForcedDisconnect()
        {
            var recorder = new Recorder();
            session.AddSessionNotificationListener(recorder);
            // Subscribing recorder.OnDisconnect directly to onDisconnectListeners puts
            // OnDisconnect into the same ordered list as the notification callbacks.
            session.onDisconnectListeners += recorder.OnDisconnect;
            Authenticated();
            var user = LoggedIn("svc-kick", "1");
            user.AddUserNotificationListener(recorder);
            // The kick must reach the user first as OnForceLogout, then the session as
            // OnForceDisconnect, and then close the connection. Afterwards the user is logged out
            // and the communicator disconnected.
            server.Kick("svc-kick", "1");
            Pump(() => recorder.Has("OnDisconnect"));

            Assert.Equal(new[] { "OnForceLogout", "OnForceDisconnect", "OnDisconnect" }, recorder.Events);
            Assert.False(user.IsLogind());
            Assert.False(Communicator.IsConnected());
        }
    }
}
