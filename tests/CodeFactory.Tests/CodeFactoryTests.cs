using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
using OBMERA.CF.Generator.Controller;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using Xunit;

namespace CodeFactory.Tests
{
    public class CodeFactoryTests
    {
        private static readonly string _Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string _Templates = Path.Combine(_Bin, "Templates");

        static CodeFactoryTests()
        {
            // The generators build the MSBuild command of OBMERA.CF.BuildTool; here MSBuild is the stand-in.
            var settings = Type.GetType("OBMERA.CF.BuildTool.Properties.Settings, OBMERA.CF.BuildTool");
            var instance = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("MSBuildPath").SetValue(instance, Path.Combine(_Bin, "MSBuild.exe"));
        }

        /// <summary>A new folder for a test's output: CODEFACTORY_OUTPUT/test name when that variable names a folder, else a temporary one.</summary>
        private static string _NewFolder([CallerMemberName] string test = null)
        {
            var output = Environment.GetEnvironmentVariable("CODEFACTORY_OUTPUT");
            var folder = string.IsNullOrEmpty(output) ? Path.Combine(Path.GetTempPath(), "codefactory-" + Guid.NewGuid().ToString("N")) : Path.Combine(Path.GetFullPath(output), test);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void PureTextGenerator_WritesSolutionProjectAndItemsFromTemplates()
        {
            var folder = _NewFolder();
            AB_GenerationDataHolder.ap_GenerationData = new AB_GenerationData(new AB_GenerationStandards
            {
                AcceleratorTemplatePath = _Templates, AcceleratorMSPracticesPath = _Templates,
                SystemGenerationPath = folder, SystemRootFolderNameStd = "System", ToolsVersion = "14.0"
            });
            var generator = new AB_PureTextCodeGenerator();

            var solution = generator.am_CreateSolution(folder, "Lib.sln");
            var project = generator.am_CreateProject(solution, AB_ProjectType.ClassLibrary, new Dictionary<string, PropertyData>
            {
                { "ProjectGuid", new PropertyData("0A1B2C3D-0000-0000-0000-000000000001", typeof(string)) },
                { "Namespace", new PropertyData("Acme.Lib", typeof(string)) },
                { "OutputPath", new PropertyData(@"..\bin\", typeof(string)) }
            }, null, Path.Combine(folder, "Acme.Lib"), "Acme.Lib", "Libraries");
            generator.am_CreateProjectItem(project, "Texts.Designer.cs", "VS.RESXResourcesDesigner.t4", new Dictionary<string, PropertyData>
            {
                { "TargetNamespace", new PropertyData("Acme.Lib", typeof(string)) },
                { "TargetClassName", new PropertyData("Texts", typeof(string)) }
            }, "Properties", AB_BuildAction.RESXCodeBehind);

            var reopened = generator.am_OpenSolution(folder, "Lib.sln");
            Assert.True(reopened.ap_Projects.ContainsKey("Acme.Lib"));
            Assert.True(reopened.ap_SolutionFolders.ContainsKey("Libraries"));
            Assert.Equal("{0A1B2C3D-0000-0000-0000-000000000001}", reopened.ap_Projects["Acme.Lib"].ap_ProjectGUID);

            var csproj = File.ReadAllText(Path.Combine(folder, "Acme.Lib", "Acme.Lib.csproj"));
            Assert.Contains(@"Include=""Properties\AssemblyInfo.cs""", csproj);
            Assert.Contains(@"Include=""Properties\Texts.Designer.cs""", csproj);
            Assert.Contains("<AssemblyName>Acme.Lib</AssemblyName>", csproj);

            var designer = File.ReadAllText(Path.Combine(folder, "Acme.Lib", "Properties", "Texts.Designer.cs"));
            Assert.Contains("namespace Acme.Lib.Properties", designer);
            Assert.Contains("new global::System.Resources.ResourceManager(\"Acme.Lib.Properties.Texts\"", designer);
            Assert.Contains("from template VS.RESXResourcesDesigner.t4", designer);
        }

        [Fact]
        public void T4Templater_ReturnsTheTemplateErrorsInPlaceOfTheOutput()
        {
            var folder = _NewFolder();
            File.WriteAllText(Path.Combine(folder, "Broken.t4"), "<#@ template language=\"C#\" #>\nValue: <#= UnknownValue #>\n");
            AB_GenerationDataHolder.ap_GenerationData = new AB_GenerationData(new AB_GenerationStandards
            {
                AcceleratorTemplatePath = folder, AcceleratorMSPracticesPath = folder
            });

            var result = new AB_T4Templater().am_T4Transform("Broken.t4");

            Assert.StartsWith("ErrorGeneratingOutput", result);
            Assert.Contains("UnknownValue", result);
        }

        /// <summary>The controller of the generation tool, loaded with the company standards and a system configuration
        /// (the export of the Sales system, output under folder/Sales) with the Customer module checked.</summary>
        private static AB_GenerationController _LoadSalesModule(string folder, params XElement[] standards)
        {
            var systemConfiguration = Path.Combine(folder, "SalesConfiguration.xml");
            Directory.CreateDirectory(Path.Combine(folder, "Sales"));
            new XDocument(new XElement("GenerationStandards",
                new XElement("AcceleratorExportPath", Path.Combine(_Bin, "data", "SalesExport.xml")),
                new XElement("SystemGenerationPath", Path.Combine(folder, "Sales")),
                new XElement("SystemBuildPath", Path.Combine(folder, "Sales", "bin")),
                new XElement("AcceleratorTemplatePath", _Templates),
                new XElement("AcceleratorMSPracticesPath", _Templates),
                new XElement("AcceleratorMaintenancePath", Path.Combine(folder, "Maintenance")), standards)).Save(systemConfiguration);

            var controller = new AB_GenerationController();
            controller.am_LoadConfigurationAndXmlData(Path.Combine(_Bin, "DefaultStandardsConfiguration.xml"), systemConfiguration);
            var module = controller.GenerationData.GenerationDataCollection.Single(item => item.Type == "Module");
            Assert.Equal("Customer", module.AssemblyName);
            Assert.Equal("Orders", module.SolutionName);
            module.IsChecked = true;
            controller.am_ModuleCheckBoxClick(module);
            Assert.True(controller.GenerationData.EnableRun);
            return controller;
        }

        [Fact]
        public void GenerationController_GeneratesTheNORSAVANLayersOfAModuleFromTheExport()
        {
            var folder = _NewFolder();
            var controller = _LoadSalesModule(folder);

            var steps = controller.am_LoadGenerationSteps();
            Assert.Contains(steps, step => step.StepDescription == "Generating NORSAVAN Projects for Customer");

            var errors = new List<string>();
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (sender, e) =>
            {
                var info = e.UserState as AB_GenerationStepProgressInfo;
                if (info != null && info.ap_InError) errors.Add(info.ap_ErrorDescription);
            };
            controller.am_Generate(worker);

            var modules = Path.Combine(folder, "Sales", "Modules", "Customer");
            var entity = File.ReadAllText(Path.Combine(modules, "NORSAVAN.CustomerDataEntity", "CustomerEntity.cs"));
            Assert.Contains("public partial class CustomerEntity : AB_BusinessObjectEntityBase", entity);
            Assert.Contains("[AB_Key]", entity);
            Assert.Contains("public int? CustomerNumber", entity);
            Assert.Contains("public decimal? CreditLimit", entity);
            Assert.Contains("NORSAVAN.SalesShared.Properties.DescriptionResource.CREDITLIMIT", entity);
            Assert.DoesNotContain("ErrorGeneratingOutput", entity);

            var maps = File.ReadAllText(Path.Combine(modules, "NORSAVAN.CustomerDataMaps", "CustomerMaps.cs"));
            Assert.Contains("ap_PrimaryTable = \"CUSTOMER\";", maps);
            Assert.Contains("new AB_DataSourcePropertyReference(\"CRLIMIT\", NORSAVAN.CustomerDataEntity.CustomerEntity.CreditLimitProperty", maps);

            Assert.Contains("class CustomerDALForSQL : AB_BusinessObjectDALBaseForSQL<NORSAVAN.CustomerDataEntity.CustomerEntity>, ICustomerDALServiceContract",
                File.ReadAllText(Path.Combine(modules, "NORSAVAN.CustomerDataAccessLayer", "CustomerDALForSQL.cs")));
            Assert.Contains("ap_DirectAccessDalType = typeof(NORSAVAN.CustomerDataAccessLayer.CustomerDALForSQL);",
                File.ReadAllText(Path.Combine(modules, "NORSAVAN.CustomerBusinessProcess", "CustomerBP.cs")));
            Assert.Contains("ap_DirectBPType = typeof(NORSAVAN.CustomerBusinessProcess.CustomerBP);",
                File.ReadAllText(Path.Combine(modules, "NORSAVAN.CustomerViewModel", "CustomerViewModel.cs")));

            // The system's shared resources got the module's field captions and validation messages.
            var system = Path.Combine(folder, "Sales", "System", "NORSAVAN.SalesShared", "Properties");
            var descriptions = XElement.Load(Path.Combine(system, "DescriptionResource.resx"));
            Assert.Equal("Credit Limit", descriptions.Elements("data").Single(d => (string)d.Attribute("name") == "CREDITLIMIT").Element("value").Value);
            Assert.Contains("public static string CREDITLIMIT", File.ReadAllText(Path.Combine(system, "DescriptionResource.Designer.cs")));
            Assert.Contains("NAMECANNOTBEBLANK", File.ReadAllText(Path.Combine(system, "MessageResource.Designer.cs")));

            // The DAL and BP service hosts serve the module.
            var dalHost = XElement.Load(Path.Combine(folder, "Sales", "System", "NORSAVAN.SalesServiceHost", "Web.config"));
            Assert.Contains(dalHost.Descendants("service"), s => (string)s.Attribute("name") == "NORSAVAN.CustomerDataAccessLayer.CustomerDALForSQL");
            Assert.Contains("Service=\"NORSAVAN.CustomerBusinessProcess.CustomerBP\"",
                File.ReadAllText(Path.Combine(folder, "Sales", "System", "NORSAVAN.SalesBPServiceHost", "CustomerBP.svc")));

            var application = new AB_PureTextCodeGenerator().am_OpenSolution(Path.Combine(folder, "Sales", "Applications"), "Orders.sln");
            Assert.True(application.ap_Projects.ContainsKey("NORSAVAN.CustomerViewModel"));
            Assert.True(application.ap_SolutionFolders.ContainsKey("Customer"));
        }

        [Fact]
        public void GenerationController_GeneratesTheWPFAndMVCProjectsOfTheSystemAndTheModule()
        {
            var folder = _NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Images"));
            var controller = _LoadSalesModule(folder, new XElement("GenerateNORSAVAN", false), new XElement("GenerateWPF", true),
                new XElement("GenerateMVC", true), new XElement("ImagesPathToCopy", Path.Combine(folder, "Images")));
            Assert.Empty(controller.am_ValidateData());
            var steps = controller.am_LoadGenerationSteps();
            Assert.Contains(steps, step => step.StepDescription == "Generating WPF Project for Customer");
            Assert.Contains(steps, step => step.StepDescription == "Generating MVC Project Items for Customer");

            controller.am_Generate(new BackgroundWorker { WorkerReportsProgress = true });

            var detail = File.ReadAllText(Path.Combine(folder, "Sales", "Modules", "Customer", "WPF.Customer", "CustomerDetail.xaml"));
            Assert.Contains("<ab:AB_DetailBase x:Class=\"WPF.Customer.CustomerDetail\"", detail);
            Assert.Contains("<vm:CustomerViewModel x:Key=\"CustomerViewModel\"/>", detail);
            Assert.Contains("<ab:AB_FieldWithLabel x:Name=\"Field_CreditLimit\" ap_PropertyMetaData=\"{x:Static entity:CustomerEntity.CreditLimitProperty}\"", detail);
            Assert.Contains("<ab:AB_DateTimePickerWithLabel x:Name=\"Field_OpenedOn\"", detail);

            Assert.Contains("public class CustomerController : AB_ModuleController<NORSAVAN.CustomerDataEntity.CustomerEntity, NORSAVAN.CustomerViewModel.CustomerViewModel, NORSAVAN.CustomerDataMaps.CustomerMaps>",
                File.ReadAllText(Path.Combine(folder, "Sales", "System", "MVC.Sales", "Controllers", "CustomerController.cs")));
        }

        [Fact]
        public void GenerationController_GeneratesTheSilverlightProjectsOfTheSystemAndTheModule()
        {
            var folder = _NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Images"));
            var controller = _LoadSalesModule(folder, new XElement("GenerateSilverlight", true), new XElement("SLSystemBuildPath", Path.Combine(folder, "Sales", "SLbin")),
                new XElement("ImagesPathToCopy", Path.Combine(folder, "Images")), new XElement("AcceleratorImagesPath", Path.Combine(folder, "Images")));
            var steps = controller.am_LoadGenerationSteps();
            Assert.Contains(steps, step => step.StepDescription == "Generating System Silverlight Projects for Sales");
            Assert.Contains(steps, step => step.StepDescription == "Generating Silverlight Projects for Customer");

            controller.am_Generate(new BackgroundWorker { WorkerReportsProgress = true });

            var system = Path.Combine(folder, "Sales", "System");
            Assert.Contains("ap_MainWindowType = typeof(SalesBrowser);", File.ReadAllText(Path.Combine(system, "SL.Sales", "App.xaml.cs")));
            Assert.Contains("<param name=\"source\" value=\"ClientBin/SL.Sales.xap\"", File.ReadAllText(Path.Combine(system, "SL.SalesWeb", "Sales.html")));
            Assert.Contains(@"|..\SL.Sales\SL.Sales.csproj|ClientBin|", File.ReadAllText(Path.Combine(system, "SL.SalesWeb", "SL.SalesWeb.csproj")));

            // The module's entity and view model projects link the NORSAVAN files; its views compile as pages.
            var module = Path.Combine(folder, "Sales", "Modules", "Customer");
            Assert.Contains(@"<Compile Include=""..\NORSAVAN.CustomerDataEntity\CustomerEntity.cs"">",
                File.ReadAllText(Path.Combine(module, "SL.CustomerDataEntity", "SL.CustomerDataEntity.csproj")));
            Assert.Contains(@"<Page Include=""CustomerDetail.xaml"">", File.ReadAllText(Path.Combine(module, "SL.Customer", "SL.Customer.csproj")));

            var detail = File.ReadAllText(Path.Combine(module, "SL.Customer", "CustomerDetail.xaml"));
            Assert.Contains("<ab:AB_DetailBase x:Class=\"SL.Customer.CustomerDetail\"", detail);
            Assert.Contains("xmlns:vm=\"clr-namespace:NORSAVAN.CustomerViewModel;assembly=SL.CustomerViewModel\"", detail);
            Assert.Contains("Path=DescriptionResource.CREDITLIMIT}\"/><TextBox x:Name=\"Field_CreditLimit\"", detail);
            Assert.Contains("ap_EntityType = typeof(CustomerEntity);", File.ReadAllText(Path.Combine(module, "SL.Customer", "CustomerDetail.xaml.cs")));
            Assert.Contains("ap_MainDetailType = typeof(CustomerDetail);", File.ReadAllText(Path.Combine(module, "SL.Customer", "CustomerExpContent.xaml.cs")));
        }
    }
}
