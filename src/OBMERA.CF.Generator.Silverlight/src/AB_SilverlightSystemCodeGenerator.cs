/*
 * Generates the Silverlight client part of a generated system solution: it creates or opens the
 * solution file, adds a shared resource project, a core project, a Silverlight application project
 * and a web host project, fills each from text templates and copied files, builds them, and
 * reports one progress step. All generation data flows through the static AB_GenerationDataHolder,
 * so am_ProcessSolution must set it before the static am_StartSystem can find the solution,
 * projects and ports it uses. am_EnrollSteps registers the status-panel step that the progress
 * report later advances.
 */
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace OBMERA.CF.Generator.Silverlight
{
    /// <summary>
    /// Holds per-run state in fields: the background worker, the template generator and the four
    /// created projects are set by am_ProcessSolution, while the progress info object and progress
    /// counter live as long as the instance and carry over between calls.
    /// </summary>
    public class AB_SilverlightSystemCodeGenerator
    {
        //Instance of step progress class, which will be reported for the backgroudworker progress event        
        AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();
        //Instance of backgroundworker
        private BackgroundWorker _backgroundWorker;
        //Instance of code generator class
        private AB_PureTextCodeGenerator _generator;
        //Instance of SilverlightClient projects
        private AB_Project _slSharedProject;
        /// <summary>
        /// Set only when am_ProcessSolution runs past its early return; the same applies to the
        /// next two project fields.
        /// </summary>
        private AB_Project _slCoreProject;
        /// <summary>
        /// Receives the generated App.xaml and Browser, HomePage, BrowserHeader and Logon items,
        /// and its GUID is later read by the web host project.
        /// </summary>
        private AB_Project _slSystemProject;
        /// <summary>
        /// Created last because its project properties need the GUID and path of the Silverlight
        /// application project.
        /// </summary>
        private AB_Project _slServiceHostProject;
        //We need that public property, since we are adding steps on the fly, so keeping track of current progressbar count is good to know
        public int ap_ProgressBarCount { get; set; }
        //Method to Enroll steps in the generation steps list, which is bound to the status panel
        public void am_EnrollSteps(AB_GenerationData generationData, ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {
            // Adds a single step entry, named after the system solution, to the collection the
            // status panel shows.
            generationStepsCollection.Add(new AB_GenerationStepsEntity("Silverlight", "Generating System Silverlight Projects for " + generationData.SystemSolutionName, 4));
        }
        /// <summary>
        /// Runs on the background worker thread passed in and reports progress through it; the
        /// order of project creation matters because later projects read values, such as the
        /// application project GUID, from earlier ones.
        /// </summary>
        public void am_ProcessSolution(AB_GenerationData generationData, BackgroundWorker backgroundWorker)
        {
            //Set the background worker instance we receive
            _backgroundWorker = backgroundWorker;
            //Set it since we are setting property in the string template generator
            AB_GenerationDataHolder.ap_GenerationData = generationData;
            //Create instance of code generator
            _generator = new AB_PureTextCodeGenerator();
            //Create and open System solution, both folder and actual SLN
            string solutionDir = Path.Combine(generationData.GenerationStandards.SystemGenerationPath, "System");
            // The solution lives in a fixed "System" subfolder under SystemGenerationPath, so
            // am_StartSystem can rebuild the same path without extra state.
            string solutionFile = generationData.SystemSolutionName + ".sln";
            // Opens the existing solution when the .sln file is already on disk, so other
            // generators writing into the same solution keep their projects; otherwise a new one
            // is created.
            var solution = !File.Exists(Path.Combine(solutionDir, solutionFile)) ? _generator.am_CreateSolution(solutionDir, solutionFile) : _generator.am_OpenSolution(solutionDir, solutionFile);

            //See if we already instantiate SLClient projects
            if (solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName) == true)
            {
                // The shared project's name is used as the marker that all four Silverlight
                // projects already exist; in that case nothing is created, built or reported
                // through the background worker.
                return;
            }
            //Create projects in the soultion and instantiate created SLClient projects class project

            //---------- Shared Project creation 
            Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>
            {
                {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string))},
                {"Namespace", new PropertyData(generationData.ProjectSystemSharedResourcesName, typeof(string))},
                {"AssemblyName", new PropertyData(generationData.SLProjectSystemSharedName, typeof(string))},
                {"OutputPath", new PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemSharedName) + "\\", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath), typeof(string))}
            };
            //Creating shared project first
            _slSharedProject = _generator.am_CreateProject(solution, AB_ProjectType.StaticCSProject, properties, null, Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemSharedName), generationData.SLProjectSystemSharedName, null);

            // The dictionary is reused for the item templates; each Clear drops the project-level
            // keys so only the listed template properties are passed.
            properties.Clear();
            // Both namespaces are handed to the ResourceWrappers template; the second one has
            // ".Properties" appended to the shared resources name.
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName, typeof(string)));
            properties.Add("NorsavanSharedPropertiesNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".Properties", typeof(string)));
            // An empty folder argument places the generated file at the project root.
            _generator.am_CreateProjectItem(_slSharedProject, "ResourceWrappers.cs", "Silverlight.System.ResourceWrappers.t4", properties, "", AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy, null);

            // The .resx and designer files are taken from the shared resources project's
            // Properties path instead of being generated, and are added under a "Properties"
            // folder.
            var propertyDescriptionFile = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesPropertiesPath, "DescriptionResource.resx");
            // The .resx goes in as an embedded resource while its designer file is compiled as a
            // designer file; the same pairing repeats for MessageResource.
            _slSharedProject.am_AddProjectItem("DescriptionResource.resx", propertyDescriptionFile, "Properties", AB_BuildAction.EmbeddedResource, null, AB_CopyToOutputDirectory.DoNotCopy, true);
            propertyDescriptionFile = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesPropertiesPath, "DescriptionResource.Designer.cs");
            // The designer file takes the CompileDesigner build action rather than plain Compile,
            // matching it to its .resx.
            _slSharedProject.am_AddProjectItem("DescriptionResource.Designer.cs", propertyDescriptionFile, "Properties", AB_BuildAction.CompileDesigner, null, AB_CopyToOutputDirectory.DoNotCopy, true);

            // Second resource pair, built the same way as DescriptionResource.
            propertyDescriptionFile = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesPropertiesPath, "MessageResource.resx");
            _slSharedProject.am_AddProjectItem("MessageResource.resx", propertyDescriptionFile, "Properties", AB_BuildAction.EmbeddedResource, null, AB_CopyToOutputDirectory.DoNotCopy, true);
            propertyDescriptionFile = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesPropertiesPath, "MessageResource.Designer.cs");
            _slSharedProject.am_AddProjectItem("MessageResource.Designer.cs", propertyDescriptionFile, "Properties", AB_BuildAction.CompileDesigner, null, AB_CopyToOutputDirectory.DoNotCopy, true);

            //---------- Core Project creation 
            properties = new Dictionary<string, PropertyData>
            {
                {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string))},
                {"Namespace", new PropertyData(generationData.SLProjectSystemCoreName, typeof(string))},
                {"AssemblyName", new PropertyData(generationData.SLProjectSystemCoreName, typeof(string))},
                {"OutputPath", new PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemCoreName) + "\\", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath), typeof(string))}
            };
            //Creating core project
            _slCoreProject = _generator.am_CreateProject(solution, AB_ProjectType.StaticCSProject, properties, null, Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemCoreName), generationData.SLProjectSystemCoreName, null);
            // The core project's own property set, including Namespace and AssemblyName, feeds the
            // resource dictionary template; the file name "ApplicationResourceDictionary" must
            // match the ApplicationResource value passed to App.xaml.cs below.
            _generator.am_CreateProjectItem(_slCoreProject, "ApplicationResourceDictionary.xaml", "Silverlight.System.ResourceDictionary.Application.xaml.t4", properties, "Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.DoNotCopy, null);

            // A new dictionary rather than Clear: the application project adds HTMLPageName, the
            // system name with spaces removed, which matches the .html and .aspx page names
            // created in the web host project.
            properties = new Dictionary<string, PropertyData>
            {
                {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string))},
                {"Namespace", new PropertyData(generationData.SLProjectSystemName, typeof(string))},
                {"AssemblyName", new PropertyData(generationData.SLProjectSystemName, typeof(string))},
                {"HTMLPageName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemName.Replace(" ", System.String.Empty), typeof(string))},
                {"OutputPath", new PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemName) + "\\", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath), typeof(string))}
            };
            // Silverlight application project
            _slSystemProject = _generator.am_CreateProject(solution, AB_ProjectType.ApplicationCSProject, properties, null, Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemName), generationData.SLProjectSystemName, null);
            // The manifest template receives the full project property set, including the GUID
            // created for this project.
            _generator.am_CreateProjectItem(_slSystemProject, "AppManifest.xml", "VS.Silverlight.AppMainifest.xml.t4", properties, "Properties", AB_BuildAction.None, AB_CopyToOutputDirectory.DoNotCopy, null);

            // Add reference to Core.Silverlight.Base
            _slSystemProject.am_AddReference("OBMERA.Core.Silverlight.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.GAC, AB_CoreDllType.Silverlight);

            // From here on the application items get small, per-item property sets.
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            // App.xaml is the application definition; App.xaml.cs, created next, is nested under
            // it through the last argument.
            _generator.am_CreateProjectItem(_slSystemProject, "App.xaml", "Silverlight.System.Application.xaml.t4", properties, "", AB_BuildAction.ApplicationDefinition, AB_CopyToOutputDirectory.DoNotCopy, null);
            
            // Wires the class names of the browser, logon and core items into App.xaml.cs, so
            // these names must agree with the items generated below and with the core project
            // name.
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            properties.Add("BrowserClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLBrowserItemName, typeof(string)));
            properties.Add("SystemNumber", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemNumber.ToString(), typeof(string)));
            properties.Add("ApplicationResource", new PropertyData("ApplicationResourceDictionary", typeof(string)));
            properties.Add("LogonClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLLogonItemName, typeof(string)));
            properties.Add("SystemCoreClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemCoreName, typeof(string)));
            // CompileDependent with "App.xaml" as parent keeps the code-behind nested under its
            // XAML file.
            _generator.am_CreateProjectItem(_slSystemProject, "App.xaml.cs", "Silverlight.System.Application.t4", properties, "", AB_BuildAction.CompileDependent, AB_CopyToOutputDirectory.DoNotCopy, "App.xaml");
            
            // The header and home page class names passed here are the same values used as
            // TargetClassName for the BrowserHeader and HomePage items below.
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            properties.Add("TargetClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLBrowserItemName, typeof(string)));
            properties.Add("MainLayoutHeaderClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLBrowserHeaderItemName, typeof(string)));
            properties.Add("HomePageClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLHomePageItemName, typeof(string)));
            // Browser.cs is compiled on its own, without a parent XAML file.
            _generator.am_CreateProjectItem(_slSystemProject, "Browser.cs", "Silverlight.System.Browser.t4", properties, "", AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy, null);
            
            // One property set serves both halves of the HomePage pair, so the XAML and the
            // code-behind share the same namespace and class name.
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            properties.Add("TargetClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLHomePageItemName, typeof(string)));
            // Built as a Page; the code-behind created next depends on it.
            _generator.am_CreateProjectItem(_slSystemProject, "HomePage.xaml", "Silverlight.System.HomePage.xaml.t4", properties, "", AB_BuildAction.Page, AB_CopyToOutputDirectory.DoNotCopy, null);
            // The code-behind for HomePage.xaml, nested under it by the parent argument.
            _generator.am_CreateProjectItem(_slSystemProject, "HomePage.xaml.cs", "Silverlight.System.HomePage.t4", properties, "", AB_BuildAction.CompileDependent, AB_CopyToOutputDirectory.DoNotCopy, "HomePage.xaml");
            
            // The header gets the company image name and the GenerateForWAMs flag, the latter
            // passed as the bool's string form "True" or "False".
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            properties.Add("SystemImage", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.CompanyImageName, typeof(string)));
            properties.Add("TargetClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLBrowserHeaderItemName, typeof(string)));
            // The flag is turned into text because every template property here is passed as a
            // string.
            properties.Add("GenerateForWAMs", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForWAMs.ToString(), typeof(string)));
            _generator.am_CreateProjectItem(_slSystemProject, "BrowserHeader.xaml", "Silverlight.System.BrowserHeader.xaml.t4", properties, "", AB_BuildAction.Page, AB_CopyToOutputDirectory.DoNotCopy, null);
            // BrowserHeader pair uses the same property set for XAML and code-behind, as HomePage
            // does.
            _generator.am_CreateProjectItem(_slSystemProject, "BrowserHeader.xaml.cs", "Silverlight.System.BrowserHeader.t4", properties, "", AB_BuildAction.CompileDependent, AB_CopyToOutputDirectory.DoNotCopy, "BrowserHeader.xaml");
            
            // Logon.cs and its resource XAML share this set; LogonResourceName lets the class
            // refer to the resource item.
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            properties.Add("TargetClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLLogonItemName, typeof(string)));
            properties.Add("LogonResourceName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLLogonResourceItemName, typeof(string)));
            _generator.am_CreateProjectItem(_slSystemProject, "Logon.cs", "Silverlight.System.Logon.t4", properties, "", AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy, null);
            // The logon resources go into a "Resources" folder as a Page, unlike the root-level
            // Logon.cs.
            _generator.am_CreateProjectItem(_slSystemProject, "LogonResources.xaml", "Silverlight.System.Resource.Logon.xaml.t4", properties, @"Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.DoNotCopy, null);

            // Client configuration gets the system number, the web service address and the logon
            // image path.
            properties.Clear();
            properties.Add("SystemNumber", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemNumber.ToString(), typeof(string)));
            properties.Add("WebServiceAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServiceAddress, typeof(string)));
            properties.Add("LogonImage", new PropertyData("Images/" + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.LogonImageName, typeof(string)));
            // CopyAlways puts the generated config next to the build output on every build.
            _generator.am_CreateProjectItem(_slSystemProject, "SilverlightClient.config", "Silverlight.System.ClientConfig.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.CopyAlways, null);

            //Copy client configuration file services.config file (don't know why that's needed on client)
            var serviceFile = Path.Combine(Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostPath), "Services.config");
            // Services.config is taken from the folder of the service host project path and added
            // at the project root with CopyAlways.
            _slSystemProject.am_AddProjectItem("Services.config", serviceFile, null, AB_BuildAction.Content, null, AB_CopyToOutputDirectory.CopyAlways, true);

            //---------- Web Service Host for Silverlight Client project creation
            properties.Clear();
            // Project-level keys for the web host project; the dictionary was cleared just before,
            // so earlier item keys are gone.
            properties.Add("ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)));
            properties.Add("Namespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebName, typeof(string)));
            // Random.Next's upper bound is exclusive, so the port is between 2000 and 6499;
            // am_StartSystem later reads it back from the project's ap_Port.
            properties.Add("Port", new PropertyData(new Random().Next(2000, 6500).ToString(), typeof(string)));
            properties.Add("SLApplicationName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            // Links the web host to the Silverlight application project, which is why the
            // application project has to be created first.
            properties.Add("AppProjectGUID", new PropertyData(_slSystemProject.ap_ProjectGUID, typeof(string)));
            // The trailing backslash makes the relative path start from the web project directory
            // itself; for example a sibling project folder comes out as a path that begins with
            // "..\".
            properties.Add("AppProjectRelativePath", new PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebProjectDirectory + "\\", AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemProjectPath), typeof(string)));
            //Creating project
            _slServiceHostProject = _generator.am_CreateProject(solution, AB_ProjectType.SLServiceHostWAM, properties, null, Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.SLProjectSystemWebName), generationData.SLProjectSystemWebName, null);
            // All web host page and config templates below share just the application project
            // namespace.
            properties.Clear();
            properties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName, typeof(string)));
            // For a system named "My System" this writes MySystem.html; the .aspx of the same base
            // name is the page am_StartSystem opens.
            _generator.am_CreateProjectItem(_slServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.SystemName.Replace(" ", System.String.Empty) + ".html", "VS.Silverlight.AppPage.html.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, null);
            _generator.am_CreateProjectItem(_slServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.SystemName.Replace(" ", System.String.Empty) + ".aspx", "VS.Silverlight.AppPage.aspx.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, null);
            // Script file generated from a template, like the pages, and added as Content.
            _generator.am_CreateProjectItem(_slServiceHostProject, "Silverlight.js", "VS.Silverlight.JS.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, null);
            _generator.am_CreateProjectItem(_slServiceHostProject, "Web.config", "Silverlight.System.Web.config.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, null);
            // The Debug and Release transforms are nested under Web.config through the parent
            // argument.
            _generator.am_CreateProjectItem(_slServiceHostProject, "Web.Debug.config", "Silverlight.System.Web.Debug.config.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, "Web.config");
            _generator.am_CreateProjectItem(_slServiceHostProject, "Web.Release.config", "Silverlight.System.Web.Release.config.t4", properties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, "Web.config");

            //Create Image directory
            Directory.CreateDirectory(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebProjectDirectory, @"ClientBin\Images"));
            //copy images files in Images folder inside project
            var files = Directory.GetFiles(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ImagesPathToCopy);
            // Copies each top-level file of ImagesPathToCopy into ClientBin\Images of the web
            // project; subfolders are not copied.
            foreach (var file in files)
            {
                // Target path keeps the source file name, so a file "logo.png" lands at
                // ClientBin\Images\logo.png, the folder the client config's "Images/" prefix
                // points to.
                var copyFile = new FileInfo(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebProjectDirectory, @"ClientBin\Images", new FileInfo(file).Name));
                // Files already in place are kept as they are, not overwritten.
                if (!copyFile.Exists)
                {
                    // Reached only for files not yet in the target folder.
                    File.Copy(file, copyFile.FullName);
                }
                // The project item is added whether or not the file was just copied.
                _slServiceHostProject.am_AddProjectItem(copyFile.Name, copyFile.FullName, @"ClientBin\Images", AB_BuildAction.Content, null, AB_CopyToOutputDirectory.DoNotCopy, false);
            }
            //Copy accelerator image
            files = Directory.GetFiles(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorImagesPath);
            // Same copy loop for the accelerator images; a file whose name was already copied by
            // the first loop is left unchanged.
            foreach (var file in files)
            {
                var copyFile = new FileInfo(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebProjectDirectory, @"ClientBin\Images", new FileInfo(file).Name));
                if (!copyFile.Exists)
                {
                    File.Copy(file, copyFile.FullName);
                }
                _slServiceHostProject.am_AddProjectItem(copyFile.Name, copyFile.FullName, @"ClientBin\Images", AB_BuildAction.Content, null, AB_CopyToOutputDirectory.DoNotCopy, false);
            }
            
            //Build projects
            _stepProgressInfo.ap_ErrorDescription += _slSharedProject.am_Build();
            // Each build's error text is appended in project order (shared, core, application, web
            // host), so dependencies are built before the projects that may need them.
            _stepProgressInfo.ap_ErrorDescription += _slCoreProject.am_Build();
            // Appends the application project's build errors to the accumulated text.
            _stepProgressInfo.ap_ErrorDescription += _slSystemProject.am_Build();
            // The progress info is a field, so error text from earlier calls on the same instance
            // stays in the string.
            _stepProgressInfo.ap_ErrorDescription += _slServiceHostProject.am_Build();

            //Call backgroudworker method using recipes progress
            _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
        }

        //Method to start the Web service host
        public static void am_StartSystem()
        {
            // Static: it depends only on AB_GenerationDataHolder, which am_ProcessSolution sets,
            // and reopens the solution rather than using the instance fields.
            var codeGenerator = new AB_PureTextCodeGenerator();
            // Rebuilds the same "System" folder and .sln name used in am_ProcessSolution.
            string solutionDir = System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, "System");
            string solutionFile = AB_GenerationDataHolder.ap_GenerationData.SystemSolutionName + ".sln";

            //Open the solution
            AB_Solution solution = codeGenerator.am_OpenSolution(solutionDir, solutionFile);

            //Open the service host project to get the port
            AB_Project serviceHostProject = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName];

            //Open the Silverlight web project to start system from it
            AB_Project slServiceHostWebProject = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebName];

            // Used to start both the service host and the Silverlight web host.
            AB_ServiceReferenceHandler serviceRef = new AB_ServiceReferenceHandler();

            // The first service host is started here, on BPWebServicePort, only when neither WPF
            // nor MVC generation is on.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateWPF == false && AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateMVC == false)
            {
                //Start the first service host if neither WPF nor MVC is generated
                serviceRef.am_StartServiceHost(serviceHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, false);
            }

            //Start the service host
            serviceRef.am_StartServiceHost(slServiceHostWebProject, slServiceHostWebProject.ap_Port, false);

            //open browser

            string address = String.Format("http://localhost:{0}/{1}", slServiceHostWebProject.ap_Port, AB_GenerationDataHolder.ap_GenerationData.SystemName.Replace(" ", System.String.Empty) + ".aspx");
            Process launch = new Process();
            // Only FileName is set to the URL, so starting it relies on shell execution to open
            // the address.
            launch.StartInfo = new ProcessStartInfo
                {
                    FileName = address
            };
            // Started after both hosts were started above.
            launch.Start();
        }
    }
}
