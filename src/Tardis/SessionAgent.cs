/*
 * Wraps the client session: requests and sends go out through a PacketManager, and incoming
 * packets return through OnDispatch to the handlers registered in the constructor. Results reach
 * callers two ways: multicast delegates added with the Add...Listener methods, and one-shot
 * callbacks stored under the sequence number Communicator gave the request. Each On... method
 * fires the multicast delegate first and the one-shot callback second, removing the callback so it
 * runs at most once. Disconnect callbacks use a FIFO queue instead of sequence keys.
 */
using Base;
using Tardis.Core.TardisModel;
using Tardis.Defines.Enums;
using Tardis.Network;
using Tardis.Network.Message;
using System.Collections;
using System;
using System.Collections.Generic;

namespace Tardis
{
	/// <summary>
	/// Session Agent
	/// </summary>
	public class SessionAgent : PacketDispatcher<SessionAgent, Google.Protobuf.IMessage>
	{
		// session
		private string accountId;
		/// <summary>
		/// These multicast delegates stay null until the first listener is added, so every On...
		/// method checks for null before invoking them; each one calls all of its subscribers.
		/// </summary>
		public DelSessionOnConnect onConnectListeners = null;
		public DelSessionOnAuthentication onAuthenticationListeners = null;
		public DelSessionOnChannelList onChannelListListeners = null;
		public DelSessionOnChannelInfo onChannelInfoListeners = null;
		public DelSessionOnDisconnect onDisconnectListeners = null;
		public DelSessionOnForceDisconnect onForceDisconnectListeners = null;
		public DelSessionOnErrorCommand onErrorCommandListeners = null;
		public DelSessionOnErrorCustomCommand onErrorCustomCommandListeners = null;

		// packet manager
		private PacketManager packetManager = new PacketManager();
		/// <summary>
		/// One-shot callbacks keyed by request sequence number, or by connect_seq for connects.
		/// Values are stored as object because each request kind uses a different delegate type;
		/// readers cast back with as, so an entry of the wrong type is removed without being
		/// called.
		/// </summary>
		private Dictionary<int, object> instantSessionListeners = new Dictionary<int, object>();
		private Dictionary<int, Action<SessionAgent, Packet>> instantSessionCmdListeners = new Dictionary<int, Action<SessionAgent, Packet>>();
		/// <summary>
		/// Not keyed by sequence; OnDisconnect dequeues at most one of these per disconnect event,
		/// oldest first.
		/// </summary>
		private Queue<DelSessionOnDisconnect> instantSessionOnDisconnectListeners = new Queue<DelSessionOnDisconnect>();

		/// <summary>
		/// Registers one handler object per response message type with the inherited dispatcher:
		/// connect, authentication, socket close, channel list and channel info.
		/// </summary>
		public SessionAgent()
		{
			AddListener<InternalConnect>(new Tardis.Network.Message.Connect());
			AddListener<AuthenticationRes>(new Authentication());
			AddListener<Base.InternalSocketClose>(new Tardis.Network.Message.InternalSocketClose());
			AddListener<GetChannelListRes>(new Tardis.Network.Message.GetChannelList());
			AddListener<GetChannelInfoRes>(new Tardis.Network.Message.GetChannelInfo());
		}

		public string GetAccountId()
		{
			return this.accountId;
		}
		internal void SetAccountId(string accountId)
		{
			this.accountId = accountId;
		}

		#region Receive-Request-Send

		internal void Receive(TardisPacket tardisPacket)
		{
			packetManager.Receive(tardisPacket);
		}

		public void Request(Packet packet)
		{
			Communicator.lvNetLogger(NetLogLevel.LV3, "[SessionAgent][Request][seq:" + Communicator.packet_seq + "][msg:" + packet.GetCommand() + "]");
			packetManager.Request(packet);
		}

		/// <summary>
		/// The sequence is read before the request so AddInstantSessionListener can tell whether
		/// the request took a new number; e.g. packet_seq 7 before and 8 after stores onReceive
		/// under 8, and OnDispatch calls it when a packet with header seq 8 arrives.
		/// </summary>
		public void Request(Packet packet, Action<SessionAgent, Packet> onReceive)
		{
			int prevSeq = Communicator.packet_seq;
			packetManager.Request(packet);
			AddInstantSessionListener(prevSeq, onReceive);
		}

		public void Send(Packet packet)
		{
			// Ping traffic is not logged; the command is lowercased first, so "PING" or "Ping" is
			// skipped as well.
			if (packet.GetCommand().ToLower() != "ping")
			{
				Communicator.lvNetLogger(NetLogLevel.LV3, "[SessionAgent][Send][msg:" + packet.GetCommand() + "]");
			}
			packetManager.Send(packet);
		}

