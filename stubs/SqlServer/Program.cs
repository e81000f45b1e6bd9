// Stand-in for SQL Server (which cannot be had on these machines): a console program that listens on 127.0.0.1 and speaks
// the TDS protocol of Mono's System.Data.SqlClient, handing the T-SQL to SQLite. Settings: app.config appSettings
// Port, DatabasePath, InitScript, User, Password, Trace (true: print each batch); the same names as command-line options (--Port 14330 --DatabasePath x.db, the leading dashes optional).
using System;
using System.Configuration;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string Setting(string name, string fallback)
            {
                for (int i = 0; i + 1 < args.Length; i++)
                    if (string.Equals(args[i].TrimStart('-', '/'), name, StringComparison.OrdinalIgnoreCase)) return args[i + 1];
                return ConfigurationManager.AppSettings[name] ?? fallback;
            }

            SqliteEngine.Trace = Setting("Trace", "false") == "true";
            int port = int.Parse(Setting("Port", "14330"));
            var server = new TdsServer(port, Setting("DatabasePath", "Accelerator.db"), Setting("User", null), Setting("Password", null));
            try
            {
                server.Start(Setting("InitScript", null));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{server.Port}; database {server.DatabasePath}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
