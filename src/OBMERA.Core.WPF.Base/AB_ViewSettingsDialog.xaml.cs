/*
 * Lets a user edit one module explorer view's column layout (which columns show, their
 * left-to-right order and frozen run, widths and captions, and which columns sort the view in what
 * order) and saves it as a per-user view. The constructor builds a working view in ap_UserView
 * through _CreateColumnLists and splits its columns into four observable lists: shown versus
 * hidden, and sorted versus unsorted. Button handlers move column objects within and between those
 * lists, while viewColumn_PropertyChanged reacts to edits on the columns themselves, and most
 * edits set ap_IsUserView. On save, _SynchronizeUIwithEntity writes list membership and position
 * back into each column's Visible, DisplaySequence, SortPosition and SortDirection before the view
 * model persists ap_UserView, so until then the lists are the source of truth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Reflection;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_ViewSettingsDialog.xaml
    /// </summary>
    public partial class AB_ViewSettingsDialog : Window
    {
        #region Private member variables
        /// <summary>
        /// The view passed to the constructor. This class only reads it, as the source of the first
        /// working view and of ResetButton_Click's rebuild.
        /// </summary>
        private AB_ModuleExplorerViewEntity ap_BaseView { get; set; }
        /// <summary>
        /// Module passed to the constructor; handed unchanged to the view model when saving and
        /// when restoring the default view.
        /// </summary>
        public AB_ModuleEntity ap_ModuleEntity;
        #endregion
        #region Public properties
        /// <summary>
        /// Working view whose ViewColumns are edited and saved. In this class it is null until the
        /// constructor's call to _CreateColumnLists fills it; later rebuilds keep the same object
        /// and only replace its ViewColumns.
        /// </summary>
        public AB_ModuleExplorerViewEntity ap_UserView { get; set; }
        /// <summary>
        /// Data maps passed to the constructor and forwarded as they are to am_SaveUserView and to
        /// the default-view restore.
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_ModuleDataMaps { get; set; }
        
        /// <summary>
        /// Hidden columns; each column is in exactly one of this list and ap_ArrangedColumns.
        /// ArrangeShowButton_Click reads NonVisibleColumnListBox's selection as items of this list.
        /// </summary>
        public static readonly DependencyProperty ap_NonVisibleColumnsProperty =
                DependencyProperty.Register("ap_NonVisibleColumns", typeof(ObservableCollection<AB_ViewColumnEntity>), typeof(AB_ViewSettingsDialog),
                new UIPropertyMetadata(null));

        public ObservableCollection<AB_ViewColumnEntity> ap_NonVisibleColumns
        {
            get { return (ObservableCollection<AB_ViewColumnEntity>)GetValue(ap_NonVisibleColumnsProperty); }
            set { SetValue(ap_NonVisibleColumnsProperty, value); }
        }

        /// <summary>
        /// Shown columns in left-to-right order. viewColumn_PropertyChanged keeps frozen columns as
        /// an unbroken run at the start, and the move handlers keep frozen and unfrozen columns on
        /// their own side of that run. On save, position here becomes DisplaySequence.
        /// </summary>
        public static readonly DependencyProperty ap_ArrangedColumnsProperty =
                DependencyProperty.Register("ap_ArrangedColumns", typeof(ObservableCollection<AB_ViewColumnEntity>), typeof(AB_ViewSettingsDialog),
                new UIPropertyMetadata(null));

        public ObservableCollection<AB_ViewColumnEntity> ap_ArrangedColumns
        {
            get { return (ObservableCollection<AB_ViewColumnEntity>)GetValue(ap_ArrangedColumnsProperty); }
            set { SetValue(ap_ArrangedColumnsProperty, value); }
        }

        /// <summary>
        /// Columns that do not sort the view, shown or hidden; each column is in exactly one of
        /// this list and ap_SortedColumns.
        /// </summary>
        public static readonly DependencyProperty ap_NonSortedColumnsProperty =
                DependencyProperty.Register("ap_NonSortedColumns", typeof(ObservableCollection<AB_ViewColumnEntity>), typeof(AB_ViewSettingsDialog),
                new UIPropertyMetadata(null));

        public ObservableCollection<AB_ViewColumnEntity> ap_NonSortedColumns
        {
            get { return (ObservableCollection<AB_ViewColumnEntity>)GetValue(ap_NonSortedColumnsProperty); }
            set { SetValue(ap_NonSortedColumnsProperty, value); }
        }

        /// <summary>
        /// Columns that sort the view, in priority order; position here becomes a 1-based
        /// SortPosition on save. Hidden columns can be here too, since sorting is kept apart from
        /// visibility.
        /// </summary>
        public static readonly DependencyProperty ap_SortedColumnsProperty =
                DependencyProperty.Register("ap_SortedColumns", typeof(ObservableCollection<AB_ViewColumnEntity>), typeof(AB_ViewSettingsDialog),
                new UIPropertyMetadata(null));

        public ObservableCollection<AB_ViewColumnEntity> ap_SortedColumns
        {
            get { return (ObservableCollection<AB_ViewColumnEntity>)GetValue(ap_SortedColumnsProperty); }
            set { SetValue(ap_SortedColumnsProperty, value); }
        }

        /// <summary>
        /// Marks the layout as edited; _Save writes nothing while it is false. It is set by a
        /// loaded column with a stored User, by any CollectionChanged on ap_ArrangedColumns or
        /// ap_SortedColumns, and by any subscribed column's PropertyChanged. This class clears it
        /// only on first load and after a successful default restore.
        /// </summary>
        public static readonly DependencyProperty ap_IsUserViewProperty =
                DependencyProperty.Register("ap_IsUserView", typeof(bool), typeof(AB_ViewSettingsDialog),
                new UIPropertyMetadata(false));

        public bool ap_IsUserView
        {
            get { return (bool)GetValue(ap_IsUserViewProperty); }
            set { SetValue(ap_IsUserViewProperty, value); }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the lists from CurrentView at once, so CurrentView and its ViewColumns must not
        /// be null; CurrentView.ViewDescription is formatted into the window title.
        /// </summary>
        public AB_ViewSettingsDialog(AB_ModuleExplorerViewEntity CurrentView, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, AB_ModuleEntity Module)
        {
            InitializeComponent();
            // Makes the window its own data context, so data bindings can reach the column lists
            // and ap_IsUserView by name.
            this.DataContext = this;
            ap_NonVisibleColumns = new ObservableCollection<AB_ViewColumnEntity>();
            ap_ArrangedColumns = new ObservableCollection<AB_ViewColumnEntity>();
            ap_NonSortedColumns = new ObservableCollection<AB_ViewColumnEntity>();
            ap_SortedColumns = new ObservableCollection<AB_ViewColumnEntity>();
            ap_ModuleEntity = Module;
            ap_ModuleDataMaps = DataMaps;
            this.Title = string.Format(Properties.DescriptionResource.EditViewSettingsFor, CurrentView.ViewDescription);
            ap_BaseView = CurrentView;
            // The lists are filled before the CollectionChanged handlers below are attached, so
            // the first fill does not count as an edit; later rebuilds from DefaultButton_Click
            // and ResetButton_Click run with the handlers attached.
            _CreateColumnLists();
            ap_ArrangedColumns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ap_ArrangedColumns_CollectionChanged);
            ap_SortedColumns.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ap_SortedColumns_CollectionChanged);
        }

        /// <summary>
        /// Adding, removing or reordering a sort column counts as an edit. ap_NonSortedColumns has
        /// no such handler, because every move between the two sort lists also changes this one.
        /// </summary>
        void ap_SortedColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ap_IsUserView = true;
        }

        /// <summary>
        /// Any show, hide or reorder counts as an edit; ap_NonVisibleColumns needs no handler
        /// because every hide also removes from this list.
        /// </summary>
        void ap_ArrangedColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ap_IsUserView = true;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Rebuilds all four lists from ap_UserView.ViewColumns, creating ap_UserView from
        /// ap_BaseView first when it is null. Each column lands in one visibility list and one sort
        /// list and gets this window's PropertyChanged handler. The shown and sorted lists are then
        /// ordered by DisplaySequence and SortPosition, and the auto-width check box is set from
        /// the shown columns' WidthType.
        /// </summary>
        private void _CreateColumnLists()
        {
            ap_NonVisibleColumns.Clear();
            ap_ArrangedColumns.Clear();
            ap_NonSortedColumns.Clear();
            ap_SortedColumns.Clear();
            // In this class only the constructor's call finds ap_UserView null; the flag is reset
            // here and may be raised again by the loop below.
            if (ap_UserView == null)
            {
                ap_IsUserView = false;
                // The working view and each of its columns are results of am_CreateDeepCopy on the
                // base view. The new view's ViewColumns is replaced by a fresh collection filled
                // one column at a time from the base view's columns.
                ap_UserView = ap_BaseView.am_CreateDeepCopy<AB_ModuleExplorerViewEntity>();
                ap_UserView.ViewColumns = new ObservableCollection<AB_ViewColumnEntity>();
                foreach (AB_ViewColumnEntity ViewColumn in ap_BaseView.ViewColumns)
                {
                    ap_UserView.ViewColumns.Add((AB_ViewColumnEntity)(object)ViewColumn.am_CreateDeepCopy());
                }
            }

            // Temporary holders: shown columns are gathered here and ordered by DisplaySequence
            // before going into ap_ArrangedColumns. SortedVisibleColumns gathers every column that
            // passes the sort test, hidden ones included.
            ObservableCollection<AB_ViewColumnEntity> NonSortedVisibleColumns = new ObservableCollection<AB_ViewColumnEntity>();
            ObservableCollection<AB_ViewColumnEntity> SortedVisibleColumns = new ObservableCollection<AB_ViewColumnEntity>();
            // Starts true and drops to false at the first shown column whose WidthType is not
            // "Auto"; with no shown columns the check box ends up checked.
            bool IsWidthAtCurrentSizeStored = true;
            foreach (AB_ViewColumnEntity CurrentViewColumn in ap_UserView.ViewColumns)
            {
                // A column with a stored user name marks the loaded view as a per-user view, so
                // _Save will write it even before any edit.
                if (!string.IsNullOrEmpty(CurrentViewColumn.User))
                {
                    ap_IsUserView = true;
                }
                // Null IsFrozen becomes false, because the move handlers compare IsFrozen values
                // directly and would treat null and false as different.
                if (!CurrentViewColumn.IsFrozen.HasValue)
                {
                    CurrentViewColumn.IsFrozen = false;
                }
                // Every column is stamped with the current user and the working view's name. These
                // writes come before this loop subscribes the column, so they raise no edit here.
                if (CurrentViewColumn.User != AB_DataPropertyController.ap_Username)
                {
                    CurrentViewColumn.User = AB_DataPropertyController.ap_Username;
                }
                if (CurrentViewColumn.ViewName != ap_UserView.ViewName)
                {
                    CurrentViewColumn.ViewName = ap_UserView.ViewName;
                }
                if (CurrentViewColumn.Visible) //All visible columns go in the arranged list
                {
                    NonSortedVisibleColumns.Add(CurrentViewColumn);
                    if (CurrentViewColumn.WidthType != "Auto") //If one of the columns don't have stored Auto width we uncheck that checkbox
                    {
                        IsWidthAtCurrentSizeStored = false;
                    }
                }
                else //unvisible columns go in the unvisible list
                {
                    ap_NonVisibleColumns.Add(CurrentViewColumn);
                }
                // A column counts as sorted only with a non-null, non-zero SortPosition and a
                // non-empty SortDirection; for example SortPosition 2 with an empty direction goes
                // to ap_NonSortedColumns.
                if (CurrentViewColumn.SortPosition != null && !string.IsNullOrEmpty(CurrentViewColumn.SortDirection) && CurrentViewColumn.SortPosition != 0) // Set the sorting list if the view has sorted columns
                {
                    SortedVisibleColumns.Add(CurrentViewColumn);
                }
                else //All the rest go in the unsorted list
                {
                    ap_NonSortedColumns.Add(CurrentViewColumn);
                }
                // Subscribed once per rebuild; ResetButton_Click and Window_Closed remove it.
                CurrentViewColumn.PropertyChanged += new PropertyChangedEventHandler(viewColumn_PropertyChanged);
            }
            // OrderBy is stable, so columns with equal DisplaySequence keep their ViewColumns
            // order.
            foreach (AB_ViewColumnEntity Column in NonSortedVisibleColumns.OrderBy(column => column.DisplaySequence))
            {
                ap_ArrangedColumns.Add(Column);
            }
            // Sort priority follows SortPosition; for example columns at positions 3 and 1 come
            // out as the one at 1, then the one at 3.
            foreach (AB_ViewColumnEntity Column in SortedVisibleColumns.OrderBy(column=> column.SortPosition))
            {
                ap_SortedColumns.Add(Column);
            }
            AutoWidthCheckBox.IsChecked = IsWidthAtCurrentSizeStored;
        }
        /// <summary>
        /// Keeps column-level rules in step with edits made in the grids. Freezing or unfreezing a
        /// shown column is spread so the frozen columns stay a run at the start, a width change
        /// records an override and picks the width type, and a caption change records a caption
        /// override. Every property change, of any name, ends by setting ap_IsUserView.
        /// </summary>
        void viewColumn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsFrozen")
            {
                AB_ViewColumnEntity CurrentViewColumn = sender as AB_ViewColumnEntity;
                //A frozen column means all the ones to the left of this one are frozen too
                if (ap_ArrangedColumns.Contains(CurrentViewColumn))
                {
                    // Example: with A, B, C, D shown, freezing C also freezes A and B; unfreezing
                    // B then unfreezes C and D, leaving only A frozen. A hidden column is not
                    // spread at all.
                    int MyPos = ap_ArrangedColumns.IndexOf(CurrentViewColumn);
                    if (CurrentViewColumn.IsFrozen.HasValue && CurrentViewColumn.IsFrozen.Value)
                    {
                        //Freeze all with smaller displaysequence than this one
                        for (int i = 0; i < MyPos; i++)
                        {
                            ap_ArrangedColumns[i].IsFrozen = true;
                        }
                    }
                    else
                    {
                        // Walks from the end down to just after this column; the column itself and
                        // those before it keep their state.
                        for (int i = ap_ArrangedColumns.Count - 1; i > MyPos; i--)
                        {
                            ap_ArrangedColumns[i].IsFrozen = false;
                        }
                    }
                }
            }
            else if (e.PropertyName == "ColumnWidth")
            {
                AB_ViewColumnEntity Column = sender as AB_ViewColumnEntity;
                // A user-set width is marked as overriding the stored one, and the auto-width
                // check box is cleared because at least one column now has its own width.
                Column.OverrideColumnWidth = "Y";
                this.AutoWidthCheckBox.IsChecked = false;
                // Positive widths are pixel widths; 0 or less falls back to "Auto". For example
                // 150 gives Pixel and 0 gives Auto.
                if (Column.ColumnWidth > 0)
                {
                    Column.WidthType = "Pixel";
                }
                else
                {
                    Column.WidthType = "Auto";
                }
            }
            else if(e.PropertyName == AB_ViewColumnEntity.ColumnDescriptionProperty.ap_PropertyName)
            {
                AB_ViewColumnEntity Column = sender as AB_ViewColumnEntity;
                // Marks the edited caption as a user override.
                Column.OverrideCaptionType = "Y";
            }
            // Reached for every property name, including ones this window sets itself, such as
            // SortDirection or Visible.
            ap_IsUserView = true;
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Moves every hidden column, unfrozen, to the end of the shown list. IsFrozen is cleared
        /// before the add, while the column is not yet in ap_ArrangedColumns, so
        /// viewColumn_PropertyChanged does not spread it.
        /// </summary>
        private void ArrangeShowAllButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_ViewColumnEntity Column in ap_NonVisibleColumns)
            {
                Column.IsFrozen = false;
                ap_ArrangedColumns.Add(Column);
            }
            ap_NonVisibleColumns.Clear();
        }
        /// <summary>
        /// Hides all shown columns, appending them to ap_NonVisibleColumns in display order. Each
        /// is unfrozen while still shown, which also unfreezes the columns after it; the shown list
        /// is then cleared in one step.
        /// </summary>
        private void ArrangeHideAllButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_ViewColumnEntity Column in ap_ArrangedColumns)
            {
                Column.IsFrozen = false;
                ap_NonVisibleColumns.Add(Column);
            }
            ap_ArrangedColumns.Clear();
        }
        /// <summary>
        /// Appends the selected hidden columns to the end of the shown list, then removes every
        /// now-shown column from ap_NonVisibleColumns. The removal is a separate pass over
        /// ap_ArrangedColumns instead of inside the selection loop, so the list whose selection is
        /// being enumerated does not change while it is read.
        /// </summary>
        private void ArrangeShowButton_Click(object sender, RoutedEventArgs e)
        {
            if (NonVisibleColumnListBox.SelectedItems != null)
            {
                foreach (AB_ViewColumnEntity Column in NonVisibleColumnListBox.SelectedItems)
                {
                    Column.IsFrozen = false;
                    ap_ArrangedColumns.Add((AB_ViewColumnEntity)Column);
                }
            }
            foreach (AB_ViewColumnEntity Column in ap_ArrangedColumns)
            {
                ap_NonVisibleColumns.Remove((AB_ViewColumnEntity)Column);
            }
            // Scrolls to the last row, where the newly shown columns were added.
            if(ArrangeColumnsDataGrid.Items.Count > 0) ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.Items[ArrangeColumnsDataGrid.Items.Count-1]);
        }
        /// <summary>
        /// Mirror of ArrangeShowButton_Click. Unfreezing a selected column while it is still shown
        /// also unfreezes every column after it, so hiding a frozen column leaves only the columns
        /// before it frozen.
        /// </summary>
        private void ArrangeHideButton_Click(object sender, RoutedEventArgs e)
        {
            if (ArrangeColumnsDataGrid.SelectedItems != null)
            {
                foreach (AB_ViewColumnEntity Column in ArrangeColumnsDataGrid.SelectedItems)
                {
                    Column.IsFrozen = false;
                    ap_NonVisibleColumns.Add((AB_ViewColumnEntity)Column);
                }
            }
            foreach (AB_ViewColumnEntity Column in ap_NonVisibleColumns)
            {
                ap_ArrangedColumns.Remove((AB_ViewColumnEntity)Column);
            }
            if (NonVisibleColumnListBox.Items.Count > 0) NonVisibleColumnListBox.ScrollIntoView(NonVisibleColumnListBox.Items[NonVisibleColumnListBox.Items.Count - 1]);
        }
        /// <summary>
        /// Moves each selected shown column one place up. A column only swaps with a predecessor
        /// that is unselected and has the same IsFrozen value, so selected runs move as a block, a
        /// run already at the top stays put, and no column crosses the frozen boundary. Example: A,
        /// B, C, D with B and D selected becomes B, A, D, C.
        /// </summary>
        private void ArrangeMoveUpButton_Click(object sender, RoutedEventArgs e)
        {
            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                //Move all columns from the second until the lastcolumn so that the first doesn't change.
                for (int i = 1; i < ap_ArrangedColumns.Count; i++)
                    {
                        AB_ViewColumnEntity CurrentColumn = ap_ArrangedColumns[i];
                        if (ArrangeColumnsDataGrid.SelectedItems.Contains(CurrentColumn))
                        {
                            AB_ViewColumnEntity PrecedingColumn = ap_ArrangedColumns[i - 1];
                            if(PrecedingColumn.IsFrozen == CurrentColumn.IsFrozen && !ArrangeColumnsDataGrid.SelectedItems.Contains(PrecedingColumn))
                            {
                                ap_ArrangedColumns.Move(i, i-1);
                            }
                        }
                    }
                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.SelectedItems[0]);
            }
        }
        /// <summary>
        /// Mirror of ArrangeMoveUpButton_Click, walking from the second-to-last row upward: a
        /// selected column swaps only with an unselected successor of the same frozen state, and a
        /// selected run at the bottom stays.
        /// </summary>
        private void ArrangeMoveDownBotton_Click(object sender, RoutedEventArgs e)
        {
            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                //Move all columns from next to last and down to the first so that the last doesn't change.
                for (int i = ap_ArrangedColumns.Count - 2; i >= 0; i--)
                {
                    AB_ViewColumnEntity CurrentColumn = ap_ArrangedColumns[i];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(CurrentColumn))
                    {
                        AB_ViewColumnEntity SubsequentColumn = ap_ArrangedColumns[i + 1];
                        if (SubsequentColumn.IsFrozen == CurrentColumn.IsFrozen && !ArrangeColumnsDataGrid.SelectedItems.Contains(SubsequentColumn))
                        {
                            ap_ArrangedColumns.Move(i, i + 1);
                        }
                    }
                }
                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.SelectedItems[ArrangeColumnsDataGrid.SelectedItems.Count-1]);
            }
        }
        /// <summary>
        /// Moves selected columns to the top of their region. Unfrozen ones are placed one after
        /// another right after the frozen run, keeping their order, and a selected frozen one goes
        /// to index 0; row 0 is skipped as already at the top. Example: F1, F2 frozen, then A, B, C
        /// with B and C selected: MoveToPos starts at 2, B goes to 2 and C to 3, giving F1, F2, B,
        /// C, A.
        /// </summary>
        private void ArrangeMoveTopButton_Click(object sender, RoutedEventArgs e)
        {
            int MoveToPos = 0;
            // _GetLastFrozenColumn returns the count of frozen columns at the start, which is also
            // the first index after them.
            MoveToPos += _GetLastFrozenColumn();
            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                //Move each selected column to a top position but below the frozen ones
                for (int i = 1; i < ap_ArrangedColumns.Count; i++)
                {
                    AB_ViewColumnEntity Column = ap_ArrangedColumns[i];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(Column))
                    {
                        if (Column.IsFrozen.HasValue && Column.IsFrozen.Value)
                        {
                            ap_ArrangedColumns.Move(i, 0);
                        }
                        else
                        {
                            ap_ArrangedColumns.Move(i, MoveToPos);
                            MoveToPos++;
                        }
                    }
                }
                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.Items[0]);
            }
        }
        /// <summary>
        /// Moves selected columns to the bottom of their region, walking upward so placed columns
        /// keep their order. Unfrozen ones fill from the last index upward, and a frozen one goes
        /// to the last index of the frozen run. Example: F1, F2 frozen, then A, B, C with A and B
        /// selected: B goes to 4 and A to 3, giving F1, F2, C, A, B.
        /// </summary>
        private void ArrangeMoveBottomButton_Click(object sender, RoutedEventArgs e)
        {
            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                int MoveToPos = ap_ArrangedColumns.Count - 1;
                //Move each selected column to a bottom position going from the bottom up
                for (int i = ap_ArrangedColumns.Count - 1; i >=0; i--)
                {
                    AB_ViewColumnEntity Column = ap_ArrangedColumns[i];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(Column))
                    {
                        if (Column.IsFrozen.HasValue && Column.IsFrozen.Value)
                        {
                            // _GetLastFrozenColumn() - 1 is the index of the last frozen column,
                            // for example 1 when two columns are frozen.
                            ap_ArrangedColumns.Move(i, _GetLastFrozenColumn()-1);
                        }
                        else
                        {
                            ap_ArrangedColumns.Move(i, MoveToPos);
                            MoveToPos--;
                        }
                    }
                }
                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.Items[ArrangeColumnsDataGrid.Items.Count - 1]);
            }
        }
        /// <summary>
        /// Appends every unsorted column, in its current order, as an ascending sort.
        /// </summary>
        private void SortAddAllButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_ViewColumnEntity Column in ap_NonSortedColumns)
            {
                Column.SortDirection = "ASCENDING";
                ap_SortedColumns.Add(Column);
            }
            ap_NonSortedColumns.Clear();
        }
        /// <summary>
        /// Returns all sort columns to the unsorted list; their SortDirection stays here and is
        /// cleared by _SynchronizeUIwithEntity on save.
        /// </summary>
        private void SortRemoveAllButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_ViewColumnEntity Column in ap_SortedColumns)
            {
                ap_NonSortedColumns.Add(Column);
            }
            ap_SortedColumns.Clear();
        }
        /// <summary>
        /// Appends the selected unsorted columns as ascending sorts. The sorted grid's selection is
        /// cleared first and then holds only the added columns, so the sort move buttons act on
        /// them next. Removal from ap_NonSortedColumns is a separate pass after the selection loop.
        /// </summary>
        private void SortAddButton_Click(object sender, RoutedEventArgs e)
        {
            if (NonSortedColumnsListBox.SelectedItems != null)
            {
                if(SortedColumnsDataGrid.SelectedItems != null) SortedColumnsDataGrid.SelectedItems.Clear();
                foreach (AB_ViewColumnEntity Column in NonSortedColumnsListBox.SelectedItems)
                {
                    Column.SortDirection = "ASCENDING";
                    ap_SortedColumns.Add((AB_ViewColumnEntity)Column);
                    SortedColumnsDataGrid.SelectedItems.Add(Column);
                }
            }
            foreach (AB_ViewColumnEntity Column in ap_SortedColumns)
            {
                ap_NonSortedColumns.Remove((AB_ViewColumnEntity)Column);
            }
            if (SortedColumnsDataGrid.Items.Count > 0) SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.Items[SortedColumnsDataGrid.Items.Count - 1]);
        }
        /// <summary>
        /// Returns the selected sort columns to the end of the unsorted list; their SortPosition
        /// and SortDirection stay until _SynchronizeUIwithEntity clears them on save.
        /// </summary>
        private void SortRemoveButton_Click(object sender, RoutedEventArgs e)
        {
            if (SortedColumnsDataGrid.SelectedItems != null)
            {
                foreach (AB_ViewColumnEntity Column in SortedColumnsDataGrid.SelectedItems)
                {
                    ap_NonSortedColumns.Add((AB_ViewColumnEntity)Column);
                }
            }
            foreach (AB_ViewColumnEntity Column in ap_NonSortedColumns)
            {
                ap_SortedColumns.Remove((AB_ViewColumnEntity)Column);
            }
            if (NonSortedColumnsListBox.Items.Count > 0) NonSortedColumnsListBox.ScrollIntoView(NonSortedColumnsListBox.Items[NonSortedColumnsListBox.Items.Count - 1]);
        }    
        /// <summary>
        /// Packs the selected sort columns at the top in their current order, starting at index 0;
        /// row 0 is skipped as already first. There is no frozen region here. Example: A, B, C with
        /// C selected becomes C, A, B.
        /// </summary>
        private void SortMoveTopButton_Click(object sender, RoutedEventArgs e)
        {
            int MoveToPos = 0;
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                //Move each selected column to a top position
                for (int i = 1; i < ap_SortedColumns.Count; i++)
                {
                    AB_ViewColumnEntity Column = ap_SortedColumns[i];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(Column))
                    {
                        ap_SortedColumns.Move(i, MoveToPos);
                        MoveToPos++;
                    }
                }
                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.Items[0]);
            }
        }
        /// <summary>
        /// Same one-step rule as ArrangeMoveUpButton_Click without the frozen check: a selected
        /// column moves up only past an unselected one.
        /// </summary>
        private void SortMoveUpButton_Click(object sender, RoutedEventArgs e)
        {
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                //Move all columns from the second until the lastcolumn so that the first doesn't change.
                for (int i = 1; i < ap_SortedColumns.Count; i++)
                {
                    AB_ViewColumnEntity Column = ap_SortedColumns[i];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(Column) && !SortedColumnsDataGrid.SelectedItems.Contains(ap_SortedColumns[i - 1]))
                    {
                        ap_SortedColumns.Move(i, i - 1);
                    }
                }
                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.SelectedItems[0]);
            }
        }
        /// <summary>
        /// Walks from the second-to-last row upward, so a selected column moves down only past an
        /// unselected successor and a selected run at the bottom stays.
        /// </summary>
        private void SortMoveDownButton_Click(object sender, RoutedEventArgs e)
        {
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                //Move all columns from next to last and down to the first so that the last doesn't change.
                for (int i = ap_SortedColumns.Count - 2; i >= 0; i--)
                {
                    AB_ViewColumnEntity Column = ap_SortedColumns[i];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(Column) && !SortedColumnsDataGrid.SelectedItems.Contains(ap_SortedColumns[i + 1]))
                    {
                        ap_SortedColumns.Move(i, i + 1);
                    }
                }
                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.SelectedItems[SortedColumnsDataGrid.SelectedItems.Count-1]);
            }
        }
        /// <summary>
        /// Packs the selected sort columns at the bottom in their current order, filling from the
        /// last index upward.
        /// </summary>
        private void SortMoveBottomButton_Click(object sender, RoutedEventArgs e)
        {
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                int MoveToPos = ap_SortedColumns.Count - 1;
                //Move each selected column to a bottom position going from the bottom up
                for (int i = ap_SortedColumns.Count - 1; i >= 0; i--)
                {
                    AB_ViewColumnEntity Column = ap_SortedColumns[i];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(Column))
                    {
                        ap_SortedColumns.Move(i, MoveToPos);
                        MoveToPos--;
                    }
                }
                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.Items[SortedColumnsDataGrid.Items.Count-1]);
            }
        }
        /// <summary>
        /// Toggles the sort direction of the row whose image was clicked, taking the column from
        /// the image's DataContext. Any value other than "ASCENDING", empty included, becomes
        /// "ASCENDING".
        /// </summary>
        private void Image_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Image MyImage = sender as Image;
            object data = MyImage.DataContext;
            AB_ViewColumnEntity MyViewColumn = data as AB_ViewColumnEntity;
            if (MyViewColumn.SortDirection == "ASCENDING")
            {
                MyViewColumn.SortDirection = "DESCENDING";
            }
            else
            {
                MyViewColumn.SortDirection = "ASCENDING";
            }
        }
        /// <summary>
        /// Saves without closing the dialog.
        /// </summary>
        private void SaveCurrentViewButton_Click(object sender, RoutedEventArgs e)
        {
            _Save();
        }
        /// <summary>
        /// Writes ap_UserView through the view model only when ap_IsUserView is set, and otherwise
        /// does nothing. List membership and positions are copied into the column fields first.
        /// Failures are logged with this type and method name and shown in a message box, and are
        /// not rethrown.
        /// </summary>
        private void _Save()
        {
            try
            {
                if (ap_IsUserView)
                {
                    _SynchronizeUIwithEntity();
                    AB_FrameworkViewModel VM = new AB_FrameworkViewModel();
                    VM.am_SaveUserView(new AB_SaveUserViewInputArgs
                    {
                        ap_View = ap_UserView,
                        ap_UserName = AB_DataPropertyController.ap_Username,
                        ap_DataMaps = ap_ModuleDataMaps
                    }, ap_ModuleEntity);
                }
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodInfo.GetCurrentMethod().Name, ex.ToString());
                MessageBox.Show(string.Format(Properties.DescriptionResource.ViewSettingsError, ex.Message), Properties.DescriptionResource.ErrorSavingViewSettings, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        //The UI and the backup resultset are not the same. This one sets them equal.
        private void _SynchronizeUIwithEntity()
        {
            // Example: three shown columns get DisplaySequence 5, 10 and 15, and two sort columns
            // get SortPosition 1 and 2.
            int DisplaySeq = 0;
            int SortPos = 0;
            foreach (AB_ViewColumnEntity Column in ap_ArrangedColumns)
            {
                // Sequence numbers step by 5 from 5; on the next load _CreateColumnLists orders
                // shown columns by these values.
                DisplaySeq += 5;
                Column.Visible = true;
                Column.DisplaySequence = DisplaySeq;
            }
            foreach (AB_ViewColumnEntity Column in ap_NonVisibleColumns)
            {
                // Hidden columns all get 999, which puts them after the shown ones in the final
                // ordering below.
                Column.DisplaySequence = 999;
                Column.Visible = false;
            }
            foreach (AB_ViewColumnEntity Column in ap_SortedColumns)
            {
                SortPos++;
                Column.SortPosition = SortPos;
            }
            foreach (AB_ViewColumnEntity Column in ap_NonSortedColumns)
            {
                // Clearing position and direction is what makes _CreateColumnLists treat these
                // columns as unsorted on the next load.
                Column.SortPosition = null;
                Column.SortDirection = "";
            }
            // Replaces ViewColumns with a new collection ordered by DisplaySequence; OrderBy is
            // stable, so hidden columns, all at 999, keep their previous relative order.
            ap_UserView.ViewColumns = new ObservableCollection<AB_ViewColumnEntity>(ap_UserView.ViewColumns.OrderBy(col => col.DisplaySequence));
        }
        #endregion
        #region Window eventhandlers
        /// <summary>
        /// Detaches viewColumn_PropertyChanged from the working view's columns when the window
        /// closes. A new delegate for the same instance method compares equal to the one added, so
        /// -= removes it.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            //Unsubscribe to column changed
            if (ap_UserView != null && ap_UserView.ViewColumns != null)
            {
                foreach (AB_ViewColumnEntity Column in ap_UserView.ViewColumns)
                {
                    Column.PropertyChanged -= new PropertyChangedEventHandler(viewColumn_PropertyChanged);
                }
            }
        }
        #endregion
        #region Helper methods
        /// <summary>
        /// Counts the frozen columns at the start of ap_ArrangedColumns, stopping at the first
        /// unfrozen one: F, F, U, F gives 2, and an unfrozen first column gives 0.
        /// ArrangeMoveTopButton_Click uses the count as an insert position, and
        /// ArrangeMoveBottomButton_Click uses it minus one as the last frozen index.
        /// </summary>
        private int _GetLastFrozenColumn()
        {
            int Counter = 0;
            foreach (AB_ViewColumnEntity Column in ap_ArrangedColumns)
            {
                if (Column.IsFrozen.HasValue && Column.IsFrozen.Value)
                {
                    Counter++;
                }
                else
                {
                    break;
                }
            }
            return Counter;
        }
        #endregion
        /// <summary>
        /// Saves, then closes with DialogResult true. Because _Save handles its own exceptions, a
        /// failed save still closes the dialog this way once the error box is dismissed.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            _Save();
            this.DialogResult = true;
            Close();
        }
        /// <summary>
        /// Closes without saving; edits already made to ap_UserView's column objects stay on them.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }
        /// <summary>
        /// Asks the view model for the default column set. Only on return code "OK" are the columns
        /// replaced and the lists rebuilt; otherwise nothing changes.
        /// </summary>
        private void DefaultButton_Click(object sender, RoutedEventArgs e)
        {
            AB_FrameworkViewModel VM = new AB_FrameworkViewModel();
            AB_SelectViewColumnsInputArgs myArgs = new AB_SelectViewColumnsInputArgs(ap_ModuleEntity, ap_UserView, "N", "N", ap_ModuleDataMaps, AB_DataPropertyController.ap_Username);
            AB_SelectViewColumnsReturnArgs result = VM.am_RestoreDefaultView(myArgs, ap_ModuleEntity);
            if (result.ap_ReturnCode == "OK")
            {
                ap_UserView.ViewColumns = result.ap_RecordSet;
                _CreateColumnLists();
                // Cleared after the rebuild, because refilling ap_ArrangedColumns and
                // ap_SortedColumns raises CollectionChanged and sets the flag; a save right after
                // a restore, with no further edit, writes nothing.
                ap_IsUserView = false;
            }
        }
        /// <summary>
        /// Discards edits by rebuilding ViewColumns from ap_BaseView through am_CreateDeepCopy,
        /// after removing the handler from the old columns so they no longer affect this window.
        /// ap_UserView is not null here, so _CreateColumnLists does not clear ap_IsUserView, and
        /// refilling the shown and sorted lists sets it to true.
        /// </summary>
        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_ViewColumnEntity Column in ap_UserView.ViewColumns)
            {
                Column.PropertyChanged -= new PropertyChangedEventHandler(viewColumn_PropertyChanged);
            }
            ap_UserView.ViewColumns = new ObservableCollection<AB_ViewColumnEntity>();
            foreach (AB_ViewColumnEntity ViewColumn in ap_BaseView.ViewColumns)
            {
                ap_UserView.ViewColumns.Add((AB_ViewColumnEntity)(object)ViewColumn.am_CreateDeepCopy());
            }
            _CreateColumnLists();
        }
        /// <summary>
        /// Sets every shown column with a positive ColumnWidth to auto width; columns at 0 or below
        /// are left as they are.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            foreach (AB_ViewColumnEntity Column in ap_ArrangedColumns)
            {
                if (Column.ColumnWidth > 0)
                { 
                    Column.WidthType = "Auto";
                    Column.WidthAsString = "Auto";
                }
            }
        }
    }
}
