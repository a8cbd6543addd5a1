// Stand-in for the game server: starts it on 127.0.0.1 until standard input closes or "quit" is typed; "counter <ECounterType> <n>"
// raises that counter of every account (as the INC_COUNTER cheat), "resource <EResourceType> <n>" gives every account n of it.
using System;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8330;
            if (args.Length > 0 && !int.TryParse(args[args.Length - 1], out port))
            {
                Console.Error.WriteLine("usage: GameServer [--port] <port>");
                return 2;
            }
            using (GameServer server = new GameServer(port))
            {
                Console.WriteLine("Game server stand-in on " + server.Url + " (client setting: ACIER_SERVER_URL=" + server.ApiUrl + ")");
                string line;
                while (null != (line = Console.ReadLine()) && "quit" != line.Trim())
                {
                    // "counter <ECounterType> <n>": every account's counter raised by n, as the INC_COUNTER cheat does
                    string[] words = line.Trim().Split(' ');
                    AcierProtocol.ECounterType type;
                    long num;
                    if (words.Length == 3 && "counter" == words[0] && Enum.TryParse(words[1], out type) && long.TryParse(words[2], out num))
                    {
                        lock (server.State)
                        {
                            Console.WriteLine(words[1] + " = " + string.Join(", ", server.State.IncCounterOfAll(type, num)));
                        }
                    }
                    // "resource <EResourceType> <n>": every account given n of it, as the ADD_RESOURCES cheat does
                    AcierProtocol.EResourceType resource;
                    if (words.Length == 3 && "resource" == words[0] && Enum.TryParse(words[1], out resource) && long.TryParse(words[2], out num))
                    {
                        lock (server.State)
                        {
                            Console.WriteLine(words[1] + " = " + string.Join(", ", server.State.AddResourceOfAll(resource, (int)num)));
                        }
                    }
                }
            }
            return 0;
        }
    }
}
