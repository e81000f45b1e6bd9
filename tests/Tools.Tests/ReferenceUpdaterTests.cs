using System;
using System.Collections.Generic;
using System.IO;
using OBMERA.CF.ReferenceUpdater;
using Xunit;

namespace Tools.Tests
{
    public class ReferenceUpdaterTests
    {
        private static Dictionary<string, AB_ReferenceMap> _maps()
        {
            // Built as Window1's update worker builds it.
            var referenceMaps = new Dictionary<string, AB_ReferenceMap>();
            foreach (AB_ReferenceMap map in AB_ReferenceMap.am_GetDefaultRefMaps())
                if (!referenceMaps.ContainsKey(map.ap_OldReferenceName))
                    referenceMaps.Add(map.ap_OldReferenceName, map);
            return referenceMaps;
        }

        [Fact]
        public void UpdateReferences_SignsProjectAndConfigReferences()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ru" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string proj = Path.Combine(dir, "App.csproj"), config = Path.Combine(dir, "App.config");
            File.WriteAllText(proj,
@"<Project xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <ItemGroup>
    <Reference Include=""OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL"" />
    <Reference Include=""OBMERA.Core.WPF.Base, Version=$(OBMERAVersion),  Culture=neutral, processorArchitecture=MSIL"" />
  </ItemGroup>
</Project>");
            File.WriteAllText(config,
@"<configuration><appSettings><add key=""DC"" value=""OBMERA.Core.NORSAVAN.DataController, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"" /></appSettings>
<!-- OBMERA_Tag: This section contains our known types. --><system.runtime.serialization><x/></system.runtime.serialization></configuration>");

            AB_ItemModifier.am_UpdateProjectReferences(proj, _maps());
            AB_ItemModifier.am_UpdateConfigFile(config, _maps());

            string p = File.ReadAllText(proj), c = File.ReadAllText(config);
            Assert.Contains("OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=c286d9515ef32fbd, processorArchitecture=MSIL", p);
            Assert.Contains("Version=$(OBMERAVersion),  Culture=neutral, processorArchitecture=MSIL", p); // exact match only
            Assert.Contains("PublicKeyToken=a051f91c03e970af", c);
            Assert.DoesNotContain("system.runtime.serialization", c);
            Directory.Delete(dir, true);
        }
    }
}
