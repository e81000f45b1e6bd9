/*
 * Lets a user pick a solution folder and one of the installed version folders, checks in the
 * background which `.csproj` files need their references or layout changed, and then rewrites
 * those references. The update also refreshes the reference file, updates code for the chosen
 * version and deletes matching DLLs under the solution's `bin` folder. The constructor reads the
 * install root, fills the version combo box and restores saved settings. Choosing a version fills
 * `CoreDlls` and `SilverlightDlls`. Setting `SolutionToUpgrade` finds the build script and
 * configuration, then starts `loadWorker`, which fills `_Manipulators` and
 * `_NeedsFullRereference`. `updateWorker` later reads those shared lists and, when it finishes,
 * triggers a fresh analysis and runs the build script.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using OBMERA.AcceleratorReference.BP;
using OBMERA.AcceleratorRereferenceUtility.Properties;
using OBMERA.Core.WPF.Base;
using OBMERA.CF.RefactorTool;
using Microsoft.Win32;
using OBMERA.Core.NORSAVAN.DataController;
using System.Xml.Linq;

#endregion

namespace OBMERA.AcceleratorRereferenceUtility
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Members
        /// <summary>
        /// DLL files from the selected version's `Core\DotNet` folder whose names start with
        /// NORSAVAN or OBMERA. Maintenance DLLs are added when no core file has the same name and
        /// the name starts with NORSAVAN, OBMERA or WPF. The list is rebuilt on every version
        /// selection and read by both workers.
        /// </summary>
        private List<FileInfo> CoreDlls;
        /// <summary>
        /// DLL files from the selected version's `Core\Silverlight` folder, filtered by the same
        /// name prefixes. Used for projects that `am_IsSilverLight` reports as such.
        /// </summary>
        private List<FileInfo> SilverlightDlls;
        /// <summary>
        /// Caps how many recent projects are persisted in `_SaveSettings`; the in-memory list can
        /// grow beyond it while the window is open.
        /// </summary>
        private const int NumOfRecentProjects = 5;
        /// <summary>
        /// Full path of the folder behind the selected combo entry, for example `...\v4_2`. The DLL
        /// lists and the folders passed to `am_UpdateReferenceFile` are all built from it.
        /// </summary>
        private static string _AcceleratorVersionPath;
        /// <summary>
        /// Set when an update finishes, so the next analysis skips the "only the references file"
        /// message once; that analysis completion then resets it.
        /// </summary>
        private bool _postRereferenceAnalysis;
        /// <summary>
        /// Holds one `AB_CsprojManipulator` per `.csproj` after analysis. The update worker may
        /// clear these and always appends one `AB_ConfigManipulator` per `.config` file.
        /// </summary>
        private List<IAB_Manipulator> _Manipulators = new List<IAB_Manipulator>();
        /// <summary>
        /// Full paths of projects that reference available DLLs and need either a reference or a
        /// layout update. Its count chooses which message analysis and update completion show.
        /// </summary>
        private List<string> _NeedsFullRereference = new List<string>();
        private String _CurrentVersion;
        #endregion

        #region Dependecy Properties
        /// <summary>
        /// False until an analysis returns "Y". It is reset to false whenever an analysis or an
        /// update starts.
        /// </summary>
        public bool CanUpdate
        {
            get { return (bool)GetValue(CanUpdateProperty); }
            set { SetValue(CanUpdateProperty, value); }
        }
        public static readonly DependencyProperty CanUpdateProperty = DependencyProperty.Register("CanUpdate", typeof(bool), typeof(MainWindow), new PropertyMetadata(false));


        /// <summary>
        /// Cleared while the update worker runs and restored in its completion handler.
        /// </summary>
        public bool IsControlsEnabled
        {
            get { return (bool)GetValue(IsControlsEnabledProperty); }
            set { SetValue(IsControlsEnabledProperty, value); }
        }
        public static readonly DependencyProperty IsControlsEnabledProperty = DependencyProperty.Register("IsControlsEnabled", typeof(bool), typeof(MainWindow), new PropertyMetadata(true));


        /// <summary>
        /// False while the "(No Installed Versions Found)" placeholder, whose folder is null, is
        /// selected.
        /// </summary>
        public bool CanSelectNewFolder
        {
            get { return (bool)GetValue(CanSelectNewFolderProperty); }
            set { SetValue(CanSelectNewFolderProperty, value); }
        }
        public static readonly DependencyProperty CanSelectNewFolderProperty = DependencyProperty.Register("CanSelectNewFolder", typeof(bool), typeof(MainWindow), new PropertyMetadata(true));


        /// <summary>
        /// Root folder of the solution to process. Every change, including the one restored from
        /// settings in the constructor, runs `_OnSolutionToUpgradeChanged`.
        /// </summary>
        public string SolutionToUpgrade
        {
            get { return (String)GetValue(SolutionToUpgradeProperty); }
            set { SetValue(SolutionToUpgradeProperty, value); }
        }
        public static readonly DependencyProperty SolutionToUpgradeProperty = DependencyProperty.Register("SolutionToUpgrade", typeof(string), typeof(MainWindow), new PropertyMetadata(null, SolutionToUpgrade_DependencyPropertyChanged));

        /// <summary>
        /// Static callback required by the dependency-property system; it forwards the change to
        /// the owning window instance.
        /// </summary>
        private static void SolutionToUpgrade_DependencyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MainWindow)
            {
                (sender as MainWindow)._OnSolutionToUpgradeChanged();
            }
        }

        /// <summary>
        /// Newest first, because new paths are inserted at index 0; `_SaveSettings` keeps only the
        /// first `NumOfRecentProjects`.
        /// </summary>
        public ObservableCollection<string> RecentProjects
        {
            get { return (ObservableCollection<String>)GetValue(RecentProjectsProperty); }
            set { SetValue(RecentProjectsProperty, value); }
        }
        public static readonly DependencyProperty RecentProjectsProperty = DependencyProperty.Register("RecentProjects", typeof(ObservableCollection<string>), typeof(MainWindow), new PropertyMetadata(null));


        /// <summary>
        /// Batch file started after a completed update, provided it still exists.
        /// </summary>
        public string BuildScriptPath
        {
            get { return (string)GetValue(BuildScriptPathProperty); }
            set { SetValue(BuildScriptPathProperty, value); }
        }
        public static readonly DependencyProperty BuildScriptPathProperty = DependencyProperty.Register("BuildScriptPath", typeof(String), typeof(MainWindow), new PropertyMetadata(null));


        /// <summary>
        /// Set only by the second constructor; the update button refuses to run while it is empty.
        /// </summary>
        public string StandardsConfigurationPath
        {
            get { return (string)GetValue(StandardsConfigurationPathProperty); }
            set { SetValue(StandardsConfigurationPathProperty, value); }
        }
        public static readonly DependencyProperty StandardsConfigurationPathProperty = DependencyProperty.Register("StandardsConfigurationPath", typeof(String), typeof(MainWindow), new PropertyMetadata(null));


        public string SystemConfigurationPath
        {
            get { return (string)GetValue(SystemConfigurationPathProperty); }
            set { SetValue(SystemConfigurationPathProperty, value); }
        }
        public static readonly DependencyProperty SystemConfigurationPathProperty = DependencyProperty.Register("SystemConfigurationPath", typeof(String), typeof(MainWindow), new PropertyMetadata(null, SystemConfigurationPath_DependencyPropertyChanged));

        private static void SystemConfigurationPath_DependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MainWindow).OnSystemConfigurationPathChanged();
        }

        protected void OnSystemConfigurationPathChanged()
        {

        }


        /// <summary>
        /// Install root read from the registry; its subfolders are listed as selectable versions.
        /// </summary>
        public string AcceleratorPath
        {
            get { return (string)GetValue(AcceleratorPathProperty); }
            set { SetValue(AcceleratorPathProperty, value); }
        }
        public static readonly DependencyProperty AcceleratorPathProperty = DependencyProperty.Register("AcceleratorPath", typeof(String), typeof(MainWindow), new PropertyMetadata(null));

        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Order matters here: `AcceleratorPath` must be set before the scan. The scan selects
        /// index 0, which fills the DLL lists, before saved settings set `SolutionToUpgrade` and
        /// start the first analysis that reads those lists.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // Makes the window its own binding source, so the XAML binds directly to the
            // dependency properties declared above.
            DataContext = this;

            // Populate paths
            RecentProjects = new ObservableCollection<String>();
            // `RecentProjects` is created just before this because restoring `SolutionToUpgrade`
            // inserts into it.
            AcceleratorPath = _GetAcceleratorPath();

            // Hookup events
            Closing += OnClosing;

            // Load saved settings
            _ScanAcceleratorFolder();
            // Runs after the scan so a version is already selected when the restored solution path
            // triggers analysis.
            _LoadSavedSettings();
        }

        /// <summary>
        /// Runs the default constructor first, then sets the configuration paths. A null
        /// `systemConfiguration` therefore clears any system configuration path restored from
        /// settings or discovered in the solution.
        /// </summary>
        public MainWindow(string standardsConfiguration, string systemConfiguration = null) : this()
        {
            StandardsConfigurationPath = standardsConfiguration;
            SystemConfigurationPath = systemConfiguration;
        }

        /// <summary>
        /// Reads the "Path" value of a fixed registry key; when `Registry.GetValue` yields null, a
        /// fixed Program Files folder is used instead.
        /// </summary>
        private static string _GetAcceleratorPath()
        {
            object path = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Surround Technologies LLC\Accelerator For .Net\", "Path", null);
            return path == null ? @"C:\Program Files\Accelerator For .Net" : path.ToString();
        }

        /// <summary>
        /// Loads saved application user settings
        /// </summary>
        private void _LoadSavedSettings()
        {
            // The saved collection may be null or empty, in which case the recent list stays
            // empty.
            if (Settings.Default.RecentProjects != null && Settings.Default.RecentProjects.Count > 0)
            {
                foreach (String proj in Settings.Default.RecentProjects)
                {
                    RecentProjects.Add(proj);
                }
            }
            // The solution path is restored first, and its change handler may find a build script
            // and configuration. The two assignments that follow then replace those with the saved
            // values.
            SolutionToUpgrade = Settings.Default.LastSelectedProject;
            BuildScriptPath = Settings.Default.LastBuildScriptPath;
            SystemConfigurationPath = Settings.Default.LastSystemConfigurationPath;
        }

        /// <summary>
        /// Saves appliction-level user settings
        /// </summary>
        private void _SaveSettings()
        {
            // Update recent projects
            StringCollection recent = new StringCollection();
            // `Take` keeps the five newest entries, since new projects are inserted at the front;
            // for example, seven entries persist as the first five.
            recent.AddRange(RecentProjects.Take(NumOfRecentProjects).ToArray());
            Settings.Default.RecentProjects = recent;
            Settings.Default.LastSelectedProject = SolutionToUpgrade;
            Settings.Default.LastBuildScriptPath = BuildScriptPath;
            Settings.Default.LastSystemConfigurationPath = SystemConfigurationPath;
            Settings.Default.Save();
        }
        #endregion

        #region Placeholder Text Methods
        /// <summary>
        /// Acts only on a non-blank path to an existing directory, and any exception is swallowed.
        /// Analysis starts regardless, so a bad path still ends with the worker reporting "Invalid
        /// path!".
        /// </summary>
        private void _OnSolutionToUpgradeChanged()
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(SolutionToUpgrade) && new DirectoryInfo(SolutionToUpgrade).Exists)
                {
                    if (!RecentProjects.Contains(SolutionToUpgrade))
                    {
                        RecentProjects.Insert(0, SolutionToUpgrade);
                    }
                    Settings.Default.LastSelectedProject = SolutionToUpgrade;
                    Settings.Default.Save();

                    // The solution name is the last path segment, so `C:\Src\Shop` leads to
                    // `C:\Src\Shop\BuildScripts\Shop_msbuild.bat`.
                    String solutionName = SolutionToUpgrade.Split('\\').Last();
                    String buildScriptPath = SolutionToUpgrade + @"\BuildScripts\" + solutionName + "_msbuild.bat";
                    if (File.Exists(buildScriptPath))
                    {
                        BuildScriptPath = buildScriptPath;
                    }
                    else
                    {
                        BuildScriptPath = null;
                    }

                    // try to find the generation configuration (@GenerationInfo\*GenerationConfiguration.xml)
                    var systemConfigurationFiles = Directory.Exists(SolutionToUpgrade + @"\@GenerationInfo\") ? Directory.GetFiles(SolutionToUpgrade + @"\@GenerationInfo\", "*GenerationConfiguration.xml") : null;
                    if (systemConfigurationFiles != null && systemConfigurationFiles.Any())
                    {
                        SystemConfigurationPath = systemConfigurationFiles.First();

                    }
                    else
                    {
                        SystemConfigurationPath = null;
                    }
                }
            }
            catch (Exception)
            {
            }

            _AnalyzeSolutionFolder();
        }

        /// <summary>
        /// Finds accelerator versions and populates the combo box
        /// </summary>
        private void _ScanAcceleratorFolder()
        {
            // Keyed by display text, so two folders reporting the same version appear only once;
            // the value is the folder, or null for the placeholder entry.
            Dictionary<string, DirectoryInfo> directories = new Dictionary<string, DirectoryInfo>();
            DirectoryInfo di = new DirectoryInfo(AcceleratorPath);
            if (di.Exists)
            {
                // Folders are visited in descending name order, so the entry at index 0, selected
                // below, is the first one in that order.
                foreach (DirectoryInfo folder in di.GetDirectories().OrderByDescending(d => d.Name))
                {
                    // The "Master" folder is labelled with the file version of its core base DLL;
                    // when that cannot be read, the folder is skipped silently.
                    if (folder.Name == "Master")
                    {
                        try
                        {
                            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(folder.FullName, "Core\\DotNet\\OBMERA.Core.NORSAVAN.Base.dll"));
                            directories.Add(String.Format("Accelerator Master (Version {0})", versionInfo.FileVersion.Replace('_', '.')), folder);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (Regex.Match(folder.Name, @"(?<=v)\d+_\d+").Success)
                    {
                        try
                        {
                            // Only folders whose names contain "v" followed by digits, an
                            // underscore and digits qualify, such as `v4_2`. The label comes from
                            // the DLL file version with underscores turned into dots, not from the
                            // folder name.
                            string path = Path.Combine(folder.FullName, "Core\\DotNet\\OBMERA.Core.NORSAVAN.Base.dll");
                            if (File.Exists(path))
                            {
                                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(path);
                                string itemName = String.Format("Accelerator Version {0}", versionInfo.FileVersion.Replace('_', '.'));
                                // A later folder with the same file version is ignored, so the
                                // first one visited keeps the entry.
                                if (!directories.ContainsKey(itemName))
                                    directories.Add(itemName, folder);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // The placeholder keeps the combo box from being empty; its null folder makes the
                // selection handler disable folder selection.
                if (directories.Count == 0)
                {
                    directories.Add("(No Installed Versions Found)", null);
                }

                versionsComboBox.ItemsSource = directories;
                versionsComboBox.DisplayMemberPath = "Key";
                // The handler is attached before `SelectedIndex` is set, so selecting index 0 runs
                // it at once and fills the DLL lists.
                versionsComboBox.SelectionChanged += VersionsComboBoxOnSelectionChanged;
                versionsComboBox.SelectedIndex = 0;
            }
            else
            {
                // When the install root is missing, the combo box gets no items and the DLL lists
                // stay unset.
                MessageBox.Show("Cannot find " + di.FullName);
            }
        }

        private void VersionsComboBoxOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            // Items are `KeyValuePair` entries because `ItemsSource` is the dictionary built in
            // `_ScanAcceleratorFolder`.
            KeyValuePair<String, DirectoryInfo> item = (KeyValuePair<String, DirectoryInfo>)versionsComboBox.SelectedItem;
            if (item.Value == null)
            {
                CanSelectNewFolder = false;
                return;
            }
            CanSelectNewFolder = true;
            _AcceleratorVersionPath = item.Value.FullName;

            // Selecting a version only rebuilds these lists; it does not start a new analysis.
            CoreDlls = AB_CsprojHelper.am_GetFiles(_AcceleratorVersionPath + @"\Core\DotNet", false, ".dll").Where(o => o.Name.StartsWith("NORSAVAN") || o.Name.StartsWith("OBMERA")).ToList();
            // The `CoreDlls.All` check drops Maintenance DLLs whose file names already came from
            // `Core\DotNet`, so the Core copy wins.
            CoreDlls.AddRange(AB_CsprojHelper.am_GetFiles(_AcceleratorVersionPath + @"\Maintenance", false, ".dll").Where(o => CoreDlls.All(p => p.Name != o.Name) && (o.Name.StartsWith("NORSAVAN") || o.Name.StartsWith("OBMERA") || o.Name.StartsWith("WPF"))).ToList());
            SilverlightDlls = AB_CsprojHelper.am_GetFiles(_AcceleratorVersionPath + @"\Core\Silverlight", false, ".dll").Where(o => o.Name.StartsWith("NORSAVAN") || o.Name.StartsWith("OBMERA")).ToList();
        }

        /// <summary>
        /// Uses the WinForms folder dialog and checks its result by name; assigning the path
        /// triggers the whole change handler and a new analysis.
        /// </summary>
        private void solutionsBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog().ToString() == "OK")
            {
                SolutionToUpgrade = dialog.SelectedPath;
            }
        }
        
        /// <summary>
        /// Created lazily on first analysis and reused afterwards.
        /// </summary>
        private BackgroundWorker loadWorker;
        /// <summary>
        /// Records a request that arrived while analysis was running. Completion then discards the
        /// stale result and starts once more, so many quick changes collapse into a single rerun.
        /// </summary>
        private bool _analyzeAgain;

        private void _AnalyzeSolutionFolder()
        {
            if (loadWorker == null)
            {
                loadWorker = new BackgroundWorker();
                loadWorker.DoWork += LoadWorkerOnDoWork;
                loadWorker.RunWorkerCompleted += LoadWorkerOnRunWorkerCompleted;
            }
            if (loadWorker.IsBusy)
            {
                _analyzeAgain = true;
                return;
            }

            // The UI is marked busy and `CanUpdate` cleared until the result arrives.
            errorLabel.Text = "Analyzing...";
            CanUpdate = false;
            progressBar1.IsIndeterminate = true;
            // The path is passed as the worker argument because dependency properties may only be
            // read on the UI thread.
            loadWorker.RunWorkerAsync(SolutionToUpgrade);
        }

        /// <summary>
        /// Text shown after analysis, either a version or an error message; it is handed to the
        /// update worker as its fourth argument.
        /// </summary>
        public string CurrentVersion
        {
            get { return _CurrentVersion; }
            set { _CurrentVersion = value; }
        }

        /// <summary>
        /// The result is a two-element string array: "Y" or "N", followed by the version or an
        /// error text.
        /// </summary>
        private void LoadWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            if (_analyzeAgain)
            {
                _analyzeAgain = false;
                _AnalyzeSolutionFolder();
                return;
            }
            var results = (String[])runWorkerCompletedEventArgs.Result;
            // The second element is shown and also stored as `CurrentVersion`, even when it is an
            // error text.
            errorLabel.Text = results[1];
            CurrentVersion = results[1];
            CanUpdate = results[0] == "Y";
            if (CanUpdate)
            {
                // When projects need changes, their paths are listed in the log so they can be
                // prepared before updating.
                if (_NeedsFullRereference.Count > 0)
                {
                    StringBuilder log = new StringBuilder();
                    foreach (var item in _NeedsFullRereference)
                    {
                        log.AppendLine(item);
                    }
                    Log.Text = log.ToString();
                    MessageBox.Show(string.Format("{0} project need to be updated. If you are using a source control provider that requires locking (i.e. TFS), please check out the projects listed before proceeding.", _NeedsFullRereference.Count));
                }
                else
                {
                    Log.Text = "";
                    // Skipped once after an update, because that analysis runs only to refresh the
                    // state.
                    if (!_postRereferenceAnalysis)
                    {
                        MessageBox.Show(string.Format("Project files are up to date and only the references file ({0}) needs to be updated. If you are using a source control provider that requires locking (i.e. TFS), please check out the references file before proceeding.", AB_RefenceFile.ap_FileName));
                    }
                    _postRereferenceAnalysis = false;
                }
            }
            progressBar1.IsIndeterminate = false;
        }

        /// <summary>
        /// Runs on a background thread and rebuilds `_Manipulators` and `_NeedsFullRereference`
        /// from scratch. Any exception, including one caused by unset DLL lists, ends with "N" and
        /// "Invalid path!".
        /// </summary>
        private void LoadWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            try
            {
                string solutionRootPath = doWorkEventArgs.Argument.ToString();
                if (new DirectoryInfo(solutionRootPath).Exists)
                {
                    _Manipulators.Clear();
                    _Manipulators.AddRange(AB_CsprojHelper.am_GetFiles(solutionRootPath, true, ".csproj").Select(x => new AB_CsprojManipulator(x)).ToList());
                    _NeedsFullRereference.Clear();
                    
                    Dictionary<FileVersionInfo, String> AvailableDLLs = new Dictionary<FileVersionInfo, String>();
                    CoreDlls.ForEach(o =>
                    {
                        try
                        {
                            AvailableDLLs.Add(FileVersionInfo.GetVersionInfo(o.FullName), AssemblyName.GetAssemblyName(o.FullName).FullName);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    });

                    SilverlightDlls.ForEach(o =>
                    {
                        try
                        {
                            AvailableDLLs.Add(FileVersionInfo.GetVersionInfo(o.FullName), AssemblyName.GetAssemblyName(o.FullName).FullName);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    });

                    // Only projects that reference at least one available DLL are classified. A
                    // project needing new references is also flagged for a project update, so
                    // either flag places it in the list.
                    _Manipulators.ForEach(o =>
                        {
                            var csproj = o as AB_CsprojManipulator;
                            if (csproj != null && csproj.am_HasOBMERAReferences(AvailableDLLs))
                            {
                                csproj.ap_NeedsReference = csproj.am_NeedsReference(AvailableDLLs);
                                csproj.ap_NeedsProjectUpdate = csproj.am_NeedsProjectLayoutUpdate() || csproj.ap_NeedsReference;
                                if (csproj.ap_NeedsReference || csproj.ap_NeedsProjectUpdate)
                                {
                                    _NeedsFullRereference.Add(o.ap_File.FullName);
                                }
                            }
                        });

                   
                    // The version comes from the reference file when it has one. Otherwise it
                    // falls back to the reference element of the core base assembly.
                    String referenceFileVersion = AB_RefenceFile.am_GetVersion(solutionRootPath);
                    if (!String.IsNullOrEmpty(referenceFileVersion))
                    {
                        doWorkEventArgs.Result = new[] { "Y", referenceFileVersion };
                    }
                    else
                    {

                        // `Find` returns the first project that references the base assembly. The
                        // cast holds because at this point the list contains only `.csproj`
                        // manipulators.
                        AB_CsprojManipulator coreReference = (AB_CsprojManipulator) _Manipulators.Find(x => x.am_ContainsReference("OBMERA.Core.NORSAVAN.Base"));
                        if (coreReference != null)
                        {
                            XElement reference = coreReference.am_GetReference("OBMERA.Core.NORSAVAN.Base");
                            Match match = Regex.Match(reference != null ? reference.ToString() : "", @"(?<=Version=)[^\s|,]+");
                            if (match.Success)
                            {
                                doWorkEventArgs.Result = new[] { "Y", match.Value };
                            }
                            else
                            {
                                // A reference without a readable version still allows the update.
                                doWorkEventArgs.Result = new [] { "Y", "Undetermined Version"};
                            }
                        }
                        else
                        {
                            // No project references the base assembly, so the update stays
                            // disabled.
                            doWorkEventArgs.Result = new[] { "N", "No projects found!" };
                        }
                    }
                }
                else
                {
                    doWorkEventArgs.Result = new[] { "N", "Invalid path!" };
                }
            }
            catch
            {
                doWorkEventArgs.Result = new[] { "N", "Invalid path!" };
            }
        }

        /// <summary>
        /// Updates all CSProj files in the solution with new references to Accelerator
        /// </summary>
        private void updateButton_Click(object sender, RoutedEventArgs e)
        {
            // The first missing required value stops the update with its own message.
            if (string.IsNullOrWhiteSpace(SolutionToUpgrade))
            {
                MessageBox.Show("Solution to Upgrade is required");
                return;
            }

            if (string.IsNullOrWhiteSpace(StandardsConfigurationPath))
            {
                MessageBox.Show("Standards Configuration Path is required");
                return;
            }

            if (string.IsNullOrWhiteSpace(SystemConfigurationPath))
            {
                MessageBox.Show("System Configuration Path is required");
                return;
            }

            // Created lazily, with progress reporting enabled, and reused for later updates.
            if (updateWorker == null)
            {
                updateWorker = new BackgroundWorker();
                updateWorker.DoWork += _UpdateBgWorkerOnDoWork;
                updateWorker.RunWorkerCompleted += _UpdateBgWorkerOnRunWorkerCompleted;
                updateWorker.ProgressChanged += _UpdateBgWorkerOnProgressChanged;
                updateWorker.WorkerReportsProgress = true;
            }

            CanUpdate = false;
            IsControlsEnabled = false;
            // Values are captured on the UI thread; the array order must match the indexes read in
            // `_UpdateBgWorkerOnDoWork`.
            updateWorker.RunWorkerAsync(new object[]
            {
                SolutionToUpgrade,
                StandardsConfigurationPath,
                SystemConfigurationPath,
                CurrentVersion
            });
        }

        private void _UpdateBgWorkerOnProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
        {
            progressBar1.Value = progressChangedEventArgs.ProgressPercentage;
        }

        /// <summary>
        /// `Result` is read only when `Error` is null, since reading it after a failed run throws.
        /// A failed run therefore shows no message but still resets the UI.
        /// </summary>
        private void _UpdateBgWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            UpdateCompleteArgs completeArgs = runWorkerCompletedEventArgs.Error == null ? runWorkerCompletedEventArgs.Result as UpdateCompleteArgs : null;
            progressBar1.Value = 100;
            if (completeArgs != null)
            {
                // Error messages take precedence over warnings, which take precedence over the
                // summary counts.
                if (completeArgs.ErrorMessages != null && completeArgs.ErrorMessages.Any())
                {
                    new AB_MessagePopup().am_ShowMessages(completeArgs.ErrorMessages, 0);
                }
                else if (completeArgs.Warnings != null && completeArgs.Warnings.Any())
                {
                    List<AB_Message> warnings = completeArgs.Warnings.Select(x => new AB_Message(x.ToString())).ToList();
                    new AB_MessagePopup().am_ShowMessages(warnings, 0);
                }
                else if (_NeedsFullRereference.Count > 0)
                {
                    MessageBox.Show("Update complete! (" + completeArgs.ReferencesUpdated + " references updated across " + completeArgs.ProjectsUpdated + " projects)");
                }
                else
                {
                    MessageBox.Show("Update complete!");
                }
            }

            // Resets the UI and re-analyzes with the flag set. The build script starts right away,
            // while that analysis still runs in the background.
            progressBar1.Value = 0;
            IsControlsEnabled = true;
            _postRereferenceAnalysis = true;
            _AnalyzeSolutionFolder();
            if (!String.IsNullOrWhiteSpace(BuildScriptPath) && File.Exists(BuildScriptPath))
            {
                Process.Start(BuildScriptPath);
            }
        }

        /// <summary>
        /// Steps in order: version-specific code update, reference-file update, choice of files to
        /// process, DLL maps, then per-file reference rewriting with progress, and finally the bin
        /// cleanup.
        /// </summary>
        private void _UpdateBgWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            int csProjCount = 0;
            int refCount = 0;
            object[] args = doWorkEventArgs.Argument as object[];
            String solutionRootPath = args[0] as String;
            String standardsConfigurationPath = args[1] as String;
            String systemConfigurationPath = args[2] as String;
            String acceleratorVersion = args[3] as String;
            List<AB_Message> warnings = null;

            // `crVersion` is the file version of the base DLL in the selected version; the version
            // counts as Master when that DLL's path contains "Master".
            FileInfo renameInfo = CoreDlls.FirstOrDefault(dll => dll.Name == "OBMERA.Core.NORSAVAN.Base.dll");
            bool isMaster = renameInfo.FullName.Contains("Master");
            String crVersion = FileVersionInfo.GetVersionInfo(renameInfo.FullName).FileVersion;
            var renameArgs = new RefactorToolVM().UpdateCodeForVersion(standardsConfigurationPath, systemConfigurationPath,  crVersion, acceleratorVersion, isMaster);

            // A failed code update does not stop the rest; its messages become the error messages
            // shown at the end.
            if (!renameArgs.ap_IsSuccess)
            {
                warnings = renameArgs.ap_Messages;
            }

            // Receives the new version plus the Core, Silverlight, Maintenance, Wizards and
            // JobMonitor folders under the selected version.
            AB_RefenceFile.am_UpdateReferenceFile(solutionRootPath, 
                crVersion, _AcceleratorVersionPath + @"\Core\DotNet\",
                _AcceleratorVersionPath + @"\Core\Silverlight\", 
                _AcceleratorVersionPath + @"\Maintenance\",
                _AcceleratorVersionPath + @"\CodeFactory\Wizards\",
                _AcceleratorVersionPath + @"\JobMonitor");

            // When no project needs changes, project manipulators are dropped so only `.config`
            // files are processed; otherwise the analyzed projects stay and configs are appended.
            if (_NeedsFullRereference.Count == 0)
            {
                _Manipulators.Clear();
            }
            _Manipulators.AddRange(AB_CsprojHelper.am_GetFiles(solutionRootPath, true, ".config").Select(x => new AB_ConfigManipulator(x)).ToList());
            // Setup reports 2, 4 and 5 percent; the per-file loop then covers 5 to 95.
            updateWorker.ReportProgress(2);

            // Build a dictionary of the available Accelerator DLLs to use during the update
            Dictionary<FileInfo, String> AvailableCoreDLLs = new Dictionary<FileInfo, String>();
            Dictionary<FileInfo, String> AvailableSilverlightDLLs = new Dictionary<FileInfo, String>();
            CoreDlls.ForEach(o =>
            {
                try
                {
                    AvailableCoreDLLs.Add(o, AssemblyName.GetAssemblyName(o.FullName).FullName);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            });
            updateWorker.ReportProgress(4);

            SilverlightDlls.ForEach(o =>
            {
                try
                {
                    AvailableSilverlightDLLs.Add(o, AssemblyName.GetAssemblyName(o.FullName).FullName);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            });
            updateWorker.ReportProgress(5);

            // Iterate through each CSproj/Config file in the solution
            int idx = 0;
            int count = _Manipulators.Count;
            foreach (IAB_Manipulator manipulator in _Manipulators)
            {
                ++idx;
                Boolean dirty = false;

                Dictionary<FileInfo, String> AvailableToUpdate;
                bool doUpdate = true;
                AB_CsprojManipulator proj = manipulator as AB_CsprojManipulator;

                // Update the project layout if the versions do not match
                if (proj != null)
                {
                    // Projects have references rewritten only when analysis flagged them; config
                    // files keep `doUpdate` true and are always checked.
                    doUpdate = proj.ap_NeedsReference;
                    if (proj.ap_NeedsProjectUpdate)
                    {
                        // A layout update alone is enough to save the project, even without
                        // reference changes.
                        AB_RefenceFile.am_UpdateImport(proj, solutionRootPath);
                        dirty = true;
                    }

                    if (proj.am_IsSilverLight())
                    {
                        AvailableToUpdate = AvailableSilverlightDLLs;
                    }
                    else
                    {
                        AvailableToUpdate = AvailableCoreDLLs;
                    }
                }
                else
                {
                    // Do core processing
                    AvailableToUpdate = AvailableCoreDLLs;
                }

                // Update the references found in the file
                if (doUpdate)
                {
                    // Picks each available DLL whose file name the file already references; DLLs
                    // the file does not reference are never added.
                    foreach (var item in AvailableToUpdate.Where(newDLL => manipulator.am_ContainsReference(newDLL.Key.Name)))
                    {
                        String[] parts = item.Value.Split(',');
                        manipulator.am_UpdateReference(item.Key, AB_CsprojManipulator.AB_UpdateAction.AB_FullAssemblyAndHint, parts[3].Replace(" PublicKeyToken=", ""), item.Value);
                        dirty = true;
                        refCount++;
                    }
                }

                // Save changes
                if (dirty)
                {
                    // Files are saved only when changed. Only projects count toward `csProjCount`,
                    // while `refCount` also counts references rewritten in config files.
                    manipulator.am_SaveChangesToFile();
                    if (manipulator as AB_CsprojManipulator != null)
                    {
                        csProjCount++;
                    }
                }

                // Update Progress
                int progress = (int)(((double)idx / count) * 90);
                updateWorker.ReportProgress(progress + 5);
            }

            // Deletes any file in the solution's `bin` folder whose name matches a Core or
            // Silverlight DLL, plus its `.pdb`. A file that cannot be deleted is skipped.
            string binDir = Path.Combine(solutionRootPath, "bin");
            if (Directory.Exists(binDir))
            {
                List<String> allDlls = new List<string>();
                CoreDlls.ForEach(o =>  { allDlls.Add(o.Name);  });
                SilverlightDlls.ForEach(o => { allDlls.Add(o.Name); });

                List<String> files = Directory.EnumerateFiles(binDir).ToList();
                foreach (var file in files)
                {
                    String fileName = Path.GetFileName(file);
                    if (allDlls.Contains(fileName))
                    {
                        try
                        {
                            File.Delete(file);
                            String pdb = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + ".pdb");
                            if (File.Exists(pdb))
                            {
                                File.Delete(pdb);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // The four-argument call resolves to the constructor that also stores the code-update
            // warnings.
            doWorkEventArgs.Result = new UpdateCompleteArgs(refCount, csProjCount, warnings, renameArgs.ap_Warnings);   
        }

        #endregion

        private BackgroundWorker updateWorker;

        #region Inner Classes
        /// <summary>
        /// Carries counts, error messages and code warnings from the update worker to its
        /// completion handler.
        /// </summary>
        class UpdateCompleteArgs
        {
            public int ReferencesUpdated { get; set; }
            public int ProjectsUpdated { get; set; }
            public List<AB_Message> ErrorMessages { get; set; }
            public List<CodeWarningEntity> Warnings { get; set; }
            private List<CodeWarningEntity> ap_Warnings;

            public UpdateCompleteArgs(int referencesUpdated, int projectsUpdated, List<AB_Message> errorMessages = null)
            {
                ReferencesUpdated = referencesUpdated;
                ProjectsUpdated = projectsUpdated;
                ErrorMessages = errorMessages;
            }

            /// <summary>
            /// Chains to the three-argument constructor and then sets both `ap_Warnings` and the
            /// public `Warnings` to the same list.
            /// </summary>
            public UpdateCompleteArgs(int referencesUpdated, int projectsUpdated, List<AB_Message> errorMessages = null, List<CodeWarningEntity> ap_Warnings = null) : this(referencesUpdated, projectsUpdated, errorMessages)
            {
                this.ap_Warnings = ap_Warnings;
                Warnings = ap_Warnings;
            }
        }
        #endregion
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Settings are saved before asking, so they persist even if the close is cancelled.
        /// Confirmation is requested only while the update worker is busy.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            // Persist any remaining changes
            _SaveSettings();

            if (updateWorker != null && updateWorker.IsBusy)
            {
                if (MessageBox.Show(
                        "Closing the application while references are being updated can cause problems in your solution. Are you sure you want to exit?",
                        "Operation Running", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    cancelEventArgs.Cancel = true;
                }
            }
        }

        private void buildScriptBtn_Click(object sender, RoutedEventArgs e)
        {
            // No filter is set, so any file can be chosen as the build script.
            var dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.DefaultExt = ".bat";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BuildScriptPath = dialog.FileName;
            }
        }
    }
}
