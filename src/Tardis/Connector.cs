using Tardis.Defines.Enums;
using Tardis.Network;
using Base;
using System;
using System.Collections.Generic;

namespace Tardis
{
	/// <summary>
	/// Entry Point
	/// </summary>
	public class Connector
	{
		private static SessionAgent session;
		#region Static Setting

		/// <summary>
		/// Default Override Function :<para/>
		/// public static void Connector.lvNetLogger(NetLogLevel level, string log) { }
		/// </summary>
		public static Action<NetLogLevel, string> lvNetLogger = delegate (NetLogLevel level, string log) { };
		/// <summary>
		/// Default Override Function :<para/>
		/// public static void Connector.logger(LogLevel level, string log) { }
		/// </summary>
		public static Action<LogLevel, string> logger = delegate (LogLevel level, string log) { };
		public static int defaultReqestTimeout = 15;
		public static int defaultRetryCount = 0;

		/// <summary>
		/// It specify how quick game client detect disconnection from the server.<para/>
		/// It also cost network block by ping check. so in mobile environments it is better to increase the range.
		/// Default Value is 5. It seems too fast and cause block on mobile environments.<para/>
		/// Minimum is 3. It is not recommended to set lower than that.
		/// </summary>
		public static int pingDisconnectCount = 5;
		/// <summary>
		/// It specify the interval of ping check that client verify connetion with the server.<para/>
		/// It also cost network block by ping check. so in mobile environments it is better to increase the range.
		/// Default Value is 3. It seems too fast and cause block on mobile environments.<para/>
		/// Minimum is 3. It is not recommended to set lower than that.
		/// </summary>
		public static int pingInterval = 3;
		private static Dictionary<string, IUserListener> userFactorys = new Dictionary<string, IUserListener>();
		private static Dictionary<string, Dictionary<string, UserAgent>> userInstances = new Dictionary<string, Dictionary<string, UserAgent>>();
		/// <summary>
		/// you can get UserAgent from here
		/// </summary>
		public static Action<UserAgent> registerUser = delegate (UserAgent user) { };

		#endregion Static Setting

		#region UserSession Creation

		public static UserAgent CreateUser(string serviceId, string subId)
		{
			if (session == null)
			{
				return null;
			}

			UserAgent user = GetUser(serviceId, subId);
			if (user == null)
			{
				user = new UserAgent();
				user.SetAccountId(GetSessionAgent().GetAccountId());
				user.SetServiceId(serviceId);
				user.SetSubId(subId);
				RegisterUserInstance(serviceId, subId, user);
			}
			return user;
		}

		internal static void RegisterUserInstance(string serviceId, string subId, UserAgent user)
		{
			if (!userInstances.ContainsKey(serviceId))
			{
				userInstances.Add(serviceId, new Dictionary<string, UserAgent>());
			}
			if (!userInstances[serviceId].ContainsKey(subId))
			{
				userInstances[serviceId].Add(subId, user);
				registerUser(user);
			}
		}

		internal static void UpdateUserAccountID()
		{
			var accountId = GetSessionAgent().GetAccountId();
			foreach (var groupUsers in userInstances)
			{
				foreach (var user in groupUsers.Value)
				{
					user.Value.SetAccountId(accountId);
				}
			}
		}

		internal static UserAgent GetUser(Header header)
		{
			return GetUser(header.Service, header.Subid);
		}

		public static UserAgent GetUser(string serviceId, string subId)
		{
			if (!userInstances.ContainsKey(serviceId))
			{
				return null;
			}

			if (!userInstances[serviceId].ContainsKey(subId))
			{
				return null;
			}

			return userInstances[serviceId][subId];
		}
		public static List<UserAgent> GetUsers()
		{
			List<UserAgent> users = new List<UserAgent>();
			foreach (var groupUsers in userInstances)
			{
				foreach (var user in groupUsers.Value)
				{
					users.Add(user.Value);
				}
			}
			return users;
		}

		#endregion UserSession Creation

		#region Core

		internal static SessionAgent GetSessionAgent()
		{
			return session;
		}

		public static SessionAgent GetSession()
		{
			return session;
		}

		/// <summary>
		/// Initialize the SDK
		/// </summary>
		public static void Init()
		{
			Communicator.lvNetLogger += lvNetLogger;
			Communicator.logger += logger;
			Communicator.Init();

			session = new SessionAgent();
		}
		/// <summary>
		/// Simply close socket without any handlings. You can use this for test purpose
		/// </summary>
		public static void CloseSocket()
		{
			Communicator._authenciateResult = ResultCode.False;
			if (Communicator.socket != null)
			{
				Communicator.socket.Close();
			}
		}

		public static void Update()
		{
			Communicator.Sender();
			Communicator.Receiver();
			Communicator.Dispatcher();
			Communicator.TimeoutCheck();
			Communicator.SendPing();
		}

		#endregion Core
	}
}
