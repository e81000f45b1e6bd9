/*
 * Generates, for one system solution, a shared-resources project and two web-site service hosts
 * (DAL and BP), filling each with references and items rendered from named templates.
 * am_EnrollSteps registers the single progress step, and am_ProcessSolution then does the work on
 * the caller's BackgroundWorker thread. am_ProcessSolution first refreshes the reference file and
 * creates or opens the .sln. It stops early if the shared project is already present, so
 * re-running on a generated solution adds nothing. The three projects are built in a fixed order
 * because the BP host links ConnectionParms files produced for the DAL host, and progress is
 * reported once at the very end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.AcceleratorReference.BP;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;

namespace OBMERA.CF.Generator.NORSAVAN
{
    /// <summary>
    /// Holds per-instance state across calls: the progress info object accumulates build errors and
    /// the progress counter keeps rising. Reusing one instance for several solutions therefore
    /// carries both forward.
    /// </summary>
    public class AB_NORSAVANSystemCodeGenerator
    {
        /// <summary>
        /// Created once per instance, so its ap_ErrorDescription keeps every build error appended
        /// by any am_ProcessSolution call on this instance. It is also the payload passed to
        /// ReportProgress.
        /// </summary>
        AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();
        /// <summary>
        /// Assigned at the start of am_ProcessSolution and used only for the final progress report.
        /// </summary>
        BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Replaced with a new generator on each am_ProcessSolution call; every project and
        /// template item below is created through it.
        /// </summary>
        AB_PureTextCodeGenerator _generator;

        /// <summary>
        /// Set when the shared-resources project is created; the same project name is what the
        /// early-return check looks for in an existing solution.
        /// </summary>
        AB_Project _sharedProject;

        /// <summary>
        /// The SQL DAL service host web site; its ConnectionParms files are later linked into the
        /// BP host.
        /// </summary>
        AB_Project _DALServiceHostProject;
        AB_Project _BPServiceHostProject;

        /// <summary>
        /// Incremented with a pre-increment just before each progress report. A starting value of 0
        /// therefore reports 1 on the first completed solution. It is not touched when
        /// am_ProcessSolution returns early.
        /// </summary>
        public int ap_ProgressBarCount { get; set; }

        /// <summary>
        /// Adds exactly one step entry, titled "NORSAVAN" with a description naming the system
        /// solution, and passes 3 as the third constructor argument. It only registers the step and
        /// generates nothing.
        /// </summary>
        public void am_EnrollSteps(AB_GenerationData generationData, ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {
            generationStepsCollection.Add(new AB_GenerationStepsEntity("NORSAVAN", 
                "Generating System NORSAVAN Projects for " + generationData.SystemSolutionName, 3));
        }

        /// <summary>
        /// Runs the whole generation in one pass and reports progress once, at the end, via
        /// _backgroundWorker.ReportProgress. BackgroundWorker throws InvalidOperationException
        /// there if the worker was not set to report progress. The early return when the shared
        /// project already exists skips the report entirely. Build errors from the shared project
        /// are collected into _stepProgressInfo rather than thrown.
        /// </summary>
        public void am_ProcessSolution(AB_GenerationData generationData, BackgroundWorker backgroundWorker)
        {
            _backgroundWorker = backgroundWorker;
            // Publishes the data through the static holder; the rest of the method reads some
            // values through the holder and others through the parameter, which here are the same
            // object. Anything else reading the holder afterward sees this run's data.
            AB_GenerationDataHolder.ap_GenerationData = generationData;

            _generator = new AB_PureTextCodeGenerator();

            // Read before the reference file update so the same core version string is written
            // alongside the version-specific folder paths.
            string coreVersion = AB_PureTextCodeGenerator.ap_CoreVersion;

            // Runs before the solution is opened or created, so it happens even on the
            // early-return path. The five paths are all subfolders of ap_VersionPath joined with
            // literal backslashes.
            AB_RefenceFile.am_UpdateReferenceFile(generationData.GenerationStandards.SystemGenerationPath,
                                        coreVersion,
                                        AB_PureTextCodeGenerator.ap_VersionPath + "\\Core\\DotNet", 
                                        AB_PureTextCodeGenerator.ap_VersionPath + "\\Core\\Silverlight",
                                        AB_PureTextCodeGenerator.ap_VersionPath + "\\Maintenance",
                                        AB_PureTextCodeGenerator.ap_VersionPath + "\\CodeFactory\\Wizards",
                                        AB_PureTextCodeGenerator.ap_VersionPath + "\\JobMonitor");

            // The solution folder is the generation path plus the standard root folder name. For
            // example "C:\Gen" and "Sys" give "C:\Gen\Sys", and a system solution name "Payroll"
            // gives the file "Payroll.sln".
            string systemSolutionDirectory = System.IO.Path.Combine(generationData.GenerationStandards.SystemGenerationPath, generationData.GenerationStandards.SystemRootFolderNameStd);
            string systemSolutionFileName = generationData.SystemSolutionName + ".sln";

            AB_Solution systemSolution;

            // Only a missing .sln file triggers creation; an existing one is opened so projects
            // are added to it instead of overwriting it.
            if (!System.IO.File.Exists(System.IO.Path.Combine(systemSolutionDirectory, systemSolutionFileName)))
            {
                systemSolution = _generator.am_CreateSolution(systemSolutionDirectory, systemSolutionFileName);
            }
            else
            {
                systemSolution = _generator.am_OpenSolution(systemSolutionDirectory, systemSolutionFileName);
            }

            // If it contains this project it's been generated already

            if (systemSolution.ap_Projects.ContainsKey(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName))
            {
                // Returning here skips all project generation and the progress report. The
                // reference file has already been updated, and ap_ProgressBarCount stays
                // unchanged.
                return;
            }

            Dictionary<string, PropertyData> projectProperties;

            // ProjectGuid is a fresh GUID in the default hyphenated form, upper-cased, so every
            // run produces a different project identity. OutputPath is the value
            // am_GetRelativePath computes from the project folder (given with a trailing
            // backslash) and the system build path.
            projectProperties = new Dictionary<string, PropertyData>
            {
                {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string))},
                {"Namespace", new PropertyData(generationData.ProjectSystemSharedResourcesName, typeof(string))},
                {"OutputPath", new PropertyData(AB_PureTextCodeGenerator.am_GetRelativePath(
                    System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.ProjectSystemSharedResourcesName) + "\\",
                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemBuildPath), typeof(string))}
            };

            // Null is passed for the fourth argument, as for both host projects below. The project
            // folder is the project name combined under SystemRootPath.
            _sharedProject = _generator.am_CreateProject(systemSolution, 
                AB_ProjectType.SharedTemplate, projectProperties, null, 
                System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.ProjectSystemSharedResourcesName), generationData.ProjectSystemSharedResourcesName);

            // The assembly version is left as the $(OBMERAVersion) property placeholder rather
            // than a fixed number. The same Base reference string recurs for all three projects.
            _sharedProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            // The dictionary is reused for item templates; clearing drops the project-level keys
            // so only TargetNamespace reaches ValidationAttributes.cs and
            // DescriptionResource.resx.
            projectProperties.Clear();

            projectProperties.Add("TargetNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSystemSharedResourcesName,
                typeof(string)));

            // An empty folder argument places the file at the project root, while the RESX items
            // below go under Properties.
            _generator.am_CreateProjectItem(_sharedProject, "ValidationAttributes.cs", "NORSAVAN.System.ValidationAttributes.t4", projectProperties, "", AB_BuildAction.Compile,
                AB_CopyToOutputDirectory.DoNotCopy);

            _generator.am_CreateProjectItem(_sharedProject, "DescriptionResource.resx", "VS.RESXResources.t4", projectProperties, @"Properties",
                AB_BuildAction.EmbeddedResource, AB_CopyToOutputDirectory.DoNotCopy);

            // A new dictionary adds TargetClassName, which the RESX designer template receives
            // alongside the namespace.
            projectProperties = new Dictionary<string, PropertyData>
            {
                {"TargetNamespace", new PropertyData(generationData.ProjectSystemSharedResourcesName, typeof(string))},
                {"TargetClassName", new PropertyData("DescriptionResource", typeof(string))}
            };

            _generator.am_CreateProjectItem(_sharedProject, "DescriptionResource.Designer.cs", "VS.RESXResourcesDesigner.t4", projectProperties, @"Properties",
                AB_BuildAction.DesignerCompile, AB_CopyToOutputDirectory.DoNotCopy);

            // The dictionary passed here is the one just built for the description designer file,
            // holding both TargetNamespace and TargetClassName.
            _generator.am_CreateProjectItem(_sharedProject, "MessageResource.resx", "VS.RESXResources.t4", projectProperties, @"Properties",
                AB_BuildAction.EmbeddedResource, AB_CopyToOutputDirectory.DoNotCopy);

            projectProperties = new Dictionary<string, PropertyData>
            {
                {"TargetNamespace", new PropertyData(generationData.ProjectSystemSharedResourcesName, typeof(string))},
                {"TargetClassName", new PropertyData("MessageResource", typeof(string))}
            };

            // Another new dictionary gives the message designer file its own class name,
            // MessageResource.
            _generator.am_CreateProjectItem(_sharedProject, "MessageResource.Designer.cs", "VS.RESXResourcesDesigner.t4", projectProperties, @"Properties",
                AB_BuildAction.DesignerCompile, AB_CopyToOutputDirectory.DoNotCopy);

            // Builds the shared project immediately after its items are added, before either host
            // project exists. Whatever string am_Build returns is appended to the error
            // description, and generation continues regardless.
            _stepProgressInfo.ap_ErrorDescription += _sharedProject.am_Build();

            // DALServiceHost Project

            projectProperties.Clear();

            // Same key set as the shared project minus OutputPath plus Port, with a new GUID and
            // the SQL DAL web service port.
            projectProperties.Add("ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)));
            projectProperties.Add("Namespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL, typeof(string)));
            projectProperties.Add("Port", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServicePortForSQL, typeof(string)));

            // The site folder is DALServicePathForSQL combined under SystemRootPath.
            _DALServiceHostProject = _generator.am_CreateProject(systemSolution, AB_ProjectType.WebSite, projectProperties, null,
                System.IO.Path.Combine(generationData.GenerationStandards.SystemRootPath, generationData.DALServicePathForSQL), generationData.ProjectSHNameForSQL);

            // The six references added here match, name for name, the six added to the BP host
            // further down.
            _DALServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _DALServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _DALServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkDAL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _DALServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _DALServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.DALBaseForSQL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _DALServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.Logging, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                            AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            // Rendered with the project dictionary still in place, so the template receives
            // ProjectGuid, Namespace and Port.
            _generator.am_CreateProjectItem(_DALServiceHostProject, "clientaccesspolicy.xml", "NORSAVAN.System.ServiceHost.ClientAccessPolicy.t4", projectProperties, "", AB_BuildAction.Content,
                AB_CopyToOutputDirectory.DoNotCopy);

            projectProperties.Clear();

            // These keys feed the DAL host Web.config; SHNamespace is the DAL host's own project
            // name, and WebConfigType is fixed to "SQL".
            projectProperties.Add("LSANamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectLSAName, typeof(string)));
            projectProperties.Add("LSAClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.LSAItemClassName, typeof(string)));
            projectProperties.Add("LSAHNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectLSAHName, typeof(string)));
            projectProperties.Add("LSAHostExePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.LSAHostExePath, typeof(string)));
            projectProperties.Add("FrameworkHostExePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.FrameworkHostExePath, typeof(string)));
            projectProperties.Add("SHNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL, typeof(string)));
            projectProperties.Add("UniqueSystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SolutionSystemName, typeof(string)));
            projectProperties.Add("AcceleratorDALType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorDALType, typeof(string)));
            projectProperties.Add("WebConfigType", new PropertyData("SQL", typeof(string)));

            _generator.am_CreateProjectItem(_DALServiceHostProject, "Web.config", "NORSAVAN.System.ServiceHost.WebConfig.t4", projectProperties,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy);

            // No properties are passed, and the extra trailing argument names "Web.config"; the
            // Release variant below is created the same way.
            _generator.am_CreateProjectItem(_DALServiceHostProject, "Web.Debug.config", "NORSAVAN.System.Web.Debug.config.t4", null,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, "Web.config");

            _generator.am_CreateProjectItem(_DALServiceHostProject, "Web.Release.config", "NORSAVAN.System.Web.Release.config.t4", null,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, "Web.config");

            // Cleared so ConnectionParms.config receives only the keys added by whichever branch
            // runs. If neither flag is set it is rendered with an empty dictionary.
            projectProperties.Clear();

            // DALTAVO generation takes precedence: when both flags are set only this branch runs.
            // It adds no EnvironmentID key.
            if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALForDALTAVO)
            {
                projectProperties.Add("DaltavoLanguage",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoLanguage, typeof(string)));

                projectProperties.Add("DaltavoPartition",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoPartition, typeof(string)));

                projectProperties.Add("DaltavoRootPath",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoRootPath, typeof(string)));

                // ToUpper makes the connection type upper-case, for example "tcp" becomes "TCP". A
                // null connection type throws NullReferenceException here; the SQL branch does the
                // same.
                projectProperties.Add("DaltavoConnectionType",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionType.ToUpper(), typeof(string)));

                projectProperties.Add("DaltavoConnectionName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionName, typeof(string)));

                projectProperties.Add("DaltavoConnectionUserName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionUserName, typeof(string)));

                projectProperties.Add("DaltavoConnectionPassword",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionPassword, typeof(string)));

                projectProperties.Add("DaltavoDatabaseType",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabaseType, typeof(string)));

                projectProperties.Add("DaltavoDatabaseName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabaseName, typeof(string)));

                projectProperties.Add("DaltavoDatabaseUserName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabaseUserName, typeof(string)));

                projectProperties.Add("DaltavoDatabasePassword",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabasePassword, typeof(string)));

                // In this branch the show flags are fixed: DALTAVO settings shown and SQL settings
                // hidden, independent of AcceleratorDALType.
                projectProperties.Add("ShowDALTAVOSettings", new PropertyData("True", typeof(string)));
                projectProperties.Add("ShowSQLSettings", new PropertyData("False", typeof(string)));

                // The SQL values are still passed in the DALTAVO branch, so the template receives
                // the same data keys in both branches.
                projectProperties.Add("SQLServerType",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLServerType, typeof(string)));

                projectProperties.Add("SQLDataSource",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLDataSource, typeof(string)));

                projectProperties.Add("SQLDatabase",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLDatabase, typeof(string)));

                projectProperties.Add("SQLUserID",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLUserID, typeof(string)));

                projectProperties.Add("SQLPassword",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLPassword, typeof(string)));

                projectProperties.Add("SQLCollection",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLCollection, typeof(string)));
            }
            else if (AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.GenerateDALForSQL)
            {
                // This branch adds the same DALTAVO and SQL keys as the one above; it differs in
                // the show flags and the added EnvironmentID.
                projectProperties.Add("DaltavoLanguage",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoLanguage, typeof(string)));

                projectProperties.Add("DaltavoPartition",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoPartition, typeof(string)));

                projectProperties.Add("DaltavoRootPath",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoRootPath, typeof(string)));

                projectProperties.Add("DaltavoConnectionType",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionType.ToUpper(), typeof(string)));

                projectProperties.Add("DaltavoConnectionName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionName, typeof(string)));

                projectProperties.Add("DaltavoConnectionUserName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionUserName, typeof(string)));

                projectProperties.Add("DaltavoConnectionPassword",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoConnectionPassword, typeof(string)));

                projectProperties.Add("DaltavoDatabaseType",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabaseType, typeof(string)));

                projectProperties.Add("DaltavoDatabaseName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabaseName, typeof(string)));

                projectProperties.Add("DaltavoDatabaseUserName",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabaseUserName, typeof(string)));

                projectProperties.Add("DaltavoDatabasePassword",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DaltavoDatabasePassword, typeof(string)));

                projectProperties.Add("SQLServerType",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLServerType, typeof(string)));

                projectProperties.Add("SQLDataSource",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLDataSource, typeof(string)));

                projectProperties.Add("SQLDatabase",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLDatabase, typeof(string)));

                projectProperties.Add("SQLUserID",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLUserID, typeof(string)));

                projectProperties.Add("SQLPassword",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLPassword, typeof(string)));

                projectProperties.Add("SQLCollection",
                    new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SQLCollection, typeof(string)));

                // The comparison is an exact, case-sensitive string match: only "DALTAVO" shows
                // the DALTAVO settings; "Daltavo" or "SQL" yields "False".
                projectProperties.Add("ShowDALTAVOSettings",
                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorDALType == "DALTAVO" ? new PropertyData("True", typeof(string)) : new PropertyData("False", typeof(string)));

                projectProperties.Add("ShowSQLSettings", new PropertyData("True", typeof(string)));

                // The default ConnectionParms.config is rendered for the "Master" environment; the
                // per-environment loop below replaces this value.
                projectProperties.Add("EnvironmentID",
                    new PropertyData("Master", typeof(string)));
            }

            // Generated in every case, with CopyIfNewer so the file reaches the output folder. The
            // BP host later links this same file rather than generating its own.
            _generator.am_CreateProjectItem(_DALServiceHostProject, "ConnectionParms.config", "NORSAVAN.System.ConnectionParms.t4", projectProperties,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.CopyIfNewer);

            // Create NORSAVAN Environment SQLConnectionInfo files

            var systemEnvironments = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.EnvIDsForDeploymentScripts;

            // Guards both null and an empty sequence; in either case only the default
            // ConnectionParms.config exists.
            if (systemEnvironments != null && systemEnvironments.Count() > 0)
            {
                foreach (var env in systemEnvironments)
                {
                    // Dictionary.Add throws on an existing key, so the old EnvironmentID is
                    // removed first. Remove simply returns false when the key is absent, as in the
                    // DALTAVO branch. After the loop the dictionary holds the last environment's
                    // ID.
                    projectProperties.Remove("EnvironmentID");
                    projectProperties.Add("EnvironmentID",
                        new PropertyData(env, typeof(string)));

                    // For environments "Dev" and "Prod" this yields ConnectionParms.Dev.config and
                    // ConnectionParms.Prod.config, each rendered with its own EnvironmentID and
                    // the branch's other keys.
                    var itemName = String.Format("ConnectionParms.{0}.config", env);

                    _generator.am_CreateProjectItem(_DALServiceHostProject, itemName, "NORSAVAN.System.ConnectionParms.t4", projectProperties,
                        "", AB_BuildAction.Content, AB_CopyToOutputDirectory.CopyIfNewer);
                }
            }

            // BPServiceHost Project

            projectProperties.Clear();

            // Same key set as the DAL host, but with the BP host name and the BP web service port.
            projectProperties.Add("ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof(string)));
            projectProperties.Add("Namespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName, typeof(string)));
            projectProperties.Add("Port", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, typeof(string)));

            // Unlike the DAL host, the folder is ProjectBPServiceHostDirectory used as given, not
            // combined with SystemRootPath.
            _BPServiceHostProject = _generator.am_CreateProject(systemSolution, AB_ProjectType.WebSite, projectProperties, null,
                 generationData.ProjectBPServiceHostDirectory, generationData.ProjectBPServiceHostName);


            projectProperties.Clear();

            // The variable is pointed at a new dictionary holding only PublishUrl, taken from the
            // system deployment folder.
            projectProperties = new Dictionary<string, PropertyData>()
            {
               {"PublishUrl", new PropertyData(generationData.SystemDeploymentFolder , typeof(string))}
            };

            // The publish profile's file name comes from the generation standards and is placed
            // under Properties\PublishProfiles with a Custom build action.
            _generator.am_CreateProjectItem(_BPServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPServiceHostPublisherProfileItemName,
                "NORSAVAN.System.BP.Publish.t4", projectProperties, @"Properties\PublishProfiles", AB_BuildAction.Custom, AB_CopyToOutputDirectory.DoNotCopy);

            _BPServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.Base, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _BPServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.DataController, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _BPServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkDAL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _BPServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.FrameworkEntity, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _BPServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.DALBaseForSQL, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            _BPServiceHostProject.am_AddReference("OBMERA.Core.NORSAVAN.Logging, Version=$(OBMERAVersion), Culture=neutral, PublicKeyToken=a051f91c03e970af, processorArchitecture=MSIL",
                                AB_ReferenceKind.CoreFromIDE, AB_CoreDllType.Presentation);

            // The dictionary in hand at this point holds only PublishUrl, so that is all the
            // access-policy template receives for the BP host.
            _generator.am_CreateProjectItem(_BPServiceHostProject, "clientaccesspolicy.xml", "NORSAVAN.System.ServiceHost.ClientAccessPolicy.t4", projectProperties, "", AB_BuildAction.Content,
                AB_CopyToOutputDirectory.DoNotCopy);

            projectProperties.Clear();

            projectProperties.Add("LSANamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectLSAName, typeof(string)));
            projectProperties.Add("LSAClassName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.LSAItemClassName, typeof(string)));
            projectProperties.Add("LSAHNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectLSAHName, typeof(string)));
            projectProperties.Add("LSAHostExePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.LSAHostExePath, typeof(string)));
            projectProperties.Add("FrameworkHostExePath", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.FrameworkHostExePath, typeof(string)));
            // SHNamespace here is the BP host name, and only the BP Web.config also receives the
            // two database boolean-equivalent defaults below.
            projectProperties.Add("SHNamespace", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName, typeof(string)));
            projectProperties.Add("UniqueSystemName", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.SolutionSystemName, typeof(string)));
            projectProperties.Add("AcceleratorDALType", new PropertyData(generationData.GenerationStandards.AcceleratorDALType, typeof(string)));
            projectProperties.Add("WebConfigType", new PropertyData("SQL", typeof(string)));

            projectProperties.Add("DbFalseEquivalentDefault",
                new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DbFalseEquivalentDefault, typeof(string)));

            projectProperties.Add("DbTrueEquivalentDefault",
                new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DbTrueEquivalentDefault, typeof(string)));
                
            // Uses a BP-specific Web.config template; the Debug and Release transforms below reuse
            // the same templates as the DAL host.
            _generator.am_CreateProjectItem(_BPServiceHostProject, "Web.config", "NORSAVAN.System.BPServiceHost.WebConfig.t4", projectProperties,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy);

            _generator.am_CreateProjectItem(_BPServiceHostProject, "Web.Debug.config", "NORSAVAN.System.Web.Debug.config.t4", null,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, "Web.config");

            _generator.am_CreateProjectItem(_BPServiceHostProject, "Web.Release.config", "NORSAVAN.System.Web.Release.config.t4", null,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy, "Web.config");

            // Link ConnectionParms.config from DAL Service Host

            string connectionParmsFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL), "ConnectionParms.config");

            // The path is GetDirectoryName of DALServicePathForSQL joined with the file name. For
            // "Svc\DalHost\" that gives "Svc\DalHost\ConnectionParms.config", while without the
            // trailing separator the last segment would be dropped. The final true argument is
            // passed for this linked item, and the same is done for each environment file below.
            _BPServiceHostProject.am_AddProjectItem("ConnectionParms.config", connectionParmsFilePath, null, AB_BuildAction.Content, null, AB_CopyToOutputDirectory.CopyIfNewer, true);

            // Link Environmental ConnectionParms

            systemEnvironments = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.EnvIDsForDeploymentScripts;

            if (systemEnvironments != null && systemEnvironments.Count() > 0)
            {
                foreach (var env in systemEnvironments)
                {
                    // Each environment file is located with the same directory rule as the default
                    // ConnectionParms.config and added under the same name the DAL host generated
                    // for it.
                    string envParmFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL), string.Format("ConnectionParms.{0}.config", env));

                    var itemName = String.Format("ConnectionParms.{0}.config", env);

                    _BPServiceHostProject.am_AddProjectItem(itemName, envParmFilePath, null, AB_BuildAction.Content, null, AB_CopyToOutputDirectory.CopyIfNewer, true);
                }

            }

            // Add Services.config

            projectProperties.Clear();

            // Carries the system and accelerator BP/DAL addresses and connection types for
            // Services.config.
            projectProperties.Add("SystemBPAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServiceAddress, typeof(string)));
            projectProperties.Add("SystemBPConnectionType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPSystemConnectionType, typeof(string)));
            projectProperties.Add("SystemDALAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServiceAddress, typeof(string)));
            projectProperties.Add("SystemDALConnectionType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALSystemConnectionType, typeof(string)));
            // The default Services.config is rendered for the "Local" environment; the loop below
            // swaps in each configured environment ID.
            projectProperties.Add("EnvironmentID", new PropertyData("Local", typeof(string)));
            projectProperties.Add("A4DNBPAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPAcceleratorWebServiceAddress, typeof(string)));
            projectProperties.Add("A4DNBPConnectionType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPA4DNConnectionType, typeof(string)));
            projectProperties.Add("A4DNDALAddress", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALAcceleratorWebServiceAddress, typeof(string)));
            projectProperties.Add("A4DNDALConnectionType", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALA4DNConnectionType, typeof(string)));

            _generator.am_CreateProjectItem(_BPServiceHostProject, "Services.config", "NORSAVAN.System.ServicesConfig.t4", projectProperties,
                "", AB_BuildAction.Content, AB_CopyToOutputDirectory.CopyIfNewer);

            // Create Environmental Services config

            if (systemEnvironments != null && systemEnvironments.Count() > 0)
            {
                foreach (var env in systemEnvironments)
                {
                    // Same remove-then-add step as for ConnectionParms, because Add would throw on
                    // the existing EnvironmentID. With "Dev" and "Prod" this creates
                    // Services.Dev.config and Services.Prod.config.
                    projectProperties.Remove("EnvironmentID");
                    projectProperties.Add("EnvironmentID", new PropertyData(env, typeof(string)));
                    var itemName = string.Format(@"Services.{0}.config", env);

                    _generator.am_CreateProjectItem(_BPServiceHostProject, itemName, "NORSAVAN.System.ServicesConfig.t4", projectProperties,
                        "", AB_BuildAction.Content, AB_CopyToOutputDirectory.CopyIfNewer);
                }
            }

            // Add reference to QueryResultsNORSAVAN file(s) for Query Feature

            _BPServiceHostProject.am_AddReference(string.Format(@"{0}\{1}",
                            AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorMaintenancePath, "NORSAVAN.QueryViewModel.dll"), AB_ReferenceKind.File);

            // Both query DLLs are referenced as files from AcceleratorMaintenancePath, joined to
            // the DLL name with a literal backslash.
            _BPServiceHostProject.am_AddReference(string.Format(@"{0}\{1}",
                            AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorMaintenancePath, "NORSAVAN.QueryResultsBusinessProcess.dll"), AB_ReferenceKind.File);

            // Create the business process for results of the various queries

            Dictionary<string, PropertyData> projectItemProperties;

            // A separate dictionary, so the project-level projectProperties is left untouched;
            // Language comes from the template type language standard.
            projectItemProperties = new Dictionary<string, PropertyData>
            {
                {"BPNamespace", new PropertyData("NORSAVAN.QueryResultsBusinessProcess", typeof(string))},
                {"BPClassName", new PropertyData("QueryResultsBP", typeof(string))},
                {"Language", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TemplateTypeLanguage, typeof(string))}
            };

            // The item name formats to "QueryResultsBP.svc", placed at the project root as Content
            // and rendered with the QueryResultsBP class and namespace.
            _generator.am_CreateProjectItem(_BPServiceHostProject, string.Format(@"{0}.svc","QueryResultsBP"), "NORSAVAN.Module.BPService.t4", 
                        projectItemProperties, "", AB_BuildAction.Content, AB_CopyToOutputDirectory.DoNotCopy);

            //  Edit service root web.config to add entry for QueryResultsNORSAVAN

            AB_NORSAVANCodeGenerator _BOSCG = new AB_NORSAVANCodeGenerator();

            // Runs after the BP host's Web.config item has been created above. It is the last
            // generation step before the progress report increments ap_ProgressBarCount and sends
            // _stepProgressInfo, including any collected build errors.
            _BOSCG.am_QueryResultsBPToWebConfig();

            // Throw the progress report

            _backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);

        }

    }
}
