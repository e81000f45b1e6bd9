/*
 * Lets the user pick a folder and runs AB_ShortcutScrubber.am_Scrub on it from a separate thread
 * while showing progress text. The window exposes ap_GenerationPath and ap_ProgressText as
 * notifying properties. bBrowse_Click fills the path from a folder dialog, and bRun_Click starts a
 * thread that reads that path. The scrubber's ae_ProgressChanged event copies each message into
 * the progress text. The scrubber is created and subscribed in mainWindow_Loaded, so a run relies
 * on that handler having executed first.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Threading;
using OBMERA.CF.ShortcutGenerator;


namespace OBMERA.CF.ShortcutSystemScrubber
{
    /// <summary>
    /// Interaction logic for AB_ShortcutSystemScrubberMainWindow.xaml
    /// </summary>
    public partial class AB_ShortcutSystemScrubberMainWindow 
        : Window
        , INotifyPropertyChanged
    {

        private FolderBrowserDialog _folderBrowserDialog = new FolderBrowserDialog();

        private AB_ShortcutScrubber _shortcutGenerator;
        private string _ProgressText;
        public string ap_ProgressText
        {
            get { return _ProgressText; }
            set 
            {
                // Only a changed value raises PropertyChanged, so assigning the same text twice
                // notifies listeners once.
                if (_ProgressText != value)
                {
                    _ProgressText = value;
                    Notify("ap_ProgressText");
                }
            }
        }

        /// <summary>
        /// Stays null until the dialog closes with OK, and is passed to am_Scrub unchanged, null
        /// included.
        /// </summary>
        private string _GenerationPath;
        public string ap_GenerationPath
        {
            get { return _GenerationPath; }
            set 
            { 
                if (_GenerationPath!=value)
                {
                    _GenerationPath = value;
                    Notify("ap_GenerationPath");
                }
            }
        }

        public AB_ShortcutSystemScrubberMainWindow()
        {
            InitializeComponent();

        }

        private void bBrowse_Click(object sender, RoutedEventArgs e)
        {
            // open a folder browser
            if (_folderBrowserDialog.ShowDialog()==System.Windows.Forms.DialogResult.OK)
            {
                ap_GenerationPath = _folderBrowserDialog.SelectedPath;
            }
        }

        private void bRun_Click(object sender, RoutedEventArgs e)
        {
            // create thread
            var threadStart = new ThreadStart(_scrub);
            // Each click starts a new thread, so the click handler returns at once instead of
            // waiting for am_Scrub to finish.
            var thread = new Thread(threadStart);
            thread.Start();
        }

        private void _scrub()
        {
            _shortcutGenerator.am_Scrub(ap_GenerationPath);  // selected folder
        }

        private void mainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            _shortcutGenerator = new AB_ShortcutScrubber();
            _shortcutGenerator.ae_ProgressChanged += _shortcutGenerator_ae_ProgressChanged;
            // Hiding the new-folder button means the dialog offers only existing folders.
            _folderBrowserDialog.ShowNewFolderButton = false;
            ap_ProgressText = "Ready";
        }

        private void _shortcutGenerator_ae_ProgressChanged(object sender, AB_ShortcutScrubProgressReportEventArgs e)
        {
            ap_ProgressText = e.ap_ProgressMessage;
        }

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string propName) 
        {
            // The null check skips raising the event when no listener has subscribed.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion

    }
}
