// Stand-in for the game server that the Tardis SDK talks to. It is not that server and is not part
// of the SDK: a plain in-memory program that answers each message by the rules in README.md, so
// that the SDK's jobs run on this machine. It listens on 127.0.0.1 only, over TCP and WebSocket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Base;
using Google.Protobuf;

namespace Stubs
{
    public class TardisServer : IDisposable
    {
        private static readonly string[] Channels = { "channel-1", "channel-2" };

        private abstract class Connection
        {
            public string Account = "";
            public readonly List<byte> Pending = new List<byte>();
            public abstract void Send(byte[] frame);
            public abstract void Close();
        }

        private class TcpConnection : Connection
        {
            public TcpClient Client;
            public override void Send(byte[] frame) { Client.GetStream().Write(frame, 0, frame.Length); }
            public override void Close() { Client.Close(); }
        }

        private class WsConnection : Connection
        {
            public WebSocket Socket;
            public override void Send(byte[] frame)
            {
                Socket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
            }
            // Not waited for: the client may have gone already, and the read loop sees the end.
            public override void Close()
            {
                Socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
            }
        }

        private class Room
        {
            public string Id;
            public readonly List<User> Members = new List<User>();
        }

        // A user is an account's service and subid. Conn is null once its connection closed while
        // it was logged in: its next login, from another connection, is a relogin.
        private class User
        {
            public string Account, Service, Subid, Channel;
            public Room Room;
            public Connection Conn;
        }

        private readonly object gate = new object();
        private readonly List<User> users = new List<User>();
        private readonly List<Room> rooms = new List<Room>();
        private readonly List<Connection> connections = new List<Connection>();
        private int roomCount;
        private readonly TcpListener tcpListener;
        private readonly HttpListener wsListener = new HttpListener();

        public TardisServer(int tcpPort, int wsPort)
        {
            tcpListener = new TcpListener(IPAddress.Loopback, tcpPort);
            wsListener.Prefixes.Add("http://127.0.0.1:" + wsPort + "/tardis/");
        }

        public void Start()
        {
            tcpListener.Start();
            wsListener.Start();
            Task.Run(AcceptTcp);
            Task.Run(AcceptWebSocket);
        }

        public void Dispose()
        {
            tcpListener.Stop();
            wsListener.Close();
            lock (gate)
            {
                foreach (var conn in connections.ToList()) conn.Close();
            }
        }

        private async Task AcceptTcp()
        {
            while (true)
            {
                TcpClient client;
                try { client = await tcpListener.AcceptTcpClientAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                _ = Task.Run(() => ServeTcp(new TcpConnection { Client = client }));
            }
        }

        private async Task ServeTcp(TcpConnection conn)
        {
            Opened(conn);
            var buffer = new byte[8192];
            try
            {
                int count;
                while ((count = await conn.Client.GetStream().ReadAsync(buffer, 0, buffer.Length)) > 0) Feed(conn, buffer, count);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            Closed(conn);
        }

        private async Task AcceptWebSocket()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = await wsListener.GetContextAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (HttpListenerException) { return; }
                _ = Task.Run(() => ServeWebSocket(context));
            }
        }

