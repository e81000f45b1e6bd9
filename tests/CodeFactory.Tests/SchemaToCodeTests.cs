using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.Generator.Controller;
using OBMERA.CF.Generator.XmlMetaDataHelper;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Xunit;

namespace CodeFactory.Tests
{
    /// <summary>From a SQL Server schema (the stand-in) to the NORSAVAN code of a module: the schema reader BP gives the
    /// wizard's columns, views and relationships, the XML helper writes the export, the generation controller generates.
    /// The wizard's own builder (AB_GenerationWizardShared) derives from a WPF class and does not load under Mono:
    /// its steps (am_AddModule, SetViewColumnDefaults, am_GenerateRelationship) are followed here with their own values.</summary>
    public class SchemaToCodeTests
    {
        private static readonly string _Bin = AppDomain.CurrentDomain.BaseDirectory;

        static SchemaToCodeTests()
        {
            var settings = Type.GetType("OBMERA.CF.BuildTool.Properties.Settings, OBMERA.CF.BuildTool");
            settings.GetProperty("MSBuildPath").SetValue(settings.GetProperty("Default").GetValue(null), Path.Combine(_Bin, "MSBuild.exe"));
        }

        private static AB_GenerationModuleEntity _Module(AB_SchemaReaderBP bp, string table, int number)
        {
            var module = new AB_GenerationModuleEntity { SystemNumber = 7, ApplicationNumber = 1, ModuleNumber = number, ModuleName = table, ModuleDescription = table,
                AssemblyName = table, TableName = "[dbo].[" + table + "]", TableLibrary = "dbo", GeneratingForMSSQL = true, ap_IsLoaded = true, ap_RecordMode = AB_RecordMode.New };
            module.AllColumns = bp.am_GetColumns(module.TableName, "dbo");
            foreach (var column in module.AllColumns) column.EntityPropertyName = column.ColumnDescription.Replace(" ", "");
            var explorer = new AB_GenerationModuleExplorerEntity { ModuleNumber = number, ModuleExplorerCommandID = "SEARCH", ModuleExplorerName = "SEARCH",
                ModuleExplorerDescription = "Search", ExplorerBarComponent = table + "ExpBar" };
            explorer.GenerationModuleExplorerViews = bp.am_GetViews(module.TableName, "dbo");
            module.GenerationModuleExplorers = new ObservableCollection<AB_GenerationModuleExplorerEntity> { explorer };
            return module;
        }

        [Fact]
        public void SchemaWithAForeignKey_GeneratesTheNORSAVANLayersOfTheChildModuleWithItsParentKey()
        {
            var output = Environment.GetEnvironmentVariable("CODEFACTORY_OUTPUT");
            var folder = string.IsNullOrEmpty(output) ? Path.Combine(Path.GetTempPath(), "codefactory-" + Guid.NewGuid().ToString("N")) : Path.Combine(Path.GetFullPath(output), nameof(SchemaToCodeTests));
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.Combine(folder, "Shop"));
            File.WriteAllText(Path.Combine(folder, "schema.sql"),
                "CREATE TABLE [dbo].[Vendor] ([VendorId] int IDENTITY(1,1) NOT NULL, [VendorName] nvarchar(40) NOT NULL, CONSTRAINT [PK_Vendor] PRIMARY KEY ([VendorId]));\n" +
                "CREATE TABLE [dbo].[Product] ([ProductId] int IDENTITY(1,1) NOT NULL, [VendorId] int NOT NULL, [Price] decimal(9,2) NULL, " +
                "CONSTRAINT [PK_Product] PRIMARY KEY ([ProductId]), CONSTRAINT [FK_Product_Vendor] FOREIGN KEY ([VendorId]) REFERENCES [dbo].[Vendor] ([VendorId]));\n");

