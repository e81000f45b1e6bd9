using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ViewColumnsViewModel;
using NORSAVAN.ViewReferencesViewModel;



namespace WPF.ViewReferences
{
    public partial class EditViewReferenceSequenceDialog : Window
    {
        // This class has two purposes. It can be used to sequence view references for a module,
        // but it can also be used to sequence columns for a given view
        public string ViewReferenceGridHeaderText
        {
            get { return (string)GetValue(ViewReferenceGridHeaderTextProperty); }
            set { SetValue(ViewReferenceGridHeaderTextProperty, value); }
        }
        public string ColumnsGridHeaderText
        {
            get { return (string)GetValue(ColumnsGridHeaderTextProperty); }
            set { SetValue(ColumnsGridHeaderTextProperty, value); }
        }
        public bool ViewReferenceSeqBtnIsEnabled
        {
            get { return (bool)GetValue(ViewReferenceSeqBtnIsEnabledProperty); }
            set { SetValue(ViewReferenceSeqBtnIsEnabledProperty, value); }
        }
        public bool ColumnsSeqBtnIsEnabled
        {
            get { return (bool)GetValue(ColumnsSeqBtnIsEnabledProperty); }
            set { SetValue(ColumnsSeqBtnIsEnabledProperty, value); }
        }

        public static readonly DependencyProperty ViewReferenceGridHeaderTextProperty =
            DependencyProperty.Register("ViewReferenceGridHeaderText", typeof(string), typeof(EditViewReferenceSequenceDialog), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ColumnsGridHeaderTextProperty =
            DependencyProperty.Register("ColumnsGridHeaderTextProperty", typeof(string), typeof(EditViewReferenceSequenceDialog), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ViewReferenceSeqBtnIsEnabledProperty =
            DependencyProperty.Register("ViewReferenceSeqBtnIsEnabledProperty", typeof(bool), typeof(EditViewReferenceSequenceDialog), new UIPropertyMetadata(false));
        public static readonly DependencyProperty ColumnsSeqBtnIsEnabledProperty =
            DependencyProperty.Register("ColumnsSeqBtnIsEnabledProperty", typeof(bool), typeof(EditViewReferenceSequenceDialog), new UIPropertyMetadata(false));

        private ObservableCollection<AB_ViewReferenceEntity> _changedViewRefRecords = new ObservableCollection<AB_ViewReferenceEntity>(); 
        private ViewReferencesViewModel _ViewRefViewModel;
        private ObservableCollection<AB_ViewReferenceEntity> _ViewRefRecords;
        // If null, this class is being used to sequence View References. If not null, class
        // is being used to sequence View Columns
        private string _InputViewName;
        private string _CurrentModuleExplorerBar;
        private bool _DoUpdate;
        // This is the BackGround Worker that loads the columns for the selected View Reference
        private BackgroundWorker Columns_bw;
        private ViewColumnsViewModel _ColumnsVM;
        private AB_ViewReferenceEntity _ViewReferencesToHaveColumnsLoaded;
        // This dictionary keeps track of which View Refeferences/Rows in Columns Grid have had their
        // sequence changed - it should be cleared when this window is hidden.
        Dictionary<string, ObservableCollection<AB_ViewColumnEntity>> _ColumnsOrderChanged;
        private bool _ViewReferencesOrderChanged;
        // These flags are used to make sure that the object data source update has completed
        private volatile bool _UpdatedViewReference;
        private volatile bool _UpdatedColumns;
        public EditViewReferenceSequenceDialog()
        {
            InitializeComponent();
            this.Closing += this.EditViewReferenceSequenceDialog_Closing;

        }
        // When the X in the top corner of the Window is pressed, the window gets hidden.
        private void EditViewReferenceSequenceDialog_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }
        public bool am_ShowSequenceDialog(int ModuleNumber,string ModuleName, string ModuleExplorerBar, string View = null)
        {
            _InputViewName = View;
            Btn_Ok.IsEnabled = false;
            ViewReferenceGridHeaderText = " Sequence View References For Module:  " + ModuleName + "  ";
            _ViewReferencesOrderChanged = false;
            _ColumnsOrderChanged = new Dictionary<string, ObservableCollection<AB_ViewColumnEntity>>();
            if(_changedViewRefRecords != null)
            {
                _changedViewRefRecords.Clear(); 
            }
            _ViewRefViewModel = new ViewReferencesViewModel();
            // _DoUpdate can only be true if the Ok button is clicked
            _DoUpdate = false;
            dg_ViewReference.ItemsSource = null;
            dg_Columns.ItemsSource = null;
            _CurrentModuleExplorerBar = ModuleExplorerBar;
            TxtBlock_Status.Text = "Loading View References...";

            // Clear any column order changes left from a previous use of this window.
            _ColumnsOrderChanged.Clear();

            // If null, this class is being used to sequence view References, and therefore the DataGrid with the
            // View Reference records needs to be displayed
            if (_InputViewName == null)
            {
                this.Height = 520;
                ViewReferenceGroupBox.Visibility = Visibility.Visible;
                _getViewReferences();
            }
            // This class is being used to sequence View Columns, and therefore the Grid showing View References isn't
            // needed
            else
            {
                this.Title = "Sequence View Columns";
                this.Height = 305;
                ViewReferenceGroupBox.Visibility = Visibility.Hidden;
                _GetColumns(_InputViewName);

            }
            ShowDialog();
            return _DoUpdate;
        }
        // This function gets records from the database for the load reference dialog
        private void _getViewReferences()
        {

            AB_ViewReferenceEntity viewRefEntity = new AB_ViewReferenceEntity()
                {
                    ActiveFlag = "A",
                    ReferenceID = _CurrentModuleExplorerBar
                };


            if (!string.IsNullOrWhiteSpace(viewRefEntity.ReferenceID))
            {
                AB_SelectReturnArgs<AB_ViewReferenceEntity> serTemp =
                    _ViewRefViewModel.am_Select(new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRWV02_MD",
                    AB_SearchMethods.ByParameters, viewRefEntity, viewRefEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.DefaultParams), int.MaxValue, true)) as AB_SelectReturnArgs<AB_ViewReferenceEntity>;

                _ViewRefRecords = serTemp.ap_RecordSet;

                TxtBlock_Status.Text = "";
                dg_ViewReference.ItemsSource = _ViewRefRecords;

                // Select the first record so the associated rows in the Columns Grid will be loaded
                dg_ViewReference.SelectedIndex = 0;
            }
        }

