/*
 * Declares the client's callback contracts: a delegate type and a matching single-method listener
 * interface for each session event (connect, authentication, channel list and info, disconnect,
 * forced disconnect, errors) and each user event (login, relogin, room create, join and leave,
 * channel move, snapshot, logout, errors). Composite interfaces bundle these so one object can
 * receive a whole group, and the notification interfaces cover only the forced events. The enums
 * mirror the numeric order of the Base enums, so values can be converted by cast.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;
using Google.Protobuf;

using Base;

namespace Tardis
{
    /// <summary>
    /// CREATE 0, JOIN 1 and NOT_FOUND 2 match Base.AutoJoinResultType by ordinal.
    /// </summary>
    public enum AutoJoinRoomResultType
    {
        CREATE,
        JOIN,
        NOT_FOUND
    }
    /// <summary>
    /// Each delegate repeats its listener method's parameters in the same order, so a listener
    /// method can be bound to the delegate directly.
    /// </summary>
    public delegate void DelSessionOnAuthentication(SessionAgent session, bool result, Payload payload);
    public delegate void DelSessionOnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList);
    public delegate void DelSessionOnChannelList(SessionAgent session, bool result, List<string> channelIdList);
    public delegate void DelSessionOnConnect(SessionAgent session, bool result);
    public delegate void DelSessionOnDisconnect(SessionAgent session, string reason);
    /// <summary>
    /// The SessionCommands argument says which session request the error belongs to.
    /// </summary>
    public delegate void DelSessionOnErrorCommand(SessionAgent session, ErrorCode errorCode, SessionCommands commands);
    public delegate void DelSessionOnErrorCustomCommand(SessionAgent session, ErrorCode errorCode, string command);
    public delegate void DelSessionOnForceDisconnect(SessionAgent session, Payload payload);
    public delegate void DelSessionOnLoginedUserList(SessionAgent session, bool result, List<UserLoc> userList);
    /// <summary>
    /// Auto-join reports a three-way outcome instead of a bool, so a caller can tell whether a room
    /// was created, joined or not found.
    /// </summary>
    public delegate void DelUserOnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload);
    public delegate void DelUserOnCreateRoom(UserAgent user, bool result, string roomId, Payload payload);
    public delegate void DelUserOnErrorCommand(UserAgent user, ErrorCode errorCode, UserCommands command);
    public delegate void DelUserOnErrorCustomCommand(UserAgent user, ErrorCode errorCode, string command);
    public delegate void DelUserOnForceLeaveRoom(UserAgent user, string roomId, Payload payload);
    public delegate void DelUserOnForceLogout(UserAgent user, Payload payload);
    public delegate void DelUserOnJoinRoom(UserAgent user, bool result, string roomId, Payload payload);
    public delegate void DelUserOnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload);
    public delegate void DelUserOnLogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload payload);
    public delegate void DelUserOnLogout(UserAgent user, bool result);
    public delegate void DelUserOnMoveChannel(UserAgent user, bool result, Payload payload);
    public delegate void DelUserOnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload);
    /// <summary>
    /// Besides the login outcome, reports whether a room was rejoined, along with that room's id
    /// and payload.
    /// </summary>
    public delegate void DelUserOnRelogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload);
    public delegate void DelUserOnSnapshot(UserAgent user, bool result, Payload paload);
    /// <summary>
    /// LOGINED_OTHER_SERVICE, ROOM_DOES_NOT_EXIST and ALEADY_JOINED_ROOM take 1, 2 and 3
    /// implicitly, matching Base.ErrorCode; TIMEOUT = -1 lies outside that range, so it cannot
    /// collide with a code read from the wire.
    /// </summary>
    public enum ErrorCode
    {
        TIMEOUT = -1,
        UNKNOWN = 0,
        LOGINED_OTHER_SERVICE,
        ROOM_DOES_NOT_EXIST,
        ALEADY_JOINED_ROOM
    }
    /// <summary>
    /// Bundles every session event interface except ISessionOnLoginedUserList, which must be
    /// implemented separately if needed.
    /// </summary>
    public interface ISessionListener : ISessionOnConnect, ISessionOnAuthentication, ISessionOnChannelList, ISessionOnChannelInfo, ISessionOnDisconnect, ISessionOnForceDisconnect, ISessionOnErrorCommand, ISessionOnErrorCustomCommand
    {
    }
    /// <summary>
    /// Covers only the forced-disconnect event, which, unlike the request replies, carries no
    /// result flag.
    /// </summary>
    public interface ISessionNotificationListener : ISessionOnForceDisconnect
    {
    }
    public interface ISessionOnAuthentication
    {
        void OnAuthentication(SessionAgent session, bool result, Payload payload);
    }
    public interface ISessionOnChannelInfo
    {
        void OnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList);
    }
    public interface ISessionOnChannelList
    {
        void OnChannelList(SessionAgent session, bool result, List<string> channelIdList);
    }
    public interface ISessionOnConnect
    {
        void OnConnect(SessionAgent session, bool result);
    }
    public interface ISessionOnDisconnect
    {
        void OnDisconnect(SessionAgent session, string reason);
    }
    /// <summary>
    /// Both session OnError overloads share a name and differ only in the third parameter (enum or
    /// string), so an ISessionListener must implement both.
    /// </summary>
    public interface ISessionOnErrorCommand
    {
        void OnError(SessionAgent session, ErrorCode errorCode, SessionCommands commands);
    }
    public interface ISessionOnErrorCustomCommand
    {
        void OnError(SessionAgent session, ErrorCode errorCode, string command);
    }
    public interface ISessionOnForceDisconnect
    {
        void OnForceDisconnect(SessionAgent session, Payload payload);
    }
    public interface ISessionOnLoginedUserList
    {
        void OnLoginedUserList(SessionAgent session, bool result, List<UserLoc> userList);
    }
    /// <summary>
    /// Bundles all fourteen user event interfaces, including both OnError overloads.
    /// </summary>
    public interface IUserListener : IUserOnLogin, IUserOnRelogin, IUserOnAutoJoinRoom, IUserOnCreateRoom, IUserOnJoinRoom, IUserOnNamedRoomJoin, IUserOnLeaveRoom, IUserOnForceLeaveRoom, IUserOnMoveChannel, IUserOnSnapshot, IUserOnForceLogout, IUserOnErrorCommand, IUserOnErrorCustomCommand, IUserOnLogout
    {
    }
    /// <summary>
    /// Limited to the two forced events, neither of which carries a result flag.
    /// </summary>
    public interface IUserNotificationListener : IUserOnForceLeaveRoom, IUserOnForceLogout
    {
    }
    public interface IUserOnAutoJoinRoom
    {
        void OnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload);
    }
    public interface IUserOnCreateRoom
    {
        void OnCreateRoom(UserAgent user, bool result, string roomId, Payload payload);
    }
    /// <summary>
    /// Takes the UserCommands value of the failed request; the string overload below serves custom
    /// commands.
    /// </summary>
    public interface IUserOnErrorCommand
    {
        void OnError(UserAgent user, ErrorCode errorCode, UserCommands command);
    }
    public interface IUserOnErrorCustomCommand
    {
        void OnError(UserAgent user, ErrorCode errorCode, string command);
    }
    public interface IUserOnForceLeaveRoom
    {
        void OnForceLeaveRoom(UserAgent user, string roomId, Payload payload);
    }
    public interface IUserOnForceLogout
    {
        void OnForceLogout(UserAgent user, Payload payload);
    }
    public interface IUserOnJoinRoom
    {
        void OnJoinRoom(UserAgent user, bool result, string roomId, Payload payload);
    }
    public interface IUserOnLeaveRoom
    {
        void OnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload);
    }
    /// <summary>
    /// Login reports a LoginResultType rather than a bool, so a failure gives its reason.
    /// </summary>
    public interface IUserOnLogin
    {
        void OnLogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload payload);
    }
    public interface IUserOnLogout
    {
        void OnLogout(UserAgent user, bool result);
    }
    public interface IUserOnMoveChannel
    {
        void OnMoveChannel(UserAgent user, bool result, Payload payload);
    }
    public interface IUserOnNamedRoomJoin
    {
        void OnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload);
    }
    /// <summary>
    /// The last three parameters describe the room state restored with the login.
    /// </summary>
    public interface IUserOnRelogin
    {
        void OnRelogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload);
    }
    public interface IUserOnSnapshot
    {
        void OnSnapshot(UserAgent user, bool result, Payload paload);
    }
    /// <summary>
    /// LOGIN_SUCCESS is 0 and LOGIN_FAIL_LOGINED_OTHER_CHANNEL is 6, the same positions as
    /// Base.ResultCodeLogin.
    /// </summary>
    public enum LoginResultType
    {
        LOGIN_SUCCESS,
        LOGIN_FAIL_CONTENT,
        LOGIN_FAIL_LOGINED_OTHER_SERVICE,
        LOGIN_FAIL_LOGINED_SAME_SERVICE,
        LOGIN_FAIL_INVALID_SERVICEID,
        LOGIN_FAIL_INVALID_USERTYPE,
        LOGIN_FAIL_LOGINED_OTHER_CHANNEL
    }
    /// <summary>
    /// Names the session request an OnError refers to; CONNECT is 0 and CHANNEL_INFO is 3.
    /// </summary>
    public enum SessionCommands
    {
        CONNECT,
        AUTHENTICATE,
        CHANNEL_LIST,
        CHANNEL_INFO
    }
    /// <summary>
    /// Names the user request an OnError refers to, numbered from LOGIN 0 to LOGOUT 8.
    /// </summary>
    public enum UserCommands
    {
        LOGIN,
        CREATE_ROOM,
        JOIN_ROOM,
        AUTOJOIN_ROOM,
        NAMED_AUTOJOIN_ROOM,
        LEAVE_ROOM,
        MOVE_CHANNEL,
        SNAPSHOT,
        LOGOUT
    }
}
