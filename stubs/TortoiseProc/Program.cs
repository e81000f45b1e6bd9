// Stand-in for TortoiseSVN's TortoiseProc.exe (a Windows host program): takes its command line
// (/command:update /path:"dir" /closeonend:1) and hands the command to Subversion's own client, `svn`.
using System;
using System.Diagnostics;

namespace TortoiseProc
{
    class Program
    {
        static int Main(string[] args)
        {
            string command = null, path = null;
            foreach (var arg in args)
            {
                if (arg.StartsWith("/command:")) command = arg.Substring("/command:".Length);
                else if (arg.StartsWith("/path:")) path = arg.Substring("/path:".Length).Trim('"');
            }
            if (command == null || path == null)
            {
                Console.Error.WriteLine("TortoiseProc: /command: and /path: are required");
                return 1;
            }

            var svn = Process.Start(new ProcessStartInfo("svn", command + " --non-interactive \"" + path + "\"") { UseShellExecute = false });
            svn.WaitForExit();
            return svn.ExitCode;
        }
    }
}
