/*
 * Runs a TortoiseProc update on the parent folder of each configured file, one at a time, waiting
 * for each process to exit; testMode skips every update.
 */
using System.Diagnostics;

namespace OBMERA.CF.BuildToolScheduler
{
    class SourceControlManager
    {
        string tortoiseProcPath = Properties.Settings.Default.TortoiseProcPath;
        public void UpdateSource(string[] foldersToUpdate, bool testMode)
        {
            if (testMode)
            {
                return;
            }
            foreach (var line in foldersToUpdate)
            {
                // Keeps the text before the last separator, so C:\src\App\App.csproj gives
                // C:\src\App. A line with no separator makes LastIndexOf return -1, and Substring
                // then throws.
                var dir = line.Substring(0, line.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                if (dir.Contains("\""))
                {
                    continue;
                }
                using (var process = Process.Start(new ProcessStartInfo(tortoiseProcPath, $"/command:update /path:\"{dir}\" /closeonend:1") { CreateNoWindow = true, UseShellExecute = false }))
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
