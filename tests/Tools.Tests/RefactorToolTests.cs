using System;
using System.IO;
using System.Xml.Linq;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.RefactorTool;
using OBMERA.Core.NORSAVAN.Base;
using Xunit;

namespace Tools.Tests
{
    public class RefactorToolTests
    {
        [Fact]
        public void UpdateDetailXAMLForTabControl_RewritesTabsToTheFrameworkTabControl()
        {
            string file = Path.Combine(Path.GetTempPath(), "rt" + Guid.NewGuid().ToString("N") + "Detail.xaml");
            File.WriteAllText(file,
@"<UserControl x:Class=""WPF.Jobs.JobsDetail""
    xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
    xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
    <Grid>
        <TabControl Name=""Tabs"">
            <TabItem Header=""General""></TabItem>
        </TabControl>
    </Grid>
</UserControl>");
            var generationData = new AB_GenerationData();
            generationData.GenerationStandards.TabControlType = AB_TabControlTypes.NonDragablz;

            new RefactorToolVM().UpdateDetailXAMLForTabControl(file, generationData);

            string xaml = File.ReadAllText(file);
            Assert.Contains(@"xmlns:wpfBase=""clr-namespace:OBMERA.Core.WPF.Base;assembly=OBMERA.Core.WPF.Base""", xaml);
            Assert.Contains("<wpfBase:AB_TabControl Name=\"Tabs\">", xaml);
            Assert.Contains("<wpfBase:AB_TabItem Header=\"General\"></wpfBase:AB_TabItem>", xaml);
            Assert.DoesNotContain("<TabControl", xaml);
        }

        [Fact]
        public void UpdateCodeForVersion_RunsEveryUpgradeStepBetweenTheVersions()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Export.xml"), "<Export />");
            string configuration = Path.Combine(folder, "Configuration.xml");
            new XDocument(new XElement("GenerationStandards",
                new XElement("AcceleratorExportPath", Path.Combine(folder, "Export.xml")),
                new XElement("SystemGenerationPath", folder),
                new XElement("UpgradeScriptsLogPath", Path.Combine(folder, "Upgrade.log")))).Save(configuration);

            var result = new RefactorToolVM().UpdateCodeForVersion(configuration, configuration, "6.4.2.0", "6.1.4.0");

            Assert.True(result.ap_IsSuccess);
            string log = File.ReadAllText(Path.Combine(folder, "Upgrade.log"));
            Assert.Contains("version: 6.1.5.0", log);
            Assert.Contains("version: 6.4.2.0", log);
            Assert.Equal(new[] { "6.4.2.0", "7.0.3.0" }, new RefactorToolVM().GetVersionsBetween("7.0.3.0", "6.1.10.0"));
        }
    }
}
