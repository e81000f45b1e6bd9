using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBMERA.CF.BuildPathModifier;
using Xunit;

namespace BuildTools.Tests
{
    public class BuildPathModifierTests
    {
        static readonly XNamespace ns = "http://schemas.microsoft.com/developer/msbuild/2003";

        static void WriteProject(string root, string name, string outputType, string reference = "")
        {
            Directory.CreateDirectory(Path.Combine(root, name));
            File.WriteAllText(Path.Combine(root, name, name + ".csproj"),
$@"<Project ToolsVersion=""12.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <Configuration Condition="" '$(Configuration)' == '' "">Release</Configuration>
    <OutputType>{outputType}</OutputType>
    <AssemblyName>Sample.{name}</AssemblyName>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)|$(Platform)' == 'Debug|AnyCPU' "">
    <OutputPath>bin\Debug\</OutputPath>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)|$(Platform)' == 'Release|AnyCPU' "">
    <OutputPath>bin\Release\</OutputPath>
  </PropertyGroup>
  <ItemGroup>{reference}</ItemGroup>
</Project>");
        }

        static string OutputPath(string root, string name, string config)
        {
            return XDocument.Load(Path.Combine(root, name, name + ".csproj")).Root.Elements(ns + "PropertyGroup")
                .Single(pg => ((string)pg.Attribute("Condition") ?? "").Contains(config)).Element(ns + "OutputPath").Value;
        }

        static string MakeTree()
        {
            string root = Path.Combine(Path.GetTempPath(), "bpm" + Guid.NewGuid().ToString("N").Substring(0, 8));
            WriteProject(root, "Core", "Library");
            WriteProject(root, "App", "WinExe", @"<Reference Include=""Sample.Core, Version=1.0.0.0""><HintPath>..\Core\bin\Release\Sample.Core.dll</HintPath></Reference>");
            WriteProject(root, "Tool", "Exe");
            return root;
        }

        [Fact]
        public void UpdateBuildFolders_RewritesOutputPathsAndHintPathsRelativeToEachProject()
        {
            string root = MakeTree();

            // As MainWindow: probe the folder, then update with the chosen Debug/Release folders.
            bool isRelease;
            var items = AB_BuildPathOperations.am_ProbePathForProjects(root, out isRelease);
            Assert.True(isRelease);
            Assert.Equal(new[] { "App.csproj", "Core.csproj", "Tool.csproj" }, items.Select(i => i.Name).OrderBy(n => n));

            AB_BuildPathOperations.am_UpdateBuildFoldersAndFixHintPaths(items, Path.Combine(root, "Bin", "Debug") + "/", Path.Combine(root, "Bin", "Release") + "/", false);

            string app = File.ReadAllText(Path.Combine(root, "App", "App.csproj")).Replace('\\', '/');
            Assert.Equal("../Bin/Debug/", OutputPath(root, "Core", "Debug").Replace('\\', '/'));
            Assert.Equal("../Bin/Release/", OutputPath(root, "App", "Release").Replace('\\', '/'));
            Assert.Contains("<HintPath>../Bin/Debug/Sample.Core.dll</HintPath>", app);
            Assert.Contains(">Debug</Configuration>", app);
            Directory.Delete(root, true);
        }

        [Fact]
        public void UpdateBuildFolders_LeavesConsoleProjectsOutputPathAlone()
        {
            string root = MakeTree();
            bool isRelease;
            var items = AB_BuildPathOperations.am_ProbePathForProjects(root, out isRelease);
            var tool = items.Single(i => i.Name == "Tool.csproj");
            Assert.Equal(AB_ItemType.Console, tool.ProjectType);
            Assert.False(tool.ModifyBuildPath);

            AB_BuildPathOperations.am_UpdateBuildFoldersAndFixHintPaths(items, root + "/Bin/", root + "/Bin/", true);

            Assert.Equal(@"bin\Release\", OutputPath(root, "Tool", "Release"));
            Directory.Delete(root, true);
        }
    }
}