            using (var server = new SqlServerStandIn.TdsServer(0, Path.Combine(folder, "shop.db")))
            {
                server.Start(Path.Combine(folder, "schema.sql"));
                AB_SchemaDataController.ServerType = AB_ServerTypes.MSSQL;
                AB_SchemaDataController.DataSource = "127.0.0.1," + server.Port;
                AB_SchemaDataController.Collection = "Shop";
                AB_SchemaDataController.UserID = "sa";
                AB_SchemaDataController.Password = "x";
                var bp = new AB_SchemaReaderBP();

                var vendor = _Module(bp, "Vendor", 1);
                var product = _Module(bp, "Product", 2);
                var foreignKey = bp.am_GetDatabaseRelationships().Single();
                Assert.Equal(vendor.TableName, foreignKey.PrimaryTable);
                Assert.Equal(product.TableName, foreignKey.ForeignTable);
                var keyMap = new AB_ParentToChildKeyMap
                {
                    ParentKeyColumn = vendor.AllColumns.Single(c => c.Name == foreignKey.PrimaryKeyColumn),
                    SelectedForeignKeyViewColumn = product.AllColumns.Single(c => c.Name == foreignKey.ForeignKeyColumn)
                };
                vendor.Relationships = new ObservableCollection<AB_Relationship>
                {
                    new AB_GenerationRelationship { ParentModule = vendor, ChildModule = product, KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap> { keyMap } }
                };
                var application = new AB_GenerationApplicationEntity { SystemNumber = 7, ApplicationNumber = 1, ApplicationName = "Purchasing", ApplicationDescription = "Purchasing" };
                application.GenerationModules = new ObservableCollection<AB_GenerationModuleEntity> { vendor, product };
                var system = new AB_GenerationSystemEntity { SystemNumber = 7, SystemName = "Shop", SystemDescription = "Shop" };
                system.GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity> { application };
                File.WriteAllText(Path.Combine(folder, "ShopExport.xml"), new AB_XmlHelper(AB_WizardType.NewXML).am_ConvertGenerationSystemEntityToMessyXml(system, null));
            }

            new XDocument(new XElement("GenerationStandards",
                new XElement("AcceleratorExportPath", Path.Combine(folder, "ShopExport.xml")),
                new XElement("SystemGenerationPath", Path.Combine(folder, "Shop")),
                new XElement("SystemBuildPath", Path.Combine(folder, "Shop", "bin")),
                new XElement("AcceleratorTemplatePath", Path.Combine(_Bin, "Templates")),
                new XElement("AcceleratorMSPracticesPath", Path.Combine(_Bin, "Templates")),
                new XElement("AcceleratorMaintenancePath", Path.Combine(folder, "Maintenance")))).Save(Path.Combine(folder, "ShopConfiguration.xml"));
            var controller = new AB_GenerationController();
            controller.am_LoadConfigurationAndXmlData(Path.Combine(_Bin, "DefaultStandardsConfiguration.xml"), Path.Combine(folder, "ShopConfiguration.xml"));
            var module = controller.GenerationData.GenerationDataCollection.Single(item => item.Type == "Module" && item.AssemblyName == "Product");
            module.IsChecked = true;
            controller.am_ModuleCheckBoxClick(module);
            controller.am_Generate(new BackgroundWorker { WorkerReportsProgress = true });

            var modules = Path.Combine(folder, "Shop", "Modules", "Product");
            var entity = File.ReadAllText(Path.Combine(modules, "NORSAVAN.ProductDataEntity", "ProductEntity.cs"));
            Assert.Contains("[AB_Key]\n        [AB_RequiredField]\n        [DataMember]\n        public int? ProductId", entity.Replace("\r\n", "\n"));
            Assert.Contains("public decimal? Price", entity);
            // the foreign key: the product receives the vendor's key
            Assert.Contains("[AB_ReceivedBroadcastDataMember(new[] { \"VendorId\" })]\n        [AB_RequiredField]\n        [DataMember]\n        public int? VendorId", entity.Replace("\r\n", "\n"));
            var maps = File.ReadAllText(Path.Combine(modules, "NORSAVAN.ProductDataMaps", "ProductMaps.cs"));
            Assert.Contains("ap_PrimaryTable = \"[dbo].[Product]\";", maps);
            Assert.Contains("new AB_DataSourcePropertyReference(\"VendorId\", NORSAVAN.ProductDataEntity.ProductEntity.VendorIdProperty", maps);
            // the view model project names the framework assemblies it compiles against by names that resolve
            var viewModel = XDocument.Load(Path.Combine(modules, "NORSAVAN.ProductViewModel", "NORSAVAN.ProductViewModel.csproj"));
            Assert.All(viewModel.Descendants().Where(e => e.Name.LocalName == "Reference" && ((string)e.Attribute("Include")).StartsWith("OBMERA.")),
                reference => Assert.Equal(ProcessorArchitecture.MSIL, new AssemblyName(((string)reference.Attribute("Include")).Replace("$(OBMERAVersion)", "1.0.0.0")).ProcessorArchitecture));
        }

