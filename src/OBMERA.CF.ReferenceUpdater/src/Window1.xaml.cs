/*
 * Runs the window's two steps, each on its own BackgroundWorker so the UI stays responsive. Open
 * Folder picks a root folder, then a worker collects every .csproj, Web.config and App.config
 * beneath it into a collection that becomes the list view's items source once the worker
 * completes. Update References then runs a second worker that walks that same collection and hands
 * each checked item to AB_ItemModifier, reporting each item's name as progress. The file arrays
 * and the item collection are fields written on worker threads and read on the UI thread only
 * after RunWorkerCompleted fires, and both buttons stay disabled while a worker runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using System.Collections.ObjectModel;

namespace OBMERA.CF.ReferenceUpdater
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();

            // Window1_Loaded is attached here but its body is empty, so loading the window adds no
            // work beyond InitializeComponent.
            Loaded += new RoutedEventHandler(Window1_Loaded);
        }

        void Window1_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Created on the first click and then kept, so later opens start from the folder chosen
        /// last time; the scan worker also reads its SelectedPath.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog _FolderChooser = null;
        /// <summary>
        /// Raw results of the last scan, one array per file pattern, filled on the scan worker
        /// thread.
        /// </summary>
        private String[] _ProjectFiles = null;
        private String[] _AppConfigFiles = null;
        private String[] _WebConfigFiles = null;
        BackgroundWorker _FindFilesBw = null;
        /// <summary>
        /// Rows shown in the list and also the work list for the update; each row's checkbox is
        /// bound two-way to ModifyRefs, so the update worker sees the user's choices.
        /// </summary>
        ObservableCollection<AB_ProjectSolutionOrConfig> _ItemsToAnalyze = null;
        /// <summary>
        /// Set when the update starts and when it completes; their difference is the elapsed time
        /// shown in the completion message.
        /// </summary>
        DateTime _TimeAtStartOfUpdateRefs;
        DateTime _TimeAtEndOfUpdateRefs;
        BackgroundWorker _UpdateRefsBw = null;


        private void btn_OpenFolder_Click(object sender, RoutedEventArgs e)
        {
            // The C:\ default is applied only when the dialog is first created; the existence
            // check and the catch keep a missing drive from stopping the click.
            if (_FolderChooser == null)
            {
                _FolderChooser = new System.Windows.Forms.FolderBrowserDialog();
                try
                {
                    if(Directory.Exists(@"C:\") == true)
                    { 
                        _FolderChooser.SelectedPath = @"C:\";
                    }
                }
                catch
                {
                    // swallow possible error setting default path
                }
            }

            // Cancelling leaves the current list, buttons and status text as they were.
            if (_FolderChooser.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Clear Items
            this.listView_Projects.ItemsSource = null;
            _ProjectFiles = null;
            _ItemsToAnalyze = null;
            btn_UpdateRefs.IsEnabled = false;
            // Both buttons stay disabled until the scan completes, so neither a second scan nor an
            // update can start against a half-built list.
            btn_OpenFolder.IsEnabled = false;

            // Give visual cues
            this.loadingAnim.Visibility = Visibility.Visible;
            this.loadingAnim.am_Go();

            // Set up the background worker to do the collection of files
            _FindFilesBw = new BackgroundWorker();
            // Both handlers are attached before RunWorkerAsync, so the worker cannot finish before
            // its completion handler is in place.
            _FindFilesBw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_FindFilesBw_RunWorkerCompleted);
            _FindFilesBw.DoWork += new DoWorkEventHandler(_FindFilesBw_DoWork);
            _FindFilesBw.RunWorkerAsync(_FolderChooser.SelectedPath);

            // Set after the worker starts; it stays until the completion handler replaces it.
            this.txtBlock_Status.Text = "Searching for all affected items in the specified folder and sub-folders...";
        }

        /// <summary>
        /// Runs on a worker thread, so it only fills fields and builds the collection; binding the
        /// list view is left to the completion handler on the UI thread.
        /// </summary>
        void _FindFilesBw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each GetFiles call searches the whole tree below the chosen folder; any exception,
            // for example from an unreadable subfolder, is swallowed by the catch below, so the
            // scan ends quietly and the completion handler reports the collection as it then
            // stands.
            try
            {
                // Collect all of the project and config files
                _ProjectFiles = Directory.GetFiles(_FolderChooser.SelectedPath, "*.csproj", SearchOption.AllDirectories);
                _WebConfigFiles = Directory.GetFiles(_FolderChooser.SelectedPath, "Web.config", SearchOption.AllDirectories);
                _AppConfigFiles = Directory.GetFiles(_FolderChooser.SelectedPath, "App.config", SearchOption.AllDirectories);

                // Projects are added first, then Web.config files, then App.config files, which is
                // both the order of rows in the list and the order the update processes them.
                _ItemsToAnalyze = new ObservableCollection<AB_ProjectSolutionOrConfig>();

                if (_ProjectFiles != null)
                {
                    foreach (String projPath in _ProjectFiles)
                    {
                        // The last backslash-separated segment is the file name, e.g.
                        // C:\Src\App\App.csproj gives App.csproj.
                        String[] pathComponents = projPath.Split(new char[] { '\\' });

                        _ItemsToAnalyze.Add(new AB_ProjectSolutionOrConfig()
                        {
                            Name = pathComponents[pathComponents.Length - 1],
                            Path = projPath
                        });
                    }
                }

                if (_WebConfigFiles != null)
                {
                    foreach (String configPath in _WebConfigFiles)
                    {
                        // Every config row is named Web.config or App.config, so only the Path
                        // column tells config rows apart.
                        String[] pathComponents = configPath.Split(new char[] { '\\' });

                        // IsConfigFile decides which AB_ItemModifier method handles this row
                        // during the update.
                        _ItemsToAnalyze.Add(new AB_ProjectSolutionOrConfig()
                        {
                            Name = pathComponents[pathComponents.Length - 1],
                            Path = configPath,
                            IsConfigFile = true
                        });
                    }
                }

                if (_AppConfigFiles != null)
                {
                    foreach (String configPath in _AppConfigFiles)
                    {
                        String[] pathComponents = configPath.Split(new char[] { '\\' });

                        _ItemsToAnalyze.Add(new AB_ProjectSolutionOrConfig()
                        {
                            Name = pathComponents[pathComponents.Length - 1],
                            Path = configPath,
                            IsConfigFile = true
                        });
                    }
                }
                
            }
            catch
            {
                // Swallow errors at this point.
            }
        }

        /// <summary>
        /// Runs on the UI thread. Update References is enabled only when at least one item was
        /// found, so an empty search leaves nothing to update.
        /// </summary>
        void _FindFilesBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_OpenFolder.IsEnabled = true;
            if (_ItemsToAnalyze != null && _ItemsToAnalyze.Count > 0)
            {
                listView_Projects.ItemsSource = _ItemsToAnalyze;
                btn_UpdateRefs.IsEnabled = true;
            }

            // Reset visual cues
            this.loadingAnim.Visibility = Visibility.Hidden;
            loadingAnim.am_Stop();


            // The null check covers a scan that never reached creating the collection, in which
            // case the count shown is 0.
            this.txtBlock_Status.Text = "Search complete.  Found " + (this._ItemsToAnalyze != null ? this._ItemsToAnalyze.Count : 0) + " items.";
        }

        /// <summary>
        /// A new worker is created per click; the buttons are disabled right after starting it and
        /// re-enabled only in its completion handler.
        /// </summary>
        private void btn_UpdateRefs_Click(object sender, RoutedEventArgs e)
        {
            this._UpdateRefsBw = new BackgroundWorker();
            // Required for the ReportProgress calls in DoWork; without it ReportProgress throws
            // InvalidOperationException.
            this._UpdateRefsBw.WorkerReportsProgress = true;
            this._UpdateRefsBw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_UpdateRefsBw_RunWorkerCompleted);
            this._UpdateRefsBw.DoWork += new DoWorkEventHandler(_UpdateRefsBw_DoWork);
            this._UpdateRefsBw.ProgressChanged += new ProgressChangedEventHandler(_UpdateRefsBw_ProgressChanged);
            this._UpdateRefsBw.RunWorkerAsync();

            // Enable or disable buttons
            this.btn_UpdateRefs.IsEnabled = false;
            this.btn_OpenFolder.IsEnabled = false;

            // Note the start time.
            this._TimeAtStartOfUpdateRefs = DateTime.Now;

        }

        /// <summary>
        /// ProgressChanged is raised on the UI thread, so the status text can be set here; the
        /// percentage is always 0 and only the item name in UserState is used.
        /// </summary>
        void _UpdateRefsBw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.txtBlock_Status.Text = "Modifying " + (String)e.UserState + "...";
        }

        /// <summary>
        /// Runs on a worker thread and processes rows in list order, one file at a time; each row's
        /// ModifyRefs is read when that row is reached.
        /// </summary>
        void _UpdateRefsBw_DoWork(object sender, DoWorkEventArgs e)
        {
            // First build a dictionary of references to replace.
            ObservableCollection<AB_ReferenceMap> maps = AB_ReferenceMap.am_GetDefaultRefMaps();
            // Keyed by the exact old Include string with the default case-sensitive ordinal
            // comparison, so a reference differing only in casing or spacing is not matched.
            Dictionary<String, AB_ReferenceMap> referenceMaps = new Dictionary<string,AB_ReferenceMap>();

            foreach (AB_ReferenceMap map in maps)
            {
                // Note - I'm not going to validate duplicates here.
                if (!referenceMaps.ContainsKey(map.ap_OldReferenceName))
                {
                    // When two maps share an old name the first one wins and later ones are
                    // skipped, so Add never throws on a duplicate key.
                    referenceMaps.Add(map.ap_OldReferenceName, map);
                }
            }

            // Iterate through and modify all of the projects
            foreach (AB_ProjectSolutionOrConfig projOrConfig in _ItemsToAnalyze)
            {
                if (projOrConfig.ModifyRefs)
                {
                    // Reported before the file is touched, so the status names the file currently
                    // being modified.
                    this._UpdateRefsBw.ReportProgress(0, projOrConfig.Name);

                    // Config files are edited as text and project files as XML; both calls receive
                    // the same map dictionary.
                    if (projOrConfig.IsConfigFile)
                    {
                        AB_ItemModifier.am_UpdateConfigFile(projOrConfig.Path, referenceMaps);
                    }
                    else
                    {
                        AB_ItemModifier.am_UpdateProjectReferences(projOrConfig.Path, referenceMaps);
                    }

                }

            }

        }

        void _UpdateRefsBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.txtBlock_Status.Text = "Update References stopped: " + e.Error.Message;
                MessageBox.Show("Updating References stopped before all items were processed: " + e.Error.Message);
                btn_UpdateRefs.IsEnabled = true;
                btn_OpenFolder.IsEnabled = true;
                return;
            }

            // Report Completion
            this.txtBlock_Status.Text = "Update References Complete";
            // The elapsed time runs from the button click to this handler, so it includes worker
            // start-up as well as the file edits.
            this._TimeAtEndOfUpdateRefs = DateTime.Now;

            TimeSpan timeSpent = this._TimeAtEndOfUpdateRefs - this._TimeAtStartOfUpdateRefs;

            // MessageBox.Show is modal, so the buttons below are re-enabled only after the message
            // is dismissed.
            var result = MessageBox.Show("Completed Updating References.  The operation took: " + timeSpent.ToString());

            // Reset Buttons
            btn_UpdateRefs.IsEnabled = true;
            btn_OpenFolder.IsEnabled = true;
        }
    }
}
