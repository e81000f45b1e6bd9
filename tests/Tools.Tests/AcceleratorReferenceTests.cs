using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using OBMERA.AcceleratorReference.BP;
using Xunit;

namespace Tools.Tests
{
    public class AcceleratorReferenceTests
    {
        private const string Csproj =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<Project ToolsVersion=""4.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <ItemGroup Label=""OBMERAReferences"">
    <Reference Include=""OBMERA.AcceleratorReference.BP, Version=0.9.0.0, Culture=neutral, PublicKeyToken=null"">
      <HintPath>$(OBMERACoreHintPath)OBMERA.AcceleratorReference.BP.dll</HintPath>
    </Reference>
  </ItemGroup>
</Project>";

        [Fact]
        public void Reference_is_found_by_its_dotted_name_and_a_missing_one_is_no_error()
        {
            string root = Path.Combine(Path.GetTempPath(), "rbp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "App"));
            File.WriteAllText(Path.Combine(root, "App", "App.config"), @"<?xml version=""1.0""?><configuration><configSections><section name=""a"" type=""OBMERA.Core.NORSAVAN.Base.AB_Section, OBMERA.Core.NORSAVAN.Base"" /></configSections></configuration>");
            File.WriteAllText(Path.Combine(root, "App", "App.csproj"), Csproj.Replace("OBMERA.AcceleratorReference.BP, Version", "Other, Version"));
            string dll = typeof(AB_CsprojHelper).Assembly.Location;

            // the dll name without .dll, as documented: the last dotted part is part of the name
            Assert.True(new AB_ConfigManipulator(new FileInfo(Path.Combine(root, "App", "App.config"))).am_ContainsReference("OBMERA.Core.NORSAVAN.Base"));
            // a project without a reference to the dll: no label, and updating it leaves it as it is
            var proj = new AB_CsprojManipulator(new FileInfo(Path.Combine(root, "App", "App.csproj")));
            Assert.Null(proj.am_GetReferenceLabel("OBMERA.AcceleratorReference.BP"));
            proj.am_UpdateReference(new FileInfo(dll), AB_CsprojManipulator.AB_UpdateAction.AB_FullAssemblyAndHint, "null", AssemblyName.GetAssemblyName(dll).FullName);
            Assert.False(proj.am_ContainsReference("OBMERA.AcceleratorReference.BP"));
            Directory.Delete(root, true);
        }

        [Fact]
        public void Rereference_WritesReferenceFile_ImportsItAndUpdatesTheReference()
        {
            string root = Path.Combine(Path.GetTempPath(), "rbp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "App"));
            File.WriteAllText(Path.Combine(root, "App", "App.csproj"), Csproj);
            string dll = typeof(AB_CsprojHelper).Assembly.Location;
            string core = @"C:\Program Files\Accelerator For .Net\4.2.1\Core\DotNet";

            // As the Rereference Utility does it: reference file, import, then each reference.
            AB_RefenceFile.am_UpdateReferenceFile(root, "4.2.1.7", core, core, core, core, core);
            var proj = new AB_CsprojManipulator(AB_CsprojHelper.am_GetFiles(root, true, ".csproj")[0]);
            Assert.True(proj.am_NeedsProjectLayoutUpdate());
            AB_RefenceFile.am_UpdateImport(proj, root);
            Assert.True(proj.am_ContainsReference(Path.GetFileName(dll)));
            proj.am_UpdateReference(new FileInfo(dll), AB_CsprojManipulator.AB_UpdateAction.AB_FullAssemblyAndHint, "null", AssemblyName.GetAssemblyName(dll).FullName);
            proj.am_SaveChangesToFile();

            Assert.Equal("4.2.1.0", AB_RefenceFile.am_GetVersion(root));
            Assert.Equal("4.2.1", AB_RefenceFile.am_GetVersionFolder(root));
            var saved = XDocument.Load(Path.Combine(root, "App", "App.csproj"));
            Assert.Equal("../OBMERAReference.msbuild", (string)AB_RefenceFile.am_GetImportNode(saved).Attribute("Project"));
            Assert.Equal("OBMERA.AcceleratorReference.BP, Version=1.0.0.0, Culture=Neutral, PublicKeyToken=null",
                         (string)AB_CsprojHelper.am_GetReference(saved, "OBMERA.AcceleratorReference.BP").Attribute("Include"));
            Directory.Delete(root, true);
        }
    }
}
