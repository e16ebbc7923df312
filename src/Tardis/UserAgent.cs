using System;
using System.Collections.Generic;
using Google.Protobuf;

using Tardis.Defines.Enums;
using Tardis.Network.Message;

using Tardis.Core.TardisModel;

using Tardis.Interfaces;

using Base;

namespace Tardis
{
    /// <summary>
    /// 유저 인터페이스 객체.
    /// </summary>
    public class UserAgent : PacketDispatcher<UserAgent, IMessage>
    {
        internal static Action<LogLevel, string> logger = (LogLevel level, string s) => { };
        internal static Action<NetLogLevel, string> lvNetLogger = (NetLogLevel level, string log) => { };

        private string serviceId;
        private string subId;
        private string accountId;
        private string userId;
        private bool userIdChanged = false;
        private bool isLogin = false;

        /// <summary>
        /// 로그인 처리 완료 이벤트 핸들러.
        /// </summary>
        public delegate void DelOnLogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload Payload, bool isRelogin, string roomId, Payload roomPayload);

        public DelUserOnLogin onLoginListeners;
        public DelUserOnRelogin onReloginListeners;
        public DelUserOnAutoJoinRoom onAutoJoinRoomListeners;
        public DelUserOnCreateRoom onCreateRoomListeners;
        public DelUserOnJoinRoom onJoinRoomListeners;
        public DelUserOnNamedRoomJoin onNamedRoomJoinListeners;
        public DelUserOnLeaveRoom onLeaveRoomListeners;
        public DelUserOnForceLeaveRoom onForceLeaveRoomListeners;
        public DelUserOnMoveChannel onMoveChannelListeners;
        public DelUserOnSnapshot onSnapshotListeners;
        public DelUserOnForceLogout onForceLogoutListeners;
        public DelUserOnErrorCommand onErrorCommandListeners;
        public DelUserOnErrorCustomCommand onErrorCustomCommandListeners;
        public DelUserOnLogout onLogoutListeners;

        private object userData = null;
        private Core.TardisModel.PacketManager packetManager = new Core.TardisModel.PacketManager();
        private Dictionary<int, object> instantUserListener = new Dictionary<int, object>();

        public UserAgent()
        {
            AddListener<LoginRes>(new Login());
            AddListener<CreateRoomRes>(new CreateRoom());
            AddListener<JoinRoomRes>(new JoinRoom());
            AddListener<AutoJoinRoomRes>(new AutoJoinRoom());
            AddListener<LeaveRoomRes>(new LeaveRoom());
            AddListener<SnapshotRes>(new SnapShot());
            AddListener<MoveChannelRes> (new MoveChannel());
            AddListener<MoveChannelNoti> (new MoveChannelNotice());
            AddListener<NamedAutoJoinRoomRes> (new NamedAutoJoinRoom());
            AddListener<LogoutRes> (new Logout());
            AddListener<ForceLogoutNoti> (new ForceLogout());
            AddListener<ForceLeaveRoomRecv> (new ForceLeaveRoom());
        }

        internal void SetServiceId(string serviceId)
        {
            this.serviceId = serviceId;
        }

        internal void SetSubId(string subId)
        {
            if ( this.subId != subId ) {
                this.subId = subId;
                userIdChanged = true;
            }
        }

        internal void SetAccountId(string accountId)
        {
            if( this.accountId != accountId ) {
                this.accountId = accountId;
                userIdChanged = true;
            }
        }
        
        public void SetUserData(System.Object userData)
        {
            this.userData = userData;
        }

         ///<summary>
         /// 서비스 식별 아이디.
         ///</summary>
        public string GetServiceId()
        {
            return serviceId;
        }

        ///<summary>
        /// 서비스 내의 하위 식별 아이디.
        ///</summary>
        public string GetSubId()
        {
            return subId;
        }

        ///<summary>
        /// 계정 아이디.
        ///</summary>
        public string GetAccountId()
        {
            return accountId;
        }

        ///<summary>
        /// 유저 아이디.
        ///</summary>
        public string GetUserId()
        {
            if (userIdChanged) {
                if (subId.Length == 0) {
                    userId = accountId;
                } else {
                    userId = accountId + ":" + subId;
                }
                userIdChanged = false;
            }
            return userId;
        }

        public System.Object GetUserData()
        {
            return userData;
        }

