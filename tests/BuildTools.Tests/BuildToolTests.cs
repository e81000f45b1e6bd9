using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using OBMERA.CF.BuildTool;
using OBMERA.CF.DependencyExtractor;
using Xunit;

namespace BuildTools.Tests
{
    public class BuildToolTests
    {
        static void WriteProject(string root, string name, string guid, string projectReference = "")
        {
            Directory.CreateDirectory(Path.Combine(root, name));
            File.WriteAllText(Path.Combine(root, name, name + ".csproj"),
$@"<Project ToolsVersion=""12.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <Configuration Condition="" '$(Configuration)' == '' "">Debug</Configuration>
    <Platform Condition="" '$(Platform)' == '' "">AnyCPU</Platform>
    <ProjectGuid>{{{guid}}}</ProjectGuid>
    <OutputType>Library</OutputType>
    <AssemblyName>Sample.{name}</AssemblyName>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)|$(Platform)' == 'Debug|AnyCPU' "">
    <OutputPath>bin\Debug\</OutputPath>
  </PropertyGroup>
  <ItemGroup>{projectReference}</ItemGroup>
</Project>");
        }

        [Fact]
        public void Dependencies_AnalysisWritesMsBuildFileInLayerOrder()
        {
            string root = Path.Combine(Path.GetTempPath(), "dep" + Guid.NewGuid().ToString("N").Substring(0, 8), "Sample");
            WriteProject(root, "App", "22222222-2222-2222-2222-222222222222",
                @"<ProjectReference Include=""..\Core\Core.csproj""><Project>{11111111-1111-1111-1111-111111111111}</Project><Name>Sample.Core</Name></ProjectReference>");
            WriteProject(root, "Core", "11111111-1111-1111-1111-111111111111");

            // The options wDependencies gives for a root folder: output root\BuildScripts\, prefix the folder name,
            // the Default configuration, depth 4, a build script, and Folders.ignore in the output folder.
            string opPath = root + @"\BuildScripts" + @"\";
            var args = new AnalysysWorkerArgs(opPath, root, "Sample", false, false, null, 4, true, Path.Combine(opPath, "Folders.ignore"));
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.DoWork += AB_AnalysysWorker.DoWork;
            Exception error = null;
            var done = new ManualResetEvent(false);
            worker.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
            worker.RunWorkerAsync(args);

            Assert.True(done.WaitOne(60000));
            Assert.Null(error);
            string gen = File.ReadAllText(Path.Combine(root, "BuildScripts", "Sample_gen.msbuild"));
            Assert.Matches(@"<Layer0_0 Include=""[^""]*Core\.csproj"" />", gen);
            Assert.Matches(@"<Layer1_0 Include=""[^""]*App\.csproj"" />", gen);
            Directory.Delete(Path.GetDirectoryName(root), true);
        }

        [Fact]
        public void ChangeReferences_PointsHintPathsAtTheChosenConfiguration()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xml" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            string proj = Path.Combine(dir, "App.csproj"), sln = Path.Combine(dir, "App.sln");
            File.WriteAllText(proj, @"<Project xmlns=""http://schemas.microsoft.com/developer/msbuild/2003""><ItemGroup>
<Reference Include=""Lib""><HintPath>..\bin\Release\Lib.dll</HintPath></Reference></ItemGroup></Project>");
            File.WriteAllText(sln, @"..\bin\Release\");

            XMLManager.ChangeReferences(new List<string> { sln, proj }, BuildConfiguration.Debug);

            Assert.Contains(@"<HintPath>..\bin\Debug\Lib.dll</HintPath>", File.ReadAllText(proj));
            Assert.Equal(@"..\bin\Release\", File.ReadAllText(sln));
            Directory.Delete(dir, true);
        }
    }
}
