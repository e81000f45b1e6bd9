/*
 * Shows a modal dialog for reordering the command bars assigned to a reference and the commands
 * inside each command bar, then saves the new order. am_ShowSequenceDialog resets the dialog state
 * and loads either the command-bar list, filtered by a location radio button, or the commands of
 * one command bar directly when the reference type is "COMMANDBARS". Commands are loaded on a
 * BackgroundWorker, and edited command lists are cached per command bar number so switching bars
 * keeps unsaved moves. OK renumbers rows in steps of 5 and saves them on two background workers,
 * while the UI thread waits for both to finish. Closing is turned into Hide so the same instance
 * can be shown again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefViewModel;
using NORSAVAN.CommandBarElementsViewModel;

namespace WPF.AssignmentRef
{
    /// <summary>
    /// Interaction logic for EditCommandBarSequenceDialog.xaml
    /// </summary>
    public partial class EditCommandBarSequenceDialog : Window
    {
        #region class properties
        /// <summary>
        /// Created fresh on every showing; used both to load the command bars and to mass-update
        /// their sequence numbers.
        /// </summary>
        AssignmentRefViewModel _AssRefViewModel;
        ObservableCollection<AssignmentRefEntity> _AssRefRecords;
        /// <summary>
        /// Reference number and type captured at show time; _getAssignmentRef uses them to build
        /// its selection filter.
        /// </summary>
        int _CurrentRefNumber;
        string _CurrentRefExtension;
        public string CommandBarGridHeaderText
        {
            get { return (string)GetValue(CommandBarGridHeaderTextProperty); }
            set { SetValue(CommandBarGridHeaderTextProperty, value); }
        }
        public static readonly DependencyProperty CommandBarGridHeaderTextProperty =
            DependencyProperty.Register("CommandBarGridHeaderText", typeof(string), typeof(EditCommandBarSequenceDialog), new UIPropertyMetadata(null));
        /// <summary>
        /// Command bars, in their on-screen order, copied here by Btn_Ok_Click and read by the
        /// command-bar update worker; cleared on every showing.
        /// </summary>
        ObservableCollection<AssignmentRefEntity> _changedAssRefRecords = new ObservableCollection<AssignmentRefEntity>();
        /// <summary>
        /// Becomes true once OK has been clicked during this showing, and is the value returned by
        /// am_ShowSequenceDialog.
        /// </summary>
        bool _DoUpdate;
        /// <summary>
        /// Name of the location radio button whose load was last accepted; rbTypes_Checked
        /// re-checks it when a switch is refused. It starts empty, so no button is restored until
        /// one has been accepted.
        /// </summary>
        string _lastRBSelected = "";

        string _referenceName;
        int _referenceNumber;
        /// <summary>
        /// "COMMANDBARS" here puts the dialog in commands-only mode, where _referenceNumber is
        /// itself the command bar number.
        /// </summary>
        string _referenceExt;

        public string CBEGridHeaderText
        {
            get { return (string)GetValue(CBEGridHeaderTextProperty); }
            set { SetValue(CBEGridHeaderTextProperty, value); }
        }
        public static readonly DependencyProperty CBEGridHeaderTextProperty =
            DependencyProperty.Register("CBEGridHeaderTextProperty", typeof(string), typeof(EditCommandBarSequenceDialog), new UIPropertyMetadata(null));
        BackgroundWorker CBE_bw;
        CommandBarElementsViewModel _CBEVM;
        /// <summary>
        /// Command bar whose commands the current worker is loading; the completed handler binds
        /// results only while this is non-null, and clears it after binding.
        /// </summary>
        AssignmentRefEntity _CommandBarToHaveCBEsLoaded;
        public bool CommandBarSeqBtnIsEnabled
        {
            get { return (bool)GetValue(CommandBarSeqBtnIsEnabledProperty); }
            set { SetValue(CommandBarSeqBtnIsEnabledProperty, value); }
        }
        public static readonly DependencyProperty CommandBarSeqBtnIsEnabledProperty =
            DependencyProperty.Register("CommandBarSeqBtnIsEnabledProperty", typeof(bool), typeof(EditCommandBarSequenceDialog), new UIPropertyMetadata(false));
        public bool CBESeqBtnIsEnabled
        {
            get { return (bool)GetValue(CBESeqBtnIsEnabledProperty); }
            set { SetValue(CBESeqBtnIsEnabledProperty, value); }
        }
        public static readonly DependencyProperty CBESeqBtnIsEnabledProperty =
            DependencyProperty.Register("CBESeqBtnIsEnabledProperty", typeof(bool), typeof(EditCommandBarSequenceDialog), new UIPropertyMetadata(false));

        /// <summary>
        /// Edited command lists keyed by command bar number, each entry holding the same collection
        /// the commands grid was bound to. It serves as the cache that _getCommandbarElements
        /// rebinds from, and as the set the OK worker deletes and re-inserts.
        /// </summary>
        Dictionary<int?, AB_CommandBarEntity> _CBWithCommandsOrderChanged;
        /// <summary>
        /// Set by any move in the command-bar grid; tells Btn_Ok_Click to save the command-bar
        /// order.
        /// </summary>
        bool _CommandBarOrderChanged;
        /// <summary>
        /// Written on worker threads and polled by the waiting loop in Btn_Ok_Click on the UI
        /// thread, so they are volatile; each worker sets its flag in a finally block so the loop
        /// ends even when the save throws.
        /// </summary>
        volatile bool _UpdatedCommandBars;
        volatile bool _UpdatedCBEs;
        /// <summary>
        /// Captures only the commands worker's exception; Btn_Ok_Click shows it after both workers
        /// have finished.
        /// </summary>
        Exception _UpdateCBEsError;

        #endregion

        #region class constructors
        public EditCommandBarSequenceDialog()
        {
            InitializeComponent();
            this.Closing += EditCommandBarSequenceDialog_Closing;
        }

        /// <summary>
        /// Cancels the close and hides the window instead. Hiding ends the ShowDialog call in
        /// am_ShowSequenceDialog, and the window survives for the next showing.
        /// </summary>
        private void EditCommandBarSequenceDialog_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
        #endregion
        #region class methods

        /// <summary>
        /// Resets all per-showing state, loads the data for the requested mode, and blocks in
        /// ShowDialog until the window is hidden by Cancel or by closing. Returns true only if OK
        /// was pressed during this showing. OK starts disabled and is enabled only after a row has
        /// actually moved.
        /// </summary>
        public bool am_ShowSequenceDialog(int RefNumber,string RefName,
                                        string RefExtension)
        {
            _referenceName = RefName;
            _referenceNumber = RefNumber;
            _referenceExt = RefExtension;

            Btn_Ok.IsEnabled = false;
            CommandBarGridHeaderText = " Sequence Command Bars " + RefName;
            _CommandBarOrderChanged = false;
            // A new dictionary per showing, so edits cached from a previous showing are never
            // reused.
            _CBWithCommandsOrderChanged = new Dictionary<int?, AB_CommandBarEntity>();
            if(_changedAssRefRecords!= null)
            {
                _changedAssRefRecords.Clear();
            }

            _AssRefViewModel = new AssignmentRefViewModel();
            _DoUpdate = false;
            dg_CommandBars.ItemsSource = null;
            dg_CBEs.ItemsSource = null;
            // All location buttons are unchecked here, so the first _getAssignmentRef call takes
            // its discovery branch rather than loading a filtered list.
            rbDetail.IsChecked = false;
            rbSystemSearch.IsChecked = false;
            rbModuleSearch.IsChecked = false;
            rbModule.IsChecked = false;
            rbSubModule.IsChecked = false;
            rbSystem.IsChecked = false;
            rbRecord.IsChecked = false;
            _CurrentRefNumber = RefNumber;
            _CurrentRefExtension = RefExtension;
            TxtBlock_Status.Text = "Loading CommandBars...";
            // Any other reference type shows the taller layout with location buttons and the
            // command-bar grid; "COMMANDBARS" hides both and loads one command bar's commands
            // straight away.
            if (RefExtension != "COMMANDBARS")
            {
                this.Height = 520;
                rbTypes.Visibility = System.Windows.Visibility.Visible;
                CommandBarGroupBox.Visibility = System.Windows.Visibility.Visible;
                _getAssignmentRef();
            }
            else
            {
                this.Title = "Sequence Commands";
                this.Height = 305;
                rbTypes.Visibility = System.Windows.Visibility.Collapsed;
                CommandBarGroupBox.Visibility = System.Windows.Visibility.Collapsed;
                _getCommandbarElements();
            }
            this.ShowDialog();
            return _DoUpdate;
        }

        /// <summary>
        /// Has two modes. If a location radio button is checked, it selects the active assignment
        /// records for that reference and extension and binds them to the command-bar grid,
        /// selecting the first row so its commands load. With no button checked, it selects across
        /// all extensions, enables only the buttons whose extension appears in the results, and
        /// checks the first enabled button in order from Detail to Record. That check goes through
        /// rbTypes_Checked, which comes back here with an extension set.
        /// </summary>
        private void _getAssignmentRef()
        {
            // Switching location discards every cached command-list edit.
            _CBWithCommandsOrderChanged.Clear();

            AssignmentRefEntity _assRefSelector = new AssignmentRefEntity();
            _assRefSelector.ActiveFlag = "A";
            _assRefSelector.ReferenceType = _CurrentRefExtension;
            _assRefSelector.ReferenceNumber = _CurrentRefNumber;
            if (rbDetail.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "DETAIL";
            }
            else if (rbSystemSearch.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "SYSTEM_SEARCH_SELECT";
            }
            else if (rbModuleSearch.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "MODULE_SEARCH_SELECT";
            }
            else if (rbModule.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "MODULE";
            }
            else if (rbSubModule.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "SUB-MODULE";
            }
            else if (rbSystem.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "SYSTEM";
            }
            else if (rbRecord.IsChecked.GetValueOrDefault())
            {
                _assRefSelector.ReferenceTypeExtension = "RECORD_ACTION";
            }

            // Null values are excluded from the default query, so leaving the extension unset
            // widens the select to all extensions for this reference.
            if (!string.IsNullOrWhiteSpace(_assRefSelector.ReferenceTypeExtension))
            {
                AB_SelectReturnArgs<AssignmentRefEntity> args =
                            _AssRefViewModel.am_Select(new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV04_SUB",
                                                                                AB_SearchMethods.CONTAINS,
                                                                                _assRefSelector,
                                                                                _assRefSelector.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeNullValues),
                                                                                int.MaxValue, true)) as AB_SelectReturnArgs<AssignmentRefEntity>;
                _AssRefRecords = args.ap_RecordSet;
                TxtBlock_Status.Text = "";
                dg_CommandBars.ItemsSource = _AssRefRecords;
                dg_CommandBars.SelectedIndex = 0;
            }
            else
            {
                AB_SelectReturnArgs<AssignmentRefEntity> args =
                            _AssRefViewModel.am_Select(new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV04_SUB",
                                                                                AB_SearchMethods.CONTAINS,
                                                                                _assRefSelector,
                                                                                _assRefSelector.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeNullValues),
                                                                                int.MaxValue, true)) as AB_SelectReturnArgs<AssignmentRefEntity>;
                rbDetail.IsEnabled = false;
                rbSystemSearch.IsEnabled = false;
                rbModuleSearch.IsEnabled = false;
                rbModule.IsEnabled = false;
                rbSubModule.IsEnabled = false;
                rbSystem.IsEnabled = false;
                rbRecord.IsEnabled = false;
                foreach (AssignmentRefEntity X in args.ap_RecordSet)
                {
                    switch (X.ReferenceTypeExtension)
                    {
                        case "DETAIL": rbDetail.IsEnabled = true; break;
                        // "SEARCH" records count as system search, and "BROWSER" records count as
                        // system, so both enable the same buttons as their partners.
                        case "SEARCH":
                        case "SYSTEM_SEARCH_SELECT": rbSystemSearch.IsEnabled = true; break;
                        case "MODULE_SEARCH_SELECT": rbModuleSearch.IsEnabled = true; break;
                        case "MODULE": rbModule.IsEnabled = true; break;
                        case "SUB-MODULE": rbSubModule.IsEnabled = true; break;
                        case "SYSTEM":
                        case "BROWSER": rbSystem.IsEnabled = true; break;
                        case "RECORD_ACTION": rbRecord.IsEnabled = true; break;
                    }
                }
                // If no record matches any case, no button is enabled or checked, and the
                // command-bar grid stays empty.
                if (rbDetail.IsEnabled)
                {
                    rbDetail.IsChecked = true;
                }
                else if (rbSystemSearch.IsEnabled)
                {
                    rbSystemSearch.IsChecked = true;
                }
                else if (rbModuleSearch.IsEnabled)
                {
                    rbModuleSearch.IsChecked = true;
                }
                else if (rbModule.IsEnabled)
                {
                    rbModule.IsChecked = true;
                }
                else if (rbSubModule.IsEnabled)
                {
                    rbSubModule.IsChecked = true;
                }
                else if (rbSystem.IsEnabled)
                {
                    rbSystem.IsChecked = true;
                }
                else if (rbRecord.IsEnabled)
                {
                    rbRecord.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Shows the commands of the current command bar: the one built from the reference in
        /// "COMMANDBARS" mode, otherwise the selected grid row. A cached edited list is rebound
        /// directly. Otherwise a new BackgroundWorker loads the list, after any previous worker has
        /// been asked to cancel. With no selected command bar, it disables the command-bar sequence
        /// buttons and leaves the commands grid empty.
        /// </summary>
        public void _getCommandbarElements()
        {
            _CommandBarToHaveCBEsLoaded = null;
            AssignmentRefEntity _CurrentCommandBar = null;
            if (CBE_bw != null)
            {
                // CancelAsync marks the older worker as cancellation-pending, and
                // CBE_bw_RunWorkerCompleted checks that flag, so a slower earlier load can no
                // longer overwrite the grid after a quick change of selection.
                CBE_bw.CancelAsync();

            }
            dg_CBEs.ItemsSource = null;
            if (_referenceExt == "COMMANDBARS")
            {
                // Only the number and name are set, which is all the loader and header text read.
                _CurrentCommandBar = new AssignmentRefEntity()
                {
                    CommandBarNumber = _referenceNumber,
                    CommandBarName = _referenceName
                };
            }
            else
            { 
                _CurrentCommandBar = dg_CommandBars.SelectedItem as AssignmentRefEntity;
                CommandBarSeqBtnIsEnabled = true;
            }
            if (_CurrentCommandBar == null)
            {
                CommandBarSeqBtnIsEnabled = false;
                return;
            }
            CBEGridHeaderText = " Sequence Commands for CommandBars: " + _CurrentCommandBar.CommandBarName + "  ";
            // Reusing the cached collection keeps unsaved moves visible when the user returns to a
            // command bar.
            if(_CBWithCommandsOrderChanged.ContainsKey(_CurrentCommandBar.CommandBarNumber))
            {
                dg_CBEs.ItemsSource = _CBWithCommandsOrderChanged[_CurrentCommandBar.CommandBarNumber].CommandBarElements;
                return;
            }
            TxtBlock_Status.Text = "Loading Commands for " + _CurrentCommandBar.CommandBarName + "...";
            CBE_bw = new BackgroundWorker();
            CBE_bw.WorkerSupportsCancellation = true;
            CBE_bw.RunWorkerCompleted += CBE_bw_RunWorkerCompleted;
            CBE_bw.DoWork += CBE_bw_DoWork;
            CBE_bw.RunWorkerAsync(_CurrentCommandBar);
        }

        private void dg_CommandBars_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _getCommandbarElements();
        }

        /// <summary>
        /// Runs off the UI thread. It creates the commands view model on first use, records which
        /// command bar is being loaded, and returns the select result, unless cancellation was
        /// requested before the query starts.
        /// </summary>
        private void CBE_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if(_CBEVM == null)
            {
                _CBEVM = new CommandBarElementsViewModel();
            }
            _CommandBarToHaveCBEsLoaded = e.Argument as AssignmentRefEntity;
            AB_CommandBarElementEntity _CBEselector = new AB_CommandBarElementEntity();
            _CBEselector.CommandBarNumber = _CommandBarToHaveCBEsLoaded.CommandBarNumber;
            _CBEselector.ActiveFlag = "A";
            if(((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            e.Result = _CBEVM.am_Select(new AB_SelectInputArgs<AB_CommandBarElementEntity>("FWBE", AB_SearchMethods.CONTAINS,
                                                                    _CBEselector, _CBEselector.am_BuildDefaultQuery(), int.MaxValue, true));
        }

        /// <summary>
        /// Binds the loaded commands only if this worker finished normally and was not superseded
        /// by a newer request. For example, selecting bar A and then bar B cancels A's worker, so
        /// A's late result fails the CancellationPending test and is dropped. When nothing is
        /// bound, the status text keeps its loading message.
        /// </summary>
        private void CBE_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null && !((BackgroundWorker)sender).CancellationPending && _CommandBarToHaveCBEsLoaded != null && e.Result != null)
            {
                AB_SelectReturnArgs<AB_CommandBarElementEntity> CBEResults = e.Result as AB_SelectReturnArgs<AB_CommandBarElementEntity>;
                dg_CBEs.ItemsSource = CBEResults.ap_RecordSet;
                dg_CBEs.SelectedIndex = 0;
                _CommandBarToHaveCBEsLoaded = null;
                CBE_bw = null;
                TxtBlock_Status.Text = "";
            }
        }

        /// <summary>
        /// The command sequence buttons follow whether a command row is selected.
        /// </summary>
        private void dg_CBEs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dg_CBEs.SelectedItem == null)
            {
                CBESeqBtnIsEnabled = false;
            }
            else
            {
                CBESeqBtnIsEnabled = true;
            }
        }

        /// <summary>
        /// One handler for all move buttons. The grid is chosen by whether the button name contains
        /// "CommandBar", and the direction by "Top", "Up", "Down" or "Bottom" in that order of
        /// testing. Example: with 4 rows and index 2 selected, Up removes the row and inserts it at
        /// index 1, while Down at index 3 does nothing because it is already last. The grid's
        /// ItemsSource must be an IList so rows can be moved in place.
        /// </summary>
        private void BtnReorder_Click(object sender, RoutedEventArgs e)
        {
            Button BtnSource = sender as Button;
            DataGrid dgGrid;
            bool CommandBar = false,ShouldSwitchSequence = false;
            if(BtnSource.Name.Contains("CommandBar"))
            {
                CommandBar = true;
                dgGrid = dg_CommandBars;
            }
            else              
            {
                dgGrid = dg_CBEs;
            }
            if (dgGrid.SelectedItem != null)
            {
                object SelectedItem = dgGrid.SelectedItem;
                IList itemsSource = dgGrid.ItemsSource as IList;
                int _selectedIndex = dgGrid.SelectedIndex;
                // Selection is cleared before moving and restored afterwards, so the moved row
                // stays selected. For the command-bar grid these changes raise its
                // SelectionChanged handler, which rebinds the commands for the restored row, from
                // the cache when it has been edited.
                dgGrid.SelectedItem = null;
                if (BtnSource.Name.Contains("Top"))
                {
                    if (_selectedIndex != 0)
                    {
                        ShouldSwitchSequence = true;
                        itemsSource.RemoveAt(_selectedIndex);
                        itemsSource.Insert(0, SelectedItem);
                    }
                }
                else if (BtnSource.Name.Contains("Up"))
                {
                    if (_selectedIndex != 0)
                    {
                        ShouldSwitchSequence = true;
                        itemsSource.RemoveAt(_selectedIndex);
                        itemsSource.Insert(_selectedIndex - 1, SelectedItem);
                    }
                }
                else if (BtnSource.Name.Contains("Down"))
                {
                    if (_selectedIndex != itemsSource.Count - 1)
                    {
                        ShouldSwitchSequence = true;
                        itemsSource.RemoveAt(_selectedIndex);
                        itemsSource.Insert(_selectedIndex + 1, SelectedItem);
                    }
                }
                else if (BtnSource.Name.Contains("Bottom"))
                {
                    if (_selectedIndex != itemsSource.Count - 1)
                    {
                        ShouldSwitchSequence = true;
                        itemsSource.RemoveAt(_selectedIndex);
                        itemsSource.Add(SelectedItem);
                    }
                }

                dgGrid.SelectedItem = SelectedItem;
                // Only a real move enables OK. Command-bar moves just set a flag, because
                // Btn_Ok_Click reads the order straight from the grid.
                if (ShouldSwitchSequence)
                {
                    Btn_Ok.IsEnabled = true;
                    if(CommandBar)
                    {
                        _CommandBarOrderChanged = true;
                        return;
                    }
                    int? CommandBarNumber = 0;
                    if(_referenceExt == "COMMANDBARS")
                    {
                        CommandBarNumber = _referenceNumber;
                    }
                    else
                    {
                        CommandBarNumber = ((AssignmentRefEntity)dg_CommandBars.SelectedItem).CommandBarNumber;
                    }

                    // The grid's own collection is stored, so later moves in the same list show up
                    // in this entry as well.
                    ObservableCollection<AB_CommandBarElementEntity> CommandBarElements = dg_CBEs.ItemsSource as ObservableCollection<AB_CommandBarElementEntity>;
                    AB_CommandBarEntity CommandBarToChange = new AB_CommandBarEntity()
                    {
                        CommandBarNumber = CommandBarNumber,
                        CommandBarElements = CommandBarElements
                    };

                    // Any earlier entry for this command bar number is replaced, which leaves one
                    // entry per command bar.
                    if (!_CBWithCommandsOrderChanged.ContainsKey(CommandBarNumber))
                    {
                        _CBWithCommandsOrderChanged.Add(CommandBarToChange.CommandBarNumber, CommandBarToChange);
                    }
                    else
                    {
                        _CBWithCommandsOrderChanged.Remove(CommandBarToChange.CommandBarNumber);
                        _CBWithCommandsOrderChanged.Add(CommandBarToChange.CommandBarNumber, CommandBarToChange);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a worker for the command-bar order and one for the edited command lists, then
        /// spins on the UI thread with Thread.Sleep(0) until both flags are set, so the handler
        /// returns only after both saves have ended. When a part has nothing to save, its flag is
        /// set at once. Any error captured by the commands worker is shown, and OK is disabled
        /// again. Cached edits and the order flag are kept.
        /// </summary>
        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            TxtBlock_Status.Text = "Updating Sequence...";
            if (_CommandBarOrderChanged)
            {
                _changedAssRefRecords.Clear();
                // dg_CommandBars.Items reflects the moved order, so the update list matches what
                // the user sees.
                foreach (AssignmentRefEntity CommandBar in dg_CommandBars.Items)
                {
                    _changedAssRefRecords.Add(CommandBar);
                }
                _UpdatedCommandBars = false;
                BackgroundWorker updateCommandBarBw = new BackgroundWorker();
                updateCommandBarBw.DoWork += updateCommandBarBw_DoWork;
                updateCommandBarBw.RunWorkerAsync();
            }
            else
            {
                _UpdatedCommandBars = true;
            }
            if (_CBWithCommandsOrderChanged.Count > 0)
            {
                _UpdatedCBEs = false;
                _UpdateCBEsError = null;
                BackgroundWorker updateCBEBw = new BackgroundWorker();
                updateCBEBw.DoWork += updateCBEBw_DoWork;
                updateCBEBw.RunWorkerAsync();
            }
            else
            {
                _UpdatedCBEs = true;
            }
            _DoUpdate = true;
            while (!_UpdatedCBEs || !_UpdatedCommandBars)
            {
                Thread.Sleep(0);
            }
            if (_UpdateCBEsError != null)
            {
                MessageBox.Show(_UpdateCBEsError.Message, "Sequencing Command Bars", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            Btn_Ok.IsEnabled = false;
        }

        /// <summary>
        /// For each edited command bar, permanently deletes every listed command. It then numbers
        /// them 5, 10, 15 and so on in list order, starting again at 5 for each bar, and collects
        /// them all into one list for a single "MassInsert". Example: a bar with three commands
        /// gets 5, 10, 15. If a delete or the insert throws, the exception is stored for the UI
        /// thread, and the rows not yet reached are left as they are.
        /// </summary>
        private void updateCBEBw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<AB_CommandBarElementEntity> ChangedCBEv = new List<AB_CommandBarElementEntity>();
                foreach (AB_CommandBarEntity CBV in _CBWithCommandsOrderChanged.Values)
                {
                    int sequencenum = 5;
                    foreach(AB_CommandBarElementEntity CBE in CBV.CommandBarElements)
                    {
                        AB_PermDeleteInputArgs<AB_CommandBarElementEntity> deleteArgs = new AB_PermDeleteInputArgs<AB_CommandBarElementEntity>(CBE, "", "", "");
                        _CBEVM.am_Delete(deleteArgs);
                    }
                    foreach (AB_CommandBarElementEntity CBE in CBV.CommandBarElements)
                    {
                        CBE.SequenceNumber = sequencenum;
                        sequencenum += 5;
                        ChangedCBEv.Add(CBE);
                    }
                }
                // One request covers all edited command bars, so the insert runs once, after every
                // delete.
                AB_ProcessRequestInputArgs sums = new AB_ProcessRequestInputArgs<AB_CommandBarElementEntity>("MassInsert", (AB_CommandBarElementEntity)null, false, false, 0, 0);
                sums.ap_InputEntityCollection = ChangedCBEv;
                _CBEVM.am_ProcessRequest(sums);
            }
            catch (Exception ex)
            {
                _UpdateCBEsError = ex;
            }
            finally
            {
                _UpdatedCBEs = true;
            }
        }

        /// <summary>
        /// Numbers the command bars 5, 10, 15 and so on in grid order and sends them in a single
        /// "MassUpdate". Unlike the commands worker, it does not catch exceptions, and only its
        /// finally block reports completion.
        /// </summary>
        private void updateCommandBarBw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int seqnumber = 5;
                List<AssignmentRefEntity> CommandbarsList = new List<AssignmentRefEntity>();
                foreach (AssignmentRefEntity CommandBar in _changedAssRefRecords)
                {
                    CommandBar.SequenceNumber = seqnumber;
                    seqnumber += 5;
                    CommandbarsList.Add(CommandBar);
                }
                AB_ProcessRequestInputArgs sums = new AB_ProcessRequestInputArgs<AssignmentRefEntity>("MassUpdate", (AssignmentRefEntity)null, false, false, 0, 0);
                sums.ap_InputEntityCollection = CommandbarsList;
                _AssRefViewModel.am_ProcessRequest(sums);
            }
            finally
            {
                _UpdatedCommandBars = true;
            }
        }

        /// <summary>
        /// Hides without saving. ShowDialog then returns, with _DoUpdate unchanged from any earlier
        /// OK.
        /// </summary>
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// While unsaved moves exist (OK enabled), it refuses a location change: it re-checks the
        /// last accepted button, whose own Checked event sees a matching name and returns early,
        /// then shows a message. Otherwise it remembers the new button and reloads the command bars
        /// for its location.
        /// </summary>
        private void rbTypes_Checked(object sender, RoutedEventArgs e)
        {
            if(Btn_Ok.IsEnabled)
            {
                string typechecked = (sender as RadioButton).Name;
                if (typechecked == _lastRBSelected)
                {
                    return;
                }
                switch (_lastRBSelected)
                {
                    case "rbDetail": rbDetail.IsChecked = true; break;
                    case "rbModule": rbModule.IsChecked = true; break;
                    case "rbSystemSearch": rbSystemSearch.IsChecked = true; break;
                    case "rbModuleSearch": rbModuleSearch.IsChecked = true; break;
                    case "rbSubModule": rbSubModule.IsChecked = true; break;
                    case "rbSystem": rbSystem.IsChecked = true; break;
                    case "rbRecord": rbRecord.IsChecked = true; break;
                }
                MessageBox.Show("Please save existing changes before selecting a new Command Bar Location",
                                    "Sequencing Command Bars",MessageBoxButton.OK,MessageBoxImage.Asterisk);
                return;
            }
            _lastRBSelected = (sender as RadioButton).Name;
            _getAssignmentRef();
        }
        #endregion
    }
}