        internal void AddInstantUserHandler (int prevSeq, object action)
        {
            if (Network.Communicator.packet_seq > prevSeq && action != null) {
                instantUserListener.Add(Network.Communicator.packet_seq, action);
            }
        }

        /// <summary>
        /// 메시지를 요청한다.
        /// </summary>
        /// <param name="packet">메시지</param>
        public void Request(Packet packet)
        {
            packet.SetServiceId(serviceId);
            packet.SetSubId(subId);
            Network.Communicator.lvNetLogger(NetLogLevel.LV3, "[UserAgent][Request][seq:"+Network.Communicator.packet_seq.ToString()+"][msg:"+packet.GetCommand()+"]");

            packetManager.Request(packet);
        }

        /// <summary>
        /// 메시지를 요청한다.
        /// </summary>
        /// <param name="packet">메시지</param>
        public void Request(Packet packet, Action<UserAgent, Packet> action)
        {
            int prevSeq = Network.Communicator.packet_seq;
            Request(packet);
            AddInstantUserHandler(prevSeq, action);
        }

        public void Request(List<Packet> packetList)
        {
            packetList.Sort();
            MultiMessage msg = new MultiMessage();
            msg.Payload.AddRange( PayloadConverter.convert(packetList) );
            Request(new Packet(msg));
        }

        /// <summary>
        /// 메시지를 전송한다.
        /// </summary>
        /// <param name="packet"></param>
        public void Send(Packet packet)
        {
            packet.SetServiceId(serviceId);
            packet.SetSubId(subId);
            Network.Communicator.lvNetLogger(NetLogLevel.LV3, "[UserAgent][Send][msg:" + packet.GetCommand() + "]");
            packetManager.Send(packet);
        }

        public void Send(List<Packet> packetList)
        {
            packetList.Sort();
            MultiMessage msg = new MultiMessage();
            msg.Payload.AddRange( PayloadConverter.convert(packetList) );
            Send(new Packet(msg));
        }

        /// <summary>
        /// 방을 생성한다.
        /// 처리 완료 시, {@link OnCreateRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="payload">입력 페이로드.</param>
        public void CreateRoom(Payload payload = null)
        {
            CreateRoom(GetServiceId(), payload);
        }

        /// <summary>
        /// 방을 생성한다.
        /// 처리 완료 시, {@link OnCreateRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="payload">입력 페이로드.</param>
        public void CreateRoom(string gameId, Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("{0},{1} [CreateRoom][Request] Called", GetServiceId(), GetUserId()));

            if (payload == null) { payload = new Payload(); }

            Base.CreateRoomReq req = new Base.CreateRoomReq();
            req.GameId = gameId;
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 방을 생성한다.
        /// 처리 완료 시, {@link OnCreateRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onCreateRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void CreateRoom(DelUserOnCreateRoom onCreateRoom, Payload payload = null)
        {
            CreateRoom(onCreateRoom, GetServiceId(), payload);
        }

        /// <summary>
        /// 방을 생성한다.
        /// 처리 완료 시, {@link OnCreateRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onCreateRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="payload">입력 페이로드.</param>
        public void CreateRoom(DelUserOnCreateRoom onCreateRoom, string gameId, Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            CreateRoom(gameId, payload);
            AddInstantUserHandler(prevSeq, onCreateRoom);
        }

        /// <summary>
        /// 방을 벗어난다.
        /// 처리 완료 시, {@link OnLeaveRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="payload">입력 페이로드.</param>
        public void LeaveRoom(Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("{0},{1} [LeaveRoom][Request] Called", GetServiceId(), GetUserId()));

            if (payload == null) { payload = new Payload(); }

