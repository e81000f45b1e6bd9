/*
 * Window that lists a module's or the system's option tabs and saves them asynchronously. Loading
 * and saving each start a request on the view model and show the busy panel. The matching
 * completed handler hides the panel and then reports the result. Before a save, each control in
 * the list shared on AB_SystemController commits its edits. After a successful save, those
 * controls may ask for a restart and are then told the save is done. The list is cleared when the
 * window closes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Controls;
using NORSAVAN.OptionTabViewModel;

namespace OBMERA.Core.WPF.Base.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour AB_OptionDialog.xaml
    /// </summary>
    public partial class AB_OptionDialog : AB_Window
    {
        #region Properties

        public global::NORSAVAN.OptionTabViewModel.OptionTabViewModel _ViewModel { get; set; }
        private int _SystemNumber;
        public int ap_SystemNumber
        {
            get { return _SystemNumber; }
            set { _SystemNumber = value; }
        }

        private int _ModuleNumber;
        public int ap_ModuleNumber
        {
            get { return _ModuleNumber; }
            set { _ModuleNumber = value; }
        }

        public string ap_ModuleName { get; set; }

        private int? _UserID;
        public int? ap_UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// Set to "OK" or "APPLY" before each save; the save handler closes the window only for
        /// "OK", so Apply leaves it open.
        /// </summary>
        private string _command = string.Empty;
        #endregion

        /// <summary>
        /// Leaves the module number at 0, so the Loaded handler takes the system branch; for
        /// example, systemNumber 3 requests "System" options for 3.
        /// </summary>
        public AB_OptionDialog(int systemNumber)
        {
            ap_SystemNumber = systemNumber;
            ap_UserID = AB_DataPropertyController.ap_UserId;
            InitializeComponent();
            this.Loaded += AB_OptionDialog_Loaded;
            this.Closed += AB_OptionDialog_Closed;
        }

        public AB_OptionDialog(int systemNumber, int moduleNumber, string moduleName)
        {
            this.ap_ModuleName = moduleName;
            this.ap_ModuleNumber = moduleNumber;
            this.ap_SystemNumber = systemNumber;
            ap_UserID = AB_DataPropertyController.ap_UserId;
            InitializeComponent();
            this.Loaded += AB_OptionDialog_Loaded;
            this.Closed += AB_OptionDialog_Closed;
        }

        /// <summary>
        /// The control list is reached through the type AB_SystemController, not this window, so it
        /// is emptied here to keep this dialog's controls out of later dialogs' save loops.
        /// </summary>
        private void AB_OptionDialog_Closed(object sender, System.EventArgs e)
        {
            AB_SystemController.ap_OptionModel.ap_OptionUserControls.Clear();
        }

        /// <summary>
        /// ShowLoading runs before _ViewModel is assigned, which is why ShowLoading checks for
        /// null. A module number above 0 wins over the system number. If the module number is 0 or
        /// less and the system number is 0, no request is made.
        /// </summary>
        void AB_OptionDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Show the loading
            ShowLoading();
            // Get the View Model
            _ViewModel = this.FindResource("OptionTabViewModel") as OptionTabViewModel;
            // Add Events
            _ViewModel.GetOptionsDialogCompleted += new OptionTabViewModel.GetOptionsDialogCompletedDelagate(viewModel_GetOptionsDialogCompleted);
            _ViewModel.SaveOptionsDialogCompleted += new OptionTabViewModel.SaveOptionsDialogCompletedDelagate(_ViewModel_SaveOptionsDialogCompleted);
            // Get the Data

            // If the module number exist get module config else go get system config
            if (this.ap_ModuleNumber > 0)
            {
                _ViewModel.GetOptionDialogAsync("Module", this.ap_ModuleNumber, this.ap_UserID);
                Title = string.Format("Module Options for {0}", this.ap_ModuleName);
            }
            else if (this.ap_SystemNumber != 0)
            {
                Title = "System Options";
                _ViewModel.GetOptionDialogAsync("System", this.ap_SystemNumber, this.ap_UserID);
            }
        }

        /// <summary>
        /// Hides the busy panel, then shows the no-records text only for an "OK" result whose list
        /// is non-null and empty. A null list leaves the text hidden.
        /// </summary>
        void viewModel_GetOptionsDialogCompleted(AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs)
        {
            StopLoading();
            if (ReturnArgs.ap_ReturnCode == "OK" )
            {
                if (ReturnArgs.ap_OutputRecords != null && ReturnArgs.ap_OutputRecords.Count == 0)
                {
                    NoRecordsTextBlock.Visibility = Visibility.Visible;
                }
            }
            else
            {
                foreach (var Msg in ReturnArgs.ap_Messages)
                {
                    MessageBox.Show(Msg.Text.ToString());
                }
            }
        }
        #region User Actions

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            _command = "OK";
            SaveOptions();

        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ApplyBtn_Click(object sender, RoutedEventArgs e)
        {
            _command = "APPLY";
            SaveOptions();
        }

        private void RestoreDefaultBtn_Click(object sender, RoutedEventArgs e)
        {
            ResetToDefaults();
        }

        #endregion

        /// <summary>
        /// Each control's am_Save runs synchronously before the request starts, so the save sends
        /// their committed values.
        /// </summary>
        private void SaveOptions()
        {
            ShowLoading(true);
            BeforeSaveOptionDialog();
            _ViewModel.SaveOptionDialogAsync();
        }

        public void BeforeSaveOptionDialog()
        {
            foreach (AB_OptionUserControlBase optionUserControl in AB_SystemController.ap_OptionModel.ap_OptionUserControls)
            {
              optionUserControl.am_Save();
            }
        } 

        /// <summary>
        /// A restart is offered only if some control both changed and requires a restart. Answering
        /// Yes shuts down and returns early, which skips each control's after-save step and the
        /// reset of ap_UserOptions. Answering No carries on as if no restart were needed.
        /// </summary>
        public void AfterSaveOptionDialog()
        {
            if (AB_SystemController.ap_OptionModel.ap_OptionUserControls.Any(o => o.ap_HasChanged && o.ap_RequiresRestart))
            {
                var response = MessageBox.Show(Properties.DescriptionResource.RestartRequiredMessage,
                    Properties.DescriptionResource.RestartRequired,
                    MessageBoxButton.YesNo);
                if (response == MessageBoxResult.Yes)
                {
                    AB_Application.am_ShutDown();
                    return;
                }
            }

            foreach (AB_OptionUserControlBase optionUserControl in AB_SystemController.ap_OptionModel.ap_OptionUserControls)
            {
                optionUserControl.am_AfterSaveCompleted();
            }
            AB_SystemController.ap_UserOptions = null;
        }

        /// <summary>
        /// A null result only hides the busy panel. A failure shows its messages and keeps the
        /// window open whatever _command holds.
        /// </summary>
        void _ViewModel_SaveOptionsDialogCompleted(AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs)
        {
            this.StopLoading();
            if (ReturnArgs != null && ReturnArgs.ap_ReturnCode == "OK")
            {
                AfterSaveOptionDialog();
                if (_command == "OK")
                {
                    this.Close();
                }
            }
            else if (ReturnArgs != null)
            {
                foreach (var Msg in ReturnArgs.ap_Messages)
                {
                    MessageBox.Show(Msg.Text.ToString());
                }
            }
        }

        /// <summary>
        /// Shows the busy panel with the "Loading..." text, not "Saving...", then starts the reset
        /// request.
        /// </summary>
        private void ResetToDefaults()
        {
            ShowLoading(false);
            _ViewModel.ResetToDefaultDialogAsync();
        }

        /// <summary>
        /// Success does nothing beyond hiding the busy panel; failure shows each message.
        /// </summary>
        void _ViewModel_ResetToDefaultOptionsDialogCompleted(AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs)
        {
            this.StopLoading();
            if (ReturnArgs != null && ReturnArgs.ap_ReturnCode == "OK")
            {

            }
            else if (ReturnArgs != null)
            {
                foreach (var Msg in ReturnArgs.ap_Messages)
                {
                    MessageBox.Show(Msg.Text.ToString());
                }
            }
        }

        /// <summary>
        /// Hides the tab control and disables Restore Default while a request runs. It also clears
        /// the modified flag on the view model when one exists; StopLoading re-enables the button
        /// but does not restore the flag.
        /// </summary>
        void ShowLoading(bool IsSaving = false)
        {

            if (IsSaving)
            {
                BusyTextBox.Text = "Saving...";
            }
            else
            {
                BusyTextBox.Text = "Loading...";
            }

            OptionTabControl.Visibility = Visibility.Collapsed;
            LoadingPanel.Visibility = Visibility.Visible;
            this.LoadingAnimation.am_Go();

            RestoreDefaultBtn.IsEnabled = false;
            if (_ViewModel != null) _ViewModel.OptionTabCollectionIsModified = false;
        }

        void StopLoading()
        {
            OptionTabControl.Visibility = Visibility.Visible;
            LoadingPanel.Visibility = Visibility.Collapsed;
            this.LoadingAnimation.am_Stop();
            RestoreDefaultBtn.IsEnabled = true;
        }
    }
}
