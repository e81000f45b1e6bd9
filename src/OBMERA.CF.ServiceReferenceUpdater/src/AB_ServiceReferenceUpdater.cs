/*
 * Regenerates the WCF service proxies in every generated module by starting the business-process
 * (BP) and data-access (DAL) service hosts, deleting each module's old proxy files and creating
 * fresh service references against the running hosts. The generation data is stored in the shared
 * static AB_GenerationDataHolder, and every path and name here is read back from it. Progress goes
 * through the caller's BackgroundWorker, with a counter raised before each report. The hosts are
 * always stopped in a finally block, even if module discovery or startup throws. Per-module
 * failures come back as text in the progress info rather than as exceptions.
 */
using OBMERA.CF.Generator.Core;
using OBMERA.CF.PureTextCodeGenerator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using OBMERA.CF.PureTextCodeGenerator.CodeProvider;

namespace OBMERA.CF.ServiceReferenceUpdater
{
    /// <summary>
    /// Callers should run am_EnrollSteps and am_UpdateReferences on the same generation data, so
    /// that the enrolled steps line up with the reports.
    /// </summary>
    public class AB_ServiceReferenceUpdater
    {
        private BackgroundWorker _backgroundWorker;
        private AB_Project _DALServiceHostProject;
        private AB_Project _BPServiceHostProject;
        /// <summary>
        /// A single instance is reported until the first module finishes. After that it is replaced
        /// with a new one that carries that module's error text.
        /// </summary>
        private AB_GenerationStepProgressInfo _stepProgressInfo = new AB_GenerationStepProgressInfo();
        private AB_ServiceReferenceHandler _serviceReferenceHandler = new AB_ServiceReferenceHandler();

        public AB_ServiceReferenceUpdater(AB_GenerationData generationData)
        {
            // The generation data goes into a static holder, so the most recently constructed
            // updater decides the data that every instance reads.
            AB_GenerationDataHolder.ap_GenerationData = generationData;
        }
        /// <summary>
        /// This counter is not reset, so each call continues from its current value. Every report
        /// increments it first, giving 2 + N reports for N modules.
        /// </summary>
        public int ap_ProgressBarCount { get; set; }
        /// <summary>
        /// UpdateVM needs the BP host and UpdateBP needs the DAL host. That is why they are passed
        /// to _startServiceHosts in that order, matching its (BP, DAL) parameters.
        /// </summary>
        public void am_UpdateReferences(BackgroundWorker backgroundWorker, bool UpdateVM = true, bool UpdateBP = true)
        {
            _backgroundWorker = backgroundWorker;
            backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);

            try
            {
                // Missing host project files throw FileNotFoundException here, and the exception
                // leaves this method after the finally block stops any hosts already started.
                _startServiceHosts(UpdateVM, UpdateBP);
                backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
                foreach (string moduleDir in _GetModulePaths())
                {
                    var result = _updateReference(moduleDir, UpdateVM, UpdateBP);
                    // On success the result is an empty string, so an empty ap_ErrorDescription
                    // means the module was updated without errors.
                    _stepProgressInfo = new AB_GenerationStepProgressInfo { ap_ErrorDescription = result };
                    backgroundWorker.ReportProgress(++ap_ProgressBarCount, _stepProgressInfo);
                }
            }
            finally
            {
                // This runs even when startup or module enumeration throws, so a host started
                // before the failure is not left running.
                _serviceReferenceHandler.am_StopAllServiceHosts();
            }
        }

