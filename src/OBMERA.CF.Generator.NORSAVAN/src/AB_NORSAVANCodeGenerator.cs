/*
 * For each checked "Module" entry in the shared generation data, this code creates a set of C#
 * projects in a Visual Studio solution: entity, data maps, SQL DAL, business process and view
 * model. It renders their source files from T4 templates, merges shared .resx resources with their
 * Designer.cs files, and registers WCF services in two service-host web.config files.
 * am_EnrollSteps lists the progress steps first. am_ProcessSolutions then runs on a
 * BackgroundWorker: it opens or creates each distinct application solution, calls am_ProcessModule
 * for each eligible entity, can create service references against running hosts, and finally
 * builds both host projects. The web.config XElement fields must be filled by the matching Open
 * method before AddService and Save, and _stepProgressInfo collects build error text for the whole
 * run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using OBMERA.Core.NORSAVAN.Base;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
using System.Xml.Linq;

namespace OBMERA.CF.Generator.NORSAVAN
{
    /// <summary>
    /// Drives generation from the entries in AB_GenerationDataHolder.ap_GenerationData, which
    /// am_ProcessSolutions sets; most instance and static helpers read their paths and names from
    /// that holder, so it must be set before any of them runs.
    /// </summary>
    public class AB_NORSAVANCodeGenerator
    {
        /// <summary>
        /// Set by am_ProcessSolutions and used only to report progress and to check for
        /// cancellation between modules and solutions.
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Created anew on each am_ProcessSolutions call; it creates and opens solutions and
        /// projects and renders template items into them.
        /// </summary>
        private AB_PureTextCodeGenerator _generator;

        /// <summary>
        /// Root of the SQL DAL service host's web.config, loaded by am_WebConfig_OpenForSQL and
        /// written back by am_WebConfig_SaveForSQL.
        /// </summary>
        private XElement _WCFConfigForSQL = null;
        /// <summary>
        /// The "services" element inside _WCFConfigForSQL that am_WebConfig_AddService appends to;
        /// it stays null until am_WebConfig_OpenForSQL has run.
        /// </summary>
        private XElement _WCFServicesForSQL = null;
        /// <summary>
        /// The "services" element inside _WCFConfigForBP; it is set by am_WebConfig_OpenForBP.
        /// </summary>
        private XElement _WCFServicesBP = null;
        /// <summary>
        /// Root of the BP service host's web.config, loaded by am_WebConfig_OpenForBP and written
        /// back by am_WebConfig_SaveForBP.
        /// </summary>
        private XElement _WCFConfigForBP = null;

        /// <summary>
        /// Reassigned for every solution, so after the loop in am_ProcessSolutions it holds the
        /// host project set up for the last solution processed.
        /// </summary>
        private AB_Project _DALServiceHostProject;
        /// <summary>
        /// Built from ProjectBPServiceHostPath, which is used directly as the .csproj path, unlike
        /// the DAL host whose path is composed from a folder and a name.
        /// </summary>
        private AB_Project _BPServiceHostProject;

        /// <summary>
        /// Starts and stops the service host processes and creates the service references during
        /// the proxy step of am_ProcessSolution.
        /// </summary>
        private AB_ServiceReferenceHandler serviceReferenceHandler = new AB_ServiceReferenceHandler();
        /// <summary>
        /// A single instance for the whole run: every build and reference error string is appended
        /// to ap_ErrorDescription, and the object is passed with each progress report.
        /// </summary>
        private AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();
        /// <summary>
        /// Incremented before every ReportProgress call and never reset here, so it keeps counting
        /// across solutions; it matches the number of steps am_EnrollSteps adds as long as every
        /// eligible module and proxy step completes.
        /// </summary>
        public int ap_ProgressBarCount { get; set; }

        /// <summary>
        /// Adds one step per eligible module and, when either proxy option is on and the solution
        /// has modules, one service-reference step per solution. Example: one solution with three
        /// unchecked-existing modules and GenerateBPServiceProxy on gives four steps.
        /// </summary>
        public void am_EnrollSteps(AB_GenerationData generationData, ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {
            // Distinct application solution names of all checked Module entries; the ToList
            // materialises the query so the collection is read once per call.
            foreach (var curSolName in generationData.GenerationDataCollection.Where(solnm => solnm.Type == "Module" && solnm.IsChecked == true).Select(solnm => solnm.ApplicationSolutionName).Distinct().ToList())
            {
                var curSolutionName = curSolName;
                // The same filter am_ProcessSolution uses, so the step count lines up with the
                // modules actually processed; entries whose NORSAVANProjectExists flag is true are
                // left out, and the flag must have a value because .Value is read.
                var moduleEntities = generationData.GenerationDataCollection.Where(entity => (entity.SolutionName == curSolutionName)
                                                                                             && entity.Type == "Module"
                                                                                             && entity.IsChecked == true
                                                                                             && !entity.NORSAVANProjectExists.Value).ToList();
                foreach (var curEntity in moduleEntities)
                {
                    // Each module step carries a progress goal of 5 under the "NORSAVAN"
                    // generation type.
                    generationStepsCollection.Add(new AB_GenerationStepsEntity(generationType: "NORSAVAN", stepLabel: "Generating NORSAVAN Projects for " + curEntity.Name, progressGoal: 5));
                }

                // The service-reference step is enrolled only if proxies are requested at all,
                // matching the condition am_ProcessSolution uses before its proxy pass.
                if (generationData.GenerationStandards.GenerateBPServiceProxy
                      || generationData.GenerationStandards.GenerateDALServiceProxy)
                {
                    // Only create the step if there are any records that might need service references generated
                    if (moduleEntities.Any())
                        generationStepsCollection.Add(new AB_GenerationStepsEntity(generationType: "NORSAVAN", stepLabel: "Generating Service References for " + curSolutionName));
                }
            }
        }

        /// <summary>
        /// Entry point for the background run: stores the worker and the generation data, processes
        /// each solution in turn, then builds both service hosts. A cancellation request is
        /// honoured only after a solution or a module finishes, never in the middle of one.
        /// </summary>
        public void am_ProcessSolutions(AB_GenerationData generationData, BackgroundWorker backgroundWorker)
        {
            _backgroundWorker = backgroundWorker;
            // Stored in the static holder because am_ProcessSolution, am_ProcessModule and the
            // web.config helpers all read the data from there rather than from parameters.
            AB_GenerationDataHolder.ap_GenerationData = generationData;

            _generator = new AB_PureTextCodeGenerator();

            // Same solution list as am_EnrollSteps builds, so the steps reported here follow the
            // order they were enrolled in.
            var solutionsToProcess = AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(solnm => solnm.Type == "Module" && solnm.IsChecked == true).Select(solnm => solnm.ApplicationSolutionName).Distinct().ToList();

            foreach (var curSolName in solutionsToProcess)
            {
                // Each call reassigns _DALServiceHostProject and _BPServiceHostProject to the host
                // projects of that solution.
                am_ProcessSolution(curSolName);
                // Checked after each whole solution; returning here also skips the final host
                // builds.
                if (_backgroundWorker.CancellationPending)
                    return;
            }

            // Build the service host project(s) so the generated SVC files will be compile validated
            if (solutionsToProcess.Any())
            {
                // Builds run only when at least one solution was processed, because the host
                // project fields are assigned only inside am_ProcessSolution and would otherwise
                // be null. Each am_Build result string is appended to the shared error text.
                _stepProgressInfo.ap_ErrorDescription += _DALServiceHostProject.am_Build();
                _stepProgressInfo.ap_ErrorDescription += _BPServiceHostProject.am_Build();
            }

        }

        /// <summary>
        /// Opens or creates the named .sln under SystemGenerationPath\Applications, ensures the
        /// system projects and the "Modules" folder exist, generates each eligible module, and
        /// then, if asked, creates WCF service references from the BP and view model projects to
        /// the running service hosts.
        /// </summary>
        private void am_ProcessSolution(string solutionName)
        {
            var applicationsPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, "Applications");

            var fileNameVS = solutionName + ".sln";
            // A new solution file is created only when none exists at that path; otherwise the
            // existing one is opened, so later steps must cope with projects and folders already
            // present.
            var solution = !File.Exists(Path.Combine(applicationsPath, fileNameVS))
                                           ? _generator.am_CreateSolution(applicationsPath, fileNameVS)
                                           : _generator.am_OpenSolution(applicationsPath, fileNameVS);

            // Example: with ProjectSystemSharedResourcesName "Shared" the path is
            // <SystemRootPath>\Shared\Shared.csproj.
            var systemSharedResourcesProject = new AB_Project(Path.Combine(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName), AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".csproj"));

            // The DAL host path combines DALServicePathForSQL with ProjectSHNameForSQL +
            // ".csproj".
            _DALServiceHostProject = new AB_Project(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL, AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL + ".csproj"));
            _BPServiceHostProject = new AB_Project(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostPath);

            // Projects are keyed by name in ap_Projects, so each system project is added under the
            // "System" folder only when no project of that name is in the solution yet; reopening
            // a solution therefore does not add them twice.
            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName))
            {
                solution.am_AddProject(systemSharedResourcesProject, "System");
            }

            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL))
            {
                // The instance added here is the same object kept in _DALServiceHostProject, which
                // later builds and service references use.
                solution.am_AddProject(_DALServiceHostProject, "System");
            }

            if (!solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName))
            {
                solution.am_AddProject(_BPServiceHostProject, "System");
            }

            // The MVC system project is added only when GenerateMVC is on; it follows the same
            // <root>\<name>\<name>.csproj layout as the shared resources project.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateMVC && !solution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName))
            {
                var mvcSolutionProject = new AB_Project(Path.Combine(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath, AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName), AB_GenerationDataHolder.ap_GenerationData.MVCProjectSystemName + ".csproj"));
                solution.am_AddProject(mvcSolutionProject, "System");
            }


            // Create the solution folders for modules that don't exist
            if (!solution.ap_SolutionFolders.ContainsKey("Modules"))
            {
                // am_ProcessModule creates each module's folder under this "Modules" parent
                // folder, so it must exist first.
                solution.am_AddSolutionFolder(folderName: "Modules");
            }

            // Modules are processed one at a time, each followed by a progress report with the
            // shared error text, and cancellation is checked after each one.
            foreach (var curEntity in AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(entity => (entity.SolutionName == solutionName)
                                                                                                                         && entity.Type == "Module"
                                                                                                                         && entity.IsChecked == true
                                                                                                                         && !entity.NORSAVANProjectExists.Value))
            {
                am_ProcessModule(solution, curEntity);
                // The pre-increment makes the first report carry 1, then 2, and so on across every
                // module and proxy step of the run.
                _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
                if (_backgroundWorker.CancellationPending)
                {
                    return;
                }
            }

            // Create the service reference proxies, if requested
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateBPServiceProxy
                    || AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALServiceProxy)
            {
                // First start the DAL and BP service providers
                serviceReferenceHandler.am_StopAllServiceHosts();

                // All service hosts are stopped first, then only the hosts whose proxies are
                // requested are started on their configured ports; the final false argument is
                // passed through unchanged.
                if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateBPServiceProxy)
                    serviceReferenceHandler.am_StartServiceHost(_BPServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, false);
                if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALServiceProxy)
                    serviceReferenceHandler.am_StartServiceHost(_DALServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServicePortForSQL, false);

                // Walks the same eligible module entries again, now that every module's projects
                // exist in the solution.
                foreach (var curEntity in AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(entity => (entity.SolutionName == solutionName)
                                                                                                                         && entity.Type == "Module"
                                                                                                                         && entity.IsChecked == true
                                                                                                                         && !entity.NORSAVANProjectExists.Value))
                {
                    // A DAL proxy goes into the module's BP project and points at the module's
                    // .svc file in the DAL service host; the indexer throws KeyNotFoundException
                    // if no project of that name is in the solution.
                    if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALServiceProxy)
                    {
                        var bpProject = solution.ap_Projects[curEntity.BPProjectName];
                        // The "Service References" folder is added before its "ServiceProxy"
                        // subfolder, so the parent exists when the nested folder is created.
                        bpProject.am_AddProjectFolder("Service References");
                        bpProject.am_AddProjectFolder(@"Service References\ServiceProxy");

                        var exceptionMessage = serviceReferenceHandler.am_CreateServiceRererence(serviceHost: _DALServiceHostProject,
                                                                                                 destinationProject: bpProject,
                                                                                                 serviceDistinationProjectClassName: curEntity.DALSVCItemClassName + ".svc",
                                                                                                 generationDataEntity: curEntity);
                        // A failed reference does not stop the loop; its message is appended to
                        // the error text, and the project is still built.
                        if (!string.IsNullOrEmpty(exceptionMessage))
                        {
                            _stepProgressInfo.ap_ErrorDescription += exceptionMessage;
                        }

                        // The BP project is rebuilt so the new proxy code is compiled, and the
                        // build output is appended to the error text; the thread then waits one
                        // second before the next step.
                        _stepProgressInfo.ap_ErrorDescription += bpProject.am_Build();
                        Thread.Sleep(1000);
                    }

                    // A BP proxy goes into the module's view model project and points at the
                    // module's BP .svc file in the BP service host; bpProxy: true is passed only
                    // on this path.
                    if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateBPServiceProxy)
                    {
                        var vmProject = solution.ap_Projects[curEntity.ViewModelProjectName];
                        vmProject.am_AddProjectFolder("Service References");
                        vmProject.am_AddProjectFolder(@"Service References\ServiceProxy");

                        var exceptionMessage = serviceReferenceHandler.am_CreateServiceRererence(serviceHost: _BPServiceHostProject,
                                                                                                 destinationProject: vmProject,
                                                                                                 serviceDistinationProjectClassName: curEntity.BPSVCItemClassName + ".svc",
                                                                                                 generationDataEntity: curEntity,
                                                                                                 bpProxy: true);
                        if (!string.IsNullOrEmpty(exceptionMessage))
                        {
                            _stepProgressInfo.ap_ErrorDescription += exceptionMessage;
                        }

                        // This is the only place in this code where the view model project is
                        // built, so with BP proxies off it is generated but not compiled here.
                        _stepProgressInfo.ap_ErrorDescription += vmProject.am_Build();
                        Thread.Sleep(1000);
                    }
                }
                // Hosts are stopped after the last module, and a single progress report covers the
                // whole service-reference step of this solution.
                serviceReferenceHandler.am_StopAllServiceHosts();
                _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
            }
        }

        /// <summary>
        /// Generates all projects for one module in dependency order: entity, data maps, SQL DAL,
        /// BP, view model. Each project after the entity references earlier ones by their dll in
        /// SystemBuildPath, so every project except the view model is built as soon as it is
        /// generated. The whole module is skipped when its entity project is already in the
        /// solution.
        /// </summary>
        private void am_ProcessModule(AB_Solution solution, AB_GenerationDataEntity generationDataEntity)
        {
            if (solution.ap_Projects.ContainsKey(generationDataEntity.EntityProjectName))
                return;

            // The module folder is named after AssemblyName and nested under "Modules"; all five
            // projects go into it.
            solution.am_AddSolutionFolder(folderName: generationDataEntity.AssemblyName, parentFolderName: "Modules");

            // Example: with ModulesSolutionFolderNameStd "Modules", AssemblyName "Sales" and
            // EntityProjectName "Sales.Entity" the path is
            // <SystemGenerationPath>\Modules\Sales\Sales.Entity\ ending in a backslash, which
            // am_GetRelativePath is given together with SystemBuildPath.
            var projectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd, generationDataEntity.AssemblyName, generationDataEntity.EntityProjectName) + "\\";
            var outputPath = AB_PureTextCodeGenerator.am_GetRelativePath(projectPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath);

            // Every project gets a fresh upper-case GUID, its name as root namespace, and an
            // output path relative to its own folder that points at the shared build path.
            var initialProperties = new Dictionary<string, PropertyData>
            {
               { "ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)) },
               { "Namespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)) },
               { "OutputPath", new PropertyData(outputPath, typeof(string)) }
            };

            // Creates the C# project in the solution under the module's AssemblyName folder; the
            // same call pattern is repeated for each project below.
            var entityProject = _generator.am_CreateProject(solution, AB_ProjectType.Csharp, initialProperties, null, projectPath, generationDataEntity.EntityProjectName, generationDataEntity.AssemblyName);

            entityProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            // Library references keep the literal $(OBMERAVersion) placeholder in the version,
            // which MSBuild resolves as a property when the project is built.
            entityProject.am_AddReference("OBMERA.Core.NORSAVAN.ValidationAttributes, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            entityProject.am_AddReference("System.ComponentModel.DataAnnotations", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            entityProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            entityProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            // The shared resources assembly is referenced by its full dll path in SystemBuildPath,
            // so it has to be built before this project can compile.
            entityProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"), AB_ReferenceKind.TwoPartName);

            // itemProperties is the same dictionary object as initialProperties, so clearing one
            // clears the other; the project has already been created by this point.
            var itemProperties = initialProperties;
            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.EntityDataContractsName, typeof(string)));
            // Renders the data contracts class file into the project root, with an empty folder
            // argument.
            _generator.am_CreateProjectItem(entityProject, generationDataEntity.EntityDataContractsName + ".cs", "NORSAVAN.Module.DataContracts.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            // These three properties are still in the dictionary when DescriptionResource.resx is
            // rendered next.
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.ValidationItemClassName, typeof(string)));
            itemProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));

            _generator.am_CreateProjectItem(entityProject, generationDataEntity.ValidationItemClassName + ".cs", "NORSAVAN.Module.ValidationMethods.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            // The description .resx is rendered with the validation item's properties, since the
            // dictionary is not cleared between the two calls; it goes into the Properties folder
            // as an embedded resource.
            _generator.am_CreateProjectItem(entityProject, "DescriptionResource.resx", "VS.RESXResources.t4", itemProperties, "Properties", AB_BuildAction.EmbeddedResource, AB_CopyToOutputDirectory.DoNotCopy);
            // A fresh dictionary, so the designer template sees only the namespace and the fixed
            // class name "DescriptionResource".
            itemProperties = new Dictionary<string, PropertyData>
                                   {
                                      { "TargetNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)) },
                                      { "TargetClassName", new PropertyData("DescriptionResource", typeof(string)) },
                                   };
            _generator.am_CreateProjectItem(entityProject, "DescriptionResource.Designer.cs", "VS.RESXResourcesDesigner.t4", itemProperties, "Properties", AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy);


            // MessageResource.resx is rendered with the dictionary built for
            // DescriptionResource.Designer.cs, because no new one is made before this call.
            _generator.am_CreateProjectItem(entityProject, "MessageResource.resx", "VS.RESXResources.t4", itemProperties, "Properties", AB_BuildAction.EmbeddedResource, AB_CopyToOutputDirectory.DoNotCopy);
            itemProperties = new Dictionary<string, PropertyData>
                                   {
                                      { "TargetNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)) },
                                      { "TargetClassName", new PropertyData("MessageResource", typeof(string)) },
                                   };
            _generator.am_CreateProjectItem(entityProject, "MessageResource.Designer.cs", "VS.RESXResourcesDesigner.t4", itemProperties, "Properties", AB_BuildAction.Compile, AB_CopyToOutputDirectory.DoNotCopy);

            #region Add Entity

            // Get the FieldInformation
            string FieldInformation = string.Empty;
            string Keys = string.Empty;
            string ForeignKeyMaps = string.Empty;
            string BusinessObjectName = string.Empty;
            string ValidationMessages = string.Empty;
            string _uniqueName = string.Empty;
            // Each loop over Descendants keeps the XML text of the last matching element, so with
            // several KeyFields elements only the last is passed on; with none the value stays
            // empty.
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("KeyFields"))
            {
                Keys = curElement.ToString();
            }
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("FieldInformation"))
            {
                FieldInformation = curElement.ToString();
            }

            foreach (var curElement in generationDataEntity.XMLElement.Descendants("ForeignKeyMapInformation"))
            {
                ForeignKeyMaps = curElement.ToString();
            }
            // When the module has no foreign key map section an empty element is used, so the
            // template still receives well-formed XML instead of an empty string.
            if (ForeignKeyMaps == "")
                ForeignKeyMaps = "<ForeignKeyMapInformation></ForeignKeyMapInformation>";

            // BusinessObjectName comes from that attribute of the last AdditionalModuleInformation
            // element that has it, and stays empty otherwise.
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("AdditionalModuleInformation"))
            {
                foreach (var curAttribute in curElement.Attributes())
                {
                    if (curAttribute.Name == "BusinessObjectName")
                        BusinessObjectName = curAttribute.Value;
                }
            }

            foreach (var curElement in generationDataEntity.XMLElement.Descendants("ValidationMessages"))
            {
                ValidationMessages = curElement.ToString();
            }
            // Same fallback as for the foreign key maps: an empty ValidationMessages element
            // stands in when the module has none.
            if (ValidationMessages == "")
                ValidationMessages = "<ValidationMessages></ValidationMessages>";

            // This clears the dictionary created for MessageResource.Designer.cs and refills it
            // for the entity class template.
            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            itemProperties.Add("Keys", new PropertyData(Keys, typeof(string)));
            itemProperties.Add("FieldInformation", new PropertyData(FieldInformation, typeof(string)));
            itemProperties.Add("ForeignKeyMaps", new PropertyData(ForeignKeyMaps, typeof(string)));
            itemProperties.Add("BusinessObjectName", new PropertyData(BusinessObjectName, typeof(string)));
            itemProperties.Add("ValidationMessages", new PropertyData(ValidationMessages, typeof(string)));
            itemProperties.Add("SystemSharedResourceNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));
            // Both DAL flags go to the template as the strings "True" or "False", while
            // GenerateAsPartialClass is passed as a bool.
            itemProperties.Add("GenerateDALForSQL", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALForSQL.ToString(), typeof(string)));
            itemProperties.Add("GenerateDALForDALTAVO", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALForDALTAVO.ToString(), typeof(string)));
            // _uniqueName is never assigned in this method, so for a module named "Customer" the
            // value is "Customer - ".
            itemProperties.Add("UniqueName", new PropertyData(generationDataEntity.Name + " - " + _uniqueName, typeof(string)));
            itemProperties.Add("FileHasAutoGeneratedKey", new PropertyData(generationDataEntity.FileHasAutoGeneratedKey.ToString(), typeof(string)));
            itemProperties.Add("GenerateAsPartialClass", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateAsPartialClasses, typeof(bool)));

            _generator.am_CreateProjectItem(entityProject, generationDataEntity.EntityItemClassName + ".cs", "NORSAVAN.Module.Entity.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            //Add Resources

            var fieldElementName = string.Empty;
            var descriptionValue = string.Empty;
            // Resource entries for this module's fields are merged into the shared resources
            // project's Properties\DescriptionResource.resx, and the matching properties go into
            // its Designer.cs, so both files are read once, changed in memory and written once.
            var resxLocation = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" + AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\DescriptionResource.resx";
            var resxDesignerLocation = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" + AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\DescriptionResource.Designer.cs";
            var resxDesignerContent = File.ReadAllText(resxDesignerLocation);
            var root = XElement.Load(resxLocation);
            var isVirtual = false;
            // Each Field element gives one resource entry named after its FieldElementName, with
            // FieldDesc as the value; descriptionValue is reset for every field so one field's
            // description never carries over to the next.
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("Field"))
            {
                descriptionValue = string.Empty;
                foreach (var curAttribute in curElement.Attributes())
                {
                    if (curAttribute.Name == "FieldElementName")
                        fieldElementName = curAttribute.Value;
                    else
                    {
                        if (curAttribute.Name == "FieldDesc")
                            descriptionValue = curAttribute.Value;
                        if (curAttribute.Name == "IsVirtual")
                            isVirtual = bool.Parse(curAttribute.Value.ToLower());
                    }
                }
                // Fields named UniqueKey or UniqueName get no description resource.
                if (fieldElementName == "UniqueKey" || fieldElementName == "UniqueName")
                    continue;

                // Example: a field "OrderDate" with no FieldDesc gets the resource value
                // "OrderDate".
                if (string.IsNullOrWhiteSpace(descriptionValue))
                    descriptionValue = fieldElementName;

                // Every entry goes to both the .resx XML and the designer text so the two stay in
                // step; both helpers skip names that are already present.
                am_AddLanguageResourceToResx(fieldElementName, descriptionValue, root);
                resxDesignerContent = am_AddLanguageResourceToResxDesigner(fieldElementName, descriptionValue, resxDesignerContent);
                // For a Concatenation virtual field, every non-empty Constant of its
                // VirtualProperty elements also becomes a resource, named by
                // RemoveIllegalCharacters().ToUpper() with the constant itself as the value; this
                // path requires a VirtualProperties child element.
                if (isVirtual && (string)curElement.Attribute("VirtualFieldType") == "Concatenation")
                {
                    foreach (var curConstant in curElement.Element("VirtualProperties").Descendants("VirtualProperty")
                                                                             .Select(x => (string)x.Attribute("Constant")))
                    {
                        if (!string.IsNullOrEmpty(curConstant))
                        {
                            var formattedConstant = curConstant.RemoveIllegalCharacters().ToUpper();
                            am_AddLanguageResourceToResx(formattedConstant, curConstant, root);
                            resxDesignerContent = am_AddLanguageResourceToResxDesigner(formattedConstant, curConstant, resxDesignerContent);
                        }
                    }
                }
            }

            // Fixed UI strings are added for every module, but after the first module has run they
            // already exist and the helpers leave them unchanged.
            am_AddLanguageResourceToResx("EXTENDED", "Extended", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("EXTENDED", "Extended", resxDesignerContent);

            am_AddLanguageResourceToResx("BASIC", "Basic", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("BASIC", "Basic", resxDesignerContent);

            am_AddLanguageResourceToResx("DETAILTABTEXT", "Detail", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("DETAILTABTEXT", "Detail", resxDesignerContent);

            // Both logon entries take their text from the system name, for example "Orders" and
            // "Orders Logon".
            am_AddLanguageResourceToResx("LOGONSYSTEMNAME", AB_GenerationDataHolder.ap_GenerationData.SystemName, root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("LOGONSYSTEMNAME", AB_GenerationDataHolder.ap_GenerationData.SystemName, resxDesignerContent);

            am_AddLanguageResourceToResx("LOGONTITLETEXT", AB_GenerationDataHolder.ap_GenerationData.SystemName + " Logon", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("LOGONTITLETEXT", AB_GenerationDataHolder.ap_GenerationData.SystemName + " Logon", resxDesignerContent);

            am_AddLanguageResourceToResx("FALSEFLAG", "N", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("FALSEFLAG", "N", resxDesignerContent);

            am_AddLanguageResourceToResx("TRUEFLAG", "Y", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("TRUEFLAG", "Y", resxDesignerContent);

            am_AddLanguageResourceToResx("AUDITSTAMPTABTEXT", "Audit Stamps", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("AUDITSTAMPTABTEXT", "Audit Stamps", resxDesignerContent);


            // The .resx is saved before the designer text is written; both files are overwritten
            // in full.
            root.Save(resxLocation);
            File.WriteAllText(resxDesignerLocation, resxDesignerContent);

            // The same read, merge and write cycle is repeated for MessageResource, reusing the
            // root and resxDesignerContent variables.
            resxLocation = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" + AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\MessageResource.resx";
            resxDesignerLocation = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath + "\\" + AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + "\\Properties\\MessageResource.Designer.cs";
            resxDesignerContent = File.ReadAllText(resxDesignerLocation);
            root = XElement.Load(resxLocation);
            // The {ModuleName} text is stored literally in the resource value and is not replaced
            // here.
            am_AddLanguageResourceToResx("TitleDisplay", "{ModuleName} Detail", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("TitleDisplay", "{ModuleName} Detail", resxDesignerContent);

            am_AddLanguageResourceToResx("TitleNew", "{ModuleName} Detail - New", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("TitleNew", "{ModuleName}  Detail - New", resxDesignerContent);

            am_AddLanguageResourceToResx("TitleOpen", "{ModuleName} Detail", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("TitleOpen", "{ModuleName} Detail", resxDesignerContent);

            am_AddLanguageResourceToResx("TitleSubbrowser", "For", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("TitleSubbrowser", "For", resxDesignerContent);

            // {0} and {1} are stored as they are, so the value can later be used as a format
            // string.
            am_AddLanguageResourceToResx("EstablishingConnection", "Establishing Re:new connection {0} of {1}", root);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner("EstablishingConnection", "Establishing Re:new connection {0} of {1}", resxDesignerContent);
            // Validation messages
            string messageID = string.Empty;
            string message = string.Empty;
            var listMessages = new Dictionary<string, string>();
            listMessages.Clear();
            // Each Validation element gives one message resource keyed by MessageID; listMessages
            // keeps only the first message for each ID within this module, and the helpers also
            // skip IDs already in the file.
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("Validation"))
            {
                foreach (var curAttribute in curElement.Attributes())
                {
                    if (curAttribute.Name == "MessageID")
                        messageID = curAttribute.Value;
                    else if (curAttribute.Name == "Message")
                        message = curAttribute.Value;
                }
                if (!listMessages.ContainsKey(messageID))
                {
                    listMessages.Add(messageID, message);
                    am_AddLanguageResourceToResx(messageID, message, root);
                    resxDesignerContent = am_AddLanguageResourceToResxDesigner(messageID, message, resxDesignerContent);
                }
            }

            // Unlike the description pass, the designer text is written before the .resx is saved.
            File.WriteAllText(resxDesignerLocation, resxDesignerContent);
            root.Save(resxLocation);

            // The shared resources project is rebuilt now so its dll carries the new resources
            // before the entity project, which references that dll, is built.
            var systemSharedResourcesProject = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName];
            _stepProgressInfo.ap_ErrorDescription += systemSharedResourcesProject.am_Build();
            _stepProgressInfo.ap_ErrorDescription += entityProject.am_Build();

            #endregion

            #region Add Data Map
            // The data maps project follows the same layout as the entity project, in a sibling
            // folder named DataMapsProjectName.
            projectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd, generationDataEntity.AssemblyName, generationDataEntity.DataMapsProjectName) + "\\";
            outputPath = AB_PureTextCodeGenerator.am_GetRelativePath(projectPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath);

            initialProperties = new Dictionary<string, PropertyData>
            {
               { "ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)) },
               { "Namespace", new PropertyData(generationDataEntity.DataMapsProjectName, typeof(string)) },
               { "OutputPath", new PropertyData(outputPath, typeof(string)) }
            };
            itemProperties = initialProperties;

            var dataMapsProject = _generator.am_CreateProject(solution, AB_ProjectType.Csharp, initialProperties, null, projectPath, generationDataEntity.DataMapsProjectName, generationDataEntity.AssemblyName);

            dataMapsProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            dataMapsProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            dataMapsProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"), AB_ReferenceKind.TwoPartName);
            // The entity dll is referenced from SystemBuildPath, which is why the entity project
            // was built just before.
            dataMapsProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.EntityProjectName + ".dll"), AB_ReferenceKind.TwoPartName);

            FieldInformation = string.Empty;
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("FieldInformation"))
            {
                FieldInformation = curElement.ToString();
            }

            var RelationshipMaps = string.Empty;
            // Only the first RelationshipMaps element is used here, unlike the loops above that
            // keep the last match.
            var RelationshipMapsElement = generationDataEntity.XMLElement.Descendants("RelationshipMaps").FirstOrDefault();
            if (RelationshipMapsElement != null)
                RelationshipMaps = RelationshipMapsElement.ToString();

            var primaryFileName = string.Empty;
            // The primary file name is the Name attribute of the last PhysicalFile element that
            // has one.
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("PhysicalFile"))
            {
                foreach (var curAttribute in curElement.Attributes())
                {
                    if (curAttribute.Name == "Name")
                        primaryFileName = curAttribute.Value;
                }
            }

            // For an "ISeries" server a dotted name is wrapped in backslash-escaped quotes:
            // LIB.FILE becomes \"LIB.FILE\" with the backslashes kept as characters.
            if (primaryFileName.Contains(".") && (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLServerType == "ISeries"))
            {
                primaryFileName = string.Format("\\\"{0}\\\"", primaryFileName);
            }

            var tableAlias = string.Empty;
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.UseTableAliases)
            {
                // The alias is the first character of the module name, for example "Customer"
                // gives "C"; a one-character name is used whole and an empty name gives an empty
                // alias.
                tableAlias = generationDataEntity.Name.Length > 1 ? generationDataEntity.Name.Substring(0, 1) : generationDataEntity.Name;
            }

            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.DataMapsProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.DataMapsItemClassName, typeof(string)));
            itemProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            itemProperties.Add("FieldInformation", new PropertyData(FieldInformation, typeof(string)));
            itemProperties.Add("RelationshipMaps", new PropertyData(RelationshipMaps, typeof(string)));
            itemProperties.Add("PrimaryFileName", new PropertyData(primaryFileName, typeof(string)));
            itemProperties.Add("UseTableAliases", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.UseTableAliases, typeof(bool)));
            itemProperties.Add("TableAlias", new PropertyData(tableAlias, typeof(string)));
            itemProperties.Add("GenerateAsPartialClass", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateAsPartialClasses, typeof(bool)));
            itemProperties.Add("SharedSystemProperties", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName, typeof(string)));

            _generator.am_CreateProjectItem(dataMapsProject, generationDataEntity.DataMapsItemClassName + ".cs", "NORSAVAN.Module.DataMaps.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            // Built now because the DAL project below references the data maps dll.
            _stepProgressInfo.ap_ErrorDescription += dataMapsProject.am_Build();
            #endregion

            #region Add DAL for SQL
            // The SQL DAL project also gets the service contract class and is registered as a WCF
            // service in the DAL host.
            projectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd, generationDataEntity.AssemblyName, generationDataEntity.DALProjectName) + "\\";
            outputPath = AB_PureTextCodeGenerator.am_GetRelativePath(projectPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath);

            initialProperties = new Dictionary<string, PropertyData>
            {
               { "ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)) },
               { "Namespace", new PropertyData(generationDataEntity.DALProjectName, typeof(string)) },
               { "OutputPath", new PropertyData(outputPath, typeof(string)) }
            };
            itemProperties = initialProperties;

            var dalProject = _generator.am_CreateProject(solution, AB_ProjectType.Csharp, initialProperties, null, projectPath, generationDataEntity.DALProjectName, generationDataEntity.AssemblyName);

            dalProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            dalProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            dalProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"), AB_ReferenceKind.TwoPartName);
            dalProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.EntityProjectName + ".dll"), AB_ReferenceKind.TwoPartName);
            dalProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.DataMapsProjectName + ".dll"), AB_ReferenceKind.TwoPartName);
            dalProject.am_AddReference("OBMERA.Core.NORSAVAN.DALBaseForSQL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            dalProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            dalProject.am_AddReference("System.ServiceModel", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);

            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.DALProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.DALServiceContractItemClassName, typeof(string)));
            itemProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            itemProperties.Add("DALServiceContractInterfaceName", new PropertyData(generationDataEntity.DALServiceContractInterfaceName, typeof(string)));

            // The contract class file is rendered first; the DAL class rendered below receives the
            // contract interface and class names.
            _generator.am_CreateProjectItem(dalProject, generationDataEntity.DALServiceContractItemClassName + ".cs", "NORSAVAN.Module.DALServiceContract.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            FieldInformation = string.Empty;
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("FieldInformation"))
            {
                FieldInformation = curElement.ToString();
            }

            var viewReferences = string.Empty;
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("ViewReferences"))
            {
                viewReferences = curElement.ToString();
            }

            var primaryFile = string.Empty;
            var autoIncrementKeyField = string.Empty;
            var fieldElementName2 = string.Empty;
            var fieldName = string.Empty;
            var keyFieldName = string.Empty;

            // The primary file name is taken again from the last PhysicalFile element, and its
            // KeyRecord elements are scanned for the key field name that may be an identity
            // column.
            foreach (var curElement in generationDataEntity.XMLElement.Descendants("PhysicalFile"))
            {
                foreach (var curAttribute in curElement.Attributes())
                {
                    if (curAttribute.Name == "Name")
                        primaryFile = curAttribute.Value;
                }

                // SQL Server - so check to see if we can find a candidate for an identity column
                foreach (var curKey in curElement.Descendants("KeyFields").Descendants("KeyRecord"))
                {
                    // The break leaves only the attribute loop of this KeyRecord, so the outer
                    // loops go on and keyFieldName ends as the FieldName of the last KeyRecord
                    // found.
                    foreach (XAttribute curAttribute in curKey.Attributes())
                    {
                        if (curAttribute.Name == "FieldName")
                        {
                            keyFieldName = curAttribute.Value;
                            break;
                        }
                    }
                }

            }

            foreach (var curElement in generationDataEntity.XMLElement.Descendants("FieldInformation").Descendants("Field"))
            {
                foreach (XAttribute curAttribute in curElement.Attributes())
                {
                    if (curAttribute.Name == "FieldElementName")
                        fieldElementName2 = curAttribute.Value;
                    else if (curAttribute.Name == "FieldName")
                        fieldName = curAttribute.Value;
                }
                if (keyFieldName == fieldName)
                {
                    autoIncrementKeyField = fieldElementName2;
                    break;
                }
            }

            //Set initial Properties
            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.DALProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.DALItemClassNameForSQL, typeof(string)));
            itemProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            itemProperties.Add("DataMapsNamespace", new PropertyData(generationDataEntity.DataMapsProjectName, typeof(string)));
            itemProperties.Add("DataMapsClassName", new PropertyData(generationDataEntity.DataMapsItemClassName, typeof(string)));
            itemProperties.Add("ViewReferences", new PropertyData(viewReferences, typeof(string)));
            itemProperties.Add("ViewFields", new PropertyData(FieldInformation, typeof(string)));
            itemProperties.Add("DALServiceContractInterfaceName", new PropertyData(generationDataEntity.DALServiceContractInterfaceName, typeof(string)));
            itemProperties.Add("DALServiceContractClassName", new PropertyData(generationDataEntity.DALServiceContractItemClassName, typeof(string)));
            itemProperties.Add("PrimaryFileName", new PropertyData(primaryFile, typeof(string)));
            itemProperties.Add("AutoGeneratedKeyName", new PropertyData(autoIncrementKeyField, typeof(string)));
            itemProperties.Add("GenerateAsPartialClass", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateAsPartialClasses, typeof(bool)));

            _generator.am_CreateProjectItem(dalProject, generationDataEntity.DALItemClassNameForSQL + ".cs", "NORSAVAN.Module.DALForSQL.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            // Open must come first because it loads the config and sets _WCFServicesForSQL, which
            // AddService writes into and Save writes back; the file is reloaded and saved for
            // every module.
            am_WebConfig_OpenForSQL();
            am_WebConfig_AddService(generationDataEntity.DALProjectName, generationDataEntity.DALItemClassNameForSQL, generationDataEntity.DALServiceContractInterfaceName, AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL, _WCFServicesForSQL);
            am_WebConfig_SaveForSQL();

            // The DAL service host was added to the solution in am_ProcessSolution, so the lookup
            // by name finds it here.
            var dalForSQLProject = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL];

            dalForSQLProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.DALProjectName + ".dll"), AB_ReferenceKind.TwoPartName);

            itemProperties.Clear();
            itemProperties.Add("DALNamespace", new PropertyData(generationDataEntity.DALProjectName, typeof(string)));
            // DALClassName is set only for the DefaultDALType values "SQL" and "DALTAVO"; with any
            // other value the key is absent from the properties passed to the template.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DefaultDALType == "SQL")
            {
                itemProperties.Add("DALClassName", new PropertyData(generationDataEntity.DALItemClassNameForSQL, typeof(string)));
            }
            else if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DefaultDALType == "DALTAVO")
            {
                itemProperties.Add("DALClassName", new PropertyData(generationDataEntity.DALItemClassNameForDALTAVO, typeof(string)));
            }
            itemProperties.Add("Language", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TemplateTypeLanguage, typeof(string)));

            // The .svc file is added to the DAL host as content, named after DALSVCItemClassName;
            // am_ProcessSolution later uses that same name to create the DAL service reference.
            _generator.am_CreateProjectItem(dalForSQLProject, generationDataEntity.DALSVCItemClassName + ".svc", "NORSAVAN.Module.DALService.t4", itemProperties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy);

            // Built before the BP project, which references the DAL dll.
            _stepProgressInfo.ap_ErrorDescription += dalProject.am_Build();
            #endregion

            #region Add BP

            // The BP project holds the business process class and is registered as a WCF service
            // in the BP host.
            projectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd, generationDataEntity.AssemblyName, generationDataEntity.BPProjectName) + "\\";
            outputPath = AB_PureTextCodeGenerator.am_GetRelativePath(projectPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath);

            initialProperties = new Dictionary<string, PropertyData>
            {
               { "ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)) },
               { "Namespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)) },
               { "OutputPath", new PropertyData(outputPath, typeof(string)) }
            };
            itemProperties = initialProperties;

            var businessProject = _generator.am_CreateProject(solution, AB_ProjectType.Csharp, initialProperties, null, projectPath, generationDataEntity.BPProjectName, generationDataEntity.AssemblyName);

            businessProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            businessProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            businessProject.am_AddReference("OBMERA.Core.NORSAVAN.DALBaseForSQL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            businessProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            businessProject.am_AddReference("System.ServiceModel", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            businessProject.am_AddReference("WindowsBase", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            businessProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            businessProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"), AB_ReferenceKind.TwoPartName);
            businessProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.EntityProjectName + ".dll"), AB_ReferenceKind.TwoPartName);
            // The BP project references the entity and DAL dlls from SystemBuildPath, both built
            // earlier in this method.
            businessProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.DALProjectName + ".dll"), AB_ReferenceKind.TwoPartName);

            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.BPItemClassName, typeof(string)));
            itemProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            itemProperties.Add("DALNamespace", new PropertyData(generationDataEntity.DALProjectName, typeof(string)));
            // The DAL class name is chosen the same way as for the DAL service file.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DefaultDALType == "SQL")
            {
                itemProperties.Add("DALClassName", new PropertyData(generationDataEntity.DALItemClassNameForSQL, typeof(string)));
            }
            else if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DefaultDALType == "DALTAVO")
            {
                itemProperties.Add("DALClassName", new PropertyData(generationDataEntity.DALItemClassNameForDALTAVO, typeof(string)));
            }
            itemProperties.Add("DALSVCItemClassName", new PropertyData(generationDataEntity.DALSVCItemClassName, typeof(string)));
            itemProperties.Add("DALServiceContractInterfaceName", new PropertyData(generationDataEntity.DALServiceContractInterfaceName, typeof(string)));
            itemProperties.Add("DALServiceContractClassName", new PropertyData(generationDataEntity.DALServiceContractItemClassName, typeof(string)));
            itemProperties.Add("GenerateAsPartialClass", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateAsPartialClasses, typeof(bool)));

            _generator.am_CreateProjectItem(businessProject, generationDataEntity.BPItemClassName + ".cs", "NORSAVAN.Module.BP.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);

            // Same open, add and save order as for the SQL host, here against the BP web.config
            // and _WCFServicesBP.
            am_WebConfig_OpenForBP();
            am_WebConfig_AddService(generationDataEntity.BPProjectName, generationDataEntity.BPItemClassName, generationDataEntity.BPServiceContractInterfaceName, AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName, _WCFServicesBP);
            am_WebConfig_SaveForBP();

            var businessServiceProject = solution.ap_Projects[AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName];

            // The BP host references the module's BP dll by path, so the BP project must be built
            // before the host is built in am_ProcessSolutions.
            businessServiceProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.BPProjectName + ".dll"), AB_ReferenceKind.TwoPartName);

            itemProperties.Clear();
            itemProperties.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
            itemProperties.Add("BPClassName", new PropertyData(generationDataEntity.BPItemClassName, typeof(string)));
            itemProperties.Add("Language", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TemplateTypeLanguage, typeof(string)));

            // The BP .svc name matches the file am_ProcessSolution targets when it creates the BP
            // service reference.
            _generator.am_CreateProjectItem(businessServiceProject, generationDataEntity.BPSVCItemClassName + ".svc", "NORSAVAN.Module.BPService.t4", itemProperties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy);

            // Built now because the view model project references the BP dll.
            _stepProgressInfo.ap_ErrorDescription += businessProject.am_Build();
            #endregion

            #region ViewModel

            // The view model project follows the same layout; its properties also pass namespaces
            // for the SL and SLVM projects, which this method does not create.
            projectPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd, generationDataEntity.AssemblyName, generationDataEntity.ViewModelProjectName) + "\\";
            outputPath = AB_PureTextCodeGenerator.am_GetRelativePath(projectPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath);

            initialProperties = new Dictionary<string, PropertyData>
            {
               { "ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)) },
               { "Namespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)) },
               { "OutputPath", new PropertyData(outputPath, typeof(string)) }
            };
            itemProperties = initialProperties;

            var viewModelProject = _generator.am_CreateProject(solution, AB_ProjectType.Csharp, initialProperties, null, projectPath, generationDataEntity.ViewModelProjectName, generationDataEntity.AssemblyName);
            viewModelProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            viewModelProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            viewModelProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            viewModelProject.am_AddReference("System.ServiceModel", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            viewModelProject.am_AddReference("WindowsBase", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.System);
            viewModelProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            viewModelProject.am_AddReference("OBMERA.Core.NORSAVAN.ViewModel, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL", AB_ReferenceKind.Assembly, lcoType: AB_CoreDllType.Lib);
            viewModelProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName + ".dll"), AB_ReferenceKind.TwoPartName);
            viewModelProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.EntityProjectName + ".dll"), AB_ReferenceKind.TwoPartName);
            viewModelProject.am_AddReference(Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath, generationDataEntity.BPProjectName + ".dll"), AB_ReferenceKind.TwoPartName);

            itemProperties.Clear();
            itemProperties.Add("TargetNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
            itemProperties.Add("TargetClassName", new PropertyData(generationDataEntity.ViewModelItemName, typeof(string)));
            itemProperties.Add("EntityNamespace", new PropertyData(generationDataEntity.EntityProjectName, typeof(string)));
            itemProperties.Add("EntityClassName", new PropertyData(generationDataEntity.EntityItemClassName, typeof(string)));
            itemProperties.Add("BPNamespace", new PropertyData(generationDataEntity.BPProjectName, typeof(string)));
            itemProperties.Add("BPClassName", new PropertyData(generationDataEntity.BPItemClassName, typeof(string)));
            itemProperties.Add("BPServiceContractClassName", new PropertyData(generationDataEntity.BPServiceContractItemClassName, typeof(string)));
            itemProperties.Add("BPSVCItemClassName", new PropertyData(generationDataEntity.BPSVCItemClassName, typeof(string)));
            itemProperties.Add("ViewModelNamespace", new PropertyData(generationDataEntity.ViewModelProjectName, typeof(string)));
            itemProperties.Add("SLNamespace", new PropertyData(generationDataEntity.SLModuleProjectName, typeof(string)));
            itemProperties.Add("SLVMNamespace", new PropertyData(generationDataEntity.SLVMProjectName, typeof(string)));
            // GenerateForWAMs is passed as the string "True" or "False", next to the namespace and
            // class name of the WAM DAL.
            itemProperties.Add("GenerateForWAMs", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateForWAMs.ToString(), typeof(string)));
            itemProperties.Add("DALNamespace", new PropertyData(generationDataEntity.DALProjectName, typeof(string)));
            itemProperties.Add("DALForWAMsClassName", new PropertyData(generationDataEntity.DALItemClassNameForWAM, typeof(string)));
            itemProperties.Add("GenerateAsPartialClass", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateAsPartialClasses, typeof(bool)));

            _generator.am_CreateProjectItem(viewModelProject, generationDataEntity.ViewModelItemName + ".cs", "NORSAVAN.Module.ViewModel.t4", itemProperties, "", AB_BuildAction.ProjectItem, AB_CopyToOutputDirectory.DoNotCopy);
            #endregion

        }

        #region Merge Web Config

        /// <summary>
        /// Appends one WCF service element to the given services element. Example: dalNameSpace
        /// "Sales.DAL" and dalClassName "CustomerDAL" give service name "Sales.DAL.CustomerDAL"
        /// with behaviorConfiguration "&lt;shNameSpace&gt;.Service1Behavior". No check is made for
        /// an existing service of that name, so every call appends another entry.
        /// </summary>
        public void am_WebConfig_AddService(string dalNameSpace, string dalClassName, string dalContractClassName,
                                            string shNameSpace, XElement WCFServices)
        {
            XElement service = new XElement("service");
            service.Add(new XAttribute("name", dalNameSpace + "." + dalClassName));
            service.Add(new XAttribute("behaviorConfiguration", shNameSpace + ".Service1Behavior"));
            // The main endpoint has an empty relative address, basicHttpBinding, and the named
            // binding configuration BasicHttpWithBigQuota, which the web.config must define for
            // the service to load.
            XElement endpoint1 = new XElement("endpoint");
            endpoint1.Add(new XAttribute("address", ""));
            endpoint1.Add(new XAttribute("binding", "basicHttpBinding"));
            endpoint1.Add(new XAttribute("contract", dalNameSpace + "." + dalContractClassName));
            endpoint1.Add(new XAttribute("bindingConfiguration", "BasicHttpWithBigQuota"));
            service.Add(endpoint1);
            // The second endpoint exposes metadata at the relative address "mex" through the
            // IMetadataExchange contract.
            XElement endpoint2 = new XElement("endpoint");
            endpoint2.Add(new XAttribute("address", "mex"));
            endpoint2.Add(new XAttribute("binding", "mexHttpBinding"));
            endpoint2.Add(new XAttribute("contract", "IMetadataExchange"));
            service.Add(endpoint2);
            // Only the in-memory XML changes here; nothing is written until the matching Save
            // method runs.
            WCFServices.Add(service);
        }

        /// <summary>
        /// Writes the whole SQL host config back to WebConfigPathForSQL; am_WebConfig_OpenForSQL
        /// must have run first or the field is null.
        /// </summary>
        public void am_WebConfig_SaveForSQL()
        {
            _WCFConfigForSQL.Save(AB_GenerationDataHolder.ap_GenerationData.WebConfigPathForSQL);
        }

        /// <summary>
        /// Writes the whole BP host config back to WebConfigPathForBP; am_WebConfig_OpenForBP must
        /// have run first.
        /// </summary>
        public void am_WebConfig_SaveForBP()
        {
            _WCFConfigForBP.Save(AB_GenerationDataHolder.ap_GenerationData.WebConfigPathForBP);
        }

        /// <summary>
        /// Loads the BP host's web.config and keeps its "services" element. Names are compared by
        /// local name only, so any XML namespace is ignored, and with several such elements the
        /// last one in document order wins.
        /// </summary>
        public void am_WebConfig_OpenForBP()
        {
            _WCFConfigForBP = XElement.Load(AB_GenerationDataHolder.ap_GenerationData.WebConfigPathForBP);

            foreach (XElement curElement in _WCFConfigForBP.Descendants())
            {
                string elName = curElement.Name.LocalName;
                if (elName == "services")
                {
                    _WCFServicesBP = curElement;
                }
            }
        }

        /// <summary>
        /// Same as am_WebConfig_OpenForBP for the SQL DAL host; if the file has no "services"
        /// element, _WCFServicesForSQL keeps whatever it held before.
        /// </summary>
        public void am_WebConfig_OpenForSQL()
        {
            _WCFConfigForSQL = XElement.Load(AB_GenerationDataHolder.ap_GenerationData.WebConfigPathForSQL);

            foreach (XElement curElement in _WCFConfigForSQL.Descendants())
            {
                string elName = curElement.Name.LocalName;
                if (elName == "services")
                {
                    _WCFServicesForSQL = curElement;
                }
            }
        }
        #endregion

        #region merge resouce files
        /// <summary>
        /// Adds a data entry with an upper-case name and the given value to a .resx root, unless an
        /// entry already exists. Example: "firstName" becomes "FIRSTNAME", and "1stName" becomes
        /// "z1stName" and then "Z1STNAME".
        /// </summary>
        public static void am_AddLanguageResourceToResx(string fieldName, string fieldValue, XElement root)
        {
            fieldName = am_CheckForBadName(fieldName);
            fieldName = fieldName.ToUpper();

            bool alreadyExists = false;
            // The existence test compares every attribute of every data element, not only name,
            // against the upper-cased name, ignoring case.
            if (root
                .Descendants("data")
                .SelectMany(curData => curData.Attributes())
                .Any(curAttribute => curAttribute.Value.ToUpper() == fieldName))
            {
                alreadyExists = true;
            }

            if (alreadyExists) return;

            // The new entry is appended as the last child of the root, as a data element with a
            // name attribute and a value child element.
            XElement newEntry = new XElement("data");
            XAttribute newAttribute = new XAttribute("name", fieldName);
            newEntry.Add(newAttribute);
            XElement valueEntry = new XElement("value");
            valueEntry.Value = fieldValue;
            newEntry.Add(valueEntry);
            root.Add(newEntry);
        }

        /// <summary>
        /// Inserts a resource property for the name into designer source text and returns the new
        /// text; the caller must keep the returned string, because strings are immutable and the
        /// argument is not changed.
        /// </summary>
        public static string am_AddLanguageResourceToResxDesigner(string fieldName, string fieldValue, string fileContents)
        {
            fieldName = am_CheckForBadName(fieldName);

            // The test looks for the upper-cased name in double quotes anywhere in the file, for
            // example "FIRSTNAME" with its quotes, matching what the inserted snippet is given.
            if (fileContents.Contains(string.Format("\"{0}\"", fieldName.ToUpper())))
                return fileContents;

            string Insert = AB_SnippetsHandler.am_GetSnippet("RESXCSharpElement").Value;
            // In the "RESXCSharpElement" snippet, {0} is replaced by the value and {1} by the
            // upper-cased name.
            Insert = Insert.Replace("{0}", fieldValue).Replace("{1}", fieldName.ToUpper());

            // New properties go right after the resourceMan field declaration, each on a new line,
            // so later inserts appear above earlier ones.
            int insertIndex = fileContents.IndexOf(@"private static global::System.Resources.ResourceManager resourceMan;") + @"private static global::System.Resources.ResourceManager resourceMan;".Length;

            fileContents = fileContents.Insert(insertIndex, Environment.NewLine + Insert);

            return fileContents;
        }

        #endregion

        #region customized region

        /// <summary>
        /// Makes a name usable as an identifier start: null, empty or whitespace becomes "NoName",
        /// and a name whose first character is neither a letter nor an underscore gets a "z"
        /// prefix, for example "2ndLine" becomes "z2ndLine".
        /// </summary>
        public static string am_CheckForBadName(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                fieldName = "NoName";
            }
            if (!char.IsLetter(fieldName[0]) && fieldName[0] != '_')
                fieldName = "z" + fieldName;

            return fieldName;
        }

        /// <summary>
        /// Finds or makes a resource ID for a description text in both the .resx XML and the
        /// designer text, and returns it. If an entry with the same value already exists, its ID is
        /// returned unchanged; otherwise a new entry is added to both. Only resxDesignerContent is
        /// reassigned through its ref, which is how the caller gets the updated text.
        /// </summary>
        public static string am_AddPropertyToDescriptionResource(string fieldValue, ref XElement resxContent, ref string resxDesignerContent)
        {
            bool alreadyExists = false;
            var resxID = _GetValidResxID(fieldValue, resxContent, out alreadyExists);

            // A null or empty ID means nothing is added and null is returned.
            if (string.IsNullOrEmpty(resxID))
                return null;

            if (alreadyExists)
                return resxID;


            am_AddLanguageResourceToResx(resxID, fieldValue, resxContent);
            resxDesignerContent = am_AddLanguageResourceToResxDesigner(resxID, fieldValue, resxDesignerContent);

            return resxID;
        }

        /// <summary>
        /// Builds an ID from the text: strip characters with am_StripInvalidFileNameCharsAndSpaces,
        /// upper-case, drop every non-word character, then apply am_CheckForBadName. Example: "Unit
        /// price" gives "UNITPRICE" when the strip step keeps the letters.
        /// </summary>
        private static string _GetValidResxID(string value, XContainer resxContent, out bool existsAlready)
        {
            existsAlready = false;

            string baseResxID = value.am_StripInvalidFileNameCharsAndSpaces().ToUpper();

            // Convert value to an ID name by stripping out invalid chars
            baseResxID = Regex.Replace(baseResxID, "[^\\w]", string.Empty);
            baseResxID = am_CheckForBadName(baseResxID);
            string newResxID = baseResxID;

            int i = 1;
            // While the candidate is taken, an entry whose name matches and whose value equals the
            // original text counts as the same resource, sets existsAlready and ends the search.
            while (resxContent
                    .Descendants("data")
                    .SelectMany(curData => curData.Attributes())
                    .Any(curAttribute => curAttribute.Value.ToUpper() == newResxID))
            {
                var existingValue = resxContent.Descendants("data")
                                                .FirstOrDefault(x => x.Attribute("name").Value.ToUpper() == newResxID);
                if (existingValue != null)
                {
                    var data = existingValue.Element("value");
                    if (data != null && data.Value == value)
                    {
                        existsAlready = true;

                        break;
                    }
                }

                // Prevent an infinite loop!
                if (i > 5) break;
                i++;
                newResxID = string.Format("{0}_{1}", baseResxID, i);
            }

            return newResxID;
        }
        #endregion

        #region Generate Query Results BP Service
        /// <summary>
        /// Registers the fixed QueryResultsBP service in the BP host's web.config with the same
        /// open, add and save sequence used for modules; each call appends another entry.
        /// </summary>
        public void am_QueryResultsBPToWebConfig()
        {
            am_WebConfig_OpenForBP();
            am_WebConfig_AddService("NORSAVAN.QueryResultsBusinessProcess", "QueryResultsBP", "IQueryResultsBPServiceContract", AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName, _WCFServicesBP);
            am_WebConfig_SaveForBP();
        }

        #endregion

    }
}