        // This function either loads Columns for a View Reference, or if the Columns had previously been loaded
        // This function will use the Columns already loaded
        public void _GetColumns(string _pInputView)
        {
            _ViewReferencesToHaveColumnsLoaded = null;
            AB_ViewReferenceEntity selectedViewReference = null;
            // If this method is called because a row selection in the View Reference Grid has changed, stop the previous
            // BackGround Worker from loading the Columns in the Columns grid
            if (Columns_bw != null)
            {
                Columns_bw.CancelAsync();
            }
            dg_Columns.ItemsSource = null;

            // If input view is null, this class was called to sequence View Column rows based on the View specified in
            // the selected row of the data grid containing View References
            if (_pInputView == null)
            {
                selectedViewReference = dg_ViewReference.SelectedItem as AB_ViewReferenceEntity;
                ViewReferenceSeqBtnIsEnabled = true;
            }
            // _pInputView is not null, which means this class is being called to sequence View Columns, and the
            // view is being passed as a parameter
            else
            {
                selectedViewReference = new AB_ViewReferenceEntity() { ViewName = _pInputView };
            }
            if (selectedViewReference == null)
            {
                ViewReferenceSeqBtnIsEnabled = false;
                return;
            }
            ColumnsGridHeaderText = " Sequence Columns for Views: " + selectedViewReference.ViewName + "  ";
            if (_ColumnsOrderChanged.ContainsKey(selectedViewReference.ViewName))
            {
                dg_Columns.ItemsSource = _ColumnsOrderChanged[selectedViewReference.ViewName];
            }
            else
            {
                TxtBlock_Status.Text = "Loading Columns for " + selectedViewReference.ViewName + "...";
               
                Columns_bw = new BackgroundWorker();
                Columns_bw.WorkerSupportsCancellation = true;
                Columns_bw.RunWorkerCompleted += Columns_bw_RunWorkerCompleted;
                Columns_bw.DoWork += Columns_bw_DoWork;
                _ViewReferencesToHaveColumnsLoaded = selectedViewReference;
                Columns_bw.RunWorkerAsync(selectedViewReference);
            }
        }

