/*
 * Static hub that ties the client's single socket to the session and user agents. Socket
 * exceptions are put on a concurrent queue by Error and drained by DispatchError during
 * Dispatcher. Received bytes go into a shared PacketParser, and Receiver pulls them out and routes
 * each packet to the UserAgent matching its header, or else to the SessionAgent. SendPing paces
 * pings by a seconds clock, any incoming data resets the outstanding-pong count, and TimeoutCheck
 * compares that count with Connector.pingDisconnectCount. The action fields are hooks that default
 * to no-ops or to DefaultDisconnect. Clear resets authentication, the parser and the socket
 * together.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Tardis.Core.TardisModel;
using Tardis.Defines.Enums;
using Tardis.Interfaces;
using Tardis.Network.Message;

namespace Tardis.Network
{
    //서버로 request 메시지 전송
    //클라이언트 자체적으로 ping 진행
    // socket error, userconncet, socketdisconnect, dispatch message
    using SuperSocket.ClientEngine;
    using Tardis.Core.TardisModels;

    public class Communicator
    {
        /// <summary>
        /// Returns false when no socket has been created yet or after Clear has dropped it;
        /// otherwise it defers to the socket's own state.
        /// </summary>
        public static bool IsConnected()
        {
            if(socket == null)
            {
                return false;
            }
            return socket.IsConnected();
        }

        /// <summary>
        /// The logging hooks discard everything by default, so nothing is written until something
        /// in the assembly assigns them.
        /// </summary>
        internal static Action<LogLevel, string> logger = (level, s) => { return; };
        internal static Action<NetLogLevel, string> lvNetLogger = (level, log) => { return; };

        internal static Action<RequestObject> onTimeoutted = (ro) => { return; };
        /// <summary>
        /// By default a disconnect reason goes through InternalSocketClose, which marks users
        /// logged out and feeds a synthetic close packet to the session agent.
        /// </summary>
        internal static Action<string> onDisconnect = DefaultDisconnect;
        /// <summary>
        /// Forced disconnects reach the session with sequence 0 and the payload supplied by the
        /// caller.
        /// </summary>
        internal static Action<Payload> onForceDisconnect = (payload) => Connector.GetSession().OnForceDisconnect(0, payload);

        /// <summary>
        /// Per-tick work hooks run by Sender, Dispatcher, FlushNetworkQueue and TimeoutCheck; each
        /// does nothing until it is assigned.
        /// </summary>
        internal static Action senderAction = () => { return; };
        internal static Action dispatchAction = () => { return; };
        internal static Action flushNetworkQAction = () => { return; };
        internal static Action timeoutAction = () => { return; };

        //Send
        internal static int connect_seq = -1;
        /// <summary>
        /// Connect.Request decrements connect_seq, declared just above, before each attempt, so the
        /// first reported connect sequence is -2, then -3, and so on, always negative.
        /// </summary>
        internal static int packet_seq = 0;

        //recv - ping pong
        private static long lastSend = 0;

        /// <summary>
        /// Counts pings sent since data last arrived. SendPing increments it, while Receive resets
        /// it to 0 on any incoming bytes, not only pongs, and Clear also zeroes it. lastSend above
        /// holds the seconds timestamp of the last ping.
        /// </summary>
        internal static int expectPongCnt = 0;

        /// <summary>
        /// Reassembles stream bytes into packets; FlushNetworkQueue replaces it with a new
        /// instance, so partial data from a dropped connection is discarded.
        /// </summary>
        internal static PacketParser packetParser = new PacketParser();
        /// <summary>
        /// Set from the AuthenticationRes result code. Only True counts as authenticated, and that
        /// gates both ping sending and the ping timeout.
        /// </summary>
        public static Base.ResultCode _authenciateResult = Base.ResultCode.False;


        /// <summary>
        /// Only enqueues the exception; handling waits for DispatchError on the next Dispatcher
        /// call.
        /// </summary>
        internal static void Error(Exception e)
        {
            _exceptionQueue.Enqueue(e);
        }

        /// <summary>
        /// Drains queued exceptions in order. If the socket never finished connecting, the failure
        /// becomes a synthetic InternalConnect with Result false, so the session sees a failed
        /// connect. Otherwise it is treated as a dropped connection and passed to onDisconnect.
        /// </summary>
        internal static void DispatchError()
        {
            Exception e;
            while (_exceptionQueue.TryDequeue(out e))
            {
                logger(LogLevel.Error, "Socket Exception" + e.ToString());

                // With no socket, for example after Clear, it returns at once and any remaining
                // queued exceptions wait for the next call.
                if (socket == null)
                {
                    return;
                }

                //연결을 실패한 Error
                if (!socket.IsSocketConnectInit()) //Connect Error
                {
                    var reconnect = new Base.InternalConnect();
                    reconnect.Result = false;
                    Connector.GetSessionAgent().Receive(new TardisPacket(reconnect));
                }
                else
                {
                    onDisconnect(e.Message);
                }
            }
        }

        /// <summary>
        /// Requires both a live socket and a known user whose own login flag is set.
        /// </summary>
        public static bool IsLoggedIn(string serviceId, string userId)
        {
            if(!IsConnected())
                return false;

            var user = Connector.GetUser(serviceId, userId);
            if(user == null)
                return false;

            return user.IsLogind();
        }

        private static void DefaultDisconnect(string reason)
        {
            InternalSocketClose.Request(reason);
        }

        /// <summary>
        /// Handlers registered here take precedence over user and session routing in both Dispatch
        /// and Timeout; Init registers PingPong for the Pong command.
        /// </summary>
        private static TardisMessageHandler msgHandler = new TardisMessageHandler();

        /// <summary>
        /// The tables are cleared before adding, so a second Init does not throw on duplicate keys.
        /// Keys are message type names, and Timeout compares them against request command strings.
        /// </summary>
        internal static void Init()
        {
            SessionCommandsDict.Clear();
            SessionCommandsDict.Add(typeof(Base.InternalConnect).Name, SessionCommands.CONNECT);
            SessionCommandsDict.Add(typeof(Base.AuthenticationReq).Name, SessionCommands.AUTHENTICATE);
            SessionCommandsDict.Add(typeof(Base.GetChannelListReq).Name, SessionCommands.CHANNEL_LIST);
            SessionCommandsDict.Add(typeof(Base.GetChannelInfoReq).Name, SessionCommands.CHANNEL_INFO);

            UserCommandsDict.Clear();
            UserCommandsDict.Add(typeof(Base.LoginReq).Name, UserCommands.LOGIN);
            UserCommandsDict.Add(typeof(Base.CreateRoomReq).Name, UserCommands.CREATE_ROOM);
            UserCommandsDict.Add(typeof(Base.JoinRoomReq).Name, UserCommands.JOIN_ROOM);
            UserCommandsDict.Add(typeof(Base.AutoJoinRoomReq).Name, UserCommands.AUTOJOIN_ROOM);
            UserCommandsDict.Add(typeof(Base.NamedAutoJoinRoomReq).Name, UserCommands.NAMED_AUTOJOIN_ROOM);
            UserCommandsDict.Add(typeof(Base.LeaveRoomReq).Name, UserCommands.LEAVE_ROOM);
            UserCommandsDict.Add(typeof(Base.MoveChannelReq).Name, UserCommands.MOVE_CHANNEL);
            UserCommandsDict.Add(typeof(Base.SnapshotReq).Name, UserCommands.SNAPSHOT);
            UserCommandsDict.Add(typeof(Base.LogoutReq).Name, UserCommands.LOGOUT);

            msgHandler.AddHandler(Packet.GetMsgCmd<Base.Pong>(), new PingPong());
        }

        /// <summary>
        /// Retries and pings are written straight to the socket after their send time is restamped;
        /// any other request is only logged here. A socket exception passes its full text to
        /// onDisconnect, while any other exception passes only its message.
        /// </summary>
        internal static void SendRequestObject(ref RequestObject requestObject, bool isRetryPacket = false)
        {
            string currentCmd = requestObject.getCommand();
            try
            {
                if (requestObject != null)
                {
                    if (isRetryPacket)
                    {
                        lvNetLogger(NetLogLevel.LV1, "[RE:SEND] >> [service:" + requestObject.header.Service + "] [seq:" + requestObject.header.Seq + "] [msgName:" + requestObject.header.MsgName + "]");
                        requestObject.SetSendTimestamp();
                        socket.Send(requestObject.byteSend);
                    }
                    else
                    {
                        // Ping is matched case-insensitively through ToLower.
                        if (requestObject.header.MsgName.ToLower() == "ping")
                        {
                            lvNetLogger(NetLogLevel.LV4, "[SND] >> [msgName:" + requestObject.header.MsgName + "]");
                            requestObject.SetSendTimestamp();
                            socket.Send(requestObject.byteSend);
                        }
                        else
                        {
                            lvNetLogger(NetLogLevel.LV2, "[Registered] SendQueue.Enqueue [" + requestObject.header.MsgName + "]");
                        }
                    }
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                string errMsg = "recv not connected!!! : " + se.ToString();

                lvNetLogger(NetLogLevel.LV1, "[Send Error] SendQueue.Enqueue [" + currentCmd + ":" + errMsg + "]");
                onDisconnect(errMsg);
            }
            catch (Exception err)
            {
                string errMsg = "CommunicatorSendPacket exception: " + err.ToString();
                lvNetLogger(NetLogLevel.LV1, "[Send Error] SendQueue.Enqueue [" + currentCmd + ":" + errMsg + "]");
                onDisconnect(err.Message);
            }
        }

        /// <summary>
        /// Whole seconds since 1970-01-01 UTC, truncated by the long cast; for example, 90.9 s
        /// after the epoch gives 90.
        /// </summary>
        public static long UnixTimeNow()
        {
            var timeSpan = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0));
            return (long)timeSpan.TotalSeconds;
        }

        /// <summary>
        /// Runs only after authentication. With pingInterval 10 and lastSend 100, a call at 109
        /// does nothing, while a call at 110 sends, sets lastSend to 110 and raises expectPongCnt
        /// by one. Because lastSend starts at 0, the first authenticated call sends at once.
        /// </summary>
        internal static void SendPing()
        {
            if (IsAuthenticate())
            {
                //pingInterval이 0이면 보내지 않는다.
                if (Connector.pingInterval == 0)
                {
                    return;
                }

                var current = UnixTimeNow();
                if (current - lastSend >= Connector.pingInterval)
                {
                    PingPong.Send();
                    lastSend = current;
                    ++expectPongCnt;
                }
            }
        }

        public static bool IsAuthenticate()
        {
            if (_authenciateResult == Base.ResultCode.True)
                return true;
            else
                return false;
        }

        public static void Sender()
        {
            senderAction();
        }

        /// <summary>
        /// Any incoming bytes count as proof of life, so the pong counter resets before the bytes
        /// reach the parser; Receiver later pulls out the complete packets.
        /// </summary>
        public static void Receive(byte[] data, int offset, int count)
        {
            expectPongCnt = 0;
            packetParser.Receive(data, offset, count);
        }

        /// <summary>
        /// Drains every complete packet while connected. A null packet or header is logged and
        /// skipped rather than ending the loop.
        /// </summary>
        public static void Receiver()
        {
            if (IsConnected())
            {
                TardisPacket packet;

                while (packetParser.GetMessage(out packet))
                {
                    if (packet == null)
                    {
                        logger(LogLevel.Error, "Communicator.Receiver Error : packetParser.GetMessage() return null.");
                        continue;
                    }

                    Core.TardisModel.Header header = packet.getHeader();

                    if (header == null)
                    {
                        logger(LogLevel.Error, "Communicator.Receiver Error : tardisPacket.getHeader() return null.");
                        continue;
                    }

                    UserAgent user = Connector.GetUser(header.BaseHeader);

                    if (user != null)
                    {
                        user.Receive(packet);
                    }
                    else
                    {
                        SessionAgent sessionAgent = Connector.GetSession();
                        if (sessionAgent == null)
                        {
                            logger(LogLevel.Error, "Communicator.Receiver Error : Connector.GetSession() return null.");
                            continue;
                        }

                        sessionAgent.Receive(packet);
                    }
                }
            }
        }

        /// <summary>
        /// The dispatch hook runs first, and only then can queued socket errors raise a
        /// failed-connect result or a disconnect.
        /// </summary>
        public static void Dispatcher()
        {
            dispatchAction();
            DispatchError();
        }

        /// <summary>
        /// With pingDisconnectCount 3, the fourth unanswered ping makes expectPongCnt 4, and the
        /// next check calls Clear, which closes the socket without going through onDisconnect.
        /// </summary>
        public static void TimeoutCheck()
        {
            timeoutAction();

            if (IsAuthenticate())
            {
                if (expectPongCnt > Connector.pingDisconnectCount)
                {
                    lvNetLogger(NetLogLevel.LV1, "Ping Timeout Disconnect");
                    Clear();
                }
            }
        }

        /// <summary>
        /// Routing order is the registered message handler first, then the user matching the
        /// header, then the session.
        /// </summary>
        private static void Dispatch(string command, TardisPacket packet)
        {
            Base.Header header = packet.getHeader().BaseHeader;
            if(msgHandler.Contain(command))
            {
                msgHandler.Dispatch(command, packet);
                return;
            }

            var user = Connector.GetUser(header);

            if (user != null)
            {
                user.OnDispatch(packet);
                return;
            }

            var session = Connector.GetSession();
            session.OnDispatch(packet);
        }

        /// <summary>
        /// A packet whose base header is null is dropped without any callback.
        /// </summary>
        public static void CallHandler(TardisPacket packet)
        {
            Base.Header header = packet.getHeader().BaseHeader;
            string cmd = packet.getCommand();
            if (header != null)
            {
                Dispatch(cmd, packet);
            }
        }

        #region SessionCommands

        /// <summary>
        /// These tables map message type names to the enum values passed to OnTimeout, and Init
        /// fills them.
        /// </summary>
        private static Dictionary<string, SessionCommands> SessionCommandsDict = new Dictionary<string, SessionCommands>();
        private static Dictionary<string, UserCommands> UserCommandsDict = new Dictionary<string, UserCommands>();

        internal static bool IsUserCommand(string command)
        {
            return UserCommandsDict.ContainsKey(command);
        }

        /// <summary>
        /// Indexing throws KeyNotFoundException for an unknown command, so Timeout checks
        /// IsUserCommand first.
        /// </summary>
        internal static UserCommands GetUserCommand(string command)
        {
            return UserCommandsDict[command];
        }

        internal static bool IsSessionCommand(string command)
        {
            return SessionCommandsDict.ContainsKey(command);
        }

        internal static SessionCommands GetSessionCommand(string command)
        {
            // Like GetUserCommand, this throws for unknown names, so IsSessionCommand is checked
            // first.
            return SessionCommandsDict[command];
        }
        #endregion

        /// <summary>
        /// Uses the same precedence as Dispatch: handler, then user, then session. Known commands
        /// are reported by enum value, and anything else by its raw command string.
        /// </summary>
        public static void Timeout(RequestObject requestObject)
        {
            Base.Header header = requestObject.header;
            string command = requestObject.getCommand();
            var user = Connector.GetUser(header);

            if (msgHandler.Contain(command))
            {
                msgHandler.OnTimeout(requestObject);
                return;
            }

            if (user != null)
            {
                if(IsUserCommand(command))
                {
                    user.OnTimeout(header.Seq, GetUserCommand(command));
                } else
                {
                    user.OnTimeout(header.Seq, command);
                }
            } else
            {
                if(IsSessionCommand(command))
                {
                    Connector.GetSession().OnTimeout(header.Seq, GetSessionCommand(command));
                }
                else
                {
                    Connector.GetSession().OnTimeout(header.Seq, command);
                }
            }
        }

        /// <summary>
        /// After the flush hook runs, a fresh parser replaces the old one, discarding any partially
        /// received packet.
        /// </summary>
        public static void FlushNetworkQueue()
        {
            lvNetLogger(NetLogLevel.LV1, "FlushNetworkQueue");
            flushNetworkQAction();

            packetParser = new PacketParser();
        }

        /// <summary>
        /// The single socket, created by Connect.Request and set back to null by Clear.
        /// </summary>
        internal static TardisSocket socket = null;
        /// <summary>
        /// Resetting the authentication result stops SendPing and TimeoutCheck from acting on this
        /// connection. Queues are then flushed and the socket is closed; the exception queue is
        /// left as it is.
        /// </summary>
        internal static void Clear()
        {
            expectPongCnt = 0;
            _authenciateResult = Base.ResultCode.False;

            lvNetLogger(NetLogLevel.LV1, "Clear");
            FlushNetworkQueue();
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }
        }

        /// <summary>
        /// Concurrent, so Error can enqueue while DispatchError drains.
        /// </summary>
        private static ConcurrentQueue<Exception> _exceptionQueue = new ConcurrentQueue<Exception>();
    }
}
