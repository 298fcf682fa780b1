// Stand-in for the store's data services: runs the stub server until it is stopped.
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
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                if (args[i] == "--data") data = args[i + 1];
            }
            var server = new Server(data);
            server.Start(url);
            Console.WriteLine("Data services on " + url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
