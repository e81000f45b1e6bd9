/*
 * Orders the checked solution and project files into layer order and runs them through MSBuild on
 * background workers, repeating failed items in further passes while the error count keeps
 * falling. DisplayInitialFileList must run first to fill the ordered path list; BeginBuild then
 * rebuilds the results, picks solutions or projects, and starts either the clean worker or the
 * build worker. When cleaning ends, every item is reset to Incomplete and BuildRun takes over;
 * each build pass ends by calling BuildRun again, which finishes the run or starts another pass.
 * Both workers share the MSBuild singleton and the pause and cancel flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.BuildTool {
    class WorkOrderManager {
        /// <summary>
        /// The caller must be a Window4, because every progress, status and completion call casts
        /// it to that type.
        /// </summary>
        public WorkOrderManager(DirectoryContent rootDirContent, OperationResults results, List<FileContent> linearFilesCollection, Window caller) {
            this.caller = caller;
            this.results = results;
            this.rootDirContent = rootDirContent;
            this.linearFilesCollection = linearFilesCollection;

            buildWorker.WorkerSupportsCancellation = true;
            buildWorker.WorkerReportsProgress = true;
            buildWorker.DoWork += buildWorker_DoWork;
            buildWorker.ProgressChanged += buildWorker_ProgressChanged;
            buildWorker.RunWorkerCompleted += buildWorker_RunWorkerCompleted;

            cleanWorker.WorkerReportsProgress = true;
            cleanWorker.WorkerSupportsCancellation = true;
            cleanWorker.DoWork += cleanWorker_DoWork;
            cleanWorker.ProgressChanged += cleanWorker_ProgressChanged;
            cleanWorker.RunWorkerCompleted += cleanWorker_RunWorkerCompleted;
        }

        private OperationResults results;
        private DirectoryContent rootDirContent;
        private List<FileContent> linearFilesCollection;
        /// <summary>
        /// Ordered full paths of the checked files, filled by getListofFilestoProcess and reused by
        /// every later BeginBuild.
        /// </summary>
        private List<string> allFilestoBeProcecssed;
        /// <summary>
        /// The results entries chosen for the current run; a later pass only revisits those whose
        /// Status is not Completed.
        /// </summary>
        private List<OperationResult> filesToProcess;
        public BuildBy buildBy;
        public BuildType buildType;
        public BuildConfiguration buildConfiguration;

        #region Manage Order

        /// <summary>
        /// Paths without "\Applications\" in them; buildWorker_DoWork also checks membership here
        /// when deciding whether to build an item.
        /// </summary>
        List<string> systemLevelFiles;

        /// <summary>
        /// Must be called before BeginBuild, which repopulates results from allFilestoBeProcecssed
        /// and would otherwise find it unset.
        /// </summary>
        public void DisplayInitialFileList() {
            getListofFilestoProcess(rootDirContent);
            populateInitialResultsCollection();
        }

        private void getListofFilestoProcess(DirectoryContent rootDirContent) {
            allFilestoBeProcecssed = new List<string>();
            foreach (var item in linearFilesCollection) {
                if (item.cb.IsChecked == true) {
                    allFilestoBeProcecssed.Add(item.fileInfo.FullName);
                }
            }
            // With nothing checked the list is empty, so results will be empty and no file is
            // processed.
            sortFilesToBeProcessed(allFilestoBeProcecssed);
        }

        private void sortFilesToBeProcessed(List<string> allFilestoBeProcecssed) {
            systemLevelFiles = new List<string>();

            //ensure that all system level file are separated into a separate list & removed from the main list
            foreach (var item in allFilestoBeProcecssed) {
                if (!item.Contains("\\Applications\\")) {
                    systemLevelFiles.Add(item);
                }
            }
            foreach (var item in systemLevelFiles) {
                allFilestoBeProcecssed.Remove(item);
            }

            //Add all system level files at the end of the list while also preserving their order.
            foreach (var item in systemLevelFiles) {
                allFilestoBeProcecssed.Add(item);
            }

            // Each compareByType call places paths that contain the keyword ahead of those that
            // don't; if both or neither contain it, the next keyword decides, and string order
            // breaks the final tie. For example, "..\NORSAVAN\A.csproj" against
            // "..\ViewModel\B.csproj": neither contains "Shared", so that gives 0; only the first
            // contains "NORSAVAN", so it gives -1 and A comes first. Only the files ahead of the
            // system level ones are sorted, so these stay last.
            allFilestoBeProcecssed.Sort(0, allFilestoBeProcecssed.Count - systemLevelFiles.Count, Comparer<string>.Create(delegate (string x, string y) {

                int result = compareByType(x, y, "Shared");
                if (result != 0) { return result; }
                result = compareByType(x, y, "NORSAVAN");
                if (result != 0) { return result; }
                result = compareByType(x, y, "DataEntity");
                if (result != 0) { return result; }
                result = compareByType(x, y, "DataMaps");
                if (result != 0) { return result; }
                result = compareByType(x, y, "DataAccessLayer");
                if (result != 0) { return result; }
                result = compareByType(x, y, "BusinessProcess");
                if (result != 0) { return result; }
                result = compareByType(x, y, "ViewModel");
                if (result != 0) { return result; }
                result = compareByType(x, y, "ServiceHost");
                if (result != 0) { return result; }

                return x.CompareTo(y);
            }));
        }

        /// <summary>
        /// Returns -1, 1 or 0 as a comparer result, from a plain substring test on the whole path.
        /// </summary>
        private int compareByType(string x, string y, string type) {
            bool xTest = x.Contains(type);
            bool yTest = y.Contains(type);

            if (xTest && !yTest) { return -1; }
            if (!xTest && yTest) { return 1; }

            return 0;
        }

        private void populateInitialResultsCollection() {
            // Clearing first means any earlier statuses and errors are thrown away, and every item
            // starts again as Incomplete.
            results.Clear();
            foreach (var item in allFilestoBeProcecssed) {
                OperationResult result = new OperationResult();
                result.FileName = item;
                result.Status = ResultStatus.Incomplete;
                // Entries that don't end in ".sln" get a six-space indent, so projects appear
                // beneath their solutions in the list.
                if (!(result.FileNameforReport.EndsWith(".sln"))) {
                    result.Padding = "      ";
                }
                results.Add(result);
            }
        }

        #endregion

        #region Clean Worker

        bool isCleanInProgress = false;
        BackgroundWorker cleanWorker = new BackgroundWorker();

        /// <summary>
        /// Every item is reset to Incomplete, including the ones that cleaned without errors, so
        /// that the build pass that follows picks all of them up.
        /// </summary>
        private void cleanWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            foreach (var item in filesToProcess) {
                item.Status = ResultStatus.Incomplete;
            }
            // BuildRun then starts the first build pass, because inProgress is still false at this
            // point. If cleaning was cancelled, that pass returns at once and the next BuildRun
            // call reports Incomplete.
            isCleanInProgress = false;
            BuildRun();
        }

        private void cleanWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            ((Window4)caller).BuildProgressChanged((OperationResult)e.UserState, e.ProgressPercentage);
        }

        private void cleanWorker_DoWork(object sender, DoWorkEventArgs e) {
            int i = 0;
            // Cleans every selected item, whatever its status. The ProgressPercentage argument is
            // a running item count, not a percentage.
            foreach (var item in filesToProcess) {
                if (CancellationRequested) {
                    return;
                }
                // A pause is honoured before and after each item by polling the flag every 100 ms,
                // so an MSBuild call already running always finishes first.
                if (pauseRequested) {
                    while (pauseRequested) {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                // Both workers use the shared MSBuild manager, so the file and configuration must
                // be set right before each call.
                msBuildManager.FileNameAndDir = item.FileName;
                msBuildManager.Configuration = buildConfiguration;

                item.Status = ResultStatus.InProgress;
                cleanWorker.ReportProgress(++i, item);

                if (!(msBuildManager.Clean())) {
                    item.Status = ResultStatus.CompletedWithErrors;
                    MessageBox.Show(msBuildManager.Error);
                } else {
                    item.Status = ResultStatus.Completed;
                }

                if (pauseRequested) {
                    while (pauseRequested) {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
        }
        #endregion

        #region Build Workers
        private int errorsPrevious = 0;
        private int errorsCurrent = 0;

        #region Begin Build
        /// <summary>
        /// Clears the previous error counts so the stop test in BuildRun starts from a first pass.
        /// </summary>
        public void BeginBuild(BuildConfiguration buildConfiguration, BuildType buildType, BuildBy buildBy) {
            populateInitialResultsCollection();

            errorsPrevious = 0;
            errorsCurrent = 0;

            this.buildConfiguration = buildConfiguration;
            this.buildType = buildType;
            this.buildBy = buildBy;

            filesToProcess = new List<OperationResult>();
            foreach (var item in results) {
                // Only solutions are kept when building by solution, and only .csproj and .vbproj
                // files when building by project; other extensions are never processed.
                if (item.FileName.EndsWith(".sln") && buildBy == BuildBy.Solution) {
                    filesToProcess.Add(item);

                } else if (item.FileName.EndsWith(".csproj") || item.FileName.EndsWith(".vbproj")) {

                    if (buildBy == BuildBy.Project) {
                        filesToProcess.Add(item);
                    }
                }
            }

            if (buildType == BuildType.Rebuild) {
                CleanAll();
            } else {
                BuildRun();
            }
        }
        #endregion

        #region Clean All
        /// <summary>
        /// setMax reads filesToProcess, so this must run after BeginBuild has filled that list.
        /// </summary>
        private void CleanAll() {
            isCleanInProgress = true;
            setMax();
            ((Window4)caller).StatusString = "Cleaning";
            cleanWorker.RunWorkerAsync();
        }
        #endregion

        #region Build Worker
        bool inProgress = false;
        BackgroundWorker buildWorker = new BackgroundWorker();
        MSBuildManager msBuildManager = MSBuildManager.GetInstance();
        public bool ScrollWithCurrentItem = true;
        Window caller;

        /// <summary>
        /// The first call starts a pass. Later calls come from the end of each pass and stop the
        /// run when it was cancelled, when no errors were left, or when the errors matched the last
        /// pass; otherwise the failed items get another pass. For example, 5 errors, then 3, then 3
        /// gives three passes and ends with CompletedWithErrors.
        /// </summary>
        private void BuildRun() {
            if (inProgress == false) {
                inProgress = true;
                setMax();
                buildWorker.RunWorkerAsync();
            } else {
                if (CancellationRequested) {
                    inProgress = false;
                    CancellationRequested = false;
                    ((Window4)caller).BuildCompleted(ResultStatus.Incomplete);

                } else if (errorsCurrent == 0) {
                    inProgress = false;
                    if (errorsCurrent == 0) {
                        ((Window4)caller).BuildCompleted(ResultStatus.Completed);
                    } else {
                        ((Window4)caller).BuildCompleted(ResultStatus.CompletedWithErrors);
                    }

                } else if (errorsPrevious != 0 && errorsCurrent == errorsPrevious) {
                    inProgress = false;
                    if (errorsCurrent == 0) {
                        ((Window4)caller).BuildCompleted(ResultStatus.Completed);
                    } else {
                        ((Window4)caller).BuildCompleted(ResultStatus.CompletedWithErrors);
                    }

                } else if (errorsCurrent != 0 && errorsPrevious == 0 && inProgress == true) {
                    // This is the end of the first pass that had errors: its count becomes the
                    // baseline and only the items that are not Completed are built again.
                    errorsPrevious = errorsCurrent;
                    errorsCurrent = 0;
                    setMax();
                    buildType = BuildType.Build;
                    buildWorker.RunWorkerAsync();

                } else if (errorsCurrent < errorsPrevious) {
                    // The errors fell since the last pass, so the new count becomes the baseline
                    // for the next comparison.
                    errorsPrevious = errorsCurrent;
                    errorsCurrent = 0;
                    setMax();
                    buildType = BuildType.Build;
                    buildWorker.RunWorkerAsync();

                } else {
                    // Reached when a later pass has more errors than the one before it.
                    throw new Exception("Faulty logic in multiple build runs");
                }
            }
        }

        private void buildWorker_DoWork(object sender, DoWorkEventArgs e) {
            int i = 0;

            // Items already Completed are skipped, so passes after the first touch only the failed
            // or unfinished items.
            foreach (var item in filesToProcess.Where(x => x.Status != ResultStatus.Completed)) {
                if (CancellationRequested) {
                    return;
                }
                if (pauseRequested) {
                    while (pauseRequested) {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                msBuildManager.FileNameAndDir = item.FileName;
                msBuildManager.Configuration = buildConfiguration;

                // && binds tighter than ||; since Completed items are already filtered out, the
                // system-level clause only affects items left InProgress, and only when the
                // selection is not made up entirely of system-level items of the chosen kind.
                if (item.Status == ResultStatus.CompletedWithErrors || item.Status == ResultStatus.Incomplete
                    || systemLevelFiles.Contains(item.FileName) && filesToProcess.Count != getOnlyProjectsOrSulutions(systemLevelFiles, buildBy).Count) {

                    // The report happens before i++, so the first item is reported with 0.
                    buildWorker.ReportProgress(i, item);
                    ((Window4)caller).StatusString = setStatusBarContent(item.FileNameforReport);

                    item.Status = ResultStatus.InProgress;
                    if (buildType == BuildType.Build) {
                        if (!(msBuildManager.Build())) {
                            item.Status = ResultStatus.CompletedWithErrors;
                            item.Error = msBuildManager.Error;
                            // errorsCurrent counts the failures in this pass only; BuildRun
                            // compares it with errorsPrevious to decide whether to run again.
                            errorsCurrent++;
                        } else {
                            item.Status = ResultStatus.Completed;
                        }
                    } else if (!(msBuildManager.Build())) {
                        item.Status = ResultStatus.CompletedWithErrors;
                        item.Error = msBuildManager.Error;
                        errorsCurrent++;
                    } else {
                        item.Status = ResultStatus.Completed;
                    }
                    i++;
                    if (pauseRequested) {
                        while (pauseRequested) {
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                }
            }
        }

        private void buildWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            ((Window4)caller).BuildProgressChanged((OperationResult)e.UserState, e.ProgressPercentage);
        }

        private void buildWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            BuildRun();
        }

        /// <summary>
        /// Keeps the paths that match the build mode by extension: .csproj or .vbproj for Project,
        /// .sln otherwise.
        /// </summary>
        private List<string> getOnlyProjectsOrSulutions(List<String> files, BuildBy buildBy) {
            List<string> sorted = new List<string>();
            if (buildBy == BuildBy.Project) {
                foreach (var item in files) {
                    if (item.EndsWith(".csproj") || item.EndsWith(".vbproj")) {
                        sorted.Add(item);
                    }
                }
            } else {
                foreach (var item in files) {
                    if (item.EndsWith(".sln")) {
                        sorted.Add(item);
                    }
                }
            }
            return sorted;
        }

        /// <summary>
        /// Gives "Ready" for an empty name; otherwise, for example, "Now building: X . . ." when
        /// buildType is Build.
        /// </summary>
        private string setStatusBarContent(string fileName) {
            if (string.IsNullOrEmpty(fileName)) { return "Ready"; }

            StringBuilder sb = new StringBuilder();
            sb.Append("Now ");
            if (buildType == BuildType.Build) {
                sb.Append("building: ");
            } else {
                sb.Append("rebuilding: ");
            }
            sb.AppendFormat("{0} . . .", fileName);
            return sb.ToString();
        }
        #endregion

        #region Pause
        bool pauseRequested = false;

        /// <summary>
        /// The request is ignored unless a build or a clean is running; clearing it lets the
        /// polling loops in the workers carry on.
        /// </summary>
        public void ChangePauseStatus(bool pauseStatus) {
            if (inProgress | isCleanInProgress) {
                pauseRequested = pauseStatus;
            }
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Both workers read this before each item and return early when it is set; BuildRun clears
        /// it once it has reported Incomplete.
        /// </summary>
        public bool CancellationRequested = false;
        #endregion

        #endregion

        /// <summary>
        /// The progress maximum is the number of items still Incomplete or CompletedWithErrors, so
        /// a later pass counts only what it will build again.
        /// </summary>
        private void setMax() {
            int max = 0;
            foreach (var item in filesToProcess) {
                if (item.Status == ResultStatus.Incomplete || item.Status == ResultStatus.CompletedWithErrors) {
                    max++;
                }
            }
            ((Window4)caller).SetProgressMax(max);
        }
    }
}
