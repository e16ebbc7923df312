// Starts the stand-in game server of TardisServer.cs (not the real server) on 127.0.0.1:
//   dotnet run --project stubs/TardisServer -- [TCPPORT] [WSPORT]      (defaults 7000 and 7001)
// and reads operator commands from standard input, one a line:
//   logout SERVICE SUBID | kick SERVICE SUBID | evict SERVICE SUBID | move SERVICE SUBID CHANNEL
using System;
using System.Threading;
using Stubs;

int tcpPort = args.Length > 0 ? int.Parse(args[0]) : 7000;
int wsPort = args.Length > 1 ? int.Parse(args[1]) : 7001;
using var server = new TardisServer(tcpPort, wsPort);
server.Start();
Console.WriteLine("stand-in game server: tcp 127.0.0.1:" + tcpPort + ", websocket ws://127.0.0.1:" + wsPort + "/tardis");

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ');
    string Word(int i) => i < words.Length ? words[i] : "";
    bool? found = Word(0) switch
    {
        "logout" => server.Logout(Word(1), Word(2)),
        "kick" => server.Kick(Word(1), Word(2)),
        "evict" => server.Evict(Word(1), Word(2)),
        "move" => server.Move(Word(1), Word(2), Word(3)),
        _ => null,
    };
    Console.WriteLine(found == null ? "commands: logout|kick|evict SERVICE SUBID, move SERVICE SUBID CHANNEL" : found.Value ? "done" : "no such user");
}
Thread.Sleep(Timeout.Infinite);
