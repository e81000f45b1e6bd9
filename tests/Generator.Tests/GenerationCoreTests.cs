using System.Linq;
using System.Xml.Linq;
using OBMERA.CF.Generator.Core;
using OBMERA.Core.NORSAVAN.Base;
using Xunit;

namespace Generator.Tests
{
    public class GenerationCoreTests
    {
        internal const string Standards =
@"<GenerationStandards>
  <SystemGenerationPath>/gen</SystemGenerationPath>
  <SystemBuildPath>/gen/Build</SystemBuildPath>
  <GenerateNORSAVAN>true</GenerateNORSAVAN>
  <GenerateDALForSQL>true</GenerateDALForSQL>
  <DefaultDALType>SQL</DefaultDALType>
  <TabControlType>Docking</TabControlType>
  <DeploymentEnvironmentIDs>DEV, QA</DeploymentEnvironmentIDs>
  <SystemSolutionNameStd>{System}</SystemSolutionNameStd>
  <SystemRootFolderNameStd>System</SystemRootFolderNameStd>
  <ModulesSolutionFolderNameStd>Modules</ModulesSolutionFolderNameStd>
  <SystemSharedResourcesProjectNameStd>NORSAVAN.{System}Shared</SystemSharedResourcesProjectNameStd>
  <EntityProjectNameStd>NORSAVAN.{AssemblyName}DataEntity</EntityProjectNameStd>
  <EntityItemNameStd>{AssemblyName}Entity</EntityItemNameStd>
  <WPFModuleProjectNameStd>WPF.{AssemblyName}</WPFModuleProjectNameStd>
</GenerationStandards>";

        [Fact]
        public void LoadValues_SetsTheStandardsAndTheNamesFollowThem()
        {
            // As AB_GenerationController.am_LoadConfiguration and am_LoadXMLData use them.
            var data = new AB_GenerationData();
            data.GenerationStandards.am_LoadValues(XDocument.Parse(Standards));
            data.SolutionSystemName = "DemoSystem";
            var module = new AB_GenerationDataEntity("Module", "Order", "Orders", 12, "Order", "Sales", false, true, 7, 1, 12,
                new XElement("ModuleRecord"), data.GenerationStandards);

            Assert.True(data.GenerationStandards.GenerateNORSAVAN);
            Assert.False(data.GenerationStandards.GenerateWPF);
            Assert.Equal(AB_TabControlTypes.Docking, data.GenerationStandards.TabControlType);
            Assert.Equal(new[] { "DEV", "QA" }, data.GenerationStandards.EnvIDsForDeploymentScripts);
            Assert.Equal("DemoSystem", data.SystemSolutionName);
            Assert.Equal("NORSAVAN.DemoSystemShared", data.ProjectSystemSharedResourcesName);
            Assert.Equal(System.IO.Path.Combine("/gen", "Modules"), data.ModulesProjectPath);
            Assert.Equal("NORSAVAN.OrderDataEntity", module.EntityProjectName);
            Assert.Equal("OrderEntity", module.EntityItemClassName);
            Assert.Equal(System.IO.Path.Combine("/gen/Build", "WPF.Order.dll"), module.WPFModuleDLLFullName);
            Assert.Equal("NORSAVAN.*DataEntity", new AB_GenerationDataEntity("*", data.GenerationStandards).EntityProjectName);
        }

        [Fact]
        public void EnrollReferences_AddsTheDALBasesTheStandardsAskFor()
        {
            var data = new AB_GenerationData();
            data.GenerationStandards.am_LoadValues(XDocument.Parse(Standards));
            var references = new AB_GenerationReferences();

            Assert.True(references.am_EnrollReferences(data));

            var dal = references.ReferenceList.Where(r => r.ReferenceCategory == "NORSAVAN_DAL").Select(r => r.ReferenceName).ToList();
            Assert.Contains("OBMERA.Core.NORSAVAN.DALBaseForSQL.dll", dal);
            Assert.DoesNotContain("OBMERA.Core.NORSAVAN.DALBaseForDALTAVO.dll", dal);
            Assert.Contains(references.ReferenceList, r => r.ReferenceCategory == "NORSAVAN_BP" && r.ReferenceName == "OBMERA.Core.NORSAVAN.DALBaseForSQL.dll");
        }
    }
}