		public void FlushQueue()
		{
			packetManager.FlushQueue();
		}
		#endregion Receive-Request-Send

		#region Add-Remove Listner

		/// <summary>
		/// Stores the action only when packet_seq moved past prevSeq and the action is not null;
		/// otherwise the callback is dropped and never runs. The key is the current packet_seq, so
		/// Dictionary.Add throws if a callback is already stored under that number.
		/// </summary>
		internal void AddInstantSessionListener(int prevSeq, object action)
		{
			if (Communicator.packet_seq > prevSeq && action != null)
			{
				this.instantSessionListeners.Add(Communicator.packet_seq, action);
			}
		}
		/// <summary>
		/// The listener must also implement ISessionOnErrorCommand and
		/// ISessionOnErrorCustomCommand; otherwise a cast throws InvalidCastException after the
		/// earlier delegates are already subscribed.
		/// </summary>
		public void AddSessionListener(ISessionListener listener)
		{
			this.onConnectListeners += listener.OnConnect;
			this.onAuthenticationListeners += listener.OnAuthentication;
			this.onChannelListListeners += listener.OnChannelList;
			this.onChannelInfoListeners += listener.OnChannelInfo;
			this.onDisconnectListeners += listener.OnDisconnect;
			this.onForceDisconnectListeners += listener.OnForceDisconnect;
			this.onErrorCommandListeners += ((ISessionOnErrorCommand)listener).OnError;
			this.onErrorCustomCommandListeners += ((ISessionOnErrorCustomCommand)listener).OnError;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.AddSessionListener]"));
		}
		public void AddSessionNotificationListener(ISessionNotificationListener listener)
		{
			this.onForceDisconnectListeners += listener.OnForceDisconnect;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.AddSessionNotificationListener]"));
		}
		public void AddSessionErrorListener(ISessionOnErrorCommand listener)
		{
			this.onErrorCommandListeners += listener.OnError;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.AddSessionErrorListener]"));
		}
		public void AddSessionErrorCustomCommandListener(ISessionOnErrorCustomCommand listener)
		{
			this.onErrorCustomCommandListeners += listener.OnError;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.AddSessionErrorCustomCommandListener]"));
		}
		/// <summary>
		/// Delegate removal drops the last matching subscription, so a listener added twice must be
		/// removed twice; the same two casts as in AddSessionListener apply.
		/// </summary>
		public void RemoveSessionListener(ISessionListener listener)
		{
			this.onConnectListeners -= listener.OnConnect;
			this.onAuthenticationListeners -= listener.OnAuthentication;
			this.onChannelListListeners -= listener.OnChannelList;
			this.onChannelInfoListeners -= listener.OnChannelInfo;
			this.onDisconnectListeners -= listener.OnDisconnect;
			this.onForceDisconnectListeners -= listener.OnForceDisconnect;
			this.onErrorCommandListeners -= ((ISessionOnErrorCommand)listener).OnError;
			this.onErrorCustomCommandListeners -= ((ISessionOnErrorCustomCommand)listener).OnError;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.RemoveSessionListener]"));
		}
		public void RemoveSessionNotificationListener(ISessionNotificationListener listener)
		{
			this.onForceDisconnectListeners -= listener.OnForceDisconnect;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.RemoveSessionNotificationListener]"));
		}
		public void RemoveSessionErrorListener(ISessionOnErrorCommand listener)
		{
			this.onErrorCommandListeners -= listener.OnError;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.RemoveSessionErrorListener]"));
		}
		public void RemoveSessionErrorCustomCommandListener(ISessionOnErrorCustomCommand listener)
		{
			this.onErrorCustomCommandListeners -= listener.OnError;
			Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[SessionAgent.RemoveSessionErrorCustomCommandListener]"));
		}

		#endregion Add-Remove Listner

		#region for all support client
		public void Connect(string ip, int port)
		{
			Tardis.Network.Message.Connect.Request(ip, port);
		}
		/// <summary>
		/// Unlike the packet-sequence overloads, the callback is keyed by Communicator.connect_seq
		/// read after the connect request, and it is stored without checking whether that number
		/// changed.
		/// </summary>
		public void Connect(string ip, int port, DelSessionOnConnect onConnect)
		{
			Connect(ip, port);
			if (onConnect != null)
			{
				this.instantSessionListeners.Add(Communicator.connect_seq, onConnect);
			}
		}

		#endregion for all support client

		#region for confirmed websocket client(especially for WEBGL)
		public void Connect(Tardis.Core.TardisModels.ITardisSocket webglSocket, string ip, int port)
		{
			Tardis.Network.Message.Connect.Request(ip, port, webglSocket);
		}
		public void Connect(Tardis.Core.TardisModels.ITardisSocket webglSocket, string ip, int port, DelSessionOnConnect onConnect)
		{
			Connect(webglSocket, ip, port);
			if (onConnect != null)
			{
				this.instantSessionListeners.Add(Communicator.connect_seq, onConnect);
			}
		}
		#endregion for confirmed websocket client(especially for WEBGL)

		#region for all SDK (including webgl)
		/// <summary>
		/// A null payload is replaced with an empty Payload, so the request always receives one.
		/// </summary>
		public void Authenticate(string deviceId, string accountId, string passwd, Payload inPayload = null)
		{
			if (inPayload == null)
			{
				inPayload = new Payload();
			}
			Tardis.Network.Message.Authentication.Request(deviceId, accountId, passwd, inPayload);
		}

		public void Authenticate(string deviceId, string accountId, string passwd, DelSessionOnAuthentication onAuthentication, Payload inPayload = null)
		{
			int prevSeq = Communicator.packet_seq;
			Authenticate(deviceId, accountId, passwd, inPayload);
			AddInstantSessionListener(prevSeq, onAuthentication);
		}

		public void GetChannelList(string serviceId)
		{
			Tardis.Network.Message.GetChannelList.Request(serviceId);
		}
		public void GetChannelList(string serviceId, DelSessionOnChannelList onChannelList)
		{
			int prevSeq = Communicator.packet_seq;
			GetChannelList(serviceId);
			AddInstantSessionListener(prevSeq, onChannelList);
		}

		public void GetChannelInfo(string serviceId, string channelId, Payload payload)
		{
			if (payload == null)
			{
				payload = new Payload();
			}
			Tardis.Network.Message.GetChannelInfo.Request(serviceId, channelId, payload);
		}
		public void GetChannelInfo(string serviceId, string channelId, Payload payload, DelSessionOnChannelInfo onChannelInfo)
		{
			int prevSeq = Communicator.packet_seq;
			GetChannelInfo(serviceId, channelId, payload);
			AddInstantSessionListener(prevSeq, onChannelInfo);
		}

		/// <summary>
		/// Only closes the socket: unlike the overload below, it neither resets the authentication
		/// result nor queues a callback, and it does nothing when no socket exists.
		/// </summary>
		public void Disconnect()
		{
			if (Communicator.socket != null)
			{
				Communicator.socket.Close();
			}
		}

		public void Disconnect(DelSessionOnDisconnect onDisconnect)
		{
			// The authentication result is reset even when there is no socket to close.
			Communicator._authenciateResult = Base.ResultCode.False;
			if (Communicator.socket != null)
			{
				// A callback is queued only for a live connection, so closing an already closed
				// socket leaves no stale callback for a later disconnect event to consume.
				if (Communicator.socket.IsConnected() && onDisconnect != null)
				{
					this.instantSessionOnDisconnectListeners.Enqueue(onDisconnect);
				}
				Communicator.socket.Close();
			}
		}
		#endregion for all SDK (including webgl)

		#region Evnet-Listener

		/// <summary>
		/// Broadcast listeners run first, then the one-shot callback stored under seq; that
		/// callback is removed before it is invoked, so it runs once.
		/// </summary>
		internal void OnConnect(int seq, bool result)
		{
			if (this.onConnectListeners != null)
			{
				this.onConnectListeners(this, result);
			}
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				DelSessionOnConnect action = this.instantSessionListeners[seq] as DelSessionOnConnect;
				this.instantSessionListeners.Remove(seq);
				if (action != null)
				{
					action(this, result);
				}
			}
		}
		internal void OnAuthentication(int seq, bool result, Payload payload)
		{
			// Every UserAgent receives the session's current account id before any listener runs,
			// so listeners that read a UserAgent already see that id.
			Connector.UpdateUserAccountID();
			if (this.onAuthenticationListeners != null)
			{
				this.onAuthenticationListeners(this, result, payload);
			}
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				DelSessionOnAuthentication action = this.instantSessionListeners[seq] as DelSessionOnAuthentication;
				this.instantSessionListeners.Remove(seq);
				if (action != null)
				{
					action(this, result, payload);
				}
			}
		}
		internal void OnChannelList(int seq, bool result, List<string> channelIdList)
		{
			if (this.onChannelListListeners != null)
			{
				this.onChannelListListeners(this, result, channelIdList);
			}
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				DelSessionOnChannelList action = this.instantSessionListeners[seq] as DelSessionOnChannelList;
				this.instantSessionListeners.Remove(seq);
				if (action != null)
				{
					action(this, result, channelIdList);
				}
			}
		}
		internal void OnChannelInfo(int seq, bool result, List<Payload> channelInfoList)
		{
			if (this.onChannelInfoListeners != null)
			{
				this.onChannelInfoListeners(this, result, channelInfoList);
			}
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				DelSessionOnChannelInfo action = this.instantSessionListeners[seq] as DelSessionOnChannelInfo;
				this.instantSessionListeners.Remove(seq);
				if (action != null)
				{
					action(this, result, channelInfoList);
				}
			}
		}
		internal void OnDisconnect(int seq, string reason)
		{
			if (this.onDisconnectListeners != null)
			{
				this.onDisconnectListeners(this, reason);
			}
			// Only the oldest queued callback runs per disconnect event, while the broadcast
			// listeners run every time.
			if (this.instantSessionOnDisconnectListeners.Count > 0)
			{
				DelSessionOnDisconnect action = this.instantSessionOnDisconnectListeners.Dequeue();
				if (action != null)
				{
					action(this, reason);
				}
			}
		}
		/// <summary>
		/// Force disconnects reach only the broadcast listeners; no one-shot or queued disconnect
		/// callback is consumed here.
		/// </summary>
		internal void OnForceDisconnect(int seq, Payload payload)
		{
			if (this.onForceDisconnectListeners != null)
			{
				this.onForceDisconnectListeners(this, payload);
			}
		}
		/// <summary>
		/// Errors go to the broadcast error listeners only, and any one-shot callback stored for
		/// the failed request stays in place.
		/// </summary>
		internal void OnError(ErrorCode errorCode, SessionCommands commands)
		{
			if (this.onErrorCommandListeners != null)
			{
				this.onErrorCommandListeners(this, errorCode, commands);
			}
		}
		/// <summary>
		/// The timeout is reported as ErrorCode.TIMEOUT to the error listeners, and the callback
		/// stored under seq is discarded without being called, so a caller who passed only a
		/// callback hears nothing through it.
		/// </summary>
		internal void OnTimeout(int seq, SessionCommands commands)
		{
			if (this.onErrorCommandListeners != null)
			{
				this.onErrorCommandListeners(this, ErrorCode.TIMEOUT, commands);
			}
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				this.instantSessionListeners.Remove(seq);
			}
		}
		/// <summary>
		/// Works like the overload above for requests identified by message name, reporting through
		/// the custom-command error listeners.
		/// </summary>
		internal void OnTimeout(int seq, string msgName)
		{
			if (this.onErrorCustomCommandListeners != null)
			{
				this.onErrorCustomCommandListeners(this, ErrorCode.TIMEOUT, msgName);
			}
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				this.instantSessionListeners.Remove(seq);
			}
		}

		/// <summary>
		/// Reads the static Parser property that generated protobuf message types expose and parses
		/// the body, decompressing it first when the packet is flagged as compressed; for a type
		/// without that property, GetProperty returns null and the call throws.
		/// </summary>
		public override Google.Protobuf.IMessage Parse(System.Type type, Packet packet)
		{
			return ((Google.Protobuf.MessageParser)type.GetProperty("Parser").GetValue(null, null)).ParseFrom(packet.isCompress() ? packet.decompress().GetBytes() : packet.GetBytes());
		}

		internal void OnDispatch(TardisPacket packet)
		{
			Communicator.lvNetLogger(NetLogLevel.LV3, "[SessionAgent][OnDispatch][seq:" + packet.getHeader().BaseHeader.Seq + "][Msg:" + packet.getCommand() + "]");
			// Handlers run before the callback lookup, so if dispatch reaches one of the On...
			// methods above, that method has already removed the typed callback for this seq.
			base.Dispatch(this, packet);
			int seq = packet.getHeader().BaseHeader.Seq;
			// Whatever is still stored under the seq is treated as a raw-packet callback from
			// Request; a typed delegate left here fails the as cast and is removed without being
			// called. The callback receives the inner Packet, not the TardisPacket.
			if (this.instantSessionListeners.ContainsKey(seq))
			{
				Action<SessionAgent, Packet> action = this.instantSessionListeners[seq] as Action<SessionAgent, Packet>;
				this.instantSessionListeners.Remove(seq);
				if (action != null)
				{
					action(this, packet.getPacket());
				}
			}
		}

		#endregion Evnet-Listener
	}
}
