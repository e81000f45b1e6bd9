using System.Linq;
using System.Xml.Linq;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.Generator.GenerationDataManipulator;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Xunit;

namespace Generator.Tests
{
    public class GenerationDataManipulatorTests
    {
        private const string Export =
@"<EnvisionAccelerator>
  <SystemRecord FWSYNO=""7"" FWSYNM=""Demo"">
    <ApplicationRecord FWSAAPNO=""1"" FWSAAPNMJ=""Sales"">
      <ModuleRecord FWSMMDNO=""11"" FWSMMDNMJ=""Customer"" FWASNM=""Customer"" />
      <ModuleRecord FWSMMDNO=""12"" FWSMMDNMJ=""Order"" FWASNM=""Order"" />
    </ApplicationRecord>
  </SystemRecord>
</EnvisionAccelerator>";

        [Fact]
        public void InsertRelationshipsIntoXML_WritesWhatTheWPFGeneratorReadsBack()
        {
            XDocument xml = XDocument.Parse(Export);
            // As the wizard builds it: numbers not yet known, names and key maps are.
            var relationship = new AB_DropDownRelationship { FKModuleName = "Order", PKModuleName = "Customer" };
            relationship.KeyMaps.Add("OrderCustomer", "CustomerNumber");

            var helper = new AB_XMLHelper(xml);
            helper.am_InsertRelationshipsIntoXML(new[] { relationship }, false);
            helper.am_InsertRelationshipsIntoXML(new[] { relationship }, false);

            XElement order = xml.Descendants("ModuleRecord").Single(m => (string)m.Attribute("FWSMMDNMJ") == "Order");
            var module = new AB_GenerationDataEntity("Module", "Order", "", 12, "Order", "Sales", true, true, 7, 1, 12, order, new AB_GenerationStandards());
            var parsed = AB_GenerationData.am_ParseDDRelationship(module).Single();
            Assert.Equal(11, parsed.PKModuleNumber);
            Assert.Equal(12, parsed.FKModuleNumber);
            Assert.Equal("CustomerNumber", parsed.KeyMaps["OrderCustomer"]);
            Assert.Null(AB_GenerationData.am_ParseDDRelationship(new AB_GenerationDataEntity("Module", "Customer", "", 11, "Customer", "Sales", true, true, 7, 1, 11,
                xml.Descendants("ModuleRecord").First(), new AB_GenerationStandards())));

            helper.am_InsertRelationshipsIntoXML(new AB_DropDownRelationship[0], true);
            Assert.Empty(helper.am_GetRelationshipsFromXML());
        }
    }
}