            LeaveRoomReq req = new LeaveRoomReq();
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 방을 벗어난다.
        /// 처리 완료 시, {@link OnLeaveRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onLeaveRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void LeaveRoom(DelUserOnLeaveRoom onLeaveRoom,  Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            LeaveRoom(payload);
            AddInstantUserHandler(prevSeq, onLeaveRoom);
        }

        /// <summary>
        /// 로그인 중인지 검사한다.
        /// </summary>
        /// <returns>로그인 여부.</returns>
        public bool IsLogind()
        {
            return isLogin;
        }

        /// <summary>
        /// 방번호에 따른 순차 방번호 접속을 요청한다.
        /// 처리 완료 시, {@link OnAutoJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="payload">입력 페이로드.</param>
        /// <param name="isCreateRoomIfNotJoinRoom">접속할 수 있는 방이 없을 경우 방을 자동 생성할지에 대한 여부</param>
        public void AutoJoinRoom(bool isCreateRoomIfNotJoinRoom, Payload payload = null)
        {
            AutoJoinRoom(isCreateRoomIfNotJoinRoom, GetServiceId(), payload);
        }

        /// <summary>
        /// 방번호에 따른 순차 방번호 접속을 요청한다.
        /// 처리 완료 시, {@link OnAutoJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="payload">입력 페이로드.</param>
        /// <param name="isCreateRoomIfNotJoinRoom">접속할 수 있는 방이 없을 경우 방을 자동 생성할지에 대한 여부</param>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        public void AutoJoinRoom(bool isCreateRoomIfNotJoinRoom, string gameId, Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("{0},{1} [AutoJoinRoom][Request][{2}] Called", GetServiceId(), GetUserId(), isCreateRoomIfNotJoinRoom));

            if (payload == null) { payload = new Payload(); }

            AutoJoinRoomReq req = new AutoJoinRoomReq();
            req.Create = isCreateRoomIfNotJoinRoom;
            req.GameId = gameId;
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 방번호에 따른 순차 방번호 접속을 요청한다.
        /// 처리 완료 시, {@link OnAutoJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onAutoJoinRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="isCreateRoomIfNotJoinRoom">접속할 수 있는 방이 없을 경우 방을 자동 생성할지에 대한 여부</param>
        /// <param name="payload">입력 페이로드.</param>
        public void AutoJoinRoom(DelUserOnAutoJoinRoom onAutoJoinRoom, bool isCreateRoomIfNotJoinRoom, Payload payload = null)
        {
            AutoJoinRoom(onAutoJoinRoom, isCreateRoomIfNotJoinRoom, GetServiceId(), payload);
        }

        /// <summary>
        /// 방번호에 따른 순차 방번호 접속을 요청한다.
        /// 처리 완료 시, {@link OnAutoJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onAutoJoinRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="isCreateRoomIfNotJoinRoom">접속할 수 있는 방이 없을 경우 방을 자동 생성할지에 대한 여부</param>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="payload">입력 페이로드.</param>
        public void AutoJoinRoom(DelUserOnAutoJoinRoom onAutoJoinRoom, bool isCreateRoomIfNotJoinRoom, string gameId, Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            AutoJoinRoom(isCreateRoomIfNotJoinRoom, gameId, payload);
            AddInstantUserHandler(prevSeq, onAutoJoinRoom);
        }

        /// <summary>
        /// 이름을 가진 방으로 접속을 요청한다.
        /// 선행조건으로 @{link {Communicator}}에서 방의 이름이 생성되는 정책인 @{link NamedRoomCreationPolicy}의 정책이 @{link NamedRoomCreationGuarantee} 또는 @{link NamedRoomCreationBest}인 상태이어야 한다.
        /// 처리 완료 시, {@link OnNamedRoomJoin} 이벤트가 전송된다.
        /// </summary>
        /// <param name="roomName">접속하고자 하는 방의 이름</param>
        /// <param name="payload">입력 페이로드.</param>
        public void NamedRoomJoin(string roomName, Payload payload = null)
        {
            NamedRoomJoin(GetServiceId(), roomName, payload);
        }

        /// <summary>
        /// 이름을 가진 방으로 접속을 요청한다.
        /// 선행조건으로 @{link {Communicator}}에서 방의 이름이 생성되는 정책인 @{link NamedRoomCreationPolicy}의 정책이 @{link NamedRoomCreationGuarantee} 또는 @{link NamedRoomCreationBest}인 상태이어야 한다.
        /// 처리 완료 시, {@link OnNamedRoomJoin} 이벤트가 전송된다.
        /// </summary>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="roomName">접속하고자 하는 방의 이름</param>
        /// <param name="payload">입력 페이로드.</param>
        public void NamedRoomJoin(string gameId, string roomName, Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("{0},{1} [NamedAutoJoinRoom][Request] Called", GetServiceId(), GetUserId()));
            
            if (payload == null) { payload = new Payload(); }

            NamedAutoJoinRoomReq req = new NamedAutoJoinRoomReq();
            req.GameId = gameId;
            req.Name = roomName;
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 이름을 가진 방으로 접속을 요청한다.
        /// 선행조건으로 @{link {Communicator}}에서 방의 이름이 생성되는 정책인 @{link NamedRoomCreationPolicy}의 정책이 @{link NamedRoomCreationGuarantee} 또는 @{link NamedRoomCreationBest}인 상태이어야 한다.
        /// 처리 완료 시, {@link OnNamedRoomJoin} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onNamedRoomJoin">처리 완료 이벤트 핸들러.</param>
        /// <param name="roomName">접속하고자 하는 방의 이름</param>
        /// <param name="payload">입력 페이로드.</param>
        public void NamedRoomJoin(DelUserOnNamedRoomJoin onNamedRoomJoin, string roomName, Payload payload = null)
        {
            NamedRoomJoin(onNamedRoomJoin, GetServiceId(), roomName, payload);
        }

        /// <summary>
        /// 이름을 가진 방으로 접속을 요청한다.
        /// 선행조건으로 @{link {Communicator}}에서 방의 이름이 생성되는 정책인 @{link NamedRoomCreationPolicy}의 정책이 @{link NamedRoomCreationGuarantee} 또는 @{link NamedRoomCreationBest}인 상태이어야 한다.
        /// 처리 완료 시, {@link OnNamedRoomJoin} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onNamedRoomJoin">처리 완료 이벤트 핸들러.</param>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="roomName">접속하고자 하는 방의 이름</param>
        /// <param name="payload">입력 페이로드.</param>
        public void NamedRoomJoin(DelUserOnNamedRoomJoin onNamedRoomJoin, string gameId, string roomName, Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            NamedRoomJoin(gameId, roomName, payload);
            AddInstantUserHandler(prevSeq, onNamedRoomJoin);
        }

        /// <summary>
        /// 특정 방식별로 지정된 방으로 접속을 요청한다.
        /// 처리 완료 시, {@link OnJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="roomId">접속할 방의 식별자.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void JoinRoom(string roomId, Payload payload = null)
        {
            JoinRoom(GetServiceId(), roomId, payload);
        }

        /// <summary>
        /// 특정 방식별로 지정된 방으로 접속을 요청한다.
        /// 처리 완료 시, {@link OnJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="roomId">접속할 방의 식별자.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void JoinRoom(string gameId, string roomId, Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("{0},{1} [JoinRoom][Request] Called", GetServiceId(), GetUserId()));

            if (payload == null) { payload = new Payload(); }

            Base.JoinRoomReq req  = new Base.JoinRoomReq();
            req.GameId = gameId;
            req.RoomId = roomId;
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 특정 방식별로 지정된 방으로 접속을 요청한다.
        /// 처리 완료 시, {@link OnJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onJoinRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="roomId">접속할 방의 식별자.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void JoinRoom(DelUserOnJoinRoom onJoinRoom, string roomId, Payload payload = null)
        {
            JoinRoom(onJoinRoom, GetServiceId(), roomId, payload);
        }

        /// <summary>
        /// 특정 방식별로 지정된 방으로 접속을 요청한다.
        /// 처리 완료 시, {@link OnJoinRoom} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onJoinRoom">처리 완료 이벤트 핸들러.</param>
        /// <param name="gameId">방이 생성될 게임 식별 아이디.(일반적으로 클라이언트는 알 수 없으므로 null을 입력하여 서버 설정에 연동 하도록 한다.)</param>
        /// <param name="roomId">접속할 방의 식별자.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void JoinRoom(DelUserOnJoinRoom onJoinRoom, string gameId, string roomId, Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            JoinRoom(gameId, roomId, payload);
            AddInstantUserHandler(prevSeq, onJoinRoom);
        }

        /// <summary>
        /// 유저의 현재 참여 정보를 가져온다.
        /// 처리 완료 시, {@link OnSnapshot} 이벤트가 전송된다.
        /// </summary>
        /// <param name="payload">입력 페이로드. 답으로 전달되는 페이로드에 함께 전달된다.</param>
        public void Snapshot(Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, "[Snapshot][Request] Called");

            if (payload == null) { payload = new Payload(); }

            SnapshotReq req = new SnapshotReq();
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 유저의 현재 참여 정보를 가져온다.
        /// 처리 완료 시, {@link OnSnapshot} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onSnapshot">처리 완료 이벤트 핸들러.</param>
        /// <param name="payload">입력 페이로드. 답으로 전달되는 페이로드에 함께 전달된다.</param>
        public void Snapshot(DelUserOnSnapshot onSnapshot, Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            Snapshot(payload);
            AddInstantUserHandler(prevSeq, onSnapshot);
        }

        /// <summary>
        /// 채널을 변경을 요청한다.
        /// 다른 채널로 변경 후 방과 관계 없는 메시지는 싱크되지 않는다.
        /// 처리 완료 시, {@link OnMoveChannel} 이벤트가 전송된다.
        /// </summary>
        /// <param name="channelId">이동하고자 하는 채널의 식별자.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void MoveChannel(string channelId, Payload payload = null)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, "[MoveChannel][Request] Called");

            if (payload == null) { payload = new Payload(); }

            MoveChannelReq req = new MoveChannelReq();
            req.ChannelId = channelId;
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 채널을 변경을 요청한다.
        /// 다른 채널로 변경 후 방과 관계 없는 메시지는 싱크되지 않는다.
        /// 처리 완료 시, {@link OnMoveChannel} 이벤트가 전송된다.
        /// </summary>
        /// <param name="onMoveChannel">처리 완료 이벤트 핸들러.</param>
        /// <param name="channelId">이동하고자 하는 채널의 식별자.</param>
        /// <param name="payload">입력 페이로드.</param>
        public void MoveChannel(DelUserOnMoveChannel onMoveChannel, string channelId, Payload payload = null)
        {
            int prevSeq = Network.Communicator.packet_seq;
            MoveChannel(channelId, payload);
            AddInstantUserHandler(prevSeq, onMoveChannel);
        }

        /// <summary>
        /// 로그인을 요청한다.
        /// 처리 완료 시, {@link OnLogin} 이벤트가 전송된다.
        /// 이벤트 시점 이전에 로비를 포함한 정보 동기화 처리가 완료된다.
        /// </summary>
        /// <param name="payload">입력 페이로드</param>
        /// <param name="channelId">로그인과 동시에 채널 이동 요청을 위한 채널 식별자.</param>
        /// <param name="lobbyId">로그인과 동시에 로비 이동 요청을 위한 로비 식별자.</param>
        public void Login(Payload payload = null, string channelId = "", string lobbyId = "")
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, "[Login][Request] Called");

            if (payload == null) { payload = new Payload(); }

            LoginReq req = new LoginReq();
            req.Id = subId;
            req.ChannelId = channelId;
            req.NodeId = lobbyId;
            req.Payload.Add( PayloadConverter.convert(payload.values()) );
            Request(new Packet(req));
        }

        /// <summary>
        /// 로그인을 요청한다.
        /// 처리 완료 시, {@link OnLogin} 이벤트가 전송된다.
        /// 이벤트 시점 이전에 로비를 포함한 정보 동기화 처리가 완료된다.
        /// </summary>
        /// <param name="onLogin">처리 완료 이벤트 핸들러.</param>
        /// <param name="payload">입력 페이로드</param>
        /// <param name="channelId">로그인과 동시에 채널 이동 요청을 위한 채널 식별자.</param>
        /// <param name="lobbyId">로그인과 동시에 로비 이동 요청을 위한 로비 식별자.</param>
        public void Login(DelOnLogin onLogin, Payload payload = null, string channelId = "", string lobbyId = "")
        {
            int prevSeq = Network.Communicator.packet_seq;
            Login(payload, channelId, lobbyId);
            AddInstantUserHandler(prevSeq, onLogin);
        }

        internal void SetLogin(bool isLogined)
        {
            isLogin = isLogined;
        }

        /// <summary>
        /// 로그아웃을 요청한다.
        /// 처리 완료 시, {@link OnLogout} 이벤트가 전송된다.
        /// 이벤트 시점 이전에 독립된 유저의 세이브된 데이터만 남고 엔진 측의 메모리에는 로딩된 정보가 파괴 된다.
        /// </summary>
        public void Logout()
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, "[Logout][Request] Called");

            LogoutReq req = new LogoutReq();
            req.Id = subId;
            Request(new Packet(req));
        }

        /// <summary>
        /// 로그아웃을 요청한다.
        /// 처리 완료 시, {@link OnLogout} 이벤트가 전송된다.
        /// 이벤트 시점 이전에 독립된 유저의 세이브된 데이터만 남고 엔진 측의 메모리에는 로딩된 정보가 파괴 된다.
        /// </summary>
        /// <param name="onLogout">처리 완료 이벤트 핸들러.</param>
        public void Logout(DelUserOnLogout onLogout)
        {
            int prevSeq = Network.Communicator.packet_seq;
            Logout();
            AddInstantUserHandler(prevSeq, onLogout);
        }

        internal void Receive (TardisPacket tardisPacket)
        {
            packetManager.Receive(tardisPacket);
        }

        internal PacketManager GetPacketManager()
        {
            return packetManager;
        }

        /// <summary>
        /// 큐 상황을 처리한다.
        /// </summary>
        public void FlushQueue()
        {
            packetManager.FlushQueue();
        }

        /// <summary>
        /// 유저의 이벤트를 받는 리스너를 등록한다.
        /// </summary>
        /// <param name="listener">유저의 이벤트를 받는 리스너.</param>
        public void AddUserListener (IUserListener listener)
        {
            onLoginListeners += listener.OnLogin;
            onReloginListeners += listener.OnRelogin;
            onAutoJoinRoomListeners += listener.OnAutoJoinRoom;
            onCreateRoomListeners += listener.OnCreateRoom;
            onJoinRoomListeners += listener.OnJoinRoom;
            onNamedRoomJoinListeners += listener.OnNamedRoomJoin;
            onLeaveRoomListeners += listener.OnLeaveRoom;
            onForceLeaveRoomListeners += listener.OnForceLeaveRoom;
            onMoveChannelListeners += listener.OnMoveChannel;
            onSnapshotListeners += listener.OnSnapshot;
            onForceLogoutListeners += listener.OnForceLogout;
            onErrorCommandListeners += ((IUserOnErrorCommand)listener).OnError;
            onErrorCustomCommandListeners += ((IUserOnErrorCustomCommand)listener).OnError;
            onLogoutListeners += listener.OnLogout;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.AddUserListener]"));
        }
        /// <summary>
        /// 유저의 상태 변경 통지 이벤트를 받는 리스너를 등록한다.
        /// </summary>
        /// <param name="listener">유저의 상태 변경 통지 이벤트를 받는 리스너.</param>
        public void AddUserNotificationListener (IUserNotificationListener listener)
        {
            onForceLeaveRoomListeners += listener.OnForceLeaveRoom;
            onForceLogoutListeners += listener.OnForceLogout;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.AddUserNotificationListener]"));

        }
        /// <summary>
        /// 유저의 에러 통지 이벤트를 받는 리스너를 등록한다.
        /// </summary>
        /// <param name="listener">유저의 에러 통지 이벤트를 받는 리스너.</param>
        public void AddUserErrorListener (IUserOnErrorCommand listener)
        {
            onErrorCommandListeners += listener.OnError;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.AddUserErrorListener]"));
        }

        /// <summary>
        /// 유저의 에러 통지 이벤트를 받는 리스너를 등록한다.
        /// </summary>
        /// <param name="listener">유저의 에러 통지 이벤트를 받는 리스너.</param>
        public void AddUserErrorListener (IUserOnErrorCustomCommand listener)
        {
            onErrorCustomCommandListeners += listener.OnError;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.AddUserErrorListener]"));
        }

        /// <summary>
        /// 유저의 이벤트를 받는 리스너를 제거한다.
        /// </summary>
        /// <param name="listener">유저의 이벤트를 받는 리스너.</param>
        public void RemoveUserListener (IUserListener listener)
        {
            onLoginListeners -= listener.OnLogin;
            onReloginListeners -= listener.OnRelogin;
            onAutoJoinRoomListeners -= listener.OnAutoJoinRoom;
            onCreateRoomListeners -= listener.OnCreateRoom;
            onJoinRoomListeners -= listener.OnJoinRoom;
            onNamedRoomJoinListeners -= listener.OnNamedRoomJoin;
            onLeaveRoomListeners -= listener.OnLeaveRoom;
            onForceLeaveRoomListeners -= listener.OnForceLeaveRoom;
            onMoveChannelListeners -= listener.OnMoveChannel;
            onSnapshotListeners -= listener.OnSnapshot;
            onForceLogoutListeners -= listener.OnForceLogout;
            onErrorCommandListeners -= ((IUserOnErrorCommand)listener).OnError;
            onErrorCustomCommandListeners -= ((IUserOnErrorCustomCommand)listener).OnError;
            onLogoutListeners -= listener.OnLogout;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.RemoveUserListener]"));
        }
        /// <summary>
        /// 유저의 상태 변경 통지 이벤트를 받는 리스너를 제거한다.
        /// </summary>
        /// <param name="listener">유저의 상태 변경 통지 이벤트를 받는 리스너. </param>
        public void RemoveUserNotificationListener (IUserNotificationListener listener)
        {
            onForceLeaveRoomListeners -= listener.OnForceLeaveRoom;
            onForceLogoutListeners -= listener.OnForceLogout;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.RemoveUserNotificationListener]"));
        }
        /// <summary>
        /// 유저의 에러 통지 이벤트를 받는 리스너를 제거한다.
        /// </summary>
        /// <param name="listener">유저의 에러 통지 이벤트를 받는 리스너. </param>
        public void RemoveSessionErrorListener (IUserOnErrorCommand listener)
        {
            onErrorCommandListeners -= listener.OnError;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.RemoveSessionErrorListener]"));
        }

        /// <summary>
        /// 유저의 에러 통지 이벤트를 받는 리스너를 제거한다.
        /// </summary>
        /// <param name="listener">유저의 에러 통지 이벤트를 받는 리스너. </param>
        public void RemoveSessionErrorListener (IUserOnErrorCustomCommand listener)
        {
            onErrorCustomCommandListeners -= listener.OnError;
            Network.Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[UserAgent.RemoveSessionErrorListener]"));
        }

        internal void OnLogin(int seq, LoginResultType result, string serviceId, string channelId, Payload payload)
        {
            if (onLoginListeners != null) { onLoginListeners(this, result, serviceId, channelId, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelOnLogin handler = instantUserListener[seq] as DelOnLogin;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, serviceId, channelId, payload, false, "", null); }
            }
        }

        internal void OnRelogin(int seq, LoginResultType result, string serviceId, string channelId, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload)
        {
            if (onReloginListeners != null) { onReloginListeners(this, result, serviceId, channelId, payload, isRejoinedRoom, roomId, roomPayload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelOnLogin handler = instantUserListener[seq] as DelOnLogin;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, serviceId, channelId, payload, true, roomId, roomPayload); }
            }
        }

        internal void OnAutoJoinRoom(int seq, AutoJoinRoomResultType result, string roomId, Payload payload)
        {
            if (onAutoJoinRoomListeners != null) { onAutoJoinRoomListeners(this, result, roomId, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnAutoJoinRoom handler = instantUserListener[seq] as DelUserOnAutoJoinRoom;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, roomId, payload); }
            }
        }

        internal void OnCreateRoom(int seq, bool result, string roomId, Payload payload)
        {
            if (onCreateRoomListeners != null) { onCreateRoomListeners(this, result, roomId, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnCreateRoom handler = instantUserListener[seq] as DelUserOnCreateRoom;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, roomId, payload); }
            }
        }

        internal void OnJoinRoom(int seq, bool result, string roomId, Payload payload)
        {
            if (onJoinRoomListeners != null) { onJoinRoomListeners(this, result, roomId, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnJoinRoom handler = instantUserListener[seq] as DelUserOnJoinRoom;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, roomId, payload); }
            }
        }

        internal void OnNamedRoomJoin(int seq, bool result, string roomName, Payload payload)
        {
            if (onNamedRoomJoinListeners != null) { onNamedRoomJoinListeners(this, result, roomName, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnNamedRoomJoin handler = instantUserListener[seq] as DelUserOnNamedRoomJoin;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, roomName, payload); }
            }
        }

        internal void OnLeaveRoom(int seq, bool result, string roomId, Payload payload)
        {
            if (onLeaveRoomListeners != null) { onLeaveRoomListeners(this, result, roomId, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnLeaveRoom handler = instantUserListener[seq] as DelUserOnLeaveRoom;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, roomId, payload); }
            }
        }

        internal void OnForceLeaveRoom(int seq, string roomId, Payload payload)
        {
            if (onForceLeaveRoomListeners != null) { onForceLeaveRoomListeners(this, roomId, payload); }
        }

        internal void OnMoveChannel(int seq, bool result, Payload payload)
        {
            if (onMoveChannelListeners != null) { onMoveChannelListeners(this, result, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnMoveChannel handler = instantUserListener[seq] as DelUserOnMoveChannel;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, payload); }
            }
        }
        
        internal void OnSnapshot(int seq, bool result, Payload payload)
        {
            if (onSnapshotListeners != null) { onSnapshotListeners(this, result, payload); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnSnapshot handler = instantUserListener[seq] as DelUserOnSnapshot;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result, payload); }
            }
        }

        internal void OnForceLogout(int seq, Payload payload)
        {
            if (onForceLogoutListeners != null) { onForceLogoutListeners(this, payload); }
        }

        internal void OnError(ErrorCode errorCode, UserCommands command)
        {
            if (onErrorCommandListeners != null) { onErrorCommandListeners(this, errorCode, command); }
        }

        internal void OnTimeout(int seq, UserCommands command)
        {
            if (onErrorCommandListeners != null) { onErrorCommandListeners(this, ErrorCode.TIMEOUT, command); }

            if (instantUserListener.ContainsKey(seq)) {
                instantUserListener.Remove(seq);
            }
        }

        internal void OnTimeout(int seq, string msgName)
        {
            if (onErrorCustomCommandListeners != null) { onErrorCustomCommandListeners(this, ErrorCode.TIMEOUT, msgName); }

            if (instantUserListener.ContainsKey(seq)) {
                instantUserListener.Remove(seq);
            }
        }

        internal void OnLogout(int seq, bool result)
        {
            if (onLogoutListeners != null) { onLogoutListeners(this, result); }

            if (instantUserListener.ContainsKey(seq)) {
                DelUserOnLogout handler = instantUserListener[seq] as DelUserOnLogout;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, result); }
            }
        }

        ///<summary>
        /// 매개 변수로 전달 된 타입의 Protobuf IMessage의 인스턴스를 얻는다.
        /// 클래스를 @param type 이라고 전달할 때 TardisProtobuf.V1.Login.Request.Types.Request()와 같은 것.
        /// Protobuf 클래스에 다음 항목이 생성되어 있어야 합니다.
        /// <code>
        /// public static pb::MessageParser {@literal <Request>} Parser { get { return _parser; } }
        /// </code>
        ///</summary>
        public override IMessage Parse(Type type, Packet packet)
        {
            return ((MessageParser)type.GetProperty("Parser").GetValue(null, null)).ParseFrom(packet.isCompress() ? packet.decompress().GetBytes() : packet.GetBytes());
        }

        internal void OnDispatch(TardisPacket packet)
        {
            if (MultiDispatch(packet) == false) {
                SingleDispatch(packet);
            }
        }

        private void SingleDispatch(TardisPacket packet)
        {
            Network.Communicator.lvNetLogger(NetLogLevel.LV3, "[UserAgent][SingleDispatch][seq:" + packet.getHeader().BaseHeader.Seq.ToString() + "][msg:" + packet.getCommand() + "]");
            Dispatch(this, packet);

            int seq = packet.getHeader().BaseHeader.Seq;
            if (instantUserListener.ContainsKey(seq)) {
                Action<UserAgent, Packet> handler = instantUserListener[seq] as Action<UserAgent, Packet>;
                instantUserListener.Remove(seq);
                if (handler != null) { handler(this, packet.getPacket()); }
            }
        }

        private bool MultiDispatch(TardisPacket packet)
        {
            if (packet.getCommand().Equals(typeof(MultiMessage).Name) == false) {
                return false;
            }
            
            Packet msgPacket = packet.getPacket();
            MultiMessage multimsg = MultiMessage.Parser.ParseFrom(msgPacket.decompress().GetBytes());
            if (multimsg.Reply != null) {
                Network.Communicator.lvNetLogger(NetLogLevel.LV3, string.Format("[UserAgent][MultiDispatch][seq:{0}][msg:{1}]", packet.getHeader().BaseHeader.Seq.ToString(), multimsg.Reply.Command));
            }

            List<Packet> packetList = (List<Packet>)PayloadConverter.convert(multimsg.Payload);
            packetList.Sort();
            foreach (Packet elem in packetList) {
                SingleDispatch(new TardisPacket(new Core.TardisModel.Header(elem.GetCommand()), elem));
            }

            if (multimsg.Reply != null) {
                SingleDispatch(new TardisPacket(new Core.TardisModel.Header(new Base.Header { MsgName = multimsg.Reply.Command, Seq = packet.getHeader().BaseHeader.Seq }), PayloadConverter.convert(multimsg.Reply)));
            }

            return true;
        }
    }
}
