/*
 * A labelled path picker: the browse button opens a single-file open dialog or a folder browser,
 * depending on ap_BrowseFor, then writes the chosen path into ap_Path and raises ae_PathSelected.
 * Every change to ap_Path goes through OnPathChanged and raises ae_ValueChanged with the old and
 * new strings. This covers writes from the dialog and from a two-way binding. So a dialog choice
 * raises ae_ValueChanged before ae_PathSelected. ap_LabelPosition is a plain property that
 * switches which of two label elements is visible, while the other settings are dependency
 * properties.
 */
namespace OBMERA.Core.WPF.Base
{
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public partial class AB_FileFolderChooser : UserControl
    {
        /// <summary>
        /// Backing field for ap_LabelPosition. It starts as Left, but this initializer does not run
        /// the setter, so label visibility at startup is whatever the XAML gives until the property
        /// is assigned.
        /// </summary>
        private AB_LabelPosition _ap_LabelPosition = AB_LabelPosition.Left;

        public AB_FileFolderChooser()
        {
            InitializeComponent();
        }      
        
        #region ap_LabelText

        public string ap_LabelText
        {
            get { return (string)GetValue(ap_LabelTextProperty); }
            set { SetValue(ap_LabelTextProperty, value); }
        }

        public static readonly DependencyProperty ap_LabelTextProperty = DependencyProperty.Register("ap_LabelText",
            typeof(string), typeof(AB_FileFolderChooser), new UIPropertyMetadata("Label Text"));
        #endregion 

        #region Path
        public string ap_Path
        {
            get { return (string)GetValue(ap_PathProperty); }
            set { SetValue(ap_PathProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default, so a binding on ap_Path receives paths picked in the dialog
        /// without an explicit Mode. The default value is an empty string.
        /// </summary>
        public static readonly DependencyProperty ap_PathProperty = DependencyProperty.Register("ap_Path",
            typeof(string), typeof(AB_FileFolderChooser), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnPathChanged)));

        /// <summary>
        /// Static callback for ap_Path changes. It forwards the old and new values to the instance,
        /// and the "as" cast means a sender of another type is ignored.
        /// </summary>
        private static void OnPathChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_FileFolderChooser fileFolderChooser = sender as AB_FileFolderChooser;
            if (fileFolderChooser != null)
                fileFolderChooser.OnValueChanged((string)e.OldValue, (string)e.NewValue);
        }
        #endregion 
        public event EventHandler<AB_ValueChangedEventArgs<string>> ae_ValueChanged;
        /// <summary>
        /// Virtual, so derived controls can react to path changes. It raises ae_ValueChanged only
        /// when a handler is attached.
        /// </summary>
        public virtual void OnValueChanged(string oldValue, string newValue)
        {
            if (ae_ValueChanged != null) ae_ValueChanged(this, new AB_ValueChangedEventArgs<string>(oldValue, newValue));
        }

        #region ap_BrowseFor
        public AB_BrowseFor ap_BrowseFor
        {
            get { return (AB_BrowseFor)GetValue(ap_BrowseForProperty); }
            set { SetValue(ap_BrowseForProperty, value); }
        }

        public static readonly DependencyProperty ap_BrowseForProperty = DependencyProperty.Register("ap_BrowseFor",
            typeof(AB_BrowseFor), typeof(AB_FileFolderChooser), new UIPropertyMetadata(AB_BrowseFor.File));
        #endregion 

        #region ap_LabelWidth
        public int ap_LabelWidth
        {
            get { return (int)GetValue(ap_LabelWidthProperty); }
            set { SetValue(ap_LabelWidthProperty, value); }
        }

        /// <summary>
        /// The default must be an int literal to match the registered type int.
        /// </summary>
        public static readonly DependencyProperty ap_LabelWidthProperty = DependencyProperty.Register("ap_LabelWidth",
            typeof(int), typeof(AB_FileFolderChooser), new UIPropertyMetadata(100));
        #endregion 

        #region ap_LabelPosition
        public AB_LabelPosition ap_LabelPosition
        {
            get
            {
                return _ap_LabelPosition;
            }
            // The field is written first because the visibility test below reads it back through
            // the getter. Any value other than Left shows labelTop and collapses labelLeft.
            set
            {
                _ap_LabelPosition = value;
                if (ap_LabelPosition == AB_LabelPosition.Left)
                {
                    labelLeft.Visibility = Visibility.Visible;
                    labelTop.Visibility = Visibility.Collapsed;
                }
                else
                {
                    labelTop.Visibility = Visibility.Visible;
                    labelLeft.Visibility = Visibility.Collapsed;
                }
            }
        }
       
        #endregion 

        #region ap_FileFilterString
        public string ap_FileFilterString
        {
            get { return (string)GetValue(ap_FileFilterStringProperty); }
            set { SetValue(ap_FileFilterStringProperty, value); }
        }

        public static readonly DependencyProperty ap_FileFilterStringProperty = DependencyProperty.Register("ap_FileFilterString",
            typeof(string), typeof(AB_FileFolderChooser), new UIPropertyMetadata(string.Empty));
        #endregion

        #region ap_InitialDirectory
        public string ap_InitialDirectory
        {
            get { return (string)GetValue(ap_InitialDirectoryProperty); }
            set { SetValue(ap_InitialDirectoryProperty, value); }
        }

        /// <summary>
        /// Defaults to null. The file branch uses it only when it is non-empty, and the folder
        /// branch uses it only as a fallback when ap_Path is blank.
        /// </summary>
        public static readonly DependencyProperty ap_InitialDirectoryProperty = DependencyProperty.Register("ap_InitialDirectory",
            typeof(string), typeof(AB_FileFolderChooser), new UIPropertyMetadata(null));

        #endregion 

        #region ae_PathSelected
        public event EventHandler<EventArgs> ae_PathSelected;
        public virtual void OnPathSelected()
        {
            if (ae_PathSelected != null) ae_PathSelected(this, new EventArgs());
        }
        #endregion 
        private void _bBrowse_Click(object sender, RoutedEventArgs e)
        {
            // File branch: one file only, and the filter string is passed unchanged. ShowDialog
            // returns bool?, so both false and null count as cancel and leave ap_Path untouched.
            if (ap_BrowseFor == AB_BrowseFor.File)
            {
                Microsoft.Win32.OpenFileDialog fileBrowser = new Microsoft.Win32.OpenFileDialog();
                fileBrowser.Filter = ap_FileFilterString;
                fileBrowser.Multiselect = false;
                if (!String.IsNullOrEmpty(ap_InitialDirectory))
                    fileBrowser.InitialDirectory = ap_InitialDirectory;

                if (fileBrowser.ShowDialog() == true)
                {
                    ap_Path = fileBrowser.FileName;
                    OnPathSelected();
                }
            }
            else
            {
                // Folder branch uses the WinForms dialog rooted at the Desktop, with the
                // new-folder button shown.
                System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
                folderBrowser.RootFolder = Environment.SpecialFolder.Desktop;
                folderBrowser.ShowNewFolderButton = true;
                // The current path takes precedence over ap_InitialDirectory as the starting
                // folder. Environment variables such as %TEMP% are expanded, and FullName makes a
                // relative value absolute against the working directory. If both are blank or
                // whitespace, no SelectedPath is set.
                string strPath = string.IsNullOrWhiteSpace(ap_Path) ? ap_InitialDirectory : ap_Path;
                var selectedDirectory = string.IsNullOrWhiteSpace(strPath) ?
                    null : new DirectoryInfo(Environment.ExpandEnvironmentVariables(strPath));

                if (selectedDirectory != null)
                {
                    folderBrowser.SelectedPath = selectedDirectory.FullName;
                }

                if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ap_Path = folderBrowser.SelectedPath;
                    OnPathSelected();
                }
                // Disposed after the dialog closes, whether or not a folder was chosen.
                folderBrowser.Dispose();
            }
        }
    }
}