        /// <summary>
        /// Both hosts' project paths are resolved and loaded before either host is started. A
        /// missing DAL project therefore throws before the BP host has started.
        /// </summary>
        private void _startServiceHosts(bool startBPServiceHost = true, bool startDalServicehost = true)
        { 
            if (startDalServicehost)
            {
                // The first candidate is the SQL DAL service path. The fallback is
                // SystemGenerationPath\<SH name>\<SH name>.csproj.
                var dalShSqlPath = System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.DALServicePathForSQL, $"{AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL}.csproj");
                if (!System.IO.File.Exists(dalShSqlPath))
                {
                    var dalShModulePath = System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, 
                        AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL, $"{AB_GenerationDataHolder.ap_GenerationData.ProjectSHNameForSQL}.csproj");
                    if (System.IO.File.Exists(dalShModulePath))
                    {
                        dalShSqlPath = dalShModulePath;
                    }
                    else
                    {
                        // The message names the first candidate path, not the fallback that was
                        // also checked.
                        throw new FileNotFoundException($"Dal service host does not exist at {dalShSqlPath}");
                    }
                }
                _DALServiceHostProject = new AB_Project(dalShSqlPath);
            }
            if (startBPServiceHost)
            {
                var bpServiceHostPath = AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostPath;
                if (!System.IO.File.Exists(bpServiceHostPath))
                {
                    // This is built by string concatenation with backslashes and uses the
                    // configured project extension rather than a fixed ".csproj".
                    var bpServiceHostPath2 = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath +
                        $"\\{AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName}\\{AB_GenerationDataHolder.ap_GenerationData.ProjectBPServiceHostName}{AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.TemplateTypeProjectExt}";
                    if (System.IO.File.Exists(bpServiceHostPath2))
                    {
                        bpServiceHostPath = bpServiceHostPath2;
                    }
                    else
                    {
                        throw new FileNotFoundException($"BP service host does not exist at {bpServiceHostPath}");
                    }
                }
                _BPServiceHostProject = new AB_Project(bpServiceHostPath);
            }
            if (startBPServiceHost)
            {
                // The BP host is started with true and the DAL host with false below, each on its
                // own port from the generation standards.
                _serviceReferenceHandler.am_StartServiceHost(_BPServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort, true);
            }
            if (startDalServicehost)
            {
                _serviceReferenceHandler.am_StartServiceHost(_DALServiceHostProject, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServicePortForSQL, false);
            }
        }
        /// <summary>
        /// Delete and add run in that order, so the new proxy is created after the old items and
        /// folder are gone. Any exception is turned into message plus stack trace, so one bad
        /// module does not stop the loop in am_UpdateReferences.
        /// </summary>
        private string _updateReference(string moduleDir, bool updateVM = true, bool updateBP = true)
        {
            try
            {
                var moduleName = new DirectoryInfo(moduleDir).Name;
                // The project path is moduleDir\<name>\<name>.csproj, where <name> is the standard
                // with {AssemblyName} replaced by the module folder name. For example, standard
                // "{AssemblyName}.BP" with module folder "Sales" gives
                // moduleDir\Sales.BP\Sales.BP.csproj.
                var bpProject = new AB_Project(System.IO.Path.Combine(moduleDir,
                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPProjectNameStd.Replace("{AssemblyName}", moduleName),
                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPProjectNameStd.Replace("{AssemblyName}", moduleName) + ".csproj"));
                var vmProject = new AB_Project(System.IO.Path.Combine(moduleDir,
                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ViewModelProjectNameStd.Replace("{AssemblyName}", moduleName),
                    AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ViewModelProjectNameStd.Replace("{AssemblyName}", moduleName) + ".csproj"));
                var res = _deleteServiceReference(moduleName, bpProject, vmProject, updateVM, updateBP);
                // A newline is added only when the delete step reported something, so the add
                // result is not prefixed with a blank line.
                if (!string.IsNullOrWhiteSpace(res))
                {
                    res += System.Environment.NewLine;
                }
                res += _addServiceReference(moduleName, bpProject, vmProject, updateVM, updateBP, moduleDir);
                return res;
            }
            catch (Exception exc)
            {
                return exc.Message + System.Environment.NewLine + exc.StackTrace;
            }
        }
        /// <summary>
        /// Project items are removed from the folder entries down to the generated files, and then
        /// the physical ServiceProxy folder is deleted recursively. The first exception skips the
        /// remaining deletions and is returned as text; on success the result is empty.
        /// </summary>
        private string _deleteServiceReference(string moduleName, AB_Project bpProject, AB_Project vmProject, bool deleteVM, bool deleteBP)
        {
            try
            {
                if (deleteBP)
                {
                    bpProject.am_DeleteProjectItem(@"Service References\");
                    bpProject.am_DeleteProjectItem(@"Service References\ServiceProxy\");
                    bpProject.am_DeleteProjectItem(@"Service References\ServiceProxy\Reference.svcmap");
                    bpProject.am_DeleteProjectItem(@"Service References\ServiceProxy\Reference.cs");
                    bpProject.am_DeleteProjectItem($"{moduleName}ServiceProxy.cs");
                    // The directory is built from the project file's folder, so it is removed even
                    // if the project never listed it.
                    if (System.IO.Directory.Exists(bpProject.ap_FileInfo.DirectoryName + @"\Service References\ServiceProxy"))
                    {
                        System.IO.Directory.Delete(bpProject.ap_FileInfo.DirectoryName + @"\Service References\ServiceProxy", true);
                    }
                }
                if (deleteVM)
                {
                    vmProject.am_DeleteProjectItem(@"Service References\");
                    vmProject.am_DeleteProjectItem(@"Service References\ServiceProxy\");
                    vmProject.am_DeleteProjectItem(@"Service References\ServiceProxy\Reference.svcmap");
                    vmProject.am_DeleteProjectItem(@"Service References\ServiceProxy\Reference.cs");                    
                    vmProject.am_DeleteProjectItem($"{moduleName}ServiceProxy.cs");
                    if (System.IO.Directory.Exists(vmProject.ap_FileInfo.DirectoryName + @"\Service References\ServiceProxy"))
                    {
                        System.IO.Directory.Delete(vmProject.ap_FileInfo.DirectoryName + @"\Service References\ServiceProxy", true);
                    }
                }
            }
            catch (Exception exc)
            {
                return exc.Message + System.Environment.NewLine + exc.StackTrace;
            }
            return string.Empty;
        }
        /// <summary>
        /// BP and VM are handled in separate try blocks, so a failure creating the BP proxy still
        /// lets the VM proxy be attempted. Both errors are collected in one string.
        /// </summary>
        private string _addServiceReference(string moduleName, AB_Project bpProject, AB_Project vmProject, bool UpdateVM = true, bool UpdateBP = false, string moduleDir = null)
        {
            AB_GenerationDataEntity moduleEntity = null;
            var result = string.Empty;
            try
            {
                // The module entity is matched by Type "Module" and an AssemblyName equal to the
                // folder name. If none matches, moduleEntity stays null and the dereference below
                // throws inside the try. That error is then recorded in the result.
                moduleEntity = AB_GenerationDataHolder.ap_GenerationData.GenerationDataCollection.Where(entity => entity.Type == "Module" && entity.AssemblyName == moduleName).FirstOrDefault();
                if (UpdateBP)
                {
                    bpProject.am_AddProjectFolder("Service References");
                    bpProject.am_AddProjectFolder(@"Service References\ServiceProxy");
                    // The BP project references the DAL host, using the .svc file named after the
                    // entity's DAL service item class.
                    result += _serviceReferenceHandler.am_CreateServiceRererence(_DALServiceHostProject, bpProject, moduleEntity.DALSVCItemClassName + ".svc", moduleEntity, false, false, moduleDir);
                }                   
            }
            catch (Exception exc)
            {
                result = result + exc.Message + System.Environment.NewLine + exc.StackTrace;
            }
            try
            {
                if (UpdateVM)
                {
                    // The framework references are added only when missing, so repeated runs do
                    // not duplicate them in the project.
                    if (!vmProject.ap_ReferenceAssemblyNames.Contains("System.Runtime.Serialization"))
                    {
                        vmProject.am_AddReference("System.Runtime.Serialization", AB_ReferenceKind.GAC);
                    }
                    if (!vmProject.ap_ReferenceAssemblyNames.Contains("System.ServiceModel"))
                    {
                        vmProject.am_AddReference("System.ServiceModel", AB_ReferenceKind.GAC);
                    }
                    vmProject.am_AddProjectFolder("Service References");
                    vmProject.am_AddProjectFolder(@"Service References\ServiceProxy");
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        result += System.Environment.NewLine;
                    }                   
                    // The view-model project references the BP host rather than the DAL host, and
                    // it is the only call here that passes true as the first flag.
                    result += _serviceReferenceHandler.am_CreateServiceRererence(_BPServiceHostProject, vmProject, moduleEntity.BPSVCItemClassName + ".svc", moduleEntity, true, false, moduleDir);
                }
            }
            catch (Exception exc)
            {
                result = result + exc.Message + System.Environment.NewLine + exc.StackTrace;
            }
            
            return result;
        }
        /// <summary>
        /// Folders whose names start with "_" are skipped in every branch.
        /// </summary>
        private List<string> _GetModulePaths()
        {
            var modulePaths = new List<string>();
            // When a modules folder exists directly under SystemGenerationPath, only its immediate
            // subfolders are used. Otherwise each application root folder is searched.
            if (Directory.Exists(_modulesFolderPath))
            {
                foreach (var item in Directory.GetDirectories(_modulesFolderPath))
                {
                    if (!System.IO.Path.GetFileName(item).StartsWith("_"))
                    {
                        modulePaths.Add(item);
                    }
                }
            }
            else
            {
                // Directory.GetDirectories throws if the application root folder does not exist.
                // That exception reaches am_UpdateReferences or am_EnrollSteps.
                foreach (var rootFolder in Directory.GetDirectories(
                    System.IO.Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
                     AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ApplicationRootFolderNameStd)))
                {
                    var rootFolderDir = System.IO.Path.Combine(rootFolder, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd);
                    if (Directory.Exists(rootFolderDir))
                    {
                        foreach (var item in Directory.GetDirectories(rootFolderDir))
                        {
                            if (!System.IO.Path.GetFileName(item).StartsWith("_"))
                            {
                                try
                                {
                                    modulePaths.Add(item);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    else
                    {
                        // A root folder without a modules subfolder has its own subfolders treated
                        // as modules. Full paths containing "NORSAVAN." or "WPF." are excluded.
                        foreach (var item in Directory.GetDirectories(rootFolder))
                        {
                            if (!System.IO.Path.GetFileName(item).StartsWith("_") && !item.Contains("NORSAVAN.") && !item.Contains("WPF."))
                            {
                                try
                                {
                                    modulePaths.Add(item);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
            }
            return modulePaths;
        }
        /// <summary>
        /// One step is enrolled for starting the hosts and one per module, using the same
        /// _GetModulePaths enumeration that am_UpdateReferences later walks.
        /// </summary>
        public void am_EnrollSteps(ObservableCollection<AB_GenerationStepsEntity> generationStepsCollection)
        {
            generationStepsCollection.Add(new AB_GenerationStepsEntity(nameof(ENU_StepRole.NORSAVAN), $"Starting Service Hosts", 0));
            foreach (var moduleDir in _GetModulePaths())
            {
                generationStepsCollection.Add(new AB_GenerationStepsEntity(nameof(ENU_StepRole.NORSAVAN), $"Recreate Service Proxy for {new DirectoryInfo(moduleDir).Name}",
                    2));
            }
        }

        /// <summary>
        /// This is recomputed from the shared generation data on each access.
        /// </summary>
        private string _modulesFolderPath => System.IO.Path.Combine(
            AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath,
            AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ModulesSolutionFolderNameStd);
    }
}
