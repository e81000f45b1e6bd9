/*
 * Builds the MVC web project of a generated system inside that system's Visual Studio solution,
 * fills it with items rendered from T4 templates, copies shared web content into the system
 * folders, and adds controllers, views and scripts for each module. A caller first enrolls the
 * expected progress steps with am_EnrollSteps, then runs am_ProcessSolution on a BackgroundWorker.
 * That method publishes the generation data to the static AB_GenerationDataHolder, which every
 * other method here reads, so it has to run first. When the MVC project already exists in the
 * solution, only module items are generated; otherwise the project, its references, its system
 * files and the copied web content come first, then the modules. am_StartSystem later reopens the
 * solution, starts the service hosts and opens the site.
 */
namespace OBMERA.CF.Generator.MVC
{

    using OBMERA.CF.Generator.Core;
    using Core = OBMERA.Core;
    using OBMERA.CF.PureTextCodeGenerator;
    using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// Holds per-run state: the worker, the shared progress object, the text generator and the
    /// target project. am_ProcessSolution sets these fields, and the private helpers depend on
    /// them, so the helpers are only valid after that call has started.
    /// </summary>
    public class AB_MVCSystemCodeGenerator
    {

        #region Private Members

        /// <summary>
        /// Set by am_ProcessSolution and used by _generateModules for progress and cancellation.
        /// ReportProgress throws InvalidOperationException unless the worker has
        /// WorkerReportsProgress enabled.
        /// </summary>
        BackgroundWorker _backgroundWorker;
        /// <summary>
        /// One instance is passed as the user state on every progress report, and every caught copy
        /// error appends its message to ap_ErrorDescription. Listeners therefore see errors
        /// accumulate across the whole run.
        /// </summary>
        AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();
        /// <summary>
        /// Created fresh on each am_ProcessSolution call; every project item and generated file
        /// goes through it.
        /// </summary>
        AB_PureTextCodeGenerator _generator;
        /// <summary>
        /// Either the MVC project found in the solution or the one just created. Every reference
        /// and item added later targets this project.
        /// </summary>
        AB_Project _systemProject;


        #endregion

        #region Public Members

        /// <summary>
        /// Never reset here, so it carries on from whatever value the caller set. Each report
        /// pre-increments it: starting at 0, a new system with three modules reports 1, 2, 3, 4 and
        /// 5.
        /// </summary>
        public int ap_ProgressBarCount { get; set; }



        #endregion

        #region Public Methods


        /// <summary>
        /// Appends the progress steps the MVC stage will report, so the caller can size its
        /// progress display before am_ProcessSolution runs.
        /// </summary>
        public void am_EnrollSteps(AB_GenerationData generationData, ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {

            // Two system-level steps are enrolled only when the data says the system MVC project
            // is missing. These line up with the two reports am_ProcessSolution makes after its
            // system files and its web-content copy.
            if (!generationData.MVCSystemProjectsExists)
            {
                // Both steps use the "MVC" group label and the solution name; no third argument is
                // passed, unlike the per-module steps below.
                generationStepsCollection.Add(new AB_GenerationStepsEntity("MVC", string.Format("Generating MVC Project items for {0}", generationData.SystemSolutionName)));
                generationStepsCollection.Add(new AB_GenerationStepsEntity("MVC", string.Format("Importing MVC Web Content for {0}", generationData.SystemSolutionName)));
            }

            // Visits each distinct ApplicationSolutionName among checked modules once; Distinct
            // prevents enrolling a module twice when several modules share a solution.
            foreach (var solutionName in generationData
                .GenerationDataCollection
                .Where(solnm => solnm.Type == "Module" && solnm.IsChecked == true)
                .Select(solnm => solnm.ApplicationSolutionName).Distinct()
                .ToList())
            {

                // The loop variable is copied into a local before the lambda below captures it.
                string solution = solutionName;
                // The inner filter compares the module's SolutionName to the outer value, and it
                // keeps only checked modules whose MVC project does not exist yet. A module is
                // enrolled only if its SolutionName equals one of the distinct
                // ApplicationSolutionName values.
                foreach (AB_GenerationDataEntity generationDataEntity in generationData
                    .GenerationDataCollection
                    .Where(entity => entity.SolutionName == solution && entity.Type == "Module" &&
                    entity.IsChecked == true && entity.MVCProjectExists == false))
                {
                    // One step per module, matching the single report _generateModules makes after
                    // each module.
                    generationStepsCollection.Add(new AB_GenerationStepsEntity("MVC", string.Format("Generating MVC Project Items for {0}", generationDataEntity.Name), 1));
                }


            }
        }

        /// <summary>
        /// Main entry, run on the background worker. It stores the data globally, opens or creates
        /// the system solution, and then takes one of two paths. If the MVC project is already
        /// present, it only generates modules. Otherwise it creates the project, adds references,
        /// renders system items, copies web content, and then generates modules, reporting progress
        /// and checking for cancellation between stages.
        /// </summary>
        public void am_ProcessSolution(AB_GenerationData generationData, BackgroundWorker backgroundWorker)
        {
            // The worker must be stored before any helper runs, because _generateModules reports
            // through this field.
            this._backgroundWorker = backgroundWorker;
            // Publishing the data here is what the private helpers and am_StartSystem read later,
            // so this assignment must come before any of them.
            AB_GenerationDataHolder.ap_GenerationData = generationData;
            _generator = new AB_PureTextCodeGenerator();


            // The solution lives in a "System" subfolder of SystemGenerationPath, for example
            // SystemGenerationPath\System\Name.sln.
            string systemPath = Path.Combine(generationData.GenerationStandards.SystemGenerationPath, "System");
            string solutionName = generationData.SystemSolutionName + ".sln";

            AB_Solution solution = null;

            // A missing .sln file leads to a new solution; otherwise the existing one is opened,
            // so repeated runs reuse the same solution.
            if (!File.Exists(Path.Combine(systemPath, solutionName)))
            {
                solution = _generator.am_CreateSolution(systemPath, solutionName);

            }
            else
            {
                solution = _generator.am_OpenSolution(systemPath, solutionName);
            }

            // An existing MVC project skips every system-level step, including both progress
            // reports enrolled for a new system, and goes straight to modules.
            if (solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName))
            {
                _systemProject = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName];
                _generateModules();
                return;
            }

