using System.Diagnostics;

namespace OBMERA.CF.BuildToolScheduler
{
    class SourceControlManager
    {
        string tortoiseProcPath = @"C:\Program Files\TortoiseSVN\bin\TortoiseProc.exe";
        public void UpdateSource(string[] foldersToUpdate, bool testMode)
        {
            if (testMode)
            {
                return;
            }
            foreach (var line in foldersToUpdate)
            {
                var dir = line.Substring(0, line.LastIndexOf('\\'));
                if (dir.Contains("\""))
                {
                    continue;
                }
                var process = Process.Start(new ProcessStartInfo(tortoiseProcPath, $"/command:update /path:\"{dir}\" /closeonend:1") { CreateNoWindow = true, UseShellExecute = false });
                process.WaitForExit();
            }
        }
    }
}
