// Stand-in for the .NET Framework's MSBuild.exe (C:\Windows\Microsoft.NET\Framework\v4.0.30319\MSBuild.exe),
// which cannot be had here: hands its command line to the .NET SDK's msbuild (`dotnet msbuild`),
// passes its output through and returns its exit code.
using System;
using System.Diagnostics;
using System.Linq;

namespace MSBuild
{
    class Program
    {
        static int Main(string[] args)
        {
            var arguments = "msbuild " + string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a));
            var msbuild = Process.Start(new ProcessStartInfo("dotnet", arguments) { UseShellExecute = false });
            msbuild.WaitForExit();
            return msbuild.ExitCode;
        }
    }
}
