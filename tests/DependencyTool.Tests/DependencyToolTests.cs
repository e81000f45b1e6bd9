using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DependencyTool.Tests
{
    public class DependencyToolTests
    {
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        /// <summary>Runs the program's Main (once a process, so its exit flag is reset) as its command line does, from the folder that holds its templates.</summary>
        static string Run(string sample, params string[] more)
        {
            var output = Path.Combine(Path.GetTempPath(), "deptool-" + Guid.NewGuid().ToString("N"));
            var main = Assembly.Load("OBMERA.CF.DependencyTool").GetType("OBMERA.CF.DependencyTool.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.DeclaringType.GetField("readyToExit", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            var current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                main.Invoke(null, new object[] { new[] { "rp=" + Path.Combine(Data, sample), "op=" + output, "pr=" + sample }.Concat(more).ToArray() });
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            return output;
        }

        [Fact]
        public void Writes_build_layers_graphs_script_and_ignore_file()
        {
            var output = Run("Sample", "gd=Y", "bat=Y");

            var msbuild = File.ReadAllText(Path.Combine(output, "Sample_gen.msbuild"));
            Assert.Contains("<Layer0_0 Include=\"..\\Core/Core.csproj\" />", msbuild);
            Assert.Contains("<Layer1_0 Include=\"..\\App/App.csproj\" />", msbuild);
            Assert.Matches("<Layer1_\\d Include=\"\\.\\.\\\\Tool/Tool.csproj\" />", msbuild); // by HintPath to Core's output
            var graph = File.ReadAllText(Path.Combine(output, "Sample_DependencyGraph.txt"));
            Assert.Contains("\"Sample.App\" -> \"Sample.Core\"", graph);
            Assert.Contains("\"Sample.Tool\" -> \"Sample.Core\"", graph);
            Assert.True(File.Exists(Path.Combine(output, "Sample_BuildLayerGraph.txt")));
            Assert.Contains("Sample_gen.msbuild", File.ReadAllText(Path.Combine(output, "Sample_msbuild.bat")));
            Assert.True(File.Exists(Path.Combine(output, "Folders.ignore")));
        }

        [Fact]
        public void Reports_a_circular_reference_and_leaves_out_a_project_without_a_default_configuration()
        {
            var output = Run("Circular"); // Dependent references Left without being in the cycle; Loose names no default configuration

            var warnings = File.ReadAllText(Path.Combine(output, "Circular_WARNINGS.txt"));
            Assert.Contains("2 circular references found", warnings);
            Assert.Contains("Assembly Name Circular.Loose found in 0 solutions with Guid 66666666-6666-6666-6666-666666666666 was removed from build layer", warnings);
            Assert.True(File.Exists(Path.Combine(output, "Circular_CircularReferenceGraph.txt")));
            Assert.False(File.Exists(Path.Combine(output, "Circular_msbuild.bat")));
        }
    }
}
