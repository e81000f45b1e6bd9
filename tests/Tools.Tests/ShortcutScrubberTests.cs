using System;
using System.Collections.Generic;
using System.IO;
using OBMERA.CF.ShortcutGenerator;
using Xunit;

namespace Tools.Tests
{
    public class ShortcutScrubberTests
    {
        private static void _module(string root, string name, string guid)
        {
            Directory.CreateDirectory(Path.Combine(root, "Modules", name));
            File.WriteAllText(Path.Combine(root, "Modules", name, name + ".csproj"),
                "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup><ProjectGuid>" + guid + "</ProjectGuid></PropertyGroup></Project>");
        }

        [Fact]
        public void Scrub_WritesShortcutToTheSolutionOfEachModule()
        {
            string root = Path.Combine(Path.GetTempPath(), "scrub" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Applications"));
            File.WriteAllText(Path.Combine(root, "Applications", "Sys.sln"),
                "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"ModA\", \"..\\Modules\\ModA\\ModA.csproj\", \"{11111111-2222-3333-4444-555555555555}\"\r\nEndProject\r\n");
            _module(root, "ModA", "{11111111-2222-3333-4444-555555555555}");
            _module(root, "ModB", "{99999999-2222-3333-4444-555555555555}");
            var messages = new List<string>();
            var scrubber = new AB_ShortcutScrubber();
            scrubber.ae_ProgressChanged += (s, e) => messages.Add(e.ap_ProgressMessage);

            scrubber.am_Scrub(root);

            string shortcut = Path.Combine(root, "Modules", "ModA", "Sys.sln.lnk");
            Assert.True(File.Exists(shortcut));
            Assert.Contains("Sys.sln", File.ReadAllText(shortcut));
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "Modules", "ModB"), "*.lnk"));
            Assert.Equal("Done", messages[messages.Count - 1]);
            Directory.Delete(root, true);
        }
    }
}
