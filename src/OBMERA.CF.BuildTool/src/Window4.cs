/*
 * Runs the main build window. It scans a chosen root folder on a background worker, shows the
 * result as a tree, and hands the tree to a WorkOrderManager that runs builds and reports back
 * through BuildProgressChanged and BuildCompleted. The folder comes from the folder dialog, from
 * saved settings, or from the first command-line argument. When arguments are present, the scan
 * runs at startup, the build starts as soon as the scan completes, and the app writes a log and
 * exits with code 1 if any result has errors, or 0 otherwise. setState switches controls between
 * idle and busy so that Open, Go and Options cannot start overlapping work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OBMERA.CF.BuildTool.Properties;

namespace OBMERA.CF.BuildTool
{
    public partial class Window4 : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Scans the file system off the UI thread; its completion handler fills the tree and
        /// creates the WorkOrderManager.
        /// </summary>
        BackgroundWorker IOLoadWorker = new BackgroundWorker();

        System.Windows.Forms.FolderBrowserDialog fbd;
        IOOperations ioOps;
        DirectoryContent rootDirContent;
        WorkOrderManager workOrderManager;

        /// <summary>
        /// Shared with the results list through DataContext and with each WorkOrderManager, which
        /// fills it during a build; it is cleared before each new scan.
        /// </summary>
        OperationResults results = new OperationResults();

        //app command line args
        List<string> args;
        /// <summary>
        /// When true, the constructor starts the scan, completion starts the build, and
        /// BuildCompleted shuts the application down instead of showing a message.
        /// </summary>
        bool hasArgs;


        #region HideSuccessfullyBuilt
        public static readonly DependencyProperty HideSuccessfullyBuiltProperty =
                    DependencyProperty.Register("HideSuccessfullyBuilt", typeof(bool), typeof(Window4), new PropertyMetadata(false, HideSuccessfullyBuiltOnChange));

        public bool HideSuccessfullyBuilt
        {
            get { return (bool)GetValue(HideSuccessfullyBuiltProperty); }
            set { SetValue(HideSuccessfullyBuiltProperty, value); }
        }

        /// <summary>
        /// Pushes the new flag value into every result already in the collection, so each item
        /// applies the hide setting itself.
        /// </summary>
        static void HideSuccessfullyBuiltOnChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool hide = (bool)e.NewValue;

            var window = (Window4)d;
            foreach (var res in window.results)
            {
                res.HideSuccessfullyBuilt = hide;
            }
        }

        #endregion
        #region RecentFolders
        public List<string> RecentFolders { get; set; }

        #endregion
        #region DependencyAnalysisDependants

        public BuildConfiguration buildConfiguration { get; set; }

        public BuildType buildType { get; set; }

        public BuildBy buildBy { get; set; }

        #endregion
        #region StatusString
        string statusString = "Ready";
        public string StatusString
        {
            get { return statusString; }
            set
            {
                if (value != statusString)
                {
                    statusString = value;
                    OnPropertyChanged("StatusString");
                }
            }
        }

        #endregion
        #region Constructor

        public Window4()
        {
            InitializeComponent();
            this.buildType = BuildType.Build;
            this.buildConfiguration = BuildConfiguration.Debug;
            this.buildBy = BuildBy.Project;

            ioOps = new IOOperations(this);

            // Converts the Scroll resource bitmap into a WPF BitmapSource through its GDI bitmap
            // handle.
            scrollImage.Source = Imaging.CreateBitmapSourceFromHBitmap(Properties.Resources.Scroll.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

            fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            IOLoadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            IOLoadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);

            lbResults.DataContext = results;
            sBarText.DataContext = this;

            bDependencies.IsEnabled = false; /* no root directory loaded yet... we'll enable it after load */

            if (!string.IsNullOrEmpty(Settings.Default.FolderRootPath))
            {
                fbd.SelectedPath = Settings.Default.FolderRootPath;
            }
            // RecentFolders is only assigned by code outside this class, so the combo box gets
            // whatever list that property holds at this point.
            cb_RecentFolders.ItemsSource = RecentFolders;

            // Command-line mode uses args[0] as the root folder and starts the same load steps as
            // bOpen_Click, but it does not save the path to settings.
            if (loadArgs() == true)
            {
                fbd.SelectedPath = args[0];

                tvFileSystem.Items.Clear();
                results.Clear();

                fbd.SelectedPath = args[0];

                bOpen.IsEnabled = false;

                //Animate the '...Loading' indicator...
                loadingAnimation.am_Go();
                spLoading.Visibility = Visibility.Visible;

                //Call the loadWorker...
                try
                {
                    // RunWorkerAsync throws InvalidOperationException if the worker is already
                    // busy; the message is shown instead of letting the constructor fail.
                    IOLoadWorker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the argument list from App and sets hasArgs; any exception is swallowed and
        /// treated as no arguments.
        /// </summary>
        private bool loadArgs()
        {
            try
            {
                if (((App)App.Current).Args != null && ((App)App.Current).Args.Count > 0)
                {
                    args = ((App)App.Current).Args;
                    hasArgs = true;
                    return true;
                }
                else
                    hasArgs = false;
            }
            catch { }

            return false;
        }

        #endregion
        #region Menu Click Events
        private void bOpen_Click(object sender, RoutedEventArgs e)
        {
            //pop open folder browser UI...
            if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // The old tree and results are cleared before the rescan so that nothing stale shows
            // while loading.
            tvFileSystem.Items.Clear();
            results.Clear();
            Settings.Default.FolderRootPath = fbd.SelectedPath;
            Settings.Default.Save();

            // Disabling Open while the worker runs keeps a second RunWorkerAsync call from being
            // made on a busy worker.
            bOpen.IsEnabled = false;

            //Animate the '...Loading' indicator...
            loadingAnimation.am_Go();
            spLoading.Visibility = Visibility.Visible;

            //Call the loadWorker...
            IOLoadWorker.RunWorkerAsync();

        }

        #endregion
        #region Worker Events

        //LOAD the directory tree contents
        //loadWorker work any work in the thread here...
        void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // If the scan throws, rootDirContent keeps its previous value, which is null on
                // the first load, and the completion handler still runs with it.
                rootDirContent = ioOps.FileSystemScan(fbd.SelectedPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //...desposition the results of the work here
        void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends, whether the scan succeeded or not.
            spLoading.Visibility = Visibility.Hidden;
            loadingAnimation.am_Stop();
            bOpen.IsEnabled = true;

            tvFileSystem.Items.Clear();
            // RefreshTree builds the TreeViewItems, and the top-level ones exposed in
            // rootTVItemsLevel become the tree's roots.
            ioOps.RefreshTree(rootDirContent, null);

            foreach (TreeViewItem item in ioOps.rootTVItemsLevel)
            {
                tvFileSystem.Items.Add(item);
            }

            bDependencies.IsEnabled = true; /* root direcctory is loaded, so enable */

            // A new manager is made for each load, so Go, Pause and Cancel always act on the most
            // recently scanned tree and its flat file list.
            workOrderManager = new WorkOrderManager(rootDirContent, results, ioOps.linearFilesCollection, this);
            workOrderManager.DisplayInitialFileList();

            bGo.IsEnabled = true;

            // In command-line mode the build starts without user input, and BuildCompleted then
            // exits the app.
            if (hasArgs)
                bGo_Click(null, null);
        }

        #endregion
        #region TreeView Checkbox Events
        internal void OnProjectCheckBoxCheckChanged(object sender, RoutedEventArgs e)
        {
            // Checkbox changes can fire before any folder is loaded; without a manager there is no
            // file list to refresh.
            if (workOrderManager == null) return;
            workOrderManager.DisplayInitialFileList();
        }
        #endregion
        #region Build and Results Events
        private void bGo_Click(object sender, RoutedEventArgs e)
        {
            if (workOrderManager == null) return;
            progress.Value = 0;
            // Recorded before the build starts so that BuildCompleted can report the elapsed time.
            startTime = DateTime.Now;
            workOrderManager.BeginBuild(this.buildConfiguration, this.buildType, this.buildBy);
            setState(true);
        }

        DateTime startTime;

        // Called when the build operation has terminated.
        // The endResult tells how the build completed.
        public void BuildCompleted(ResultStatus endResult)
        {
            // Only the Hours, Minutes and Seconds parts are shown; for example, 3725 seconds is
            // shown as 1 hours 2 minutes 5 seconds.
            TimeSpan duration = DateTime.Now - startTime;

            setState(false);
            StatusString = "Ready";

            if (hasArgs)
            {
                // The log for the root folder is cleared and rewritten from the current results
                // before the exit code is chosen.
                LogManager logManager = new LogManager();
                logManager.ClearLog(fbd.SelectedPath);
                logManager.CreateLogOfResults(results, fbd.SelectedPath);

                bool hasErrors = false;
                // The exit code depends on each result's status, not on endResult; a cancelled run
                // with no errored results still exits with 0.
                foreach (OperationResult result in results)
                {
                    if (result.Status == ResultStatus.CompletedWithErrors)
                    {
                        hasErrors = true;
                    }
                }

                if (hasErrors)
                {
                    Application.Current.Shutdown(1);
                    return;
                }

                Application.Current.Shutdown(0);

                return; /* no need for further action */
            }

            // Outside command-line mode, Completed and CompletedWithErrors show a message box with
            // the duration, Cancelled only updates the status bar, and any other status shows
            // nothing.
            if (endResult == ResultStatus.CompletedWithErrors)
            {
                MessageBox.Show("Completed with errors, " + string.Format("the operation took {0} hours {1} minutes {2} seconds", duration.Hours, duration.Minutes, duration.Seconds), "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else if (endResult == ResultStatus.Completed)
            {
                MessageBox.Show("Completed successfully, " + string.Format("the operation took {0} hours {1} minutes {2} seconds", duration.Hours, duration.Minutes, duration.Seconds), "Completed", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else if (endResult == ResultStatus.Cancelled)
            {
                StatusString = "Cancelled";
            }
        }

        // This event fires when a build task creates and completes a result instance.
        // The UI is then updated.
        public void BuildProgressChanged(OperationResult currentResult, int currentProgress)
        {
            // Moves the default view's current item to the reported result and scrolls to it, but
            // only while the follow toggle is checked; the progress value is always updated.
            var collectionView = CollectionViewSource.GetDefaultView(lbResults.Items);
            if (tbuttonScrollWithCurrent.IsChecked == true)
            {
                collectionView.MoveCurrentTo(currentResult);
                lbResults.ScrollIntoView(collectionView.CurrentItem);
            }

            progress.Value = currentProgress;
        }
        #endregion
        #region UI Events
        //change availability of objects depending on whether we are busy or not
        private void setState(bool busy)
        {
            if (!busy)
            {
                gProgress.Visibility = Visibility.Hidden;
                bCancel.IsEnabled = false;
                bGo.IsEnabled = true;
                tvFileSystem.IsEnabled = true;
                bOpen.IsEnabled = true;
                bOptions.IsEnabled = true;
            }
            else
            {
                gProgress.Visibility = Visibility.Visible;
                bCancel.IsEnabled = true;
                bOpen.IsEnabled = false;
                bGo.IsEnabled = false;
                bOptions.IsEnabled = false;
                tvFileSystem.IsEnabled = false;
            }
        }

        private void Error_Click(object sender, RoutedEventArgs e)
        {
            if (lbResults.SelectedItem == null) return;
            showError();
        }

        private void lbResults_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lbResults.SelectedItem == null) return;
            showError();
        }

        /// <summary>
        /// Only results with CompletedWithErrors open the modal error window, which is centred on
        /// this window; other statuses do nothing.
        /// </summary>
        private void showError()
        {
            if ((lbResults.SelectedItem as OperationResult).Status == ResultStatus.CompletedWithErrors)
            {
                new wErrorOutput((lbResults.SelectedItem as OperationResult).Error)
                {
                    Owner = this,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                }.ShowDialog();
            }
        }

        private void bCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only sets a flag; the manager decides when to stop, and completion still arrives
            // through BuildCompleted. Cancel is enabled only while busy, so a manager exists at
            // that point.
            workOrderManager.CancellationRequested = true;
        }
        #endregion
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region MISC UI

        private void tbuttonScrollWithCurrent_Click(object sender, RoutedEventArgs e)
        {
            // With no manager yet, the toggle state is not stored anywhere, but
            // BuildProgressChanged reads the toggle directly.
            if (workOrderManager != null)
            {
                if (tbuttonScrollWithCurrent.IsChecked == true)
                    workOrderManager.ScrollWithCurrentItem = true;
                else
                    workOrderManager.ScrollWithCurrentItem = false;
            }
        }

        bool isPaused;
        private void tbPause_Click(object sender, RoutedEventArgs e)
        {
            isPaused = tbPause.IsChecked.Value;
            if (isPaused)
            {
                progress.BorderBrush = Brushes.Red;
                tbPause.Content = "Resume";
                workOrderManager.ChangePauseStatus(isPaused);
                // The current status is saved so that resuming restores it rather than leaving
                // "Paused".
                tempStatusString = StatusString;
                StatusString = "Paused";
            }
            else
            {
                workOrderManager.ChangePauseStatus(isPaused);
                // A fresh ProgressBar supplies the default border brush, which undoes the red
                // paused border.
                progress.BorderBrush = new ProgressBar().BorderBrush;
                tbPause.Content = "Pause";
                StatusString = tempStatusString;
            }
        }

        string tempStatusString;
        /// <summary>
        /// Sets the scale for the currentProgress values that BuildProgressChanged assigns.
        /// </summary>
        public void SetProgressMax(int max)
        {
            progress.Maximum = max;
        }

        private void bOptions_Click(object sender, RoutedEventArgs e)
        {
            new wOptions(this) { Owner = this }.ShowDialog();
        }

        private void bDependencies_Click(object sender, RoutedEventArgs e)
        {
            new wDependencies(this) { Owner = this }.ShowDialog();
        }

        private void bLoad_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
