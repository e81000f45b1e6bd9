/*
 * Generates a WPF client for a system inside the system solution: an executable project with
 * application, browser, logon and splash windows plus its App.config and linked service configs,
 * and a class library "core" project holding images and theme resource dictionaries.
 * am_EnrollSteps registers the work as one progress step, and am_ProcessSolution does it, creating
 * or opening the solution, filling both projects, building the core library and reporting progress
 * through the caller's BackgroundWorker. am_ProcessSolution stores the generation data in the
 * static AB_GenerationDataHolder, and am_StartSystem reads only that holder, so it needs the
 * holder to be set first. am_StartSystem then starts the service host project and launches the
 * built executable.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;

namespace OBMERA.CF.Generator.WPF
{
    /// <summary>
    /// This class is responsible for generating Base Code for WPF based System
    /// </summary>
    public class AB_WPFSystemCodeGenerator
    {
        /// <summary>
        /// One progress object is reused for the whole run; its error description collects the text
        /// returned by the core project build and is the state object passed to ReportProgress.
        /// </summary>
        private AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();
        /// <summary>
        /// Set at the start of am_ProcessSolution and used only for the final progress report, so
        /// it must be a worker created by the caller, not null.
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// A new generator is created on every am_ProcessSolution call; every solution, project and
        /// project item below goes through this instance.
        /// </summary>
        AB_PureTextCodeGenerator _generator = null;
        /// <summary>
        /// The executable WPF project created by am_ProcessSolution; every reference, XAML page,
        /// config file and linked config below is attached to it.
        /// </summary>
        AB_Project _systemProject = null;
        /// <summary>
        /// The class library project created after the executable; it receives the images, the
        /// resource dictionaries and is the only project built in this method.
        /// </summary>
        AB_Project _systemCoreProject = null;

        /// <summary>
        /// Gets or sets the progress bar count.
        /// </summary>
        /// <value>The progress bar count.</value>
        public int ap_ProgressBarCount { get; set; }

        /// <summary>
        /// This method enrolls the steps
        /// </summary>
        public void am_EnrollSteps(AB_GenerationData generationData, ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {
            // Adds exactly one step entry, keyed "WPF", whose caption includes the solution name
            // so the user can tell which system is being generated.
            generationStepsCollection.Add(new AB_GenerationStepsEntity("WPF", "Generating System WPF Projects for " + generationData.SystemSolutionName, 2));
        }

        /// <summary>
        /// This method generates Project Segments
        /// </summary>
        public void am_ProcessSolution(AB_GenerationData generationData, BackgroundWorker backgroundWorker)
        {
            // Kept in a field so the progress report at the very end of the method can reach the
            // caller's worker.
            this._backgroundWorker = backgroundWorker;
            // After this assignment generationData and AB_GenerationDataHolder.ap_GenerationData
            // are the same object, so the method reads the two interchangeably; am_StartSystem
            // depends on this value having been published.
            AB_GenerationDataHolder.ap_GenerationData = generationData;
            this._generator = new AB_PureTextCodeGenerator();

            // The solution lives in a "System" subfolder of SystemGenerationPath, e.g. C:\Gen
            // gives C:\Gen\System\<SystemSolutionName>.sln; am_StartSystem rebuilds the same path
            // and must stay in step with it.
            string path = System.IO.Path.Combine(generationData.GenerationStandards.SystemGenerationPath, "System");
            string solutionName = generationData.SystemSolutionName + ".sln";
            AB_Solution systemSolution = null;

            // The first run creates the solution file; later runs open the existing one so other
            // projects already in it are kept.
            if (!File.Exists(System.IO.Path.Combine(path, solutionName)))
            {
                systemSolution = this._generator.am_CreateSolution(path, solutionName);
            }
            else
            {
                systemSolution = this._generator.am_OpenSolution(path, solutionName);
            }

            // If the WPF project is already in the solution the method stops here: nothing is
            // regenerated, the core project is not built and no progress is reported for this
            // step.
            if (systemSolution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName))
            {
                return;
            }
            // Template parameters for the executable project. A fresh upper-case GUID is made on
            // every run; PlatformTarget is x86 when GenerateForReNew is set and AnyCPU otherwise;
            // OutputPath is the path from the project folder (a trailing backslash marks it as a
            // folder) to SystemBuildPath, computed by am_GetRelativePath.
            var systemParameters = new Dictionary<string, PropertyData>
            {
                {"ProjectGuid", new PropertyData(System.Guid.NewGuid().ToString().ToUpper(), typeof(string))},
                {"Namespace", new PropertyData(generationData.WPFProjectSystemName, typeof(string))},
                {"PlatformTarget", new PropertyData(generationData.GenerationStandards.GenerateForReNew ? "x86" : "AnyCPU", typeof(string))},
                {
                    "OutputPath",
                    new PropertyData(
                        AB_PureTextCodeGenerator.am_GetRelativePath(
                            System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath,
                                generationData.WPFProjectSystemName) + "\\",
                            AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath),
                        typeof (string))
                },
                { "PublishUrl", new PropertyData(generationData.SystemDeploymentFolder, typeof(string)) },
                { "SystemIcon", new PropertyData(generationData.SystemIcon,typeof(string))},
                { "CompanyName", new PropertyData(generationData.GenerationStandards.CompanyName,typeof(string))},
                { "SystemName", new PropertyData(generationData.SystemName, typeof(string))}
            };
            // The executable project is placed at SystemRootPath\WPFProjectSystemName and named
            // after WPFProjectSystemName, which also serves as its namespace.
            this._systemProject = this._generator.am_CreateProject(systemSolution, AB_ProjectType.Exe, systemParameters, null, System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.WPFProjectSystemName), generationData.WPFProjectSystemName, null);

            // The icon is copied from the shared image source folder into the executable project
            // folder under its original file name, the same name passed above as the SystemIcon
            // parameter.
            string iconToCopy = System.IO.Path.Combine(generationData.GenerationStandards.ImagesPathToCopy, generationData.SystemIcon);
            string destinationIcon = System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.WPFProjectSystemName, generationData.SystemIcon);
            // A missing source icon is skipped, and any copy exception, such as the destination
            // file already existing on a later run (File.Copy does not overwrite here), is ignored
            // so generation continues.
            try
            {
                if (File.Exists(iconToCopy))
                {
                    File.Copy(iconToCopy, destinationIcon);
                }
            }
            catch (System.Exception)
            {
            }

            // Framework assemblies are referenced from the GAC with the version left as a $(...)
            // property placeholder in the reference string rather than a fixed number.
            this._systemProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemProject.am_AddReference("OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemProject.am_AddReference("OBMERA.Core.NORSAVAN.Logging, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemProject.am_AddReference("OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemProject.am_AddReference("OBMERA.Core.WPF.LogonBase, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemProject.am_AddReference("OBMERA.Core.SharedResources, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            // File references point at DLLs in SystemBuildPath; the core DLL is produced by
            // building the core project at the end of this method, while the shared resources DLL
            // is not produced here and has to be present there by other means.
            this._systemProject.am_AddReference(System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName + ".dll"), AB_ReferenceKind.File, AB_CoreDllType.None);
            this._systemProject.am_AddReference(System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName+ ".dll"), AB_ReferenceKind.File, AB_CoreDllType.None);

            // The extra framework assembly is referenced only for ReNew generation, the same
            // switch that selects the x86 platform target above.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForReNew)
            {
                this._systemProject.am_AddReference("OBMERA.Core.WPF.Drabevik, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            }
            // Optional add-on assemblies: a null list skips this block, otherwise each one is
            // referenced by joining AcceleratorMaintenancePath and its file name, e.g. D:\Maint
            // and X.dll give D:\Maint\X.dll.
            if(AB_GenerationDataHolder.ap_GenerationData.ValueAddAssemblyReferences != null)
            {
                //Now Processing Value Add Assembly References
                foreach (AB_ValueAddAssemblyReference valueAdd in AB_GenerationDataHolder.ap_GenerationData.ValueAddAssemblyReferences)
                {
                        string assemblyfilePath = string.Format("{0}\\{1}", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorMaintenancePath, valueAdd.AssemblyName);
                        this._systemProject.am_AddReference(assemblyfilePath, AB_ReferenceKind.Assembly, AB_CoreDllType.None);
                }
            }

            // Parameters for the App.xaml template: the target namespace and the shared resources
            // namespace the markup refers to.
            var projectItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName,typeof(string))}
        };

            // App.xaml is added with the ApplicationDefinition build action, which marks it as the
            // application entry markup; XAML items pass null as the final argument.
            this._generator.am_CreateProjectItem(this._systemProject, "App.xaml", "WPF.System.Application.xaml.t4", projectItemParameters, string.Empty, AB_BuildAction.ApplicationDefinition, AB_CopyToOutputDirectory.Never, null);

          // App.xaml.cs parameters tie the application class to the browser, logon and core class
          // names; SystemNumber is turned into a string because every template value here is
          // passed as a string, and ApplicationResource is left empty.
          var projectAppCodeItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "TargetClassName", new PropertyData("App", typeof(string))},
          { "BrowserClassName", new PropertyData(generationData.WPFBrowserItemName, typeof(string))},
          {"SystemNumber", new PropertyData(generationData.SystemNumber.ToString(), typeof(string))},
          { "ApplicationResource", new PropertyData(string.Empty, typeof(string)) },
          { "LogonClassName", new PropertyData(generationData.WPFLogonItemName, typeof(string))},
          { "SystemCoreClassName", new PropertyData(generationData.WPFProjectSystemCoreName, typeof(string))}
        };
            // Code-behind items pass their XAML file name as the final argument, pairing
            // App.xaml.cs with App.xaml; the same pattern repeats for Browser, Logon and Splash.
            this._generator.am_CreateProjectItem(this._systemProject, "App.xaml.cs", "WPF.System.Application.t4", projectAppCodeItemParameters, string.Empty, AB_BuildAction.Compile, AB_CopyToOutputDirectory.Never, "App.xaml");

            // The variable is reused for the browser markup; the App.xaml item has already been
            // generated, so replacing the dictionary does not affect it.
            projectItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "TargetClassName", new PropertyData(generationData.WPFBrowserItemName, typeof(string))},
          {"SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string))}
        };

            this._generator.am_CreateProjectItem(this._systemProject, "Browser.xaml", "WPF.System.Browser.xaml.t4", projectItemParameters, string.Empty, AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);

            // The browser code-behind receives the NL_* settings unchanged as strings, and
            // GenerateForReNew as bool.ToString(), i.e. "True" or "False".
            var projectBrowserCodeItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "TargetClassName", new PropertyData(generationData.WPFBrowserItemName, typeof(string))},
          { "SplashClassName", new PropertyData(generationData.WPFSplashItemName, typeof(string))},
          { "GenerateForReNew", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForReNew.ToString(), typeof(string))},
          { "NL_iniSettingsFile", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_iniSettingsFile, typeof(string))},
          { "NL_LoggingAndTraceRelativePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_LoggingAndTraceRelativePath, typeof(string))},
          { "NL_ConnectionName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_ConnectionName, typeof(string))},
          { "NL_SignonToMainMenuTransaction", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_SignonToMainMenuTransaction, typeof(string))},
          { "NL_SignofffromMainMenuTransaction", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_SignofffromMainMenuTransaction, typeof(string))},
          { "NL_ReturnToMainMenuMacro", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_ReturnToMainMenuMacro, typeof(string))},
          { "NL_MaxSessionsAllowed", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_MaxSessionsAllowed, typeof(string))},
          { "NL_NumPreConnectSessions", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_NumPreConnectSessions, typeof(string))},
          {"SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string))}
        };

            this._generator.am_CreateProjectItem(this._systemProject, "Browser.xaml.cs", "WPF.System.Browser.t4", projectBrowserCodeItemParameters, string.Empty, AB_BuildAction.Compile, AB_CopyToOutputDirectory.Never, "Browser.xaml");

            // Image paths use the component form "/<assembly>;component<relative path + file>",
            // joined by plain string concatenation, so the relative images path must supply its
            // own slashes: core "Acme.Core", "/Images/" and "logon.png" give
            // "/Acme.Core;component/Images/logon.png". These images are the files added to the
            // core project's Images folder further down.
            var projectLogonItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "TargetClassName", new PropertyData(generationData.WPFLogonItemName,typeof(string))},
          {
            "LogonImagePath",
            new PropertyData(
              string.Format("/{0};component{1}", AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ImagesRelativePath + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.LogonImageName),
              typeof(string))
          },
          { "ImageAndText", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ShowImageAndTextOnLogonAndSplash.ToString(), typeof(string))},
          {"SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName,typeof(string))},
          {"HorizontalAlignment", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ShowImageAndTextOnLogonAndSplash ? new PropertyData("Left", typeof(string)) : new PropertyData("Center", typeof(string))}
        };

            // Logon.xaml is generated as a Page; with ShowImageAndTextOnLogonAndSplash on, the
            // content is aligned Left, otherwise Center.
            this._generator.am_CreateProjectItem(this._systemProject, "Logon.xaml", "WPF.System.Logon.xaml.t4", projectLogonItemParameters, string.Empty, AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);

            // The logon code-behind only needs the namespace and class name; everything else it
            // shows comes from the XAML parameters above.
            var projectLogonCodeItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "TargetClassName", new PropertyData(generationData.WPFLogonItemName, typeof(string))}

        };

            this._generator.am_CreateProjectItem(this._systemProject, "Logon.xaml.cs", "WPF.System.Logon.t4", projectLogonCodeItemParameters, string.Empty, AB_BuildAction.Compile, AB_CopyToOutputDirectory.Never, "Logon.xaml");

            // The splash screen takes its SplashImage from LogonImageName, so logon and splash
            // show the same image, plus a separate company image and the system name.
            var projectSplashItemParameters = new Dictionary<string, PropertyData>
        {
          { "TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          { "TargetClassName", new PropertyData(generationData.WPFSplashItemName, typeof(string))},
          { "CompanyImage", new PropertyData(string.Format("/{0};component{1}", AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ImagesRelativePath + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.CompanyImageName),typeof(string))},
          { "SplashImage", new PropertyData(string.Format("/{0};component{1}", AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ImagesRelativePath + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.LogonImageName),typeof(string))},
          { "SystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemName, typeof(string))},
          { "ImageAndText", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ShowImageAndTextOnLogonAndSplash.ToString(), typeof(string))},
          {"SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName,typeof(string))}
        };

            this._generator.am_CreateProjectItem(this._systemProject, "Splash.xaml", "WPF.System.Splash.xaml.t4", projectSplashItemParameters, string.Empty, AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);

            // As with the logon, the splash code-behind template only receives the namespace and
            // the class name.
            var projectSplashCodeItemParameters = new Dictionary<string, PropertyData>
        {
          {"TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName, typeof(string))},
          {"TargetClassName", new PropertyData(generationData.WPFSplashItemName, typeof(string))}
        };

            this._generator.am_CreateProjectItem(this._systemProject, "Splash.xaml.cs", "WPF.System.Splash.t4", projectSplashCodeItemParameters, string.Empty, AB_BuildAction.Compile, AB_CopyToOutputDirectory.Never, "Splash.xaml");

            // App.config parameters. UseAttachmentManager is true only when the add-on list is
            // non-null and contains an entry whose name equals the attachments DLL exactly
            // (ordinal, case-sensitive); it is lower-cased to "true"/"false", unlike the other
            // flags, which stay "True"/"False".
            var projectConfigCodeItemParameters = new Dictionary<string, PropertyData>
        {
          {"SystemNumber", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemNumber.ToString(), typeof(string))},
          {"SystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemName,typeof(string))},
          { "UniqueSystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SolutionSystemName, typeof(string))},
          { "CompanyName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.CompanyName, typeof(string))},
          { "ImagesPath", new PropertyData(string.Format("/{0};component{1}", AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreName, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ImagesRelativePath), typeof(string))},
          { "SystemVersion", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemVersion, typeof(string))},
          { "LSANamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectLSAName, typeof(string))},
          { "LSAClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.LSAItemClassName, typeof(string))},
          { "LSAHNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectLSAHName, typeof(string))},
          { "LSAHostExePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.LSAHostExePath, typeof(string))},
          { "FrameworkHostExePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.FrameworkHostExePath, typeof(string))},
          { "AcceleratorDALType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorDALType, typeof(string))},
          { "GenerateForReNew", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForReNew.ToString(), typeof(string))},
          { "NL_iniSettingsFile", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_iniSettingsFile, typeof(string))},
          { "NL_LoggingAndTraceRelativePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_LoggingAndTraceRelativePath, typeof(string))},
          { "NL_ConnectionName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_ConnectionName, typeof(string))},
          { "NL_SignonToMainMenuTransaction", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_SignonToMainMenuTransaction, typeof(string))},
          { "NL_SignofffromMainMenuTransaction", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_SignofffromMainMenuTransaction, typeof(string))},
          { "NL_ReturnToMainMenuMacro", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_ReturnToMainMenuMacro, typeof(string))},
          { "NL_MaxSessionsAllowed", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.NL_MaxSessionsAllowed, typeof(string))},
          { "UseAttachmentManager",new PropertyData((AB_GenerationDataHolder.ap_GenerationData.ValueAddAssemblyReferences != null && AB_GenerationDataHolder.ap_GenerationData.ValueAddAssemblyReferences.Where(valueAdd=>valueAdd.AssemblyName== "OBMERA.Extensions.WPF.Attachments.dll").Any()).ToString().ToLower(), typeof(string))},
        };

            // Data access settings: DALTAVO generation gives UseNonCrypticComponentNames "False"
            // and DataDALType "DALTAVO"; otherwise the names flag is "True" and DataDALType is
            // "ISeries" when SQLServerType matches "ISeries" ignoring case (e.g. "iseries"), else
            // "MSSQL". SQLServerType must not be null in that branch, because Equals is called on
            // it.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GeneratedFromDALTAVO)
            {
                projectConfigCodeItemParameters.Add("UseNonCrypticComponentNames", new PropertyData("False", typeof(string)));
                projectConfigCodeItemParameters.Add("DataDALType", new PropertyData("DALTAVO", typeof(string)));
            }
            else
            {
                projectConfigCodeItemParameters.Add("UseNonCrypticComponentNames", new PropertyData("True", typeof(string)));
                projectConfigCodeItemParameters.Add("DataDALType", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLServerType.Equals("ISeries", System.StringComparison.CurrentCultureIgnoreCase) ? new PropertyData("ISeries", typeof(string)) : new PropertyData("MSSQL", typeof(string)));
            }
            // The configured tab control type is mapped to a class type code by the helper, and
            // that code is what the config template receives.
            string typeCode = OBMERA.Core.NORSAVAN.Base.AB_TabControlTypeHelper.am_GetClassType(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TabControlType);
            projectConfigCodeItemParameters.Add("TabControlType", new PropertyData(typeCode, typeof(string)));

            // App.config is generated with build action None and is not copied to the output by
            // this call.
            this._generator.am_CreateProjectItem(this._systemProject, "App.config", "WPF.System.AppConfig.t4", projectConfigCodeItemParameters, string.Empty, AB_BuildAction.None, AB_CopyToOutputDirectory.Never, null);

            // Both configs are existing files linked from other projects' folders: Services.config
            // sits next to the BP service host project file, ConnectionParms.config next to the
            // SQL DAL service project file.
            string sourcePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostPath), "Services.config");
            string destinationPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL), "ConnectionParms.config");

            // Services.config is added as Content and ConnectionParms.config with build action
            // None; both are copied to the output only when newer.
            this._systemProject.am_AddProjectItem("Services.config", sourcePath, null, AB_BuildAction.Content, null, AB_CopyToOutputDirectory.PreserveNewest, true);
            this._systemProject.am_AddProjectItem("ConnectionParms.config", destinationPath, null, AB_BuildAction.None, null, AB_CopyToOutputDirectory.PreserveNewest, true);
            string[] environmentsIDs = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.EnvIDsForDeploymentScripts;
            // For each environment ID a matching pair is linked the same way, e.g. "QA" adds
            // Services.QA.config and ConnectionParms.QA.config; a null or empty list adds no
            // pairs.
            if (environmentsIDs != null && environmentsIDs.Count() > 0)
            {
                foreach (string environmentID in environmentsIDs)
                {
                    sourcePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostPath), string.Format("Services.{0}.config", environmentID));
                    string sourceFormat = string.Format("Services.{0}.config", environmentID);
                    this._systemProject.am_AddProjectItem(sourceFormat, sourcePath, null, AB_BuildAction.Content, null, AB_CopyToOutputDirectory.PreserveNewest, true);
                    destinationPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL), string.Format("ConnectionParms.{0}.config", environmentID));
                    string destinationFormat = string.Format("ConnectionParms.{0}.config", environmentID);
                    this._systemProject.am_AddProjectItem(destinationFormat, destinationPath, null, AB_BuildAction.None, null, AB_CopyToOutputDirectory.PreserveNewest, true);
                }
            }

            // Core project parameters: a fresh GUID, the core name as namespace, and an OutputPath
            // computed exactly as for the executable, from the WPFProjectSystemName folder to
            // SystemBuildPath.
            var systemCoreParameters = new Dictionary<string, PropertyData>
        {
          {
            "ProjectGuid", new PropertyData(System.Guid.NewGuid().ToString().ToUpper(), typeof(string))
          },
          {
            "Namespace",
            new PropertyData(generationData.WPFProjectSystemCoreName, typeof (string))
          },
          {
            "OutputPath",
            new PropertyData(
              AB_PureTextCodeGenerator.am_GetRelativePath(
                System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath,
                             generationData.WPFProjectSystemName) +
                "\\", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath),
              typeof (string))
          }
        };

            // The class library sits at SystemRootPath\WPFProjectSystemCoreName in the same
            // solution as the executable.
            this._systemCoreProject = this._generator.am_CreateProject(systemSolution, AB_ProjectType.ClassLibrary,
                                                                    systemCoreParameters, null,
                                                                    System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.WPFProjectSystemCoreName),
                                                                    generationData.WPFProjectSystemCoreName, null);

            // The core library needs only four framework references, fewer than the executable,
            // since it holds no logging, logon or shared resources code.
            this._systemCoreProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemCoreProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemCoreProject.am_AddReference("OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            this._systemCoreProject.am_AddReference("OBMERA.Core.WPF.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Gac, AB_CoreDllType.Sdk);
            // The Images folder is created both in the project and on disk;
            // Directory.CreateDirectory does nothing when the folder already exists, so reruns are
            // harmless here.
            this._systemCoreProject.am_AddProjectFolder("Images");
            Directory.CreateDirectory(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreProjectFolderPath, "Images"));
            // Only top-level files of ImagesPathToCopy are taken, and GetFiles throws if that
            // folder does not exist; this is also the folder the system icon was copied from.
            string[] imagesToAdded = System.IO.Directory.GetFiles(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ImagesPathToCopy);
            foreach(string imagePath in imagesToAdded)
            {
                // An image already in the project's Images folder is kept as is and not
                // overwritten, but every source image is still added to the project as a Resource
                // item, which is what the "component" paths above resolve to.
                FileInfo imageInfo = new FileInfo(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemCoreProjectFolderPath, "Images", new FileInfo(imagePath).Name));
                if (!imageInfo.Exists)
                {
                    File.Copy(imagePath, imageInfo.FullName);
                }

              this._systemCoreProject.am_AddProjectItem(imageInfo.Name, imageInfo.FullName, "Images", AB_BuildAction.Resource, null, AB_CopyToOutputDirectory.Never, false);
            }
            // Five theme dictionaries are generated into Resources from the same template with no
            // parameters, so they start out identical and differ only by file name.
            this._systemCoreProject.am_AddProjectFolder("Resources");
            this._generator.am_CreateProjectItem(this._systemCoreProject, "ApplicationResourceDictionary.xaml",
                                              "WPF.System.ResourceDictionary.Application.xaml.t4",
                                              null, "Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);
            this._generator.am_CreateProjectItem(this._systemCoreProject, "GraphiteThemeResourceDictionary.xaml",
                                              "WPF.System.ResourceDictionary.Application.xaml.t4",
                                              null, "Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);
            this._generator.am_CreateProjectItem(this._systemCoreProject, "SoftBlueThemeResourceDictionary.xaml",
                                              "WPF.System.ResourceDictionary.Application.xaml.t4",
                                              null, "Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);
            this._generator.am_CreateProjectItem(this._systemCoreProject, "SoftGreenThemeResourceDictionary.xaml",
                                              "WPF.System.ResourceDictionary.Application.xaml.t4",
                                              null, "Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);
            this._generator.am_CreateProjectItem(this._systemCoreProject, "BlackThemeResourceDictionary.xaml",
                                              "WPF.System.ResourceDictionary.Application.xaml.t4",
                                              null, "Resources", AB_BuildAction.Page, AB_CopyToOutputDirectory.Never, null);

            // Only the core project is built; whatever the build returns is appended to the error
            // description, and the count is incremented before it is reported, e.g. 3 becomes 4
            // and both the property and the report show 4. ReportProgress throws unless the worker
            // was created with WorkerReportsProgress enabled.
            this._stepProgressInfo.ap_ErrorDescription += this._systemCoreProject.am_Build();
            this._backgroundWorker.ReportProgress(++this.ap_ProgressBarCount, this._stepProgressInfo);

        }

        /// <summary>
        /// Starts the generated system: it reads everything from AB_GenerationDataHolder, so that
        /// holder must have been set, as am_ProcessSolution does, before this static method is
        /// called.
        /// </summary>
        public static void am_StartSystem()
        {
            AB_PureTextCodeGenerator generator = new AB_PureTextCodeGenerator();
            string path = System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, "System");
            string solutionName = AB_GenerationDataHolder.ap_GenerationData.SystemSolutionName+".sln";

            // The solution is reopened at the same path am_ProcessSolution uses, and the BP
            // service host project is looked up by its configured name, so that project must
            // already be in the solution.
            AB_Project bpHostProject = generator.am_OpenSolution(path, solutionName).ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName];
            AB_ServiceReferenceHandler referenceHandler = new AB_ServiceReferenceHandler();
            // The service host is started on the configured BP web service port before the client
            // starts, so the client has a host to reach when it launches.
            referenceHandler.am_StartServiceHost(bpHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, false);

            // The executable is expected in SystemBuildPath under the WPF project name; if it has
            // not been built yet, nothing is launched and no error is raised.
            string systemPath = System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.WPFProjectSystemName + ".exe");
            if (File.Exists(systemPath))
            {
                // Disposing the Process object only releases this process's handle; the started
                // application keeps running.
                using (Process systemProcess = new Process())
                {
                    systemProcess.StartInfo = new ProcessStartInfo(systemPath);
                    // The working directory is set to the build folder so that relative paths the
                    // executable uses, such as its copied config files, resolve there.
                    systemProcess.StartInfo.WorkingDirectory = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath;
                    systemProcess.Start();
                }
            }
        }
    }
}
