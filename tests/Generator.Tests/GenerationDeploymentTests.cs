using System;
using System.IO;
using OBMERA.CF.Generator.Deployment;
using Xunit;

namespace Generator.Tests
{
    public class GenerationDeploymentTests
    {
        [Fact]
        public void GenerateDeploymentScripts_FillsTheTemplatesOfTheCurrentDirectory()
        {
            string root = Path.Combine(Path.GetTempPath(), "gd" + Guid.NewGuid().ToString("N"));
            string work = Path.Combine(root, "work"), solution = Path.Combine(root, "sol");
            Directory.CreateDirectory(Path.Combine(work, "DeploymentScripts"));
            Directory.CreateDirectory(Path.Combine(work, "ScriptTemplates"));
            Directory.CreateDirectory(solution);
            File.WriteAllText(Path.Combine(work, "DeploymentScripts", "common.cmd"), "rem common");
            File.WriteAllText(Path.Combine(work, "ScriptTemplates", "{0}_Deployment.bat"), "deploy {0} {2} to {3} env1={7} icon1={8} env2={9} icon={17}");
            File.WriteAllText(Path.Combine(work, "ScriptTemplates", "ApplicationManifestTransform.{0}.xml"), "<t p=\"{0}\" e=\"{1}\" s=\"{2}\" />");
            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                // As AB_GenerationController.am_CreateDeploymentScripts calls it.
                Exception error = new AB_GenerationDeployment().am_GenerateDeploymentScripts("Demo System", solution, "DemoSystem", "D:\\Deploy",
                    "Profile", "14.0", "Demo Co", new[] { "DEV", "QA" }, "demo.ico", Path.Combine(solution, "demo.ico"));

                Assert.Null(error);
                string scripts = Path.Combine(solution, "DeploymentScripts");
                Assert.True(File.Exists(Path.Combine(scripts, "common.cmd")));
                Assert.Equal("deploy Demo System DemoSystem to D:\\Deploy env1=DEV icon1=%SolutionFolder%" + Path.DirectorySeparatorChar + "demo.ico env2=QA icon=demo.ico",
                    File.ReadAllText(Path.Combine(scripts, "DemoSystem_Deployment.bat")));
                Assert.Equal("<t p=\"Demo Co\" e=\"QA\" s=\"Demo System\" />", File.ReadAllText(Path.Combine(scripts, "ApplicationManifestTransform.QA.xml")));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void GenerateDeploymentScripts_ReturnsTheErrorWhenTheTemplatesAreMissing()
        {
            string root = Path.Combine(Path.GetTempPath(), "gd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                Exception error = new AB_GenerationDeployment().am_GenerateDeploymentScripts("S", root, "S", "", "", "", "", new string[0], "", "");
                Assert.IsAssignableFrom<IOException>(error);
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Directory.Delete(root, true);
            }
        }
    }
}
