/*
 * Drives the user-level API of Connector and UserAgent from request to reply. Each test
 * authenticates through the Harness and creates or logs in users. It then issues calls and blocks
 * in Pump until a callback fires or a Recorder has collected enough events, and finally compares
 * the recorded strings in order. Server-pushed events come from the server object's Move, Evict
 * and Logout calls. Every test expects the first room it creates to be named room-1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tardis.Network;
using Xunit;

namespace Tardis.Tests
{
    // User features (login, rooms, channels, messages, logout), against the stand-in server.
    public class UserTests : Harness
    {
        /// <summary>
        /// Reads a packet's raw bytes as UTF-8; used to read the room name that a snapshot reply
        /// carries under "room".
        /// </summary>
        private static string Text(Packet packet)
        {
            return Encoding.UTF8.GetString(packet.GetBytes());
        }

        [Fact]
        public void Users()
        {
            var registered = new List<UserAgent>();
            // The hook is installed before both creations so each new user is captured, then reset
            // to a no-op so later creations record nothing.
            Connector.registerUser = user => registered.Add(user);
            var plain = Connector.CreateUser("svc-users", "");
            var sub = Connector.CreateUser("svc-users", "2");
            Connector.registerUser = user => { };
            // Authentication happens after both users exist, yet the ids below are "bob" and
            // "bob:2", so user ids follow the later login and append a sub id after a colon.
            Authenticated("bob");

            // Asking again for the same service and sub id returns the existing instance, while an
            // unknown sub id such as "3" gives null.
            Assert.Same(plain, Connector.CreateUser("svc-users", ""));
            Assert.Same(sub, Connector.GetUser("svc-users", "2"));
            Assert.Null(Connector.GetUser("svc-users", "3"));
            Assert.Equal(new[] { plain, sub }, registered);
            Assert.Contains(sub, Connector.GetUsers());
            Assert.Equal("bob", plain.GetUserId());
            Assert.Equal("bob:2", sub.GetUserId());
        }

        [Fact]
        public void Login()
        {
            Authenticated();
            var recorder = new Recorder();
            var user = Connector.CreateUser("svc-login", "");
            user.AddUserListener(recorder);
            // Channel "channel-9" is rejected with LOGIN_FAIL_CONTENT and leaves the user logged
            // out, while "channel-2" succeeds.
            user.Login(channelId: "channel-9");
            Pump(() => recorder.Events.Count == 1);
            Assert.False(user.IsLogind());
            user.Login(channelId: "channel-2");
            Pump(() => recorder.Events.Count == 2);
            Assert.True(user.IsLogind());
            user.CreateRoom();
            Pump(() => recorder.Events.Count == 3);

            // Waiting for the socket to become null makes sure the disconnect has finished and
            // cleared the login before authenticating again.
            Connector.CloseSocket();
            Pump(() => Communicator.socket == null);
            Assert.False(user.IsLogind());
            Authenticated();
            bool? relogin = null;
            // This user was in room-1 before the drop, so the new login reports isRelogin true,
            // and the listener's OnRelogin keeps that room id.
            user.Login((u, r, service, channel, payload, isRelogin, roomId, roomPayload) => relogin = isRelogin);
            Pump(() => relogin != null);

            Assert.True(relogin);
            Assert.True(user.IsLogind());
            Assert.Equal(new[] { "OnLogin LOGIN_FAIL_CONTENT svc-login channel-9", "OnLogin LOGIN_SUCCESS svc-login channel-2",
                "OnCreateRoom True room-1", "OnRelogin LOGIN_SUCCESS True room-1 True" }, recorder.Events);
        }

        [Fact]
        public void Logout()
        {
            Authenticated();
            var user = LoggedIn("svc-logout");
            bool? result = null;
            user.Logout((u, r) => result = r);
            Pump(() => result != null);
            Assert.True(result);
            Assert.False(user.IsLogind());
        }

        [Fact]
        public void CreateRoom()
        {
            Authenticated();
            var user = LoggedIn("svc-create");
            string roomId = null;
            Payload answer = null;
            // On failure the callback stores "" rather than null so the Pump below still ends. The
            // reply payload carries a "Payload" entry alongside the room id.
            user.CreateRoom((u, r, id, payload) => { roomId = r ? id : ""; answer = payload; }, "game", new Payload().add(Chat("hi")));
            Pump(() => roomId != null);
            Assert.Equal("room-1", roomId);
            Assert.True(answer.contains("Payload"));
        }

        [Fact]
        public void JoinRoom()
        {
            Authenticated();
            var owner = LoggedIn("svc-join", "owner");
            var guest = LoggedIn("svc-join", "guest");
            var recorder = new Recorder();
            guest.AddUserListener(recorder);
            string roomId = null;
            owner.CreateRoom((u, r, id, p) => roomId = id);
            Pump(() => roomId != null);
            // An unknown room raises ROOM_DOES_NOT_EXIST, the real room joins, and a repeat raises
            // ALEADY_JOINED_ROOM. These errors reach the listener's OnError, because no callback
            // is given.
            guest.JoinRoom("room-9");
            guest.JoinRoom(roomId);
            guest.JoinRoom(roomId);
            Pump(() => recorder.Events.Count == 3);
            Assert.Equal(new[] { "OnError ROOM_DOES_NOT_EXIST JOIN_ROOM", "OnJoinRoom True room-1", "OnError ALEADY_JOINED_ROOM JOIN_ROOM" }, recorder.Events);
        }

        [Fact]
        public void AutoJoinRoom()
        {
            Authenticated();
            var first = LoggedIn("svc-auto", "1");
            var second = LoggedIn("svc-auto", "2");
            var results = new List<string>();
            // Each result reads sub id, result and room id. With false and nothing to join, the
            // result is NOT_FOUND with an empty id. With true, a room is created, and the second
            // user's false call then joins that room-1.
            DelUserOnAutoJoinRoom record = (u, r, id, p) => results.Add(u.GetSubId() + " " + r + " " + id);
            first.AutoJoinRoom(record, false);
            Pump(() => results.Count == 1);
            first.AutoJoinRoom(record, true);
            Pump(() => results.Count == 2);
            second.AutoJoinRoom(record, false);
            Pump(() => results.Count == 3);
            Assert.Equal(new[] { "1 NOT_FOUND ", "1 CREATE room-1", "2 JOIN room-1" }, results);
        }

        [Fact]
        public void NamedRoomJoin()
        {
            Authenticated();
            var first = LoggedIn("svc-named", "1");
            var second = LoggedIn("svc-named", "2");
            var results = new List<string>();
            DelUserOnNamedRoomJoin record = (u, r, id, p) => results.Add(u.GetSubId() + " " + r + " " + id);
            // Both requests are sent without pumping in between, so arrival order is not fixed and
            // the results are sorted before comparing. The named room's id is the name itself.
            first.NamedRoomJoin(record, "lobby");
            second.NamedRoomJoin(record, "lobby");
            Pump(() => results.Count == 2);
            Assert.Equal(new[] { "1 True lobby", "2 True lobby" }, results.OrderBy(r => r));
        }

        [Fact]
        public void LeaveRoom()
        {
            Authenticated();
            var user = LoggedIn("svc-leave");
            var recorder = new Recorder();
            user.AddUserListener(recorder);
            // The join and the leave are sent back to back with no callbacks; the second event the
            // listener sees is the leave from "arena".
            user.NamedRoomJoin("arena");
            user.LeaveRoom();
            Pump(() => recorder.Events.Count == 2);
            Assert.Equal("OnLeaveRoom True arena", recorder.Events[1]);
        }

        [Fact]
        public void Snapshot()
        {
            Authenticated();
            var user = LoggedIn("svc-snapshot");
            user.NamedRoomJoin("arena");
            Payload snapshot = null;
            // The snapshot is stored only on success. Its reply holds the current room name under
            // "room" and echoes the payload sent with it.
            user.Snapshot((u, r, payload) => snapshot = r ? payload : null, new Payload().add(Chat("hi")));
            Pump(() => snapshot != null);
            Assert.Equal("arena", Text(snapshot.getPacket("room")));
            Assert.True(snapshot.contains("Payload"));
        }

        [Fact]
        public void MoveChannel()
        {
            Authenticated();
            var user = LoggedIn("svc-move");
            var recorder = new Recorder();
            user.AddUserListener(recorder);
            bool? moved = null;
            // A client move fires both the callback and the listener. server.Move then pushes a
            // server-side move to channel-1, which also reaches the listener as OnMoveChannel, so
            // the two events match.
            user.MoveChannel((u, r, p) => moved = r, "channel-2");
            Pump(() => moved != null);
            server.Move("svc-move", "", "channel-1");
            Pump(() => recorder.Events.Count == 2);
            Assert.True(moved);
            Assert.Equal(new[] { "OnMoveChannel True", "OnMoveChannel True" }, recorder.Events);
        }

        [Fact]
        public void Notices()
        {
            Authenticated();
            var user = LoggedIn("svc-notice");
            var recorder = new Recorder();
            user.AddUserNotificationListener(recorder);
            user.NamedRoomJoin("arena");
            // The eviction runs inside the snapshot callback, so it happens only after the
            // named-room join has been handled.
            user.Snapshot((u, r, p) => server.Evict("svc-notice", ""));
            Pump(() => recorder.Events.Count == 1);
            server.Logout("svc-notice", "");
            Pump(() => recorder.Events.Count == 2);
            Assert.Equal(new[] { "OnForceLeaveRoom arena", "OnForceLogout" }, recorder.Events);
            Assert.False(user.IsLogind());
        }

        [Fact]
        public void CustomUserMessages()
        {
            Authenticated();
            var user = LoggedIn("svc-custom");
            var heard = new List<string>();
            // Decodes the Data of every custom message that reaches the user as UTF-8.
            Action<UserAgent, Base.Payload> listener = (u, message) => heard.Add(message.Data.ToStringUtf8());
            user.AddListener(listener);
            Packet answer = null;
            // The reply to a request also reaches the generic listener, which is why "request" is
            // the first text heard.
            user.Request(Chat("request"), (u, packet) => answer = packet);
            Pump(() => answer != null);
            // A lower priority number is delivered first: "high" (1) before "low" (2), and below
            // "first" (0) before "last" (1).
            user.Request(new List<Packet> { Chat("low").setPriority(2), Chat("high").setPriority(1) });
            Pump(() => heard.Count == 3);
            user.Send(new List<Packet> { Chat("last").setPriority(1), Chat("first").setPriority(0) });
            // The 1000-character packet is sent compressed, but listeners hear the original text.
            var compressed = Chat(new string('a', 1000)).compress();
            user.Send(compressed);
            Pump(() => heard.Count == 6);
            // A compressed MultiMessage whose reply answers the request's callback.
            var multi = new Base.MultiMessage { Reply = PayloadConverter.convert(Chat("reply")) };
            // Each inner payload of the MultiMessage reaches the listeners, and the Reply answers
            // the request callback and is heard after them.
            multi.Payload.Add(PayloadConverter.convert(Chat(new string('b', 1000))));
            answer = null;
            user.Request(new Packet(multi).compress(), (u, packet) => answer = packet);
            Pump(() => answer != null);
            Assert.Equal("reply", Base.Payload.Parser.ParseFrom(answer.GetBytes()).Data.ToStringUtf8());
            // The final request round trip makes sure "unheard" was processed before asserting, so
            // its absence from the list shows the removal took effect.
            user.RemoveListener(listener);
            user.Send(Chat("unheard"));
            answer = null;
            user.Request(Chat("end"), (u, packet) => answer = packet);
            Pump(() => answer != null);

            Assert.True(compressed.isCompress());
            Assert.Equal(new[] { "request", "high", "low", "first", "last", new string('a', 1000), new string('b', 1000), "reply" }, heard);
        }

        [Fact]
        public void UserListeners()
        {
            Authenticated();
            var user = Connector.CreateUser("svc-listeners", "");
            var kept = new Recorder();
            var removed = new Recorder();
            foreach (var recorder in new[] { kept, removed })
            {
                user.AddUserListener(recorder);
                user.AddUserNotificationListener(recorder);
                // The recorder is cast to each error interface so that both overloads are
                // registered, and the same casts are needed when removing it.
                user.AddUserErrorListener((IUserOnErrorCommand)recorder);
                user.AddUserErrorListener((IUserOnErrorCustomCommand)recorder);
            }
            user.RemoveUserListener(removed);
            user.RemoveUserNotificationListener(removed);
            user.RemoveSessionErrorListener((IUserOnErrorCommand)removed);
            user.RemoveSessionErrorListener((IUserOnErrorCustomCommand)removed);
            user.Login();
            Pump(() => user.IsLogind());
            user.CreateRoom();
            user.JoinRoom("room-9");
            // The kept recorder's expected list holds the join error twice and, after the
            // eviction, the forced leave twice.
            Pump(() => kept.Events.Count == 4);
            server.Evict("svc-listeners", "");
            Pump(() => kept.Events.Count == 6);
            user.Logout();
            Pump(() => kept.Events.Count == 7);

            Assert.Equal(new[] { "OnLogin LOGIN_SUCCESS svc-listeners channel-1", "OnCreateRoom True room-1", "OnError ROOM_DOES_NOT_EXIST JOIN_ROOM",
                "OnError ROOM_DOES_NOT_EXIST JOIN_ROOM", "OnForceLeaveRoom room-1", "OnForceLeaveRoom room-1", "OnLogout True" }, kept.Events);
            // Nothing reaches the removed recorder through any of the four registrations.
            Assert.Empty(removed.Events);
        }
    }
}
