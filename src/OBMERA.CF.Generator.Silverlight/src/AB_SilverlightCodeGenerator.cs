/*
 * Generates Silverlight client projects for checked modules that have no Silverlight project yet,
 * and wires them into per-application Visual Studio solutions. am_EnrollSteps lists the progress
 * steps up front, and am_ProcessSolutions does the work: it stores the generation data in the
 * static AB_GenerationDataHolder, builds the shared system project, and runs am_ProcessSolution
 * once per distinct solution name. That method opens or creates the .sln, adds the system
 * projects, and calls am_ProcessModule for each module to create and build the entity, view-model
 * and module class libraries from t4 templates. It then hosts the BP services and adds a service
 * reference to each view-model project. Text returned by every am_Build call is appended to one
 * shared AB_GenerationStepProgressInfo, which goes to the BackgroundWorker with each progress
 * report.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;

#endregion

namespace OBMERA.CF.Generator.Silverlight
{
    /// <summary>
    /// Run state lives in instance fields: the worker, the text generator and the system project
    /// handles are assigned during am_ProcessSolutions and am_ProcessSolution and read by later
    /// steps of the same run, so these methods depend on being called in that sequence on one
    /// instance.
    /// </summary>
    public class AB_SilverlightCodeGenerator
    {
        #region Fields

        /// <summary>
        /// Assigned at the start of am_ProcessSolutions and used for ReportProgress and
        /// CancellationPending. BackgroundWorker.ReportProgress throws InvalidOperationException
        /// when the worker's WorkerReportsProgress is false, so the caller has to enable it.
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// A new generator is created for each am_ProcessSolutions call. It opens or creates the
        /// solutions and creates the projects and template-based project items for the whole run.
        /// </summary>
        private AB_PureTextCodeGenerator _generator;
        /// <summary>
        /// One handler serves the whole instance: am_ProcessSolution starts the BP service host
        /// through it, creates the service references, and stops the hosts in a finally block.
        /// </summary>
        private readonly AB_ServiceReferenceHandler serviceReferenceHandler=new AB_ServiceReferenceHandler();
        /// <summary>
        /// A single instance for the object's lifetime. ap_ErrorDescription only grows through +=
        /// and nothing here resets it. For example, builds returning "e1" and then an empty string
        /// leave "e1". The same object is passed as user state with every progress report, so a
        /// listener always receives the accumulated text.
        /// </summary>
        private readonly AB_GenerationStepProgressInfo _stepProgressInfo=new AB_GenerationStepProgressInfo();

		#region Silverlight Projects

        /// <summary>
        /// Created and built once per run in am_ProcessSolutions, before any solution is processed.
        /// It is then added to each solution that lacks a project named SLProjectSystemSharedName.
        /// </summary>
        private AB_Project _slSharedProject; // One per solution
        private AB_Project _slCoreProject; // One per solution
        /// <summary>
        /// Recreated in every am_ProcessSolution call. It gains a reference to each generated
        /// module DLL and is built only at the end of am_ProcessSolutions, so that final build uses
        /// the instance from the last processed solution.
        /// </summary>
        private AB_Project _slSystemProject; // One per solution
        private AB_Project _slServiceHostProject; // One per solution
        /// <summary>
        /// Recreated per solution and never added to a solution here. It is only built at the end
        /// of am_ProcessSolutions.
        /// </summary>
        private AB_Project _DALServiceHostProject; // One per solution
        /// <summary>
        /// Started as the service host on BPWebServicePort so that view-model projects can get
        /// service references against it. It is built together with the DAL host at the end of the
        /// run.
        /// </summary>
        private AB_Project _BPServiceHostProject; // One per Solution

        #endregion

        /// <summary>
        /// Pre-incremented before each progress report, which happens once per processed module.
        /// Nothing here resets it, so a caller that reuses the instance continues from the previous
        /// value. Starting from 0 with three modules, the reports carry 1, 2 and 3.
        /// </summary>
        public int ap_ProgressBarCount { get; set; }

        #endregion

        #region Methods

        #region Public

        #region Prepare Step

        /// <summary>
        /// Adds steps without touching instance state or the data holder. Each qualifying module
        /// gets one step weighted 3, and each solution with at least one such module gets one more
        /// step for its service references. A solution with two qualifying modules therefore adds
        /// three entries: two weighted 3 and one service-reference step. The module filter is the
        /// same one am_ProcessSolution uses, so the listed steps match the modules processed there.
        /// </summary>
        public void am_EnrollSteps(AB_GenerationData generationData,
            ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {
            // Project Creation
            var solutionNames =
                generationData.GenerationDataCollection.Where(solnm => solnm.Type == "Module" && solnm.IsChecked == true)
                    .Select(solnm => solnm.ApplicationSolutionName)
                    .Distinct()
                    .ToList();
            // Solutions are listed by ApplicationSolutionName, but modules are matched against
            // SolutionName below. IsChecked == true treats a null IsChecked as unchecked.
            foreach (var solutionName in solutionNames)
            {
                // The lambda below captures this local copy, so each query sees the current
                // iteration's solution name.
                string name = solutionName;
                // Only modules that are checked and whose SLProjectExists is false qualify. ToList
                // materializes the result so that the count check further down uses the same set
                // as the loop.
                List<AB_GenerationDataEntity> requiredProjects =
                    generationData.GenerationDataCollection.Where(
                        entity =>
                            entity.SolutionName == name && entity.Type == "Module" && entity.IsChecked.HasValue &&
                            entity.IsChecked.Value && !(entity.SLProjectExists.Value)).ToList();
                foreach (AB_GenerationDataEntity requiredProject in requiredProjects)
                {
                    // Assuming 3 steps to create the Silverlight Module (Entity Project, ViewModel Project and Module Project)
                    generationStepsCollection.Add(
                        new AB_GenerationStepsEntity("Silverlight", "Generating Silverlight Projects for " + requiredProject.Name,
                            3));
                }
                // A service-reference step is listed only when the solution has modules to
                // generate, which matches am_ProcessSolution reaching its service-reference pass.
                if (requiredProjects.Any())
                {
                    generationStepsCollection.Add(new AB_GenerationStepsEntity("Silverlight",
                        "Generating Service References for " + name));
                }
            }
        }

        #endregion

        #region Process Step

        /// <summary>
        /// Entry point of the processing step. The shared project is built once before any solution
        /// is processed. A pending cancellation makes the method return right after the current
        /// solution, which skips the final builds of the DAL host, the BP host and the system
        /// project.
        /// </summary>
        public void am_ProcessSolutions(AB_GenerationData generationData, BackgroundWorker backgroundWorker)
        {
            _backgroundWorker = backgroundWorker;
            // Every other method reads the data through this static holder rather than through the
            // parameter, so it has to be set before any solution is processed.
            AB_GenerationDataHolder.ap_GenerationData = generationData;
            // A fresh generator per run, so no generator state carries over from a previous call.
            _generator = new AB_PureTextCodeGenerator();

            // Distinct uses default string equality, so names that differ only in case produce
            // separate solutions.
            var solutionNames =
                AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(
                    solnm => solnm.Type == "Module" && solnm.IsChecked == true)
                    .Select(solnm => solnm.ApplicationSolutionName)
                    .Distinct()
                    .ToList();

            // The shared project is only built when at least one solution will be processed. Its
            // build text is appended to the error description.
            if (solutionNames.Any())
            {
                _slSharedProject =
                    new AB_Project(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedProjectPath);
				_stepProgressInfo.ap_ErrorDescription += _slSharedProject.am_Build();
            }

            foreach (string solutionName in solutionNames)
            {
                am_ProcessSolution(solutionName);
                // Checked after each complete solution. am_ProcessSolution can also return early
                // on cancellation, and control then comes back here and stops.
                if (_backgroundWorker.CancellationPending)
                {
                    return;
                }
            }

            // These builds use the handles assigned during the last am_ProcessSolution call. By
            // this point the system project holds a reference to every module DLL added during the
            // run.
            if (solutionNames.Any())
            {
				_stepProgressInfo.ap_ErrorDescription += _DALServiceHostProject.am_Build();
				_stepProgressInfo.ap_ErrorDescription += _BPServiceHostProject.am_Build();
				_stepProgressInfo.ap_ErrorDescription += _slSystemProject.am_Build();
            }
        }

        /// <summary>
        /// Works on one solution. It opens or creates the .sln, adds the four system projects where
        /// they are missing, and generates each qualifying module with a progress report after each
        /// one. It then starts the BP service host, adds a service proxy to each module's
        /// view-model project and rebuilds it, and finally stops the hosts.
        /// </summary>
        private void am_ProcessSolution(string solutionName)
        {
            // With SystemGenerationPath "C:\Gen" and solution "Sales", the solution path is
            // "C:\Gen\Applications\Sales.sln". It is opened when it exists and created otherwise.
            string solutionPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                "Applications");
            string solutionFile = solutionName + ".sln";
            AB_Solution solution;
            if (!(File.Exists(Path.Combine(solutionPath, solutionFile))))
            {
                solution = _generator.am_CreateSolution(solutionPath, solutionFile);
            }
            else
            {
                solution = _generator.am_OpenSolution(solutionPath, solutionFile);
            }

            // The path has the form SystemRootPath\SLProjectSystemName\SLProjectSystemName.csproj.
            // With root "C:\Sys" and name "App.SL" it becomes "C:\Sys\App.SL\App.SL.csproj".
            _slSystemProject =
                new AB_Project(Path.Combine(
                    Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath,
                        AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName),
                    AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName + ".csproj"));
            // The core and web host handles are also recreated per solution. They are only added
            // to the solution here and are not built.
            _slCoreProject = new AB_Project(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemCoreProjectPath);
            _slServiceHostProject = new AB_Project(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebProjectPath);
            // The DAL host project file is ProjectSHNameForSQL + ".csproj" inside
            // DALServicePathForSQL.
            _DALServiceHostProject =
                new AB_Project(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL,
                    AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL + ".csproj"));
            _BPServiceHostProject =
                new AB_Project(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostPath);

            // Each system project is added under the "System" solution folder only when no project
            // with that name is in ap_Projects yet, so reopening an existing solution does not add
            // it a second time.
            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemName))
            {
                solution.am_AddProject(_slSystemProject, "System");
            }

            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName))
            {
                // The shared project added here is the one created and built once in
                // am_ProcessSolutions, not a per-solution instance.
                solution.am_AddProject(_slSharedProject, "System");
            }

            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemCoreName))
            {
                solution.am_AddProject(_slCoreProject, "System");
            }

            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemWebName))
            {
                solution.am_AddProject(_slServiceHostProject, "System");
            }

            // Uses the same filter as am_EnrollSteps. The list is materialized before
            // am_ProcessModule adds projects to the solution.
            var requiredProjects =
                AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(
                    entity =>
                        entity.SolutionName == solutionName && entity.Type == "Module" && entity.IsChecked.HasValue &&
                        entity.IsChecked.Value && !(entity.SLProjectExists.Value)).ToList();
            foreach (AB_GenerationDataEntity requiredProject in requiredProjects)
            {
                // am_ProcessModule returns without changes when the module project already exists
                // in the solution.
                am_ProcessModule(solution, requiredProject);

				// Progress is reported after every module, including ones that am_ProcessModule
				// skipped, so the count stays aligned with the modules enrolled.
				_backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
				// Returning here happens before the service host is started, so there is no host
				// to stop.
				if (_backgroundWorker.CancellationPending)
				{
					return;
				}
            }

            // The host is started before the try block and serves every service reference created
            // in the loop below.
            serviceReferenceHandler.am_StartServiceHost(_BPServiceHostProject,
                AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, true);

            try
            {
                // The deferred Where runs now, with the same filter as above. It also visits
                // modules whose module project already existed and were skipped by
                // am_ProcessModule.
                foreach (
                    AB_GenerationDataEntity requiredProject in
                        AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(
                            entity =>
                                entity.SolutionName == solutionName && entity.Type == "Module" && entity.IsChecked.HasValue &&
                                entity.IsChecked.Value && !(entity.SLProjectExists.Value)))
                {
                    // The view-model project is looked up in the solution by
                    // SLViewModelProjectName.
                    AB_Project tempSLVMProject = solution.ap_Projects[requiredProject.SLViewModelProjectName];
                    // The parent "Service References" folder is added before its nested
                    // "ServiceProxy" folder.
                    tempSLVMProject.am_AddProjectFolder("Service References");
                    tempSLVMProject.am_AddProjectFolder("Service References\\ServiceProxy");
                    // The service endpoint name is BPSVCItemClassName plus ".svc", for example
                    // "SalesService.svc". The view-model project is rebuilt right after, so the
                    // generated proxy gets compiled.
                    serviceReferenceHandler.am_CreateServiceRererence(_BPServiceHostProject, tempSLVMProject,
                        requiredProject.BPSVCItemClassName + ".svc", requiredProject, true, true, null);
                	_stepProgressInfo.ap_ErrorDescription += tempSLVMProject.am_Build();
                }
            }
            finally
            {
                // Runs even when creating a reference or a build throws, so the service hosts are
                // not left running after this solution.
                serviceReferenceHandler.am_StopAllServiceHosts();
            }
        }

        /// <summary>
        /// Creates three Silverlight class libraries in order: entity, view-model and module. Each
        /// is built before the next is created, and each later one references the DLLs of the
        /// earlier ones. The module DLL is then registered on the system project. Source files from
        /// the non-Silverlight projects are added with link set rather than copied into the new
        /// project folders.
        /// </summary>
        private void am_ProcessModule(AB_Solution solution, AB_GenerationDataEntity generationDataEntity)
        {
            // Only the module project's name is checked. An existing module project means the
            // whole module is skipped.
            if (solution.ap_Projects.ContainsKey(generationDataEntity.SLModuleProjectName))
            {
                return;
            }

            // For example, "C:\Gen" + "Modules" + "Sales" + "Sales.Entity.SL" gives
            // "C:\Gen\Modules\Sales\Sales.Entity.SL\". The trailing backslash is appended after
            // Path.Combine so the result ends as a directory path.
            string projectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                              AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                              generationDataEntity.AssemblyName,
                                              generationDataEntity.SLEntityProjectName) + "\\";
            // Template parameters for the project template. Dictionary.Add throws
            // ArgumentException on a duplicate key, which is why the dictionaries are cleared
            // before they are refilled further down.
            var properties = new Dictionary<string, Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData>();
            // Each project gets a newly generated GUID. Guid.ToString() yields the lowercase
            // 36-character hyphenated form, and ToUpper turns it into uppercase hex.
            properties.Add("ProjectGuid",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(Guid.NewGuid().ToString().ToUpper(),
                                                     typeof(string)));
            // The root namespace comes from EntityProjectName, while the assembly name below is
            // SLEntityProjectName, so the Silverlight assembly keeps the namespace of the linked
            // entity sources.
            properties.Add("Namespace",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            properties.Add("AssemblyName",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLEntityProjectName,
                                                     typeof(string)));
            // OutputPath is computed from the project folder to SLSystemBuildPath, so the build
            // output lands under the shared build path that the other projects reference by file.
            properties.Add("OutputPath",
                new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(projectPath,
                                                       AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath), typeof(string)));
            AB_Project silverLightEnityDataProject = _generator.am_CreateProject(solution, AB_ProjectType.SilverLightClassLibrary,
                                                                           properties, null, projectPath,
                                                                           generationDataEntity.SLEntityProjectName, generationDataEntity.AssemblyName);
            // Framework references are given as full assembly names so the version is fixed. Some
            // carry an MSBuild property in place of a version number, which is resolved when the
            // project builds.
            silverLightEnityDataProject.am_AddReference("System.ComponentModel.DataAnnotations, Version=2.0.5.0, Culture=neutral, PublicKeyToken=ddd0da4d3e678217, processorArchitecture=MSIL", AB_ReferenceKind.Assembly);
            silverLightEnityDataProject.am_AddReference("OBMERA.Core.Silverlight.NORSAVAN, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            silverLightEnityDataProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.Assembly);
            // The shared system project is referenced by its DLL under SLSystemBuildPath, not as a
            // project reference. That DLL is built at the start of am_ProcessSolutions.
            silverLightEnityDataProject.am_AddReference(Path.Combine(
                AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath,
                AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName + ".dll"));
            // The entity class source lives in the non-Silverlight entity project folder, for
            // example "C:\Gen\Modules\Sales\Sales.Entity\SalesItem.cs". It is added with link set
            // so both projects compile the same source.
            string entityItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                 AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                 generationDataEntity.AssemblyName,
                                                 generationDataEntity.EntityProjectName, generationDataEntity.EntityItemClassName + ".cs");
            silverLightEnityDataProject.am_AddProjectItem(generationDataEntity.EntityItemClassName + ".cs",
                                                          entityItemPath, null, AB_BuildAction.Compile, link: true);
            // The validation class is linked from the same entity project folder in the same way.
            string validationItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                     AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                     generationDataEntity.AssemblyName,
                                                     generationDataEntity.EntityProjectName, generationDataEntity.ValidationItemClassName + ".cs");
            silverLightEnityDataProject.am_AddProjectItem(generationDataEntity.ValidationItemClassName + ".cs",
                                                          validationItemPath, null, AB_BuildAction.Compile, link: true);
            // Resource Wrapper File and Resoucres
            properties.Clear();
            properties.Add("TargetNamespace",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLEntityProjectName,
                                                     typeof(string)));
            // EntityPropertiesNamespace is EntityProjectName + ".Properties", for example
            // "Sales.Entity.Properties".
            properties.Add("EntityPropertiesNamespace",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                               generationDataEntity.EntityProjectName + ".Properties", typeof(string)));
            // ResourceWrappers.cs is rendered from the template with an empty target folder, so it
            // sits at the project root.
            _generator.am_CreateProjectItem(silverLightEnityDataProject, "ResourceWrappers.cs",
                                            "Silverlight.Module.ResourceWrappers.t4", properties, string.Empty,
                                            AB_BuildAction.Compile);
            string descriptionResourceItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                              AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                              generationDataEntity.AssemblyName,
                                                              generationDataEntity.EntityProjectName,
                                                              "Properties\\DescriptionResource.resx");
            silverLightEnityDataProject.am_AddProjectItem("DescriptionResource.resx",
                                                          descriptionResourceItemPath, "Properties",
                                                          AB_BuildAction.EmbeddedResource, link: true);
            string descriptionResourceDesignerItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                                      AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                                      generationDataEntity.AssemblyName,
                                                                      generationDataEntity.EntityProjectName,
                                                                      "Properties\\DescriptionResource.Designer.cs");
            silverLightEnityDataProject.am_AddProjectItem("DescriptionResource.Designer.cs",
                                                          descriptionResourceDesignerItemPath, "Properties",
                                                          AB_BuildAction.PageCodeCompileItem, link: true);
            string messageResourceItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                          AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                          generationDataEntity.AssemblyName,
                                                          generationDataEntity.EntityProjectName,
                                                          "Properties\\MessageResource.resx");
            silverLightEnityDataProject.am_AddProjectItem("MessageResource.resx",
                                                          messageResourceItemPath, "Properties",
                                                          AB_BuildAction.EmbeddedResource, link: true);
            string messageResourceDesignerItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                                  AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                                  generationDataEntity.AssemblyName,
                                                                  generationDataEntity.EntityProjectName,
                                                                  "Properties\\MessageResource.Designer.cs");
            silverLightEnityDataProject.am_AddProjectItem("MessageResource.Designer.cs",
                                                          messageResourceDesignerItemPath, "Properties",
                                                          AB_BuildAction.PageCodeCompileItem, link: true);
			// The entity project is built before the view-model project is created. The view-model
			// project references the entity DLL through SLEntityProject_DLLFullName.
			_stepProgressInfo.ap_ErrorDescription += silverLightEnityDataProject.am_Build();

			// Same path layout as the entity project, ending in SLVMProjectName with a trailing
			// backslash.
			string svmprojectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                              AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                              generationDataEntity.AssemblyName,
                                              generationDataEntity.SLVMProjectName) + "\\";
            // A separate dictionary for the view-model project. The root namespace is
            // ViewModelProjectName while the assembly name is SLVMProjectName.
            var properties1 = new Dictionary<string, Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData>();
            properties1.Add("ProjectGuid",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(Guid.NewGuid().ToString().ToUpper(),
                                                     typeof(string)));
            properties1.Add("Namespace",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
            properties1.Add("AssemblyName",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLVMProjectName,
                                                     typeof(string)));
            properties1.Add("OutputPath",
                new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(svmprojectPath,
                                                       AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath), typeof(string)));
            AB_Project sLViewModelProject = _generator.am_CreateProject(solution, AB_ProjectType.SilverLightClassLibrary,
                                                                        properties1, null, svmprojectPath,
                                                                        generationDataEntity.SLVMProjectName, generationDataEntity.AssemblyName);
            sLViewModelProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.Assembly);
            // System.ServiceModel is referenced here. The service proxy that am_ProcessSolution
            // adds later is placed into this project.
            sLViewModelProject.am_AddReference("System.ServiceModel", AB_ReferenceKind.Assembly);
            sLViewModelProject.am_AddReference("OBMERA.Core.Silverlight.NORSAVAN, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            // When GenerateForWAMs is set, one extra core assembly reference is added.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForWAMs)
            {
                sLViewModelProject.am_AddReference("OBMERA.Core.Silverlight.NORSAVAN.DALBaseForWams, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            }
            sLViewModelProject.am_AddReference("OBMERA.Core.Silverlight.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLViewModelProject.am_AddReference("OBMERA.Core.Silverlight.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLViewModelProject.am_AddReference("OBMERA.Core.Silverlight.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            // The entity DLL built just above is referenced through SLEntityProject_DLLFullName.
            sLViewModelProject.am_AddReference(generationDataEntity.SLEntityProject_DLLFullName);
            sLViewModelProject.am_AddReference(Path.Combine(
                AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath,
                AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName + ".dll"));
            // The DataMaps and ViewModel sources are linked from their own non-Silverlight project
            // folders under the module's assembly folder.
            string dataMapsItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                   AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                   generationDataEntity.AssemblyName,
                                                   generationDataEntity.DataMapsProjectName, generationDataEntity.DataMapsItemClassName + ".cs");
            sLViewModelProject.am_AddProjectItem(generationDataEntity.DataMapsItemClassName + ".cs",
                                                 dataMapsItemPath, null, AB_BuildAction.Compile, link: true);
            string viewModelItemPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                                    generationDataEntity.AssemblyName,
                                                    generationDataEntity.ViewModelProjectName, generationDataEntity.ViewModelItemName + ".cs");
            sLViewModelProject.am_AddProjectItem(generationDataEntity.ViewModelItemName + ".cs", viewModelItemPath, null, AB_BuildAction.Compile, link: true);
			// The view-model project is built before the module project is created, because the
			// module references its DLL through SLViewModelDLLFullName.
			_stepProgressInfo.ap_ErrorDescription += sLViewModelProject.am_Build();

			string moduleProjectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                                              AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd,
                                              generationDataEntity.AssemblyName,
                                              generationDataEntity.SLModuleProjectName) + "\\";
            // properties2 first drives project creation. It is then cleared and refilled before
            // each template item, since the keys differ between templates.
            var properties2 = new Dictionary<string, Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData>();
            properties2.Add("ProjectGuid",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(Guid.NewGuid().ToString().ToUpper(),
                                                     typeof(string)));
            // For the module project, the root namespace and the assembly name are both
            // SLModuleProjectName.
            properties2.Add("Namespace",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLModuleProjectName, typeof(string)));
            properties2.Add("AssemblyName",
                           new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLModuleProjectName,
                                                     typeof(string)));
            properties2.Add("OutputPath",
                new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(moduleProjectPath,
                                                       AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath), typeof(string)));
            AB_Project sLModuleProject = _generator.am_CreateProject(solution,
                                                                     AB_ProjectType.SilverLightClassLibrary,
                                                                     properties2, null, moduleProjectPath,
                                                                     generationDataEntity.SLModuleProjectName, generationDataEntity.AssemblyName);
            // Explicitly add these references, to ensure that their version doesn't get changed to the highest version installed
            sLModuleProject.am_AddReference("System.Windows.Controls.Toolkit, Version=4.0.5.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35, processorArchitecture=MSIL", AB_ReferenceKind.Assembly);
            sLModuleProject.am_AddReference("System.Windows.Controls, Version=2.0.5.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35, processorArchitecture=MSIL", AB_ReferenceKind.Assembly);
            sLModuleProject.am_AddReference("OBMERA.Core.Silverlight.NORSAVAN, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLModuleProject.am_AddReference("OBMERA.Core.Silverlight.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLModuleProject.am_AddReference("OBMERA.Core.Silverlight.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLModuleProject.am_AddReference("OBMERA.Core.Silverlight.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLModuleProject.am_AddReference("OBMERA.Core.Silverlight.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, AB_CoreDllType.SilverLightCore1);
            sLModuleProject.am_AddReference(generationDataEntity.SLEntityProject_DLLFullName);
            sLModuleProject.am_AddReference(generationDataEntity.SLViewModelDLLFullName);
            sLModuleProject.am_AddReference(Path.Combine(
                AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath,
                AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName + ".dll"));
            // Besides the shared DLL, the module references the system core DLL from
            // SLSystemBuildPath.
            sLModuleProject.am_AddReference(Path.Combine(
                AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SLSystemBuildPath,
                AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemCoreName + ".dll"));
            // The resource dictionary is named AssemblyName + "ResourceDictionary.xaml" and goes
            // into the Resources folder. It still receives the project-creation keys such as
            // ProjectGuid, because properties2 is only cleared afterwards. Later templates refer
            // to it by the same name without the extension, through ModuleSharedResourceItemName.
            _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.AssemblyName + "ResourceDictionary.xaml",
                                            "Silverlight.Module.ResourceDictionary.xaml.t4", properties2, "Resources", AB_BuildAction.Page);
            // Ends with the full XML text of the last FieldInformation descendant, or an empty
            // string when there is none. With two such elements, the second one's XML is kept.
            string detailFields = string.Empty;
            foreach (
                var el in generationDataEntity.XMLElement.Descendants("FieldInformation")
                )
            {
                detailFields = el.ToString();
            }
            properties2.Clear();
            // Keys for the detail view markup, which is rendered with the detail fields and the
            // entity, view-model and resource names.
            properties2.Add("TargetNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLModuleProjectName, typeof(string)));
            properties2.Add("TargetClassName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLDetailItemName,
                                                      typeof(string)));
            properties2.Add("DetailFields",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(detailFields, typeof(string)));
            properties2.Add("EntityNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            properties2.Add("EntityClassName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.EntityItemClassName,
                                                      typeof(string)));
            properties2.Add("EntityAssembly",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLEntityProjectName,
                                                      typeof(string)));
            properties2.Add("SystemSharedResourceNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName, typeof(string)));
            properties2.Add("ViewModelNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.ViewModelProjectName,
                                                      typeof(string)));
            properties2.Add("ViewModelClassName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                generationDataEntity.ViewModelItemName, typeof(string)));
            properties2.Add("ModuleSharedResourceItemName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                generationDataEntity.AssemblyName + "ResourceDictionary", typeof(string)));
            // GenerateForReNew is passed as the string "False", not as a bool.
            properties2.Add("GenerateForReNew",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData("False", typeof(string)));
            properties2.Add("ViewModelSLNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                generationDataEntity.SLViewModelProjectName, typeof(string)));
            _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.SLDetailItemName + ".xaml",
                                            "Silverlight.Module.Detail.xaml.t4", properties2, string.Empty, AB_BuildAction.Page);
            // The inner break stops after the first DetailName attribute of one element, but the
            // outer loop continues. The last AdditionalModuleInformation element that has a
            // DetailName wins. For elements "A" then "B", detailName ends as "B", and it stays
            // empty when no element has the attribute.
            string detailName = string.Empty;
            foreach (
                var el in generationDataEntity.XMLElement.Descendants("AdditionalModuleInformation"))
            {
                foreach (
                    var attribute in el.Attributes().Where(curXmlAttribute => curXmlAttribute.Name == "DetailName")
                    )
                {
                    detailName = attribute.Value;
                    break;
                }
            }
            properties2.Clear();
            properties2.Add("TargetNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLModuleProjectName, typeof(string)));
            properties2.Add("TargetClassName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.SLDetailItemName,
                                                      typeof(string)));
            properties2.Add("EntityNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            properties2.Add("EntityClassName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.EntityItemClassName,
                                                      typeof(string)));
            properties2.Add("ViewModelNamespace",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.ViewModelProjectName,
                                                      typeof(string)));
            properties2.Add("ViewModelClassName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                generationDataEntity.ViewModelItemName, typeof(string)));
            properties2.Add("DetailName",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(detailName, typeof(string)));
            properties2.Add("GenerateForReNew",
                            new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData("False", typeof(string)));
            // The code-behind is created after its markup and gets the same .xaml name as its last
            // argument, along with DoNotCopy and the Compile build action.
            _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.SLDetailItemName + ".xaml.cs",
                                            "Silverlight.Module.Detail.t4", properties2, string.Empty,
                                            AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy,
                                            generationDataEntity.SLDetailItemName + ".xaml");
            // Declared outside the record loop, so each ModuleExplorerRecord writes into the same
            // variables.
            string expBarSearchItemName = string.Empty;
            string viewReferencesSearch = string.Empty;
            string explFWMECID = string.Empty;
            string explFWMEBCM = string.Empty;
            string explFWMECWCM = string.Empty;
            string explItemName = string.Empty;
            string explFWMEDS = string.Empty;
            foreach (
                    var el in generationDataEntity.XMLElement.Descendants("ModuleExplorerRecord")
                    )
            {
                foreach (
                    var attribute in el.Attributes())
                {
                    // Attributes are matched by exact name. FWMECMID fills the record's kind and
                    // FWMECM fills the explorer item name.
                    if (attribute.Name == "FWMECMID")
                        explFWMECID = attribute.Value;
                    else if (attribute.Name == "FWMEBCM")
                        explFWMEBCM = attribute.Value;
                    else if (attribute.Name == "FWMECWCM")
                        explFWMECWCM = attribute.Value;
                    else if (attribute.Name == "FWMECM")
                        explItemName = attribute.Value;
                    else if (attribute.Name == "FWMEDS")
                        explFWMEDS = attribute.Value;
                }
                // For generation of names, cater for std naming together with DALTAVO names
                if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GeneratedFromDALTAVO)
                {
                    // With AssemblyName "Sales", FWMEDS "Order Search", FWMEBCM "Main" and
                    // FWMECWCM "Orders", the names become "SalesExpBarOrderSearch_Main" and
                    // "SalesExpContent_Orders". Spaces are removed from FWMEDS.
                    explFWMEBCM = generationDataEntity.AssemblyName + "ExpBar" + explFWMEDS.Replace(" ", "") + "_" + explFWMEBCM;
                    explFWMECWCM = generationDataEntity.AssemblyName + "ExpContent_" + explFWMECWCM;
                    explItemName = generationDataEntity.AssemblyName + "Explorer_" + explItemName;
                }
                else
                {
                    // Without GeneratedFromDALTAVO, the FWMEBCM, FWMECWCM and FWMECM values are
                    // replaced by names built from AssemblyName alone. The earlier example gives
                    // "SalesExpBarOrderSearch", "SalesExpContent" and "SalesExplorer".
                    explFWMEBCM = generationDataEntity.AssemblyName + "ExpBar" + explFWMEDS.Replace(" ", "");
                    explFWMECWCM = generationDataEntity.AssemblyName + "ExpContent";
                    explItemName = generationDataEntity.AssemblyName + "Explorer";
                }

                // Only records whose FWMECMID equals "SEARCH" exactly (a case-sensitive
                // comparison) produce items. Any other record only updates the variables above.
                if (explFWMECID == "SEARCH")
                {
                    expBarSearchItemName = explFWMEBCM;
                    // Recomputed the same way as before, giving the last FieldInformation
                    // element's XML text or an empty string.
                    detailFields = string.Empty;
                    foreach (
                        var fieldElement in generationDataEntity.XMLElement.Descendants("FieldInformation")
                        )
                    {
                        detailFields = fieldElement.ToString();
                    }
                    properties2.Clear();
                    properties2.Add("TargetNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLModuleProjectName, typeof(string)));
                    // The class name inside the generated search bar is the computed
                    // expBarSearchItemName, while the item below is named from the entity's
                    // SLExpBarSearchItemName.
                    properties2.Add("TargetClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(expBarSearchItemName,
                                                              typeof(string)));
                    properties2.Add("ViewFields",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(detailFields,
                                                              typeof(string)));
                    properties2.Add("EntityNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityProjectName, typeof(string)));
                    properties2.Add("EntityClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityItemClassName, typeof(string)));
                    properties2.Add("EntityAssembly",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLEntityProjectName, typeof(string)));
                    properties2.Add("SystemSharedResourceNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
                    properties2.Add("SystemSharedResourceAssembly",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName, typeof(string)));
                    properties2.Add("ModuleSharedResourceItemName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.AssemblyName + "ResourceDictionary", typeof(string)));
                    _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.SLExpBarSearchItemName + ".xaml",
                                                    "Silverlight.Module.ExplorerBar.Search.xaml.t4", properties2, string.Empty, AB_BuildAction.Page);
                    // Holds the XML text of the last ViewReferences descendant, or an empty string
                    // when there is none.
                    viewReferencesSearch = string.Empty;
                    foreach (
                        var referenceElement in generationDataEntity.XMLElement.Descendants("ViewReferences")
                        )
                    {
                        viewReferencesSearch = referenceElement.ToString();
                    }
                    properties2.Clear();
                    properties2.Add("TargetNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLModuleProjectName, typeof(string)));
                    properties2.Add("TargetClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(expBarSearchItemName,
                                                              typeof(string)));
                    properties2.Add("EntityNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityProjectName, typeof(string)));
                    properties2.Add("EntityClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityItemClassName, typeof(string)));
                    properties2.Add("ViewReferences",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        viewReferencesSearch, typeof(string)));
                    properties2.Add("ViewFields",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(detailFields,
                                                              typeof(string)));
                    // The search bar code-behind is paired with its markup in the same way as the
                    // detail view, passing the .xaml name as the last argument.
                    _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.SLExpBarSearchItemName + ".xaml.cs",
                                                    "Silverlight.Module.ExplorerBar.Search.t4", properties2,
                                                    string.Empty, AB_BuildAction.Compile,
                                                    AB_CopyToOutputDirectory.DoNotCopy,
                                                    generationDataEntity.SLExpBarSearchItemName + ".xaml");

                    // The content window markup and code-behind are both named after explFWMECWCM,
                    // so the DALTAVO naming choice above decides their names.
                    properties2.Clear();
                    properties2.Add("TargetNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLModuleProjectName, typeof(string)));
                    properties2.Add("TargetClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        explFWMECWCM, typeof(string)));
                    properties2.Add("ViewModelNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelProjectName, typeof(string)));
                    properties2.Add("ViewModelClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelItemName, typeof(string)));
                    properties2.Add("SystemSharedResourceNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
                    properties2.Add("SystemSharedResourceAssembly",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName, typeof(string)));
                    properties2.Add("ModuleSharedResourceItemName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.AssemblyName + "ResourceDictionary", typeof(string)));
                    properties2.Add("ViewModelSLNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLViewModelProjectName, typeof(string)));
                    _generator.am_CreateProjectItem(sLModuleProject, explFWMECWCM + ".xaml",
                                                    "Silverlight.Module.ContentWindow.xaml.t4", properties2, string.Empty, AB_BuildAction.Page);

                    properties2.Clear();
                    properties2.Add("TargetNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLModuleProjectName, typeof(string)));
                    properties2.Add("TargetClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        explFWMECWCM, typeof(string)));
                    properties2.Add("EntityNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityProjectName, typeof(string)));
                    properties2.Add("EntityClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityItemClassName, typeof(string)));
                    properties2.Add("ViewModelNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelProjectName, typeof(string)));
                    // The content window code-behind receives the detail, view-model and DataMaps
                    // class names, which ties it to the items generated earlier in this method.
                    properties2.Add("DetailClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLDetailItemName, typeof(string)));
                    properties2.Add("ViewModelClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelItemName, typeof(string)));
                    properties2.Add("DataMapsClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DataMapsItemClassName, typeof(string)));
                    properties2.Add("DataMapsNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DataMapsProjectName, typeof(string)));

                    _generator.am_CreateProjectItem(sLModuleProject, explFWMECWCM + ".xaml.cs",
                                                    "Silverlight.Module.ContentWindow.t4", properties2,
                                                    string.Empty, AB_BuildAction.Compile,
                                                    AB_CopyToOutputDirectory.DoNotCopy,
                                                    explFWMECWCM + ".xaml");

                    // The drop-down markup is named from SLDropDownItemName and receives the
                    // display member in upper case, for example "name" becomes "NAME".
                    properties2.Clear();
                    properties2.Add("ViewModelNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelProjectName, typeof(string)));
                    properties2.Add("ViewModelClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
                    properties2.Add("TargetNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLModuleProjectName, typeof(string)));
                    properties2.Add("TargetClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLDropDownItemName, typeof(string)));
                    properties2.Add("SystemSharedResourceNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
                    properties2.Add("ModuleSharedResourceItemName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.AssemblyName + "ResourceDictionary", typeof(string)));
                    properties2.Add("EntityNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityProjectName, typeof(string)));
                    properties2.Add("EntityClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityItemClassName, typeof(string)));
                    properties2.Add("DropDownDisplayMemberUC",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DropDownDisplayMember.ToUpper(), typeof(string)));
                    properties2.Add("SLEntityProjectName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLEntityProjectName, typeof(string)));
                    properties2.Add("SLProjectSystemSharedName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.SLProjectSystemSharedName, typeof(string)));
                    _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.SLDropDownItemName + ".xaml",
                                                    "Silverlight.Module.DropDown.xaml.t4", properties2, string.Empty, AB_BuildAction.Page);

                    // The drop-down code-behind receives the display member both as stored and in
                    // upper case, along with the BP project and class names and DropDownSBREFID.
                    properties2.Clear();
                    properties2.Add("TargetNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLModuleProjectName, typeof(string)));
                    properties2.Add("TargetClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLDropDownItemName, typeof(string)));
                    properties2.Add("EntityNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityProjectName, typeof(string)));
                    properties2.Add("EntityClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.EntityItemClassName, typeof(string)));
                    properties2.Add("BPNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.BPProjectName, typeof(string)));
                    properties2.Add("BPClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.BPItemClassName, typeof(string)));
                    properties2.Add("DetailClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.SLDetailItemName, typeof(string)));
                    properties2.Add("DropDownViewName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DropDownViewName, typeof(string)));
                    properties2.Add("DropDownDisplayMember",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DropDownDisplayMember, typeof(string)));
                    properties2.Add("DetailFields",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(detailFields,
                                                              typeof(string)));
                    properties2.Add("DropDownSBREFID",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DropDownSBREFID, typeof(string)));
                    properties2.Add("ViewModelNamespace",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelProjectName, typeof(string)));
                    properties2.Add("ViewModelClassName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.ViewModelItemName, typeof(string)));
                    properties2.Add("ProjectSystemSharedName",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
                    properties2.Add("DropDownDisplayMemberUC",
                                    new Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData(
                                        generationDataEntity.DropDownDisplayMember.ToUpper(), typeof(string)));
                    _generator.am_CreateProjectItem(sLModuleProject, generationDataEntity.SLDropDownItemName + ".xaml.cs",
                                                    "Silverlight.Module.DropDown.t4", properties2, string.Empty,
                                                    AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy,
                                                    generationDataEntity.SLDropDownItemName + ".xaml");
                }
            }            
            // The system project collects a reference to each module DLL. It is built once, at the
            // end of am_ProcessSolutions.
            _slSystemProject.am_AddReference(generationDataEntity.SLModuleDLLFullName);
			// The module is built last, after all its template items have been added. Its build
			// text is appended to the shared error description.
			_stepProgressInfo.ap_ErrorDescription += sLModuleProject.am_Build();
        }


        #endregion

        #endregion

        #endregion
    }
}