        private async Task ServeWebSocket(HttpListenerContext context)
        {
            if (!context.Request.IsWebSocketRequest)
            {
                context.Response.StatusCode = 400;
                context.Response.Close();
                return;
            }
            var conn = new WsConnection { Socket = (await context.AcceptWebSocketAsync(null)).WebSocket };
            Opened(conn);
            var buffer = new byte[8192];
            try
            {
                while (true)
                {
                    var received = await conn.Socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (received.MessageType == WebSocketMessageType.Close)
                    {
                        if (conn.Socket.State == WebSocketState.CloseReceived)
                            await conn.Socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    Feed(conn, buffer, received.Count);
                }
            }
            catch (WebSocketException) { }
            catch (ObjectDisposedException) { }
            Closed(conn);
        }

        private void Opened(Connection conn)
        {
            lock (gate) connections.Add(conn);
        }

        private void Closed(Connection conn)
        {
            lock (gate)
            {
                connections.Remove(conn);
                foreach (var user in users.Where(u => u.Conn == conn)) user.Conn = null;
            }
        }

        // A frame is one byte of header length, the Base.Header, then header.body_size bytes of body.
        private void Feed(Connection conn, byte[] data, int count)
        {
            conn.Pending.AddRange(data.Take(count));
            while (conn.Pending.Count > 0 && conn.Pending.Count > conn.Pending[0])
            {
                int headerSize = conn.Pending[0];
                var header = Header.Parser.ParseFrom(conn.Pending.Skip(1).Take(headerSize).ToArray());
                if (conn.Pending.Count < 1 + headerSize + header.BodySize) return;
                var body = conn.Pending.Skip(1 + headerSize).Take(header.BodySize).ToArray();
                conn.Pending.RemoveRange(0, 1 + headerSize + header.BodySize);
                lock (gate) Handle(conn, header, body);
            }
        }

        private static byte[] Frame(Header header, byte[] body)
        {
            header.BodySize = body.Length;
            var head = header.ToByteArray();
            return new[] { (byte)head.Length }.Concat(head).Concat(body).ToArray();
        }

        private static void Answer(Connection conn, Header request, IMessage answer, ErrorCode error = ErrorCode.Unknown)
        {
            var header = new Header { MsgName = answer.GetType().Name, Seq = request.Seq, Service = request.Service, Subid = request.Subid, ErrorCode = error };
            conn.Send(Frame(header, answer.ToByteArray()));
        }

        private static void Notify(User user, IMessage notice)
        {
            user.Conn.Send(Frame(new Header { MsgName = notice.GetType().Name, Service = user.Service, Subid = user.Subid }, notice.ToByteArray()));
        }

        private void Handle(Connection conn, Header header, byte[] body)
        {
            var user = users.FirstOrDefault(u => u.Conn == conn && u.Service == header.Service && u.Subid == header.Subid);
            switch (header.MsgName)
            {
                case "Ping":
                    Answer(conn, header, new Pong());
                    break;
                case "AuthenticationReq":
                {
                    var req = AuthenticationReq.Parser.ParseFrom(body);
                    var res = new AuthenticationRes { ResultCode = ResultCode.False };
                    res.Payload.Add(req.Payload);
                    if (req.AccountId != "" && req.Password != "")
                    {
                        res.ResultCode = ResultCode.True;
                        res.AccountId = conn.Account = req.AccountId;
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "GetChannelListReq":
                {
                    var res = new GetChannelListRes();
                    res.ChannelList.Add(Channels);
                    Answer(conn, header, res);
                    break;
                }
                case "GetChannelInfoReq":
                {
                    var req = GetChannelInfoReq.Parser.ParseFrom(body);
                    var res = new GetChannelInfoRes();
                    res.Payload.Add(req.Payload);
                    if (req.ChannelId != "" && !Channels.Contains(req.ChannelId)) res.ResultCode = ResultCode.False;
                    foreach (var channel in Channels.Where(ch => req.ChannelId == "" || ch == req.ChannelId))
                    {
                        var count = users.Count(u => u.Conn != null && u.Channel == channel);
                        res.Payload.Add(new Payload { Command = channel, Data = ByteString.CopyFromUtf8(count.ToString()) });
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "LoginReq":
                {
                    var req = LoginReq.Parser.ParseFrom(body);
                    var res = new LoginRes { Id = req.Id, ServiceId = header.Service, ChannelId = req.ChannelId == "" ? Channels[0] : req.ChannelId };
                    res.Payload.Add(req.Payload);
                    if (!Channels.Contains(res.ChannelId))
                    {
                        res.ResultCode = ResultCode.False;
                        res.LoginCode = ResultCodeLogin.LoginFailContent;
                        Answer(conn, header, res);
                        break;
                    }
                    user = users.FirstOrDefault(u => u.Account == conn.Account && u.Service == header.Service && u.Subid == header.Subid);
                    if (user == null)
                    {
                        users.Add(user = new User { Account = conn.Account, Service = header.Service, Subid = header.Subid });
                    }
                    else if (user.Conn != conn)
                    {
                        res.IsRelogined = true;
                        if (user.Room != null)
                        {
                            res.RejoinedRoomId = user.Room.Id;
                            res.RoomCommand = "JoinRoomRes";
                            res.RoomRejoinPayload = new JoinRoomRes { RoomId = user.Room.Id }.ToByteString();
                        }
                    }
                    user.Conn = conn;
                    user.Channel = res.ChannelId;
                    Answer(conn, header, res);
                    break;
                }
                case "LogoutReq":
                {
                    var res = new LogoutRes { Id = LogoutReq.Parser.ParseFrom(body).Id, ResultCode = ResultCode.False };
                    if (user != null)
                    {
                        Forget(user);
                        res.ResultCode = ResultCode.True;
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "CreateRoomReq":
                {
                    var res = new CreateRoomRes { ResultCode = ResultCode.False };
                    res.Payload.Add(CreateRoomReq.Parser.ParseFrom(body).Payload);
                    if (user != null)
                    {
                        res.ResultCode = ResultCode.True;
                        res.RoomId = Join(user, NewRoom(null)).Id;
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "JoinRoomReq":
                {
                    var req = JoinRoomReq.Parser.ParseFrom(body);
                    var res = new JoinRoomRes { RoomId = req.RoomId, ResultCode = ResultCode.False };
                    res.Payload.Add(req.Payload);
                    var room = rooms.FirstOrDefault(r => r.Id == req.RoomId);
                    var error = room == null ? ErrorCode.RoomDoesNotExist : user?.Room == room ? ErrorCode.AlreadyJoinedRoom : ErrorCode.Unknown;
                    if (error != ErrorCode.Unknown)
                    {
                        res.ResultCode = ResultCode.Error;
                    }
                    else if (user != null)
                    {
                        res.ResultCode = ResultCode.True;
                        Join(user, room);
                    }
                    Answer(conn, header, res, error);
                    break;
                }
                case "AutoJoinRoomReq":
                {
                    var req = AutoJoinRoomReq.Parser.ParseFrom(body);
                    var res = new AutoJoinRoomRes { ResultCode = ResultCode.False, ResultType = AutoJoinResultType.NotFound };
                    res.Payload.Add(req.Payload);
                    var room = rooms.FirstOrDefault(r => r != user?.Room && r.Members.Any(m => m != user));
                    if (user != null && (room != null || req.Create))
                    {
                        res.ResultCode = ResultCode.True;
                        res.ResultType = room != null ? AutoJoinResultType.Join : AutoJoinResultType.Create;
                        res.RoomId = Join(user, room ?? NewRoom(null)).Id;
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "NamedAutoJoinRoomReq":
                {
                    var req = NamedAutoJoinRoomReq.Parser.ParseFrom(body);
                    var res = new NamedAutoJoinRoomRes { ResultCode = ResultCode.False };
                    res.Payload.Add(req.Payload);
                    if (user != null)
                    {
                        var room = rooms.FirstOrDefault(r => r.Id == req.Name);
                        res.ResultCode = ResultCode.True;
                        res.ResultType = room == null ? AutoJoinResultType.Create : AutoJoinResultType.Join;
                        res.RoomId = Join(user, room ?? NewRoom(req.Name)).Id;
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "LeaveRoomReq":
                {
                    var res = new LeaveRoomRes { ResultCode = ResultCode.False };
                    res.Payload.Add(LeaveRoomReq.Parser.ParseFrom(body).Payload);
                    if (user?.Room != null)
                    {
                        res.ResultCode = ResultCode.True;
                        res.RoomId = user.Room.Id;
                        if (user.Room.Members.Count == 1) rooms.Remove(user.Room);
                        Leave(user);
                    }
                    Answer(conn, header, res);
                    break;
                }
                case "SnapshotReq":
                {
                    var res = new SnapshotRes();
                    res.Payload.Add(SnapshotReq.Parser.ParseFrom(body).Payload);
                    res.Payload.Add(new Payload { Command = "room", Data = ByteString.CopyFromUtf8(user?.Room?.Id ?? "") });
                    Answer(conn, header, res);
                    break;
                }
                case "MoveChannelReq":
                {
                    var req = MoveChannelReq.Parser.ParseFrom(body);
                    var res = new MoveChannelRes { ChannelId = req.ChannelId, ResultCode = ResultCode.False };
                    res.Payload.Add(req.Payload);
                    if (user != null && Channels.Contains(req.ChannelId))
                    {
                        res.ResultCode = ResultCode.True;
                        user.Channel = req.ChannelId;
                    }
                    Answer(conn, header, res);
                    break;
                }
                default:
                    conn.Send(Frame(header, body));
                    break;
            }
        }

        private Room NewRoom(string id)
        {
            var room = new Room { Id = id ?? "room-" + ++roomCount };
            rooms.Add(room);
            return room;
        }

        private static Room Join(User user, Room room)
        {
            if (user.Room != room)
            {
                Leave(user);
                room.Members.Add(user);
                user.Room = room;
            }
            return room;
        }

        private static void Leave(User user)
        {
            if (user.Room == null) return;
            user.Room.Members.Remove(user);
            user.Room = null;
        }

        private void Forget(User user)
        {
            Leave(user);
            users.Remove(user);
        }

        // Operator commands: each finds the connected user of that service and subid, and returns
        // false when there is none.
        private bool Operate(string service, string subid, Action<User> action)
        {
            lock (gate)
            {
                var user = users.FirstOrDefault(u => u.Conn != null && u.Service == service && u.Subid == subid);
                if (user != null) action(user);
                return user != null;
            }
        }

        public bool Logout(string service, string subid)
        {
            return Operate(service, subid, user => { Notify(user, new ForceLogoutNoti()); Forget(user); });
        }

        public bool Kick(string service, string subid)
        {
            return Operate(service, subid, user =>
            {
                Notify(user, new ForceLogoutNoti { ConnectionClose = true });
                Forget(user);
                // Closed a moment later, so that the client reads the notice before it sees the close.
                var conn = user.Conn;
                Task.Delay(1000).ContinueWith(_ => { lock (gate) conn.Close(); });
            });
        }

        public bool Evict(string service, string subid)
        {
            return Operate(service, subid, user => { Notify(user, new ForceLeaveRoomRecv { RoomId = user.Room?.Id ?? "" }); Leave(user); });
        }

        public bool Move(string service, string subid, string channel)
        {
            return Operate(service, subid, user => { Notify(user, new MoveChannelNoti { ChannelId = channel }); user.Channel = channel; });
        }
    }
}
