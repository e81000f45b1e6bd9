/*
 * Copies command bars from a source system, application or module, picked in the dialog, onto a
 * destination reference given to the constructor. The constructor checks the destination radio
 * button that matches the destination type. OK stores the source choice and the create flag in
 * fields, disables the window, shows a spinner and runs the copy on a BackgroundWorker. The
 * completion handler closes the dialog on success, or re-enables it and shows the error message.
 */
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

namespace WPF.AssignmentRef
{
    /// <summary>
    /// Interaction logic for CopyAssignmentReferencesDialog.xaml
    /// </summary>
    public partial class CopyAssignmentReferencesDialog : AB_Window
    {
        #region "Properties"

        public int? ToReferenceNumber { get; set; }

        public string ToReferenceType { get; set; }

        public NORSAVAN.AssignmentRefViewModel.AssignmentRefViewModel _ViewModel { get; set; }

        #endregion "Properties"

        #region "Constructors"

        public CopyAssignmentReferencesDialog(int? _ToReferenceNumber, string _ToReferenceType)
        {
            _ViewModel = new NORSAVAN.AssignmentRefViewModel.AssignmentRefViewModel();
            ToReferenceNumber = _ToReferenceNumber;
            ToReferenceType = _ToReferenceType;
            InitializeComponent();

            // Only these three type strings check a destination button; any other value leaves all
            // three unchecked.
            switch(ToReferenceType)
            {
                case "SYSTEM":
                    ToSystemRB.IsChecked = true;
                    break;
                case "APPLICATION":
                    ToApplicationRB.IsChecked = true;
                    break;
                case "MODULE":
                    ToModuleRB.IsChecked = true;
                    break;
                default:
                    break;
            }
        }

        #endregion "Constructors"

        #region "Methods"

        private string _CommandReference;
        private int _CommandReferenceNumber = 0;
        private bool _isCreateChecked = false;

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            // If no source button is checked, _CommandReference and _CommandReferenceNumber keep
            // their earlier values, which are null and 0 on the first click.
            if (SystemRB.IsChecked == true)
            {
                _CommandReference = "SYSTEM";
                _CommandReferenceNumber = (int)Field_System.SystemNumber;
            }
            else if (ApplicationRB.IsChecked == true)
            {
                _CommandReference = "APPLICATION";
                _CommandReferenceNumber = Field_Application.ApplicationNumber;
            }
            else if (ModuleRB.IsChecked == true)
            {
                _CommandReference = "MODULE";
                _CommandReferenceNumber = (int)Field_Module.ModuleNumber;
            }

            // The worker method reads only these fields and not the controls, so the values are
            // taken here on the UI thread. The cast throws if IsChecked is null.
            _isCreateChecked = (bool)CreateCommandBars.IsChecked;

            // Disabling the window blocks a second OK click while the worker is still running.
            this.IsEnabled = false;
            LoadingAnimation.Visibility = Visibility.Visible;
            LoadingAnimation.am_StartSpinner();

            BackgroundWorker _bwSave = new BackgroundWorker();
            _bwSave.DoWork += new DoWorkEventHandler(_CopyCommandBars);
            _bwSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_CopyCommandBars_Complete);
            _bwSave.RunWorkerAsync();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public void _CopyCommandBars(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. When ToReferenceNumber is null the cast throws, and the
            // exception reaches the completion handler as e.Error.
            _ViewModel.am_CopyCommandBars(_CommandReference, _CommandReferenceNumber, ToReferenceType,(int)ToReferenceNumber, _isCreateChecked);
        }

        /// <summary>
        /// The worker is started from the UI thread, so this handler runs on the UI thread and may
        /// change controls.
        /// </summary>
        private void _CopyCommandBars_Complete(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadingAnimation.am_StopSpinner();
            if (e.Error != null)
            {
                LoadingAnimation.Visibility = Visibility.Collapsed;
                this.IsEnabled = true;
                MessageBox.Show(e.Error.Message);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Clicking the label toggles the checkbox. A null state counts as unchecked and becomes
        /// true.
        /// </summary>
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CreateCommandBars.IsChecked == true)
            {
                CreateCommandBars.IsChecked = false;
            }  
            else
            {
                CreateCommandBars.IsChecked = true;
            }
         
        }

        #endregion "Methods"
    }
}
