// A game's use of the Tardis SDK, against the stand-in server of stubs/TardisServer:
//   dotnet run --project examples/Example -- [HOST] [PORT]
// HOST and PORT are 127.0.0.1 and 7000 by default; ws://127.0.0.1 7001 connects over WebSocket.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Google.Protobuf;
using Tardis;
using Tardis.Defines.Enums;

// Runs one scripted pass of the SDK client. It reads the host and port from the command line, sets
// up logging and takes the session from Connector. It then issues a fixed list of session and user
// calls, one at a time. Step pairs each call with a loop of Connector.Update frames. Printer
// prints every callback and counts them, and that count tells Step a call has been answered. The
// room id reported by auto-join is saved and joined again after the named-room join.
string host = args.Length > 0 ? args[0] : "127.0.0.1";
// int.Parse throws FormatException on a non-numeric second argument; only a missing argument falls
// back to 7000.
int port = args.Length > 1 ? int.Parse(args[1]) : 7000;

// Only log levels that compare at or above Warn are printed, indented so they stand apart from the
// callback lines.
Connector.logger = (level, log) => { if (level >= LogLevel.Warn) Console.WriteLine("  [" + level + "] " + log); };
Connector.Init();
var session = Connector.GetSession();
var printer = new Printer();
session.AddSessionListener(printer);

// Makes one call, then runs the game's frames until its callback has come.
void Step(Action call)
{
    // Step waits only on Printer.Count changing, so any Print ends the wait, including an OnError
    // or the request answer. Each frame calls Update and then sleeps 16 ms. With no answer, the
    // loop gives up after 1000 frames, roughly 16 seconds plus Update time, and the script moves
    // on to the next call anyway.
    int before = printer.Count;
    call();
    for (int frame = 0; printer.Count == before && frame < 1000; frame++)
    {
        Connector.Update();
        Thread.Sleep(16);
    }
}

Step(() => session.Connect(host, port));
Step(() => session.Authenticate("example-device", "player-1", "secret"));
Step(() => session.GetChannelList("game"));
Step(() => session.GetChannelInfo("game", "", null));
var user = Connector.CreateUser("game", "");
user.AddUserListener(printer);
Step(() => user.Login());
Step(() => user.CreateRoom());
Step(() => user.Snapshot());
Step(() => user.LeaveRoom());
Step(() => user.AutoJoinRoom(true));
// Read after the auto-join Step returns, so this holds the id from OnAutoJoinRoom if that callback
// came, and the initial empty string otherwise.
string autoRoomId = printer.LastRoomId;
Step(() => user.NamedRoomJoin("lobby"));
Step(() => user.JoinRoom(autoRoomId));
Step(() => user.MoveChannel("channel-2"));
var chat = new Base.Payload { Command = "chat", Data = ByteString.CopyFromUtf8("hello") };
// The answer callback goes through printer.Print, so it is what ends this Step. If the answer
// bytes are not a valid Base.Payload, ParseFrom throws inside the callback.
Step(() => user.Request(new Packet(chat), (u, answer) => printer.Print("Request answered: " + answer.GetCommand() + " " + Base.Payload.Parser.ParseFrom(answer.GetBytes()).Data.ToStringUtf8())));
Step(() => user.Logout());
Step(() => session.Disconnect());

// Prints each callback of the session and the user.
class Printer : ISessionListener, IUserListener
{
    /// <summary>
    /// Number of lines printed so far; it only grows, and Step compares it with the value taken
    /// before each call.
    /// </summary>
    public int Count;
    /// <summary>
    /// Set only by OnAutoJoinRoom; stays empty until that callback arrives.
    /// </summary>
    public string LastRoomId = "";

    public void Print(string line)
    {
        Console.WriteLine(line);
        Count++;
    }

    /// <summary>
    /// Each value is shown as its command, "=", and its bytes decoded as UTF-8. For example, values
    /// ("score", "10") and ("name", "ann") give "score=10, name=ann".
    /// </summary>
    private static string Show(Payload payload)
    {
        return string.Join(", ", payload.values().Select(p => p.GetCommand() + "=" + Encoding.UTF8.GetString(p.GetBytes())));
    }

    public void OnConnect(SessionAgent session, bool result) { Print("OnConnect " + result); }
    public void OnAuthentication(SessionAgent session, bool result, Payload payload) { Print("OnAuthentication " + result + " account " + session.GetAccountId()); }
    public void OnChannelList(SessionAgent session, bool result, List<string> channelIdList) { Print("OnChannelList " + result + " " + string.Join(", ", channelIdList)); }
    public void OnChannelInfo(SessionAgent session, bool result, List<Payload> channelInfoList) { Print("OnChannelInfo " + result + " users " + string.Join(", ", channelInfoList.Select(Show))); }
    public void OnDisconnect(SessionAgent session, string reason) { Print("OnDisconnect " + reason); }
    public void OnForceDisconnect(SessionAgent session, Payload payload) { Print("OnForceDisconnect"); }
    public void OnError(SessionAgent session, ErrorCode errorCode, SessionCommands commands) { Print("OnError " + errorCode + " " + commands); }
    public void OnError(SessionAgent session, ErrorCode errorCode, string command) { Print("OnError " + errorCode + " " + command); }
    public void OnLogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload payload) { Print("OnLogin " + result + " service " + serviceId + " channel " + channelId); }
    public void OnRelogin(UserAgent user, LoginResultType result, string serviceId, string channelId, Payload payload, bool isRejoinedRoom, string roomId, Payload roomPayload)
    {
        Print("OnRelogin " + result + " service " + serviceId + " channel " + channelId + " rejoined " + isRejoinedRoom + " " + roomId);
    }
    /// <summary>
    /// The room id is stored before Print runs, so it is already in place when Step sees Count
    /// change and returns.
    /// </summary>
    public void OnAutoJoinRoom(UserAgent user, AutoJoinRoomResultType result, string roomId, Payload payload) { LastRoomId = roomId; Print("OnAutoJoinRoom " + result + " " + roomId); }
    public void OnCreateRoom(UserAgent user, bool result, string roomId, Payload payload) { Print("OnCreateRoom " + result + " " + roomId); }
    public void OnJoinRoom(UserAgent user, bool result, string roomId, Payload payload) { Print("OnJoinRoom " + result + " " + roomId); }
    public void OnNamedRoomJoin(UserAgent user, bool result, string roomName, Payload payload) { Print("OnNamedRoomJoin " + result + " " + roomName); }
    public void OnLeaveRoom(UserAgent user, bool result, string roomId, Payload payload) { Print("OnLeaveRoom " + result + " " + roomId); }
    public void OnForceLeaveRoom(UserAgent user, string roomId, Payload payload) { Print("OnForceLeaveRoom " + roomId); }
    public void OnMoveChannel(UserAgent user, bool result, Payload payload) { Print("OnMoveChannel " + result); }
    public void OnSnapshot(UserAgent user, bool result, Payload paload) { Print("OnSnapshot " + result + " " + Show(paload)); }
    public void OnForceLogout(UserAgent user, Payload payload) { Print("OnForceLogout"); }
    public void OnError(UserAgent user, ErrorCode errorCode, UserCommands command) { Print("OnError " + errorCode + " " + command); }
    public void OnError(UserAgent user, ErrorCode errorCode, string command) { Print("OnError " + errorCode + " " + command); }
    public void OnLogout(UserAgent user, bool result) { Print("OnLogout " + result); }
}