        private void dg_ViewReference_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            _GetColumns(null);
        }

        // This is the main method used to retrieve columns for a given view reference
        // It gets called by the _GetColumns method
        private void Columns_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_ColumnsVM == null)
            {
                _ColumnsVM = new ViewColumnsViewModel();
            }

            AB_ViewReferenceEntity viewReference = e.Argument as AB_ViewReferenceEntity;
            AB_ViewColumnEntity _ColumnSearchEntity = new AB_ViewColumnEntity() { ViewName = viewReference.ViewName, User = "", ActiveFlag = "A" };

            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            e.Result = _ColumnsVM.am_Select(new AB_SelectInputArgs<AB_ViewColumnEntity>("FWSV", AB_SearchMethods.ByParameters, _ColumnSearchEntity, _ColumnSearchEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.DefaultParams), int.MaxValue, true));
        }

        // This gets called after the worker thread has retrieved the columns for the given View
        private void Columns_bw_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null && !((BackgroundWorker)sender).CancellationPending && _ViewReferencesToHaveColumnsLoaded != null && e.Result != null)
            {
                AB_SelectReturnArgs<AB_ViewColumnEntity> serVC = e.Result as AB_SelectReturnArgs<AB_ViewColumnEntity>;
                dg_Columns.ItemsSource = serVC.ap_RecordSet;

                //Select first row of data grid
                dg_Columns.SelectedIndex = 0;
                _ViewReferencesToHaveColumnsLoaded = null;
                Columns_bw = null;
                TxtBlock_Status.Text = "";
            }
        }
        // Switches on or off the sequence buttons, depending on whether or not their is a selected row
        private void dg_Columns_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dg_Columns.SelectedItem == null)
            {
                ColumnsSeqBtnIsEnabled = false;
                return;
            }
            ColumnsSeqBtnIsEnabled = true;
        }

        private void BtnReorder_Click(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;
            DataGrid dg;
            bool isViewReference = false;
            bool orderChanged = false;
            if (b.Name.Contains("ViewReference"))
            {
                isViewReference = true;
                dg = dg_ViewReference;
            }
            else
            {
                dg = dg_Columns;
            }
            if (dg.SelectedItem != null)
            {
                object selectedItem = dg.SelectedItem;
                IList dataGridItems = dg.ItemsSource as IList;
                int index = dg.SelectedIndex;
                // If we dont set SelectedItem to be null, DataGrid throws an error when the row it points to is removed
                dg.SelectedItem = null;

                //Update DataGrid and then select the original row 

                // Move to Top of Data Grid
                if (b.Name.Contains("Top"))
                {
                    if (index != 0)
                    {
                        orderChanged = true;
                        dataGridItems.RemoveAt(index);
                        dataGridItems.Insert(0, selectedItem);
                    }
                }
                // Move Up One Row
                else if (b.Name.Contains("Up"))
                {
                    if (index != 0)
                    {
                        orderChanged = true;
                        dataGridItems.RemoveAt(index);
                        dataGridItems.Insert(index - 1 ,selectedItem);
                    }
                }
                // Move Down One Row
                else if (b.Name.Contains("Down"))
                {
                    if (index != dataGridItems.Count - 1)
                    {
                        orderChanged = true;
                        dataGridItems.RemoveAt(index);
                        dataGridItems.Insert(index + 1, selectedItem);
                    }
                }
                // Move to Bottom of Data Grid
                else if (b.Name.Contains("Bottom"))
                {
                    if (index != dataGridItems.Count - 1)
                    {
                        orderChanged = true;
                        dataGridItems.RemoveAt(index);
                        dataGridItems.Add(selectedItem);
                    }
                }

                dg.SelectedItem = selectedItem;
                if (orderChanged)
                {
                    Btn_Ok.IsEnabled = true;
                    // If View Reference rows are reordered, keep this flag set to true
                    if (isViewReference)
                    {
                        _ViewReferencesOrderChanged = true;
                    }
                    // Columns rearranged
                    else
                    {
                        string viewname = null;
                        if (_InputViewName != null)
                        {
                            viewname = _InputViewName;
                        }
                        else
                        {
                            viewname = ((AB_ViewReferenceEntity)dg_ViewReference.SelectedItem).ViewName;
                        }
                        ObservableCollection<AB_ViewColumnEntity> dgItems = dg_Columns.ItemsSource as ObservableCollection<AB_ViewColumnEntity>;
                        if (!_ColumnsOrderChanged.ContainsKey(viewname))
                        {
                            _ColumnsOrderChanged.Add(viewname, dgItems);
                        }
                        else
                        {
                            _ColumnsOrderChanged.Remove(viewname);
                            _ColumnsOrderChanged.Add(viewname, dgItems);
                        }
                    }
                }
            }
        }
        // Update data source 
        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            TxtBlock_Status.Text = "Updating Sequence...";
            if (_ViewReferencesOrderChanged)
            {
                _changedViewRefRecords.Clear();
                foreach (AB_ViewReferenceEntity e1 in dg_ViewReference.Items)
                {
                    _changedViewRefRecords.Add(e1); 
                }

                _UpdatedViewReference = false;
                BackgroundWorker viewRefBw = new BackgroundWorker();
                viewRefBw.DoWork += updateViewReferenceBw_DoWork;
                viewRefBw.RunWorkerCompleted += updateBw_RunWorkerCompleted;
                viewRefBw.RunWorkerAsync();
            }
            else
            {
                _UpdatedViewReference = true; // there weren't any objects to update, set to true
            }

            if (_ColumnsOrderChanged.Count > 0)
            {
                _UpdatedColumns = false;
                BackgroundWorker columnsBw = new BackgroundWorker();
                columnsBw.DoWork += updateColumnsBw_DoWork;
                columnsBw.RunWorkerCompleted += updateBw_RunWorkerCompleted;
                columnsBw.RunWorkerAsync();
            }
            else
            {
                _UpdatedColumns = true;//there weren't any objects to update, set to true
            }

            _DoUpdate = true;
            // This loop waits until the object data sources are updated
            while (!_UpdatedColumns || !_UpdatedViewReference)
            {
                Thread.Sleep(0);
            }
            Btn_Ok.IsEnabled = false;
        }
        // Updates Columns records
        private void updateColumnsBw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<AB_ViewColumnEntity> changedCols = new List<AB_ViewColumnEntity>();
                foreach (ObservableCollection<AB_ViewColumnEntity> collection in _ColumnsOrderChanged.Values)
                {
                    int counter = 5;
                    foreach (AB_ViewColumnEntity col in collection)
                    {
                        col.DisplaySequence = counter;
                        counter = counter + 5;
                        changedCols.Add(col);
                    }
                }
                AB_ProcessRequestInputArgs<AB_ViewColumnEntity> proInput = new AB_ProcessRequestInputArgs<AB_ViewColumnEntity>("MassUpdate", null, false, false, 0,0);
                proInput.ap_InputEntityCollection = changedCols;
                _ColumnsVM.am_ProcessRequest(proInput);
            }
            finally
            {
                _UpdatedColumns = true;
            }
        }
        // Reports an error raised while updating records
        private void updateBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }
        // Updates View Reference Records
        private void updateViewReferenceBw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int counter = 5;
                List<AB_ViewReferenceEntity> changedViews = new List<AB_ViewReferenceEntity>();

                foreach (AB_ViewReferenceEntity vr in _changedViewRefRecords)
                {
                    vr.SequenceNumber = counter;
                    counter = counter + 5;
                    changedViews.Add(vr);
                }

                AB_ProcessRequestInputArgs<AB_ViewReferenceEntity> proInput = new AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>("MassUpdate", null, false, false, 0,0);
                proInput.ap_InputEntityCollection = changedViews;
                _ViewRefViewModel.am_ProcessRequest(proInput);
            }
            finally
            {
                _UpdatedViewReference = true;
            }
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
    }
}