            // ProjectGuid comes from a new GUID in its 36-character hyphenated form, upper-cased.
            // Namespace is the MVC project's system name.
            Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>()
            {
                {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(),typeof(string))},
                {"Namespace",new PropertyData(generationData.MVCProjectSystemName,typeof(string))}

            };

            // The project folder is SystemRootPath joined with MVCProjectSystemName.
            // _copyWebContent later computes the nuget relative path against this same folder.
            _systemProject = _generator.am_CreateProject(solution,
                AB_ProjectType.Mvc,
                properties,
                null,
                Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.MVCProjectSystemName),
                generationData.MVCProjectSystemName,
                null
                );

            //add core project references


            _systemProject.am_AddReference("OBMERA.Core.MVC.LOB, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.Mvc);
            // Each reference string keeps the literal $(OBMERAVersion) token; it is passed to
            // am_AddReference unexpanded.
            _systemProject.am_AddReference("OBMERA.Core.MVC.Shared, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.Mvc);
            _systemProject.am_AddReference("OBMERA.Core.MVC.AccountRegistration, Version=$(OBMERAVersion), Culture=neutral, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.Mvc);

            // The General core references carry a public key token, while the three Mvc-kind
            // references above have none.
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("NORSAVAN.AcceleratorMaintenanceEntities, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.Logging, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.Initialization, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);
            _systemProject.am_AddReference("OBMERA.Core.SharedResources, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.AssemblyName, AB_CoreDllType.General);


            // The system's shared-resources assembly is referenced as a built file in
            // SystemBuildPath, named ProjectSystemSharedResourcesName plus ".dll", and is marked
            // as not core.
            _systemProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"), AB_ReferenceKind.File, AB_CoreDllType.NotCore);


            #region Add System files
            // One dictionary variable is reused for many templates. Each group of items sees only
            // the keys added since the last reassignment or Clear.
            Dictionary<string, PropertyData> fileProperties;


            // Built before the Web.config properties because it supplies their DataEntityTypes
            // value, one entry per module. The SystemTempCachePath value below is a fixed temp
            // folder joined to SystemName by plain concatenation.
            string entityTypesForWebConfig = _getEntityTypesForWebConfig();

            //add Web.config to root 

            fileProperties = new Dictionary<string, PropertyData>()
            {
                {"DataEntityTypes",new PropertyData(entityTypesForWebConfig,typeof(string))},
                {"SystemNumber",new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemNumber.ToString(),typeof(string))},
                {"SystemTempCachePath",new PropertyData(@"C:\temp\" + AB_GenerationDataHolder.ap_GenerationData.SystemName ,typeof(string))},
                {"Namespace",new PropertyData(generationData.MVCProjectSystemName,typeof(string))},
                {"DbFalseEquivalentDefault",new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DbFalseEquivalentDefault,typeof(string))},
                {"DbTrueEquivalentDefault",new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DbTrueEquivalentDefault,typeof(string))},
          
            }; 

              // The root Web.config gets the full property set: entity types, system number, cache
              // path, namespace, and the database true and false equivalents.
              _generator.am_CreateProjectItem(_systemProject, "Web.config", "MVC.System.Web.Config.t4", fileProperties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              // Web.Debug.config and Web.Release.config take no properties and pass "Web.config"
              // as the extra final argument, the same way Global.asax.cs passes Global.asax.
              _generator.am_CreateProjectItem(_systemProject, "Web.Debug.config", "MVC.System.Web.Debug.Config.t4", null, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never, "Web.config");
              _generator.am_CreateProjectItem(_systemProject, "Web.Release.config", "MVC.System.Web.Debug.Config.t4", null, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never, "Web.config");

              // A second item also named Web.config goes into the Views folder, rendered from its
              // own template with the same properties. The folder argument is what keeps the two
              // apart.
              _generator.am_CreateProjectItem(_systemProject, "Web.config", "MVC.System.Views.Web.config.t4", fileProperties, "Views", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "packages.config", "MVC.System.packages.config.t4", null, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);


              // From here on, the controllers, models, account views, helpers and App_Start
              // classes each need only the project Namespace.
              fileProperties = new Dictionary<string, PropertyData>() {
                {"Namespace",new PropertyData(generationData.MVCProjectSystemName,typeof(string))}
              };


              _generator.am_CreateProjectItem(_systemProject, "Global.asax", "MVC.System.Global.asax.t4", fileProperties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              // Compiled as code, with "Global.asax" passed as its final argument.
              _generator.am_CreateProjectItem(_systemProject, "Global.asax.cs", "MVC.System.Global.asax.cs.t4", fileProperties, "", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never, "Global.asax");


              // Controllers, models and helpers use the Compile build action; .cshtml views and
              // config files use Content.
              _generator.am_CreateProjectItem(_systemProject, "HomeController.cs", "MVC.System.HomeController.cs.t4", fileProperties, "Controllers", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "AccountController.cs", "MVC.System.AccountController.cs.t4", fileProperties, "Controllers", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "AccountSettingsController.cs", "MVC.System.AccountSettingsController.cs.t4", fileProperties, "Controllers", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);

              //Scripts
              _generator.am_CreateItemInFolder(_systemProject, "AccountSettings.js", "MVC.Module.AccountSettings.js.t4", fileProperties, "Scripts\\modules");

            //add AccountViewModels.cs

          
                _generator.am_CreateProjectItem(_systemProject, "AccountViewModels.cs", "MVC.System.AccountViewModels.cs.t4", fileProperties, "Models", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);


            //add Views  
              _generator.am_CreateProjectItem(_systemProject, "_ErrorText.cshtml", "MVC.System.Views.Account._ErrorText.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              // All account views share the Namespace-only property set and land under
              // Views\Account.
              _generator.am_CreateProjectItem(_systemProject, "_LoginText.cshtml", "MVC.System.Views.Account._LoginText.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_SocialMedia.cshtml", "MVC.System.Views.Account._SocialMedia.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "Error.cshtml", "MVC.System.Views.Account.Error.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "ForgotID.cshtml", "MVC.System.Views.Account.ForgotID.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "ForgotPassword.cshtml", "MVC.System.Views.Account.ForgotPassword.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "Login.cshtml", "MVC.System.Views.Account.Login.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "Register.cshtml", "MVC.System.Views.Account.Register.cshtml.t4", fileProperties, "Views\\Account", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);

              // This item goes to Views\AccountSettings; its template name has no per-file part,
              // unlike the account views.
              _generator.am_CreateProjectItem(_systemProject, "_AccountSettings.cshtml", "MVC.System.Views.AccountSettings.cshtml.t4", fileProperties, "Views\\AccountSettings", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);

              _generator.am_CreateProjectItem(_systemProject, "Settings.cs", "MVC.System.Settings.cs.t4", fileProperties, "App_Helpers", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "HtmlHelperExtensions.cs", "MVC.System.HtmlHelperExtensions.cs.t4", fileProperties, "App_Helpers", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);

              // The three App_Start classes render from separate templates into the same folder
              // with the same properties.
              _generator.am_CreateProjectItem(_systemProject, "BundleConfig.cs", "MVC.System.BundleConfig.cs.t4", fileProperties, "App_Start", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "FilterConfig.cs", "MVC.System.FilterConfig.cs.t4", fileProperties, "App_Start", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "RouteConfig.cs", "MVC.System.RouteConfig.cs.t4", fileProperties, "App_Start", AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);


              // Drops the Namespace key before the home-page properties are added.
              fileProperties.Clear();



              fileProperties.Clear();
              // The home Index view needs system name, description and image names instead of a
              // namespace.
              fileProperties.Add("SystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemName, typeof(string)));
              fileProperties.Add("SystemDescription", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemDescription, typeof(string)));
              fileProperties.Add("SystemImage", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.LogonImageName, typeof(string)));
              // SystemImageName falls back to "~" when SplashImageName is null, empty or
              // whitespace. For example, a blank splash name yields "~", while "splash.png" is
              // passed as is.
              fileProperties.Add("SystemImageName", new PropertyData(string.IsNullOrWhiteSpace(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SplashImageName) ? "~" : AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SplashImageName, typeof(string)));

              // Index.cshtml is the only item rendered with this four-key set.
              _generator.am_CreateProjectItem(_systemProject, "Index.cshtml", "MVC.System.Views.Home.Index.cshtml.t4", fileProperties, "Views\\Home", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);

              // _ViewStart and the shared layout partials all read the same six branding keys, so
              // the set is built once for the whole group.
              fileProperties.Clear();
              // SystemLogonImage here and SystemImage above both take LogonImageName; the splash
              // image is passed without the fallback used for Index.
              fileProperties.Add("SystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemName, typeof(string)));
              fileProperties.Add("SystemDescription", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemDescription, typeof(string)));
              fileProperties.Add("SystemLogonImage", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.LogonImageName, typeof(string)));
              fileProperties.Add("SystemSplashImage", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SplashImageName, typeof(string)));
              fileProperties.Add("SystemIcon", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SystemIcon, typeof(string)));
              fileProperties.Add("CompanyImage", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.CompanyImageName, typeof(string)));
              _generator.am_CreateProjectItem(_systemProject, "_ViewStart.cshtml", "MVC.System.Views._ViewStart.cshtml.t4", fileProperties, "Views", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);

              // The layout and its partials all go to Views\Shared. _copyWebContent later copies
              // further shared views into SystemSharedViewsPath without overwriting existing
              // files.
              _generator.am_CreateProjectItem(_systemProject, "_Layout.cshtml", "MVC.System.Views.Shared._Layout.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_Aside.cshtml", "MVC.System.Views.Shared._Aside.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_Footer.cshtml", "MVC.System.Views.Shared._Footer.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_Header.cshtml", "MVC.System.Views.Shared._Header.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_Ribbon.cshtml", "MVC.System.Views.Shared._Ribbon.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_Scripts.cshtml", "MVC.System.Views.Shared._Scripts.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_TermsAndConditions.cshtml", "MVC.System.Views.Shared._TermsAndConditions.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_Tiles.cshtml", "MVC.System.Views.Shared._Tiles.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
              _generator.am_CreateProjectItem(_systemProject, "_TopRight.cshtml", "MVC.System.Views.Shared._TopRight.cshtml.t4", fileProperties, "Views\\Shared", AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);


              // The path of an existing ConnectionParms.config sitting next to the DAL service
              // file is built from the directory part of DALServicePathForSQL.
              var westwind = Path.Combine(Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL), "ConnectionParms.config");

              // The file is added as an existing project item rather than rendered from a
              // template. It is embedded and copied to output on every build.
              _systemProject.am_AddProjectItem("ConnectionParms.config", westwind, null, AB_BuildAction.Embed, null, AB_CopyToOutputDirectory.Copy_Always, true);

              //app settings

              fileProperties.Clear();
              // Services.config endpoints: the system's own business-process and data-access
              // connections are fixed to "Direct" and the environment to "Local". The A4DN
              // addresses and connection types come from the generation standards.
              fileProperties.Add("SystemBPAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServiceAddress, typeof(string)));
              fileProperties.Add("SystemBPConnectionType", new PropertyData("Direct", typeof(string)));
              fileProperties.Add("SystemDALAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServiceAddress, typeof(string)));
              fileProperties.Add("SystemDALConnectionType", new PropertyData("Direct", typeof(string)));
              fileProperties.Add("EnvironmentID", new PropertyData("Local", typeof(string)));
              fileProperties.Add("A4DNBPAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPAcceleratorWebServiceAddress, typeof(string)));
              fileProperties.Add("A4DNBPConnectionType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPA4DNConnectionType, typeof(string)));
              fileProperties.Add("A4DNDALAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALAcceleratorWebServiceAddress, typeof(string)));
              fileProperties.Add("A4DNDALConnectionType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALA4DNConnectionType, typeof(string)));
              // Services.config is embedded and always copied to output; the final null means no
              // parent item is given.
              _generator.am_CreateProjectItem(_systemProject, "Services.config", "NORSAVAN.System.ServicesConfig.t4", fileProperties, "", AB_BuildAction.Embed, AB_CopyToOutputDirectory.Copy_Always, null);

              //content files

              fileProperties.Clear();
              // site.css is rendered with an empty property set into Content\css.
              _generator.am_CreateItemInFolder(_systemProject, "site.css", "MVC.System.site.css.t4", fileProperties, "Content\\css");

              #endregion

              // First system-level report, after all project items are created. A cancellation at
              // this point skips the web-content copy and all modules.
              _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);

              // Cancellation only takes effect at these checks; the stage just reported has
              // already finished.
              if (_backgroundWorker.CancellationPending)
              {
                  return;
              }

              // Copying runs after the project items exist; its errors are collected rather than
              // thrown, so this stage always reaches the next report.
              _copyWebContent(generationData);
              // Second system-level report.
              _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);

              if (_backgroundWorker.CancellationPending)
              {
                  return;
              }


              // Module generation runs last for a new system, the same as for an existing one.
              _generateModules();
        }


        /// <summary>
        /// Copies five folders from the accelerator into the system: Content, Scripts, shared
        /// views, images and NuGet packages. It then writes nuget.config and repositories.config.
        /// Each copy has its own try/catch, so a missing source or an IO error in one only appends
        /// its message to ap_ErrorDescription, writes a log entry, and lets the later copies
        /// continue.
        /// </summary>
        void _copyWebContent(AB_GenerationData generationData)
        {
            // The target folder is created before copying; _copyFilesAndDirectories would also
            // create it.
            if (!Directory.Exists(AB_GenerationDataHolder.ap_GenerationData.SystemWebContentPath))
                Directory.CreateDirectory(AB_GenerationDataHolder.ap_GenerationData.SystemWebContentPath);

            // Source paths are built by string concatenation with a leading backslash, so
            // AcceleratorWebContentPath is expected without a trailing separator.
            DirectoryInfo dirInfo = new DirectoryInfo(generationData.GenerationStandards.AcceleratorWebContentPath + @"\Content\");

            // A missing Content folder makes _copyFilesAndDirectories throw, and the catch below
            // turns that into a logged error instead of stopping the run.
            try
            {
                this._copyFilesAndDirectories(new DirectoryInfo(AB_GenerationDataHolder.ap_GenerationData.SystemWebContentPath), dirInfo);
            }
            catch (Exception exception)
            {
                // Messages are appended directly, with no separator between successive errors.
                _stepProgressInfo.ap_ErrorDescription += exception.Message.ToString(); 
                var log = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                log.am_WriteLog(this.GetType().Name, Core.NORSAVAN.Base.AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exception.Message.ToString());

            }


            // Scripts copy: same pattern as Content, into SystemWebScriptsPath.
            if (!Directory.Exists(AB_GenerationDataHolder.ap_GenerationData.SystemWebScriptsPath))
                Directory.CreateDirectory(AB_GenerationDataHolder.ap_GenerationData.SystemWebScriptsPath);

            // Source path is AcceleratorWebContentPath plus "\Scripts\".
            DirectoryInfo scriptsInfo = new DirectoryInfo(generationData.GenerationStandards.AcceleratorWebContentPath + @"\Scripts\");


            try
            {
                this._copyFilesAndDirectories(new DirectoryInfo(AB_GenerationDataHolder.ap_GenerationData.SystemWebScriptsPath), scriptsInfo);
            }
            catch (Exception exception)
            {
                _stepProgressInfo.ap_ErrorDescription += exception.Message.ToString(); 
                var log = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                log.am_WriteLog(this.GetType().Name, Core.NORSAVAN.Base.AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exception.Message.ToString());

            }


            // Shared views copy: the files go into SystemSharedViewsPath, next to the generated
            // layout partials.
            if (!Directory.Exists(AB_GenerationDataHolder.ap_GenerationData.SystemSharedViewsPath))
                Directory.CreateDirectory(AB_GenerationDataHolder.ap_GenerationData.SystemSharedViewsPath);


            // Unlike the other sources, this one has no trailing backslash; DirectoryInfo resolves
            // it to the same folder either way.
            DirectoryInfo viewsInfo = new DirectoryInfo(generationData.GenerationStandards.AcceleratorWebContentPath + @"\Views\Shared");

            try
            {
                this._copyFilesAndDirectories(new DirectoryInfo(AB_GenerationDataHolder.ap_GenerationData.SystemSharedViewsPath), viewsInfo);
            }
            catch (Exception exception)
            {
                _stepProgressInfo.ap_ErrorDescription += exception.Message.ToString(); 
                var log = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                log.am_WriteLog(this.GetType().Name, Core.NORSAVAN.Base.AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exception.Message.ToString());

            }


            //copy images
            dirInfo = new DirectoryInfo(generationData.GenerationStandards.ImagesPathToCopy);

            // Images come from ImagesPathToCopy, not from the accelerator content folder.
            try
            {
                // The target is SystemWebContentPath with "img\" appended by plain concatenation,
                // so it is an img subfolder only when SystemWebContentPath ends with a backslash.
                // A callback is passed that receives each file name and target folder and does
                // nothing with them.
                this._copyFilesAndDirectories(new DirectoryInfo(AB_GenerationDataHolder.ap_GenerationData.SystemWebContentPath + @"img\"),
                                              dirInfo,
                                              (name, path) =>
                                              {
                                              });
            }
            catch (Exception exception)
            {
                _stepProgressInfo.ap_ErrorDescription += exception.Message.ToString(); 
                var log = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                log.am_WriteLog(this.GetType().Name, Core.NORSAVAN.Base.AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exception.Message.ToString());

            }


            //copy packages folder 

            DirectoryInfo packagesInfo = new DirectoryInfo(generationData.GenerationStandards.AcceleratorWebContentPath + @"\NuGetPackages\");

            // The packages target is not created here; _copyFilesAndDirectories creates it when it
            // is missing.
            try
            {
                // Packages are copied before the two config files below are written into and next
                // to this folder.
                this._copyFilesAndDirectories(new DirectoryInfo(AB_GenerationDataHolder.ap_GenerationData.SystemPackagesPath), packagesInfo);
            }
            catch (Exception exception)
            {
                _stepProgressInfo.ap_ErrorDescription += exception.Message.ToString(); 
                var log = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                log.am_WriteLog(this.GetType().Name, Core.NORSAVAN.Base.AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exception.Message.ToString());

            }

            //create nuget.config 

            var fromNugetFolderToWebPath = AB_PureTextCodeGenerator.am_GetRelativePath(AB_GenerationDataHolder.ap_GenerationData.SystemPackagesPath, Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.MVCProjectSystemName));


            // The relative path from the packages folder to the MVC project folder gets
            // "packages.config" appended, pointing at the file the system step rendered into the
            // project root.
            fromNugetFolderToWebPath = Path.Combine(fromNugetFolderToWebPath, @"packages.config");

            // This name starts with an underscore but is a local dictionary, not a method.
            Dictionary<string, PropertyData> _generateProperties = new Dictionary<string, PropertyData>() { { "RelativePath", new PropertyData(fromNugetFolderToWebPath, typeof(string)) } };

            // nuget.config is written one level above SystemPackagesPath through the "..\"
            // segment, so it sits beside the packages folder.
            _generator.am_GenerateFile(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.SystemPackagesPath, @"..\nuget.config"), "MVC.System.nuget.config.t4", _generateProperties);
            // A new dictionary with identical content is built for the second template.
            _generateProperties = new Dictionary<string, PropertyData>() { { "RelativePath", new PropertyData(fromNugetFolderToWebPath, typeof(string)) } };

             // repositories.config goes inside the packages folder and receives the same
             // RelativePath value as nuget.config.
             _generator.am_GenerateFile(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.SystemPackagesPath, @"repositories.config"), "MVC.System.repositories.config.t4", _generateProperties);

        }


        /// <summary>
        /// Recursively copies one folder tree into another. Existing files are never overwritten,
        /// and missing folders are created. The optional callback fires for every source file,
        /// whether it was copied or already present.
        /// </summary>
        void _copyFilesAndDirectories(DirectoryInfo rootDirToCopyTo, DirectoryInfo rootDirToCopyFrom, Action<string, string> Added = null)
        {
            // Creating the target first lets callers pass folders that do not exist yet, such as
            // the packages folder.
            if (rootDirToCopyTo.Exists == false)
                rootDirToCopyTo.Create();
            // A missing source throws ApplicationException, with the DirectoryInfo's path
            // formatted into the message. At the top level this reaches the caller's catch; inside
            // a subtree it is caught by the loop below.
            if (rootDirToCopyFrom.Exists == false)
                throw (new ApplicationException(string.Format("Error trying to copy files from directory: {0}.  Directory does not exist", rootDirToCopyFrom)));

            // Files come before subfolders. An IO error on any file here propagates out and stops
            // the rest of this folder, including its subfolders.
            foreach (FileInfo currentFile in rootDirToCopyFrom.GetFiles())
            {
                string dest = Path.Combine(rootDirToCopyTo.FullName, currentFile.Name);
                // Skipping existing files keeps files already in the system on reruns, even when
                // the accelerator copy differs.
                if (!File.Exists(dest))
                {
                    File.Copy(currentFile.FullName, dest);
                }

                // The callback gets the file name and the target folder's full path, not the
                // destination file path.
                if (Added != null)
                    Added(currentFile.Name, rootDirToCopyTo.FullName);
            }

            // Each subfolder is created at the target and then copied by recursion with the same
            // callback.
            foreach (DirectoryInfo currentDir in rootDirToCopyFrom.GetDirectories())
            {
                string dest = Path.Combine(rootDirToCopyTo.FullName, currentDir.Name);
                if (!Directory.Exists(dest))
                {
                    Directory.CreateDirectory(dest);
                }

                // Failures inside one subtree are caught per subfolder, so sibling subfolders are
                // still copied and the error is appended and logged.
                try
                {
                    this._copyFilesAndDirectories(new DirectoryInfo(dest), currentDir, Added);
                }
                catch (Exception exception)
                {
                    _stepProgressInfo.ap_ErrorDescription += exception.Message.ToString(); 
                    var log = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
                    log.am_WriteLog(this.GetType().Name, Core.NORSAVAN.Base.AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exception.Message.ToString());

                }
            }
        }





        /// <summary>
        /// Generates items for every checked module whose MVC project does not exist, across all
        /// solutions. After each module it reports progress and stops early if cancellation was
        /// requested.
        /// </summary>
        void _generateModules()
        {

            foreach (AB_GenerationDataEntity generationDataEntity in
                AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection
                .Where(entity => entity.Type == "Module" && entity.IsChecked == true && entity.MVCProjectExists == false))
            {
                // Items for one module are fully created before the report, so cancellation never
                // leaves a module half generated by this loop.
                this._generateModuleItems(generationDataEntity);
                // One report per module, matching the per-module steps enrolled in am_EnrollSteps.
                _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
                if (_backgroundWorker.CancellationPending)
                {
                    return;

                }
            }



        }

        /// <summary>
        /// Adds references to the module's built entity, data-map and view-model assemblies. It
        /// then renders the controller, editor template, explorer-bar view, detail view, drop-down
        /// view and script. The search and detail views are built from the Field elements in the
        /// module's XML: snippets are formatted per field and joined into template properties.
        /// </summary>
        void _generateModuleItems(AB_GenerationDataEntity generationDataEntity)
        {
            // The three references are file references to DLLs expected in SystemBuildPath, named
            // after the module's project names.
            _systemProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.EntityProjectName + ".dll"), AB_ReferenceKind.File, AB_CoreDllType.NotCore);
            _systemProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.DataMapsProjectName + ".dll"), AB_ReferenceKind.File, AB_CoreDllType.NotCore);
            _systemProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.ViewModelProjectName + ".dll"), AB_ReferenceKind.File, AB_CoreDllType.NotCore);

            // The controller template gets namespaces and class names for every layer.
            // ExternalDetailType is formatted as "{project}.{item}, {project}": with
            // WPFModuleProjectName "Sales.Wpf" and WPFDetailItemName "OrderDetail" it becomes
            // "Sales.Wpf.OrderDetail, Sales.Wpf".
            Dictionary<string, PropertyData> fileProperties = new Dictionary<string, PropertyData>()
            {
                {"AssemblyName",new PropertyData(generationDataEntity.AssemblyName,typeof(string))},
                 {"ModuleNumber",new PropertyData(generationDataEntity.ModuleNumber,typeof(int))},
                {"ViewModelNamespace",new PropertyData(generationDataEntity.ViewModelProjectName,typeof(string))},
                {"EntityNamespace",new PropertyData(generationDataEntity.EntityProjectName,typeof(string))},
                {"DataMapsNamespace",new PropertyData(generationDataEntity.DataMapsProjectName,typeof(string))},
                {"Namespace",new PropertyData(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName,typeof(string))},
                {"EntityClassName",new PropertyData(generationDataEntity.EntityItemClassName,typeof(string))},
                {"ViewModelClassName",new PropertyData(generationDataEntity.ViewModelItemName,typeof(string))},
                {"DataMapsClassName",new PropertyData(generationDataEntity.DataMapsItemClassName,typeof(string))},
                {"DropDownClassName",new PropertyData(generationDataEntity.MVCDropDownItemName,typeof(string))},
                {"TargetClassName",new PropertyData(generationDataEntity.MVCControllerItemName,typeof(string))},
              {"ExternalDetailType",new PropertyData(string.Format("{0}.{1}, {0}",generationDataEntity.WPFModuleProjectName,  generationDataEntity.WPFDetailItemName),typeof(string))},
       
            };

            //add project items
            _generator.am_CreateProjectItem(_systemProject, string.Format("{0}.cs", generationDataEntity.MVCControllerItemName), "MVC.Module.Controller.cs.t4", fileProperties, string.Format(@"Controllers"), AB_BuildAction.Compile, AB_CopyToOutputDirectory.Copy_Never);


            #region editor templates

            // Editor-template properties; the file is named after the entity class.
            fileProperties.Clear();
            fileProperties.Add("SystemNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName, typeof(string)));
            fileProperties.Add("AssemblyName", new PropertyData(generationDataEntity.AssemblyName, typeof(string)));
            fileProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            fileProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            fileProperties.Add("DetailItemName", new PropertyData(generationDataEntity.MVCDetailItemName, typeof(string)));
            fileProperties.Add("ExplorerBarItemName", new PropertyData(generationDataEntity.MVCExplorerBarItemName, typeof(string)));

            //add project items
            _generator.am_CreateProjectItem(_systemProject, string.Format("{0}.cshtml", generationDataEntity.EntityItemClassName), "MVC.Module.Views.EditorTemplateEntity.cshtml.t4", fileProperties, string.Format(@"Views\{0}\EditorTemplates", generationDataEntity.AssemblyName), AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);

            #endregion

            #region explorerbar template

            // The explorer-bar view needs two field lists built from the module XML, so the
            // dictionary is cleared first and refilled after the loop.
            fileProperties.Clear();
            StringBuilder basicFieldsStringbuilder = new StringBuilder();
            StringBuilder extendedFieldsStringbuilder = new StringBuilder();

            // Element("FieldInformation") must exist in the module XML, or this line throws
            // NullReferenceException.
            foreach (XElement fieldElement in generationDataEntity.XMLElement.Element("FieldInformation").Elements("Field"))
            {

                // Only fields whose IsExplorerBarField is "true", compared case-insensitively,
                // appear in the search bar. A missing attribute counts as false.
                if (fieldElement.Attribute("IsExplorerBarField") != null && fieldElement.Attribute("IsExplorerBarField").Value.Equals("true", StringComparison.OrdinalIgnoreCase))
                {


                    // IsExtendedSearchField decides which list a search field joins. Both lists
                    // use the same snippet, so only the target placeholder differs.
                    if (fieldElement.Attribute("IsExtendedSearchField") != null && fieldElement.Attribute("IsExtendedSearchField").Value.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {

                        // The snippet is a composite format string with FieldElementName as {0},
                        // so any literal braces in it must be doubled, or AppendFormat throws
                        // FormatException.
                        extendedFieldsStringbuilder.AppendFormat
                            (AB_SnippetsHandler.am_GetSnippet("MVCSearchExplorerBarField").Value,
                                fieldElement.Attribute("FieldElementName").Value);
                        extendedFieldsStringbuilder.AppendLine();

                        // Three tabs after each line's newline indent the next entry inside the
                        // generated view.
                        extendedFieldsStringbuilder.Append("\t").Append("\t").Append("\t");


                    }
                    else
                    {
                        basicFieldsStringbuilder.AppendFormat
                        (AB_SnippetsHandler.am_GetSnippet("MVCSearchExplorerBarField").Value,
                            fieldElement.Attribute("FieldElementName").Value);
                        basicFieldsStringbuilder.AppendLine();

                        basicFieldsStringbuilder.Append("\t").Append("\t").Append("\t");
                    }
                }

            }

            // Trimming with the newline characters removes only carriage returns and line feeds at
            // either end; tabs are not in that set.
            string basicEntityFields = basicFieldsStringbuilder.ToString().Trim(Environment.NewLine.ToCharArray());
            string extendedEntityFields = extendedFieldsStringbuilder.ToString().Trim(Environment.NewLine.ToCharArray());


            fileProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            fileProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            fileProperties.Add("SharedNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
            // An explorer-bar field list stays empty when no field qualifies for it.
            fileProperties.Add("BasicFields", new PropertyData(basicEntityFields, typeof(string)));
            fileProperties.Add("ExtendedFields", new PropertyData(extendedEntityFields, typeof(string)));
            fileProperties.Add("SystemNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName, typeof(string)));


            //add project items
            _generator.am_CreateProjectItem(_systemProject, string.Format("{0}.cshtml", generationDataEntity.MVCExplorerBarItemName), "MVC.Module.Views.SearchExplorerBar.cshtml.t4", fileProperties, string.Format(@"Views\{0}", generationDataEntity.AssemblyName), AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);
            #endregion

            #region detail views

            // The detail view needs entity and namespace keys plus the field list built below.
            fileProperties.Clear();
            fileProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            fileProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            fileProperties.Add("SystemNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName, typeof(string)));

            StringBuilder detailFieldsStringbuilder = new StringBuilder();

            // Fields are sorted by DetailDisplaySequence parsed as an int. Every Field must carry
            // it with an integer value, or the sort throws when the loop starts enumerating.
            // OrderBy is stable, so equal numbers keep document order.
            IEnumerable<XElement> fieldInformation = generationDataEntity.XMLElement.Element("FieldInformation").Elements("Field")
                .OrderBy(x => int.Parse(x.Attribute("DetailDisplaySequence").Value));


            foreach (XElement fieldElement in fieldInformation)
            {

                // Only fields flagged IsDetailField "true", case-insensitively, produce a visible
                // or hidden detail entry here.
                if (fieldElement.Attribute("IsDetailField") != null && fieldElement.Attribute("IsDetailField").Value.Equals("true", StringComparison.OrdinalIgnoreCase))
                {

                    // A drop-down field without DisplayAttributeInfo uses the hidden snippet, with
                    // a C# initializer text as {1} that sets ap_IsHidden to true. Every other
                    // detail field uses the plain snippet with just the field name.
                    if (fieldElement.Attribute("DisplayedAsDropdown") != null && fieldElement.Attribute("DisplayedAsDropdown").Value.Equals("true", StringComparison.OrdinalIgnoreCase) && fieldElement.Attribute("DisplayAttributeInfo") == null)
                        detailFieldsStringbuilder.AppendFormat(AB_SnippetsHandler.am_GetSnippet("MVCDetailField-hidden").Value, fieldElement.Attribute("FieldElementName").Value, "new AB_FieldControlModel() { ap_IsHidden = true }");
                    else
                        detailFieldsStringbuilder.AppendFormat(AB_SnippetsHandler.am_GetSnippet("MVCDetailField").Value, fieldElement.Attribute("FieldElementName").Value);

                    detailFieldsStringbuilder.AppendLine();

                    detailFieldsStringbuilder.Append("\t").Append("\t").Append("\t");
                }

                // Audit-stamp fields are always added as hidden entries, independently of the
                // check above. A field flagged both as detail and as audit stamp therefore appears
                // twice.
                if (fieldElement.Attribute("IsAuditStampField") != null && fieldElement.Attribute("IsAuditStampField").Value.Equals("true", StringComparison.OrdinalIgnoreCase))
                {
                    detailFieldsStringbuilder.AppendFormat(AB_SnippetsHandler.am_GetSnippet("MVCDetailField-hidden").Value, fieldElement.Attribute("FieldElementName").Value, "new AB_FieldControlModel() { ap_IsHidden = true }");

                    detailFieldsStringbuilder.AppendLine();
                    detailFieldsStringbuilder.Append("\t").Append("\t").Append("\t");
                }

            }

            // Unlike the explorer-bar lists, the detail list is passed untrimmed, trailing newline
            // and tabs included.
            fileProperties.Add("DetailFields", new PropertyData(detailFieldsStringbuilder.ToString(), typeof(string)));

            //add project items
            _generator.am_CreateProjectItem(_systemProject, string.Format("{0}.cshtml", generationDataEntity.MVCDetailItemName), "MVC.Module.Views.Detail.cshtml.t4", fileProperties, string.Format(@"Views\{0}", generationDataEntity.AssemblyName), AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);


            #endregion

            #region dropdownitem

            // Drop-down view properties; the SbInterfaceReferenceID key is filled from
            // WPFDropDownItemName.
            fileProperties.Clear();
            fileProperties.Add("AssemblyName", new PropertyData(generationDataEntity.AssemblyName, typeof(string)));
            fileProperties.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
            fileProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            fileProperties.Add("SystemNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName, typeof(string)));
            fileProperties.Add("DropdownItemName", new PropertyData(generationDataEntity.MVCDropDownItemName, typeof(string)));
            fileProperties.Add("EntityItemName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            fileProperties.Add("ViewModelItemName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
            // View and DropDownDisplayMember come straight from the module entity.
            fileProperties.Add("View", new PropertyData(generationDataEntity.DropDownViewName, typeof(string)));
            fileProperties.Add("DropDownDisplayMember", new PropertyData(generationDataEntity.DropDownDisplayMember, typeof(string)));
            fileProperties.Add("SbInterfaceReferenceID", new PropertyData(generationDataEntity.WPFDropDownItemName, typeof(string)));
            fileProperties.Add("ProjectSystemSharedResourcesName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
            _generator.am_CreateProjectItem(_systemProject, string.Format("{0}.cshtml", generationDataEntity.MVCDropDownItemName), "MVC.Module.Views.DropDown.cshtml.t4", fileProperties, string.Format(@"Views\{0}", generationDataEntity.AssemblyName), AB_BuildAction.Content, AB_CopyToOutputDirectory.Copy_Never);




            #endregion

            #region scripts


            // The module script needs only the assembly name and is written to Scripts\modules as
            // {AssemblyName}.js.
            fileProperties.Clear();
            fileProperties.Add("AssemblyName", new PropertyData(generationDataEntity.AssemblyName, typeof(string)));
            _generator.am_CreateItemInFolder(_systemProject, string.Format("{0}.js", generationDataEntity.AssemblyName), "MVC.Module.javascript.js.t4", fileProperties, @"Scripts\modules");



            #endregion
        }


        /// <summary>
        /// Builds the Web.config DataEntityTypes block: one formatted snippet line per module,
        /// joined by newlines and trimmed.
        /// </summary>
        string _getEntityTypesForWebConfig()
        {

            // The template is the text of the snippet's first child node, used as a format string
            // with placeholders {0} to {3}. Literal braces in it must be doubled.
            string entityEntryTemplate = AB_SnippetsHandler.am_GetSnippet("DataEntityTypeWebConfigEntry").FirstNode.ToString();

            StringBuilder dataEntityTypes = new StringBuilder();

            // Every module in the data is included, not only checked or newly generated ones, so
            // the Web.config lists all entity types.
            foreach (AB_GenerationDataEntity modules in
                AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection
                .Where(entity => entity.Type == "Module"))
            {

                // {0} is the module name, {1} and {2} both receive EntityProjectName, and {3} is
                // the entity class name.
                string snippet = string.Format(entityEntryTemplate, modules.Name, modules.EntityProjectName, modules.EntityProjectName, modules.EntityItemClassName);

                dataEntityTypes.AppendLine(snippet);
            }

            // Trim removes the final newline added by AppendLine; with no modules the result is an
            // empty string.
            return dataEntityTypes.ToString().Trim();
        }


        #region public static

        /// <summary>
        /// Starts the generated system for a run: it reopens the solution, starts the
        /// business-process host when needed, starts the MVC project's host and opens its root
        /// address. It reads the static generation data, so am_ProcessSolution or another setter
        /// must have filled AB_GenerationDataHolder first.
        /// </summary>
        public static void am_StartSystem()
        {
            // A new generator is created here because this static method cannot use the instance
            // field.
            AB_PureTextCodeGenerator pgenerator = new AB_PureTextCodeGenerator();

            string systemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, "System");
            string solutionName = AB_GenerationDataHolder.ap_GenerationData.SystemSolutionName + ".sln";

            // The solution path is built the same way as in am_ProcessSolution, so both refer to
            // the same .sln file.
            AB_Solution sn = pgenerator.am_OpenSolution(systemPath, solutionName);
            // The dictionary indexer throws KeyNotFoundException when the BP service host project
            // or the MVC project is not in the solution.
            AB_Project bpConsoleProject = sn.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName];
            AB_Project systemProject = sn.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName];
            AB_ServiceReferenceHandler _serviceReferenceHandler = new AB_ServiceReferenceHandler();

            //If the BP Project is a WPF or Silverlight project they themselves will act as the hostname 

            if (!AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateWPF && !AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateSilverlight)
            {
                // The BP console host starts only when neither WPF nor Silverlight generation is
                // enabled, on BPWebServicePort.
                _serviceReferenceHandler.am_StartServiceHost(bpConsoleProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, false);

            }

            // The MVC project is hosted on its own ap_Port, and the same port builds the address
            // opened below.
            _serviceReferenceHandler.am_StartServiceHost(systemProject, systemProject.ap_Port, false);


            //start web page

            string url = string.Format(@"http://localhost:{0}/", systemProject.ap_Port);

            // The address is localhost on ap_Port with a trailing slash; port 5000, for example,
            // opens port 5000's root page. Starting a Process with only a URL relies on shell
            // execution, the .NET Framework default, to open it in the default handler.
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo(url);
            p.Start();

        }
        #endregion


        #endregion


    }
}