        /// <summary>The System Wizard's summary hands its system to the framework data composer, which writes it into the FW*
        /// tables of the Accelerator database (here the stand-in, through the framework view models in process).</summary>
        [Fact]
        public void Composer_WritesTheSystemApplicationAndModulesOfTheExportIntoTheFrameworkTables()
        {
            using (var server = new SqlServerStandIn.TdsServer(0, Path.Combine(Path.GetTempPath(), "composer-" + Guid.NewGuid().ToString("N") + ".db")))
            {
                server.Start(Path.Combine(_Bin, "Accelerator.sql"));
                var connection = new SqlConnection("Data Source=127.0.0.1," + server.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x");
                connection.Open();
                new SqlCommand("CREATE TABLE [dbo].[Author] ([AuthorId] int IDENTITY(1,1) NOT NULL, [AuthorName] nvarchar(40) NULL, CONSTRAINT [PK_Author] PRIMARY KEY ([AuthorId]));" +
                    "CREATE TABLE [dbo].[Book] ([BookId] int IDENTITY(1,1) NOT NULL, [Title] nvarchar(60) NULL, CONSTRAINT [PK_Book] PRIMARY KEY ([BookId]))", connection).ExecuteNonQuery();
                var config = Path.Combine(_Bin, "ConnectionParms.config");
                File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + server.Port));
                AB_SchemaDataController.ServerType = AB_ServerTypes.MSSQL;
                AB_SchemaDataController.DataSource = "127.0.0.1," + server.Port;
                AB_SchemaDataController.Collection = "Accelerator";
                var bp = new AB_SchemaReaderBP();

                string Compose()
                {
                    var application = new AB_GenerationApplicationEntity { ApplicationNumber = 1, ApplicationName = "Library", ApplicationDescription = "Library" };
                    application.GenerationModules = new ObservableCollection<AB_GenerationModuleEntity> { _Module(bp, "Author", 1), _Module(bp, "Book", 2) };
                    var system = new AB_GenerationSystemEntity { SystemName = "Books", SystemDescription = "Books",
                        GenerationApplications = new ObservableCollection<AB_GenerationApplicationEntity> { application }, GenerationModuleCollection = application.GenerationModules };
                    var composer = new AB_FrameworkDataComposer();
                    var done = new ManualResetEventSlim();
                    string result = null;
                    composer.ae_ProgressOccurred += (sender, e) => { if (e.ap_Status.ProgressAmount == 10000) result = e.ap_Status.ProgressMessage; }; // the end
                    composer.ae_InsertFrameworkDataComplete += (sender, e) => done.Set();
                    composer.am_InsertFrameworkDataAsync(system, AB_WizardType.System);
                    Assert.True(done.Wait(TimeSpan.FromMinutes(2)));
                    return result;
                }
                string Modules() => string.Join(",", _Rows(connection, "SELECT FWSYNM, FWAPNM, FWMDNM FROM FWSM JOIN FWSY ON FWSYNO = FWSMSYNO JOIN FWAP ON FWAPNO = FWSMAPNO " +
                    "JOIN FWMD ON FWMDNO = FWSMMDNO JOIN FWSA ON FWSASYNO = FWSMSYNO AND FWSAAPNO = FWSMAPNO WHERE FWSYNM = 'Books' ORDER BY FWSMSYNO, FWMDNO"));

                // the database numbers the system, application and modules; a second run writes a second system
                Assert.Equal("Inserting Framework Data Complete", Compose());
                Assert.Equal("Books|Library|Author,Books|Library|Book", Modules());
                Assert.Equal("Inserting Framework Data Complete", Compose());
                Assert.Equal("Books|Library|Author,Books|Library|Book,Books|Library|Author,Books|Library|Book", Modules());
                connection.Dispose();
            }
        }

        private static string[] _Rows(SqlConnection connection, string sql)
        {
            using (var reader = new SqlCommand(sql, connection).ExecuteReader())
            {
                var rows = new System.Collections.Generic.List<string>();
                while (reader.Read()) rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                return rows.ToArray();
            }
        }
    }
}
