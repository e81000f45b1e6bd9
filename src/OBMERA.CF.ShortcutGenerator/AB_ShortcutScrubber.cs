using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OBMERA.CF.ShortcutGenerator
{
    public class AB_ShortcutScrubber
    {
        public void am_Scrub(string generationPath)
        {
            // Find all solution files in the applications directory
            var applicationsDirectory = _appendToFolder(generationPath, "Applications");
            string[] sln_files = Directory.GetFiles(applicationsDirectory, "*.sln");

            // Find the directories for all modules in the modules directory
            var modulesDirectory = _appendToFolder(generationPath, "Modules");
            string[] directories = Directory.GetDirectories(modulesDirectory);

            FireProgressChanged("Loading all solution files into memory");

            // Load all contents of all solutions into dictionary mapping string filename to string content
            // This is so we don't have to read from disk a billion times in the next loop
            Dictionary<string, string> slnNamesToContents = new Dictionary<string, string>();
            foreach (var fileName in sln_files)
            {
                slnNamesToContents.Add(fileName, File.ReadAllText(fileName));
            }

            Dictionary<string, string> moduleDirsToSolutions = new Dictionary<string, string>();
            FireProgressChanged("Inspecting Modules");

            // Look at each module to associate it to its respective solution file
            foreach (var module in directories)
            {
                try
                {
                    // Only load the first .csproj file, assume only one exists
                    var csprojFile = Directory.GetFiles(module, "*.csproj", SearchOption.AllDirectories).First();

                    // The project GUID is how we associate a module folder to a solution file
                    // The GUID itself is buried in the .csproj file for any given module
                    var csproj = XDocument.Parse(File.ReadAllText(csprojFile));
                    var projectGuid = csproj.Descendants("{http://schemas.microsoft.com/developer/msbuild/2003}ProjectGuid").First().Value;

                    // So at this point we've got all of the solution contents loaded into memory
                    // and we've got the project GUID for every module. So now just iterate over every
                    // solution file's contents to see if it references that guid.
                    foreach (var solutionContent in slnNamesToContents.Values)
                    {
                        var expected = "\"" + projectGuid + "\"";
                        if (solutionContent.Contains(expected))
                        {
                            moduleDirsToSolutions.Add(module, slnNamesToContents.Where(x => x.Value == solutionContent).Select(x => x.Key).First());
                            break;
                        }
                    }
                }
                catch
                {
                    continue;
                }
            }

            FireProgressChanged("Creating shortcuts");

            // Now for every module, see if we found the associated solution at all.
            // If we found it then create the shortcut.
            var shortcutGenerator = new AB_ShortcutGenerator();
            foreach (var module in moduleDirsToSolutions.Keys)
            {
                var solutionPath = moduleDirsToSolutions[module];
                var solutionName = Path.GetFileName(solutionPath);

                try
                {
                    shortcutGenerator.am_CreateShortcut(module + "\\" + solutionName + ".lnk", solutionPath);
                }
                catch
                {
                    continue;
                }
            }
            FireProgressChanged("Done");
        }
        
        private string _appendToFolder(string folderToAppendTo, string folderToAppend)
        {
            var ret = folderToAppendTo;
            if (!folderToAppendTo.EndsWith("\\"))
            {
                ret = folderToAppendTo + "\\";
            }
            ret += folderToAppend;

            return ret;
        }

        private void FireProgressChanged(string message)
        {
            ae_ProgressChanged?.Invoke(this, new AB_ShortcutScrubProgressReportEventArgs(message));
        }

        public event EventHandler<AB_ShortcutScrubProgressReportEventArgs> ae_ProgressChanged;
    }

    public class AB_ShortcutScrubProgressReportEventArgs : EventArgs
    {
        public string ap_ProgressMessage { get; set; }

        public AB_ShortcutScrubProgressReportEventArgs(string message)
        {
            ap_ProgressMessage = message;
        }
    }
}
