// Stand-in for the store's data services and the VeriFone terminal: runs them until stopped.
using System;
using System.IO;
using System.Threading;

namespace StubServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var url = "http://localhost:8086/";
            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            var terminalPort = 8087;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                if (args[i] == "--data") data = args[i + 1];
                if (args[i] == "--terminal-port") terminalPort = int.Parse(args[i + 1]);
            }
            var server = new Server(data);
            server.Start(url, terminalPort);
            Console.WriteLine("Data services on " + url + "; terminal on port " + server.Terminal.Port + ", entry code " + server.Terminal.EntryCode);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
