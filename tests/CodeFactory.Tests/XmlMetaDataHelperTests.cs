using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.Generator.XmlMetaDataHelper;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Xunit;

namespace CodeFactory.Tests
{
    public class XmlMetaDataHelperTests
    {
        private static AB_GenerationSystemEntity _System(int applicationNumber)
        {
            var key = new AB_GenerationViewColumnEntity { ViewField = "CUSTNO", IsKey = true, ColumnDescription = "Customer #" };
            var name = new AB_GenerationViewColumnEntity { ViewField = "CUSTNM", ColumnDescription = "Name" };
            var view = new AB_GenerationModuleExplorerViewEntity { ViewName = "CUSTOMER" };
            view.GenerationViewColumns = new ObservableCollection<AB_GenerationViewColumnEntity> { key, name };
            var explorer = new AB_GenerationModuleExplorerEntity { ExplorerBarComponent = "CustomerExpBar" };
            explorer.GenerationModuleExplorerViews = new ObservableCollection<AB_GenerationModuleExplorerViewEntity> { view };
            var module = new AB_GenerationModuleEntity { SystemNumber = 7, ApplicationNumber = applicationNumber, ModuleNumber = 3, ModuleName = "Customer", TableName = "CUSTOMER" };
            module.AllColumns = new ObservableCollection<AB_GenerationViewColumnEntity> { key, name };
            module.GenerationModuleExplorers = new ObservableCollection<AB_GenerationModuleExplorerEntity> { explorer };
            var application = new AB_GenerationApplicationEntity { SystemNumber = 7, ApplicationNumber = applicationNumber, ApplicationName = "Sales" + applicationNumber,
                ApplicationDescription = "Sales " + applicationNumber, ClosedImage = "Closed.png", OpenImage = "Open.png" };
            application.GenerationModules = new ObservableCollection<AB_GenerationModuleEntity> { module };
            var system = new AB_GenerationSystemEntity { SystemNumber = 7, SystemName = "Orders", SystemDescription = "Order entry" };
            system.GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity> { application };
            return system;
        }

        [Fact]
        public void New_export_xml_holds_system_application_module_and_views_without_the_repeated_key_column()
        {
            var xml = XElement.Parse(new AB_XmlHelper(AB_WizardType.NewXML).am_ConvertGenerationSystemEntityToMessyXml(_System(1), null));

            var system = xml.Element("SystemRecord");
            Assert.Equal("Orders", (string)system.Attribute("FWSYNM"));
            var application = system.Element("ApplicationRecord");
            Assert.Equal("1", (string)application.Attribute("FWSAAPNO"));
            var module = application.Element("ModuleRecord");
            Assert.Equal("3", (string)module.Attribute("FWSMMDNO"));
            Assert.Equal(new[] { "CUSTNO", "CUSTNM" }, module.Element("FieldInformation").Elements("Field").Select(f => (string)f.Attribute("FieldName")));

            // The view's reference defaults to the explorer bar; its key column, already a key of the module, is left out.
            var view = module.Descendants("ViewReferenceRecord").Single();
            Assert.Equal("CustomerExpBar", (string)view.Attribute("FWRWRFID"));
            Assert.Equal(new[] { "CUSTNM" }, view.Descendants("ViewFieldRecord").Select(f => (string)f.Attribute("FieldName")));
        }

        [Fact]
        public void A_new_application_is_added_to_the_existing_export_beside_the_ones_there()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, new AB_XmlHelper(AB_WizardType.NewXML).am_ConvertGenerationSystemEntityToMessyXml(_System(1), null));

                var xml = XElement.Parse(new AB_XmlHelper(AB_WizardType.ModifyExistingXmlWithNewApplication).am_ConvertGenerationSystemEntityToMessyXml(_System(2), path));

                var applications = xml.Element("SystemRecord").Elements("ApplicationRecord").ToList();
                Assert.Equal(new[] { "1", "2" }, applications.Select(a => (string)a.Attribute("FWSAAPNO")));
                Assert.Equal("Sales2", (string)applications[1].Attribute("FWSAAPNMJ"));
                Assert.Equal("2", (string)applications[1].Element("ModuleRecord").Attribute("FWSMAPNO"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
