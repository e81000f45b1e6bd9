// Stand-in for the Shift4 i4Go service: starts the declining endpoint on 127.0.0.1. Setting: Port (app.config or "--Port 8091").
using System;
using System.Configuration;
using System.Threading;

namespace Shift4i4GoStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string port = ConfigurationManager.AppSettings["Port"] ?? "8091";
            for (int i = 0; i + 1 < args.Length; i++)
                if (string.Equals(args[i].TrimStart('-', '/'), "Port", StringComparison.OrdinalIgnoreCase)) port = args[i + 1];
            var server = new I4GoServer();
            server.Start(int.Parse(port));
            Console.WriteLine("Shift4 i4Go stand-in listening on http://127.0.0.1:" + server.Port + "/ (declines every request)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
