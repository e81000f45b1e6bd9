/*
 * Provides the detail screen for editing a saved query entity: the filter conditions, which fields
 * are shown and in what order, and which fields it sorts on. Every handler works on the current
 * entity cast to AB_QueryEntity and changes its ViewFields collection or the SortDirection and
 * SortPosition of those fields. Grouping and clause logic is delegated to the QueryVM resource.
 * The ModuleTree is kept in step with ViewFields: a field's node is set to false while it is
 * displayed and to true when it is hidden. Running an advanced query sends an async request whose
 * completion refreshes the screen. Saving is refused until at least one field has a sort position.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.QueryViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace WPF.Query
{
    /// <summary>
    /// Interaction logic for QueryDetail.xaml
    /// </summary>
    public partial class QueryDetail : AB_DetailBase
    {
        #region Static Constructor
        /// <summary>
        /// Runs RG_StaticInit once, before the type is first used, so the resource culture is
        /// enrolled before any instance is built.
        /// </summary>
        static QueryDetail()
        {
            RG_StaticInit();
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that allows passing initialzation arguements.
        /// </summary>
        /// <param name="detailInitArgs">initialization parameters</param>
        public QueryDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {

        }

        /// <summary>
        /// Adds no setup of its own; the controls and the view model are assigned later, in
        /// am_SetParentProperties.
        /// </summary>
        public QueryDetail()
        {
            
        }

        #endregion

        #region Private Fields

        Popup ModuleSelectorPopup;
        /// <summary>
        /// Same object as ap_ViewModel, typed as QueryVM so the handlers can call its
        /// query-specific methods; it stays null if the "QueryVM" resource is not a QueryVM.
        /// </summary>
        NORSAVAN.QueryViewModel.QueryVM _ViewModel;

        #endregion

        #region Private Methods

        /// <summary>
        /// Enrolls the resources.
        /// </summary>
        private static void RG_StaticInit()
        {
            // Registers this type with the system controller, together with the culture of this
            // assembly's resources.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryDetail), 
                WPF.Query.Properties.Resources.Culture);
        }

        /// <summary>
        /// InitializeComponent has to run first, because the assignments that follow read named
        /// XAML elements that only exist after it.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            // Hands this view's own tab control, layout root and tabs to the base detail
            // properties.
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            // The sub-browser id and the entity type tie this detail to query records.
            ap_SubBrowserLoadID = "QueryDetail";
            ap_EntityType = typeof(AB_QueryEntity);

            ap_FetchRecordForPreview = true;

            // FindResource throws if the key is missing, while the "as" cast gives null if the
            // resource has another type; the null check below covers only the cast.
            _ViewModel = FindResource("QueryVM") as NORSAVAN.QueryViewModel.QueryVM;
            ap_ViewModel = _ViewModel;

            if (null != ap_ViewModel)
            {
                // The completion handler refreshes the screen when a request for the currently
                // shown query returns OK.
                ap_ViewModel.ae_ProcessRequestAsyncCompleted += new EventHandler<AB_ProcessRequestEventArgs>(ap_ViewModel_ae_ProcessRequestAsyncCompleted);
            }
        }

        #endregion

        #region AB_BrowserBase Overriden Methods

        /// <summary>
        /// OBMERA internal use.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Runs before the base implementation, so the controls, entity type and view model are
            // already assigned when the base code runs.
            RG_SetParentProperties();

            base.am_SetParentProperties();

            // Added after the base call; the conditions tab and the column options tab are placed
            // in the list of extra tabs that receive a data context.
            ap_AdditionalTabItemsToSetDataContextOn.Add(this.QueryConditionsTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(this.QueryColumnOptions);

        }

        /// <summary>
        /// Additional logic that will get called in the constructor (good place to do
        /// custom initialization routines that need to get called after the grid is initialized.
        /// </summary>
        protected override void am_OnInitialized()
        {
            // Double-clicking a tree node does the same as the Show button: it adds the selected
            // module's fields or the selected field to the display.
            base.am_OnInitialized();
            ModuleTree.TreeDoubleClicked += ModuleTree_TreeDoubleClicked;
        }


        void ModuleTree_TreeDoubleClicked(object sender, EventArgs e)
        {
            _AddTreeViewFields();
        }


        /// <summary>
        /// Additional logic that will get called after items are loaded.
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            // The base load runs first so that ap_CurrentEntity holds the loaded record before the
            // tree is marked.
            base.am_OnDataLoaded();
            AB_QueryEntity query;

            // Any exception in this block, including a current entity that is not a query, is
            // caught and ignored, which leaves the remaining tree nodes unchanged.
            try
            {
                query = ap_CurrentEntity as AB_QueryEntity;

                foreach (var field in query.ViewFields)
                {
                    // Marks each displayed field's tree node false, the same state that adding a
                    // field gives it; the tree is addressed by FieldName alone, without
                    // ModuleNumber.
                    ModuleTree.SetFieldState(field.FieldName, false);

                }


            }
            catch (Exception)
            {

            }

        }


        /// <summary>
        /// OBMERA internal use.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string commandId = command.ap_CommandID;
            // Only ADVANCEDQUERYRUN is handled here; every other command id passes through and e
            // is left as it was.
            switch (commandId)
            {
                case "ADVANCEDQUERYRUN":
                    AB_QueryEntity inputEntity = ap_CurrentEntity as AB_QueryEntity;
                    if (null != inputEntity)
                    {
                        var arg = new System.ComponentModel.CancelEventArgs();
                        // Runs the close check first; if it sets Cancel the method returns at
                        // once, and because that return comes before e.Handled is set, the command
                        // stays unhandled.
                        am_HandleClosingEvent(arg, false, true);
                        if (arg.Cancel)
                        {
                            return;
                        }
                        // Runs the query by its QueryID and name through the main window;
                        // QueryID.Value throws if QueryID has no value.
                        var browser = Application.Current.MainWindow as AB_Browser;
                        browser.am_RunAdvancedQuery(inputEntity.QueryID.Value, inputEntity.Name);
                        // Also sends the same command to the view model asynchronously, with the
                        // user's name, password and token;
                        // ap_ViewModel_ae_ProcessRequestAsyncCompleted handles the reply.
                        _ViewModel.am_ProcessRequestAsync(new AB_ProcessRequestInputArgs<AB_QueryEntity>(command.ap_CommandID, inputEntity,
                             AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,
                             AB_DataPropertyController.ap_UserIdentityStore.ap_Password, AB_DataPropertyController.ap_Token, null));
                    }
                    // Set even when the current entity is not a query, so the command goes no
                    // further in that case either.
                    e.Handled = true;
                    break;
            }
        }



        /// <summary>
        /// OBMERA internal use.
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string commandId = command.ap_CommandID;
            // Nothing is done after a command; every id falls through this empty switch.
            switch (commandId)
            {
            }
        }

        #endregion

        private void InsertClauseBtn_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity entity = (ap_CurrentEntity as AB_QueryEntity);

            // SelectedItem gives only the single current row, and it is null when no row is
            // selected or the row is not a condition entity; the view model receives it as it is.
            AB_QueryConditionEntity selectedEntity = this.QueryConditionPresenter.SelectedItem as AB_QueryConditionEntity;

            this._ViewModel.InsertNewClause(selectedEntity, entity);
        }


        private void DeleteClauseBtn_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity entity = (ap_CurrentEntity as AB_QueryEntity);

            AB_QueryConditionEntity selectedEntity = this.QueryConditionPresenter.SelectedItem as AB_QueryConditionEntity;

            // Uses the same single selected row as the insert handler.
            this._ViewModel.DeleteClause(selectedEntity, entity);
        }


        private void GroupClausesBtn_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity entity = (ap_CurrentEntity as AB_QueryEntity);

            // Cast throws InvalidCastException if any selected row is not a condition entity; the
            // query's QueryConditions is passed as the collection to group within.
            IEnumerable<AB_QueryConditionEntity> selectedItems = this.QueryConditionPresenter.SelectedItems.Cast<AB_QueryConditionEntity>();

            this._ViewModel.GroupSelectedClauses(selectedItems, entity.QueryConditions,entity);
        }


        private void UnGroupClausesBtn_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity entity = (ap_CurrentEntity as AB_QueryEntity);

            // Passes all selected condition rows to the view model together with the query.
            this._ViewModel.UngroupSelectedClauses(this.QueryConditionPresenter.SelectedItems.Cast<AB_QueryConditionEntity>(), entity);

        }

        private void QueryConditionPresenter_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)  
        {
            DataGrid dataGrid = sender as DataGrid;

            // Passes the full current selection and the query to the view model on every selection
            // change.
            this._ViewModel.OnSelectedQueryConditionsChanged(dataGrid.SelectedItems.Cast<AB_QueryConditionEntity>(), ap_CurrentEntity as AB_QueryEntity);
        }

        private void ArrangeShowAllButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            // The non-visible fields are copied into a separate list and appended afterwards, so
            // NonVisibleFields is not enumerated while ViewFields is being changed.
            List<AB_QueryViewFieldEntity> itemsCopy = new List<AB_QueryViewFieldEntity>();

            foreach(AB_QueryViewFieldEntity item in queryEntity.NonVisibleFields)
            {
                itemsCopy.Add(item);
            }

            itemsCopy.ForEach(x =>
                            {
                                queryEntity.ViewFields.Add(x);
                            });

            // Renumbers display sequences after the fields are appended at the end.
            _ViewModel.SetDisplaySequencesForViewFields(queryEntity.ViewFields);
        }

        private void _AddFieldToDisplay(AB_QueryEntity query, AB_QueryViewFieldEntity field)
        {
            // Skips a field already shown with the same FieldName and ModuleNumber, so adding the
            // same node twice adds it once.
            if (query.ViewFields.Where(w => w.FieldName == field.FieldName && w.ModuleNumber == field.ModuleNumber).Count()==0)
            {
                query.ViewFields.Add(field);

                // Disables the field that was just added; a field skipped as a duplicate is left
                // as it is.
                field.IsEnabled = false;                    


            }
        }


        private void _AddTreeViewFields()
        {
            AB_QueryEntity query = ap_CurrentEntity as AB_QueryEntity;

            // The selection is either a module node, which adds all of its fields, or a single
            // field node; any other selection, including none, adds nothing but still renumbers.
            if (ModuleTree.SelectedItem is TreeViewModule)
            {
                foreach (AB_QueryViewFieldEntity itemField in (ModuleTree.SelectedItem as TreeViewModule).Fields)
                {
                    _AddFieldToDisplay(query, itemField);
                }
            }
            else if (ModuleTree.SelectedItem is AB_QueryViewFieldEntity)
            {
                _AddFieldToDisplay(query, ModuleTree.SelectedItem as AB_QueryViewFieldEntity);
            }

            _ViewModel.SetDisplaySequencesForViewFields(query.ViewFields);

            // New fields are appended at the end, so the grid scrolls to its last row; the Count
            // check avoids indexing an empty grid.
            if (ArrangeColumnsDataGrid.Items.Count > 0)
            {
                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.Items[ArrangeColumnsDataGrid.Items.Count - 1]);
            }
        }

        private void ArrangeShowButton_Click(object sender, RoutedEventArgs e)  
        {
            _AddTreeViewFields();
        }

        /// <summary>
        /// The reverse of adding a field: it is removed from ViewFields and its tree node is set
        /// back to true.
        /// </summary>
        private void _HideField(AB_QueryViewFieldEntity field)
        {
            (ap_CurrentEntity as AB_QueryEntity).ViewFields.Remove(field);
            this.ModuleTree.SetFieldState(field.FieldName, true);
        }

        private void ArrangeHideButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            // The selection is copied into a list first, so SelectedItems is not enumerated while
            // the fields are being removed.
            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count>0)
            {
                List<AB_QueryViewFieldEntity> itemsToRemove = new List<AB_QueryViewFieldEntity>();
                foreach (AB_QueryViewFieldEntity item in this.ArrangeColumnsDataGrid.SelectedItems.Cast<AB_QueryViewFieldEntity>())
                {
                    itemsToRemove.Add(item);
                }

                itemsToRemove.ForEach(x =>
                {
                    _HideField(x);
                });
            }

            // Renumbers what remains, then scrolls to the end of the non-visible list.
            _ViewModel.SetDisplaySequencesForViewFields(queryEntity.ViewFields);

            if (NonVisibleColumnListBox.Items.Count > 0)
            {
                NonVisibleColumnListBox.ScrollIntoView(NonVisibleColumnListBox.Items[NonVisibleColumnListBox.Items.Count - 1]);
            }
        }

        private void ArrangeHideAllButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            // Sets each field's tree node back to true before the whole list is cleared in one
            // step.
            foreach (AB_QueryViewFieldEntity item in queryEntity.ViewFields)
            {
                this.ModuleTree.SetFieldState(item.FieldName, true);

            }
            queryEntity.ViewFields.Clear();
        }

        /// <summary>
        /// Each selected field, taken in list order, is moved to slot i, the count of selected
        /// fields already moved. Example: [A,B,C,D] with B and D selected gives B moved 1→0 =
        /// [B,A,C,D], then D moved 3→1 = [B,D,A,C]. Every move lands at or before tempInd, so items
        /// not yet visited keep their index.
        /// </summary>
        private void ArrangeMoveTopButton_Click(object sender, RoutedEventArgs e)  
        {
            int i = 0;
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                for (int tempInd = 0; tempInd < queryEntity.ViewFields.Count; tempInd++)
                {
                    AB_QueryViewFieldEntity temp = queryEntity.ViewFields[tempInd];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(temp))
                    {
                        queryEntity.ViewFields.Move(tempInd, i);
                        i++;
                    }
                }

                _ViewModel.SetDisplaySequencesForViewFields(queryEntity.ViewFields);

                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.Items[0]);
            }
        }

        private void ArrangeMoveUpButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                // Each selected field whose predecessor is not selected swaps one place up, which
                // keeps a selected field already at the top there and moves a selected block up as
                // a unit. Example: [A,B,C,D] with B and C selected gives [B,A,C,D], then
                // [B,C,A,D].
                for (int tempInd = 1; tempInd < queryEntity.ViewFields.Count; tempInd++)
                {
                    AB_QueryViewFieldEntity temp = queryEntity.ViewFields[tempInd];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(temp) && !ArrangeColumnsDataGrid.SelectedItems.Contains(queryEntity.ViewFields[tempInd - 1]))
                    {
                        var item = queryEntity.ViewFields[tempInd - 1];

                        queryEntity.ViewFields.Move(tempInd, tempInd - 1);
                    }
                }

                // Renumbers, then scrolls to the first selected item.
                _ViewModel.SetDisplaySequencesForViewFields(queryEntity.ViewFields);

                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.SelectedItems[0]);
            }
        }

        private void ArrangeMoveDownBotton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                // The mirror of move up, scanning from the second-to-last index down. Example:
                // [A,B,C,D] with B and C selected: C swaps with D = [A,B,D,C], then B swaps with D
                // = [A,D,B,C].
                for (int tempInd = queryEntity.ViewFields.Count - 2; tempInd >= 0; tempInd--)
                {
                    AB_QueryViewFieldEntity temp = queryEntity.ViewFields[tempInd];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(temp) && !ArrangeColumnsDataGrid.SelectedItems.Contains(queryEntity.ViewFields[tempInd + 1]))
                    {
                        var item = queryEntity.ViewFields[tempInd + 1];

                        queryEntity.ViewFields.Move(tempInd, tempInd + 1);
                    }
                }

                _ViewModel.SetDisplaySequencesForViewFields(queryEntity.ViewFields);

                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.SelectedItems[ArrangeColumnsDataGrid.SelectedItems.Count-1]);
            }
        }

        /// <summary>
        /// The mirror of move to top: scanning from the end, each selected field goes to slot i,
        /// which counts down. Example: [A,B,C,D] with A and C selected: C moved 2→3 = [A,B,D,C],
        /// then A moved 0→2 = [B,D,A,C], which keeps A before C.
        /// </summary>
        private void ArrangeMoveBottomButton_Click(object sender, RoutedEventArgs e)  
        {
            if (ArrangeColumnsDataGrid.SelectedItems != null && ArrangeColumnsDataGrid.SelectedItems.Count > 0)
            {
                AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

                int i = queryEntity.ViewFields.Count - 1;

                for (int tempInd = queryEntity.ViewFields.Count-1; tempInd >=0; tempInd--)
                {
                    AB_QueryViewFieldEntity temp = queryEntity.ViewFields[tempInd];
                    if (ArrangeColumnsDataGrid.SelectedItems.Contains(temp))
                    {
                        queryEntity.ViewFields.Move(tempInd, i);
                        i--;
                    }
                }

                _ViewModel.SetDisplaySequencesForViewFields(queryEntity.ViewFields);

                ArrangeColumnsDataGrid.ScrollIntoView(ArrangeColumnsDataGrid.Items[ArrangeColumnsDataGrid.Items.Count - 1]);
            }
        }

        private void SortAddAllButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            // Does nothing while column options are disabled on the view model.
            if (!_ViewModel.IsColumnOptionsEnabled)
                return;

            foreach(AB_QueryViewFieldEntity item in queryEntity.ViewFields)
            {
                // Each field not already sorted on gets ascending direction; only SortDirection is
                // set here, and SortPosition is left as it is.
                if (!item.IsColumnSortedOn())
                {
                    item.SortDirection = "ASCENDING";
                }
            }
        }



        private void SortAddButton_Click(object sender, RoutedEventArgs e)  
        {
            if (NonSortedColumnsListBox.SelectedItems!=null)
            {
                if (SortedColumnsDataGrid.SelectedItems != null)
                {
                    // The selection is cleared so that afterwards the sorted grid has only the
                    // newly added columns selected.
                    SortedColumnsDataGrid.SelectedItems.Clear();
                }

                AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);
                List<AB_QueryViewFieldEntity> itemsToAdd = new List<AB_QueryViewFieldEntity>();

                // The selected items are copied before the loop that changes the fields' sort
                // values.
                foreach (AB_QueryViewFieldEntity viewEntity in NonSortedColumnsListBox.SelectedItems)
                {
                    itemsToAdd.Add(viewEntity);
                }

                // Finds the highest existing SortPosition, or 0 if none has one. OrderBy puts null
                // positions first, so the last field with a value holds the maximum. Example:
                // positions 0 and 5 give 5.
                int? lastSortSeq = queryEntity.ViewFields.OrderBy(x => x.SortPosition).LastOrDefault(x => x.SortPosition.HasValue)?.SortPosition ?? 0;
                
                itemsToAdd.ForEach(item =>
                {
                    // Each chosen item is matched back to ViewFields by ModuleNumber and
                    // FieldName; an item with no match is skipped and takes no position.
                    var vieModelToAdd = queryEntity.ViewFields
                    .FirstOrDefault(x => x.ModuleNumber == item.ModuleNumber &&
                                        x.FieldName == item.FieldName);

                    if (vieModelToAdd != null)
                    {
                        // Positions advance in steps of 5 from the highest one. Example: with a
                        // highest position of 5, two added fields get 10 and 15; with none they
                        // get 5 and 10.
                        lastSortSeq += 5;
                        vieModelToAdd.SortDirection = "ASCENDING";
                        vieModelToAdd.SortPosition = lastSortSeq;
                        SortedColumnsDataGrid.SelectedItems.Add(vieModelToAdd);

                    }
                });
            }

            if (SortedColumnsDataGrid.Items.Count > 0)
            {
                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.Items[SortedColumnsDataGrid.Items.Count - 1]);
            }
        }

        private void SortRemoveButton_Click(object sender, RoutedEventArgs e)  
        {
            if (SortedColumnsDataGrid.SelectedItems != null)
            {
                // The selection is copied before the loop that changes the sort values.
                List<AB_QueryViewFieldEntity> itemsToRemove = new List<AB_QueryViewFieldEntity>();

               
                foreach (AB_QueryViewFieldEntity item in SortedColumnsDataGrid.SelectedItems)
                {
                    itemsToRemove.Add(item);
                }

                itemsToRemove.ForEach(x =>
                {
                    // Clearing both SortDirection and SortPosition is what takes a field off the
                    // sorted list; the positions of the remaining fields are not renumbered.
                    x.SortDirection = null;
                    x.SortPosition = null;
                });
            }

            if (NonSortedColumnsListBox.Items.Count > 0)
            {
                NonSortedColumnsListBox.ScrollIntoView(NonSortedColumnsListBox.Items[NonSortedColumnsListBox.Items.Count - 1]);
            }
        }

        private void SortRemoveAllButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

            // SortedColumns is copied first, so it is not enumerated while its members' sort
            // values are being cleared.
            List<AB_QueryViewFieldEntity> itemsToRemove = new List<AB_QueryViewFieldEntity>();

            foreach (AB_QueryViewFieldEntity item in queryEntity.SortedColumns)
            {
                itemsToRemove.Add(item);
            }

            itemsToRemove.ForEach(x =>
            {
                x.SortDirection = null;
                x.SortPosition = null;
            });
        }

        private void SortMoveTopButton_Click(object sender, RoutedEventArgs e)  
        {
            AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);
            int i = 0;

            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {

                // Reorders a copy of SortedColumns in that collection's order, using the same
                // slot-counting move as the column move to top.
                ObservableCollection<AB_QueryViewFieldEntity> newSortedColumns = new ObservableCollection<AB_QueryViewFieldEntity>(queryEntity.SortedColumns);

                for (int tempInd = 0; tempInd < newSortedColumns.Count; tempInd++)
                {
                    AB_QueryViewFieldEntity temp = newSortedColumns[tempInd];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(temp))
                    {
                        newSortedColumns.Move(tempInd, i);
                        i++;
                    }
                }

                // Rewrites every view field's SortPosition: a field in the reordered copy gets its
                // 0-based index, and any other field gets null. Example: positions 10, 15, 20
                // become 0, 1, 2, which also removes the gaps of 5 left by the add button.
                foreach (AB_QueryViewFieldEntity item in queryEntity.ViewFields)
                {
                    if (newSortedColumns.Contains(item))
                    {
                        item.SortPosition = newSortedColumns.IndexOf(item);
                    }
                    else
                    {
                        item.SortPosition = null;
                    }
                }

                // Refreshes the grid's ItemsSource binding so that it shows the new order.
                SortedColumnsDataGrid.GetBindingExpression(DataGrid.ItemsSourceProperty).UpdateTarget();

                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.Items[0]);
            }
        }

        private void SortMoveUpButton_Click(object sender, RoutedEventArgs e)  
        {
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);
                ObservableCollection<AB_QueryViewFieldEntity> newSortedColumns = new ObservableCollection<AB_QueryViewFieldEntity>(queryEntity.SortedColumns);

                // The same one-step swap as the column move up, applied to a copy of
                // SortedColumns.
                for (int tempInd = 1; tempInd < newSortedColumns.Count; tempInd++)
                {
                    AB_QueryViewFieldEntity temp = newSortedColumns[tempInd];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(temp) && !SortedColumnsDataGrid.SelectedItems.Contains(newSortedColumns[tempInd - 1]))
                    {
                        newSortedColumns.Move(tempInd, tempInd - 1);
                    }
                }

                // Writes back 0-based positions from the copy, as in the sort move to top.
                foreach (AB_QueryViewFieldEntity item in queryEntity.ViewFields)
                {
                    if (newSortedColumns.Contains(item))
                    {
                        item.SortPosition = newSortedColumns.IndexOf(item);
                    }
                    else
                    {
                        item.SortPosition = null;
                    }
                }

                SortedColumnsDataGrid.GetBindingExpression(DataGrid.ItemsSourceProperty).UpdateTarget();

                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.SelectedItems[0]);
            }
        }



        private void SortMoveDownButton_Click(object sender, RoutedEventArgs e)  
        {
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);

                ObservableCollection<AB_QueryViewFieldEntity> newSortedColumns = new ObservableCollection<AB_QueryViewFieldEntity>(queryEntity.SortedColumns);

                int total = newSortedColumns.Count;

                // The same one-step swap as the column move down, applied to a copy of
                // SortedColumns.
                for (int tempInd = newSortedColumns.Count - 2; tempInd >= 0; tempInd--)
                {
                    AB_QueryViewFieldEntity temp = newSortedColumns[tempInd];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(temp) && !SortedColumnsDataGrid.SelectedItems.Contains(newSortedColumns[tempInd + 1]))
                    {
                        newSortedColumns.Move(tempInd, tempInd + 1);
                    }
                }


                // Writes back 0-based positions from the copy, as in the sort move to top.
                foreach (AB_QueryViewFieldEntity item in queryEntity.ViewFields)
                {
                    if (newSortedColumns.Contains(item))
                    {
                        item.SortPosition = newSortedColumns.IndexOf(item);
                    }
                    else
                    {
                        item.SortPosition = null;
                    }
                }

                SortedColumnsDataGrid.GetBindingExpression(DataGrid.ItemsSourceProperty).UpdateTarget();

                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.SelectedItems[SortedColumnsDataGrid.SelectedItems.Count - 1]);
            }
        }

        private void SortMoveBottomButton_Click(object sender, RoutedEventArgs e)  
        {
            if (SortedColumnsDataGrid.SelectedItems != null && SortedColumnsDataGrid.SelectedItems.Count > 0)
            {
                AB_QueryEntity queryEntity = (ap_CurrentEntity as AB_QueryEntity);
                ObservableCollection<AB_QueryViewFieldEntity> newSortedColumns = new ObservableCollection<AB_QueryViewFieldEntity>(queryEntity.SortedColumns);

                // Slots are filled from the end, as in the column move to bottom.
                int i = newSortedColumns.Count - 1;

                for (int tempInd = newSortedColumns.Count - 1; tempInd >= 0; tempInd--)
                {
                    AB_QueryViewFieldEntity temp = newSortedColumns[tempInd];
                    if (SortedColumnsDataGrid.SelectedItems.Contains(temp))
                    {
                        newSortedColumns.Move(tempInd, i);
                        i--;
                    }
                }

                // Writes back 0-based positions from the copy, as in the sort move to top.
                foreach (AB_QueryViewFieldEntity item in queryEntity.ViewFields)
                {
                    if (newSortedColumns.Contains(item))
                    {
                        item.SortPosition = newSortedColumns.IndexOf(item);
                    }
                    else
                    {
                        item.SortPosition = null;
                    }
                }


                SortedColumnsDataGrid.GetBindingExpression(DataGrid.ItemsSourceProperty).UpdateTarget();

                SortedColumnsDataGrid.ScrollIntoView(SortedColumnsDataGrid.Items[SortedColumnsDataGrid.Items.Count - 1]);
            }
        }

        private void AutoWidthCheckBox_Checked(object sender, RoutedEventArgs e)  
        {
            // Resets every positive width to 0; widths that are already zero or negative are left
            // unchanged.
            foreach (AB_QueryViewFieldEntity item in (ap_CurrentEntity as AB_QueryEntity).ViewFields)
            {
                if (item.Width > 0)
                {
                    item.Width = 0;
                }
            }
        }

        private void SortImage_MouseDown(object sender, MouseButtonEventArgs e)  
        {
            Image image = sender as Image;
            // The clicked image's DataContext is the field whose direction it shows.
            AB_QueryViewFieldEntity field = image.DataContext as AB_QueryViewFieldEntity;

            // Toggles the direction: ASCENDING becomes DESCENDING, and any other value, including
            // null, becomes ASCENDING.
            if (field.SortDirection == "ASCENDING")  
            {
                field.SortDirection = "DESCENDING";
            }
            else
            {
                field.SortDirection = "ASCENDING";
            }
        }

        #region Protected Methods

        private void ap_ViewModel_ae_ProcessRequestAsyncCompleted(object sender, AB_ProcessRequestEventArgs e)
        {
            AB_ProcessRequestReturnArgs returnArg = e.ap_ReturnArgs;
            // Acts only on an OK return code that carries an output entity.
            if (returnArg.ap_ReturnCode == "OK" && returnArg.ap_OutputEntity != null)
            {
                AB_QueryEntity q = returnArg.ap_OutputEntity as AB_QueryEntity;
                AB_QueryEntity qCurrent = ap_CurrentEntity as AB_QueryEntity;
                // Refreshes only when the returned query has the same QueryID as the one on
                // screen, so replies for other queries are ignored.
                if (q.QueryID == qCurrent.QueryID)
                {
                    am_RefreshDetail();
                    // Signals an update for the current entity after the refresh.
                    am_SignalRecordIo(AB_DetailIoType.Update, ap_CurrentEntity, null);
                }

            }

        }

        protected override string am_Save()
        {
            var qqb =  ap_CurrentEntity as AB_QueryEntity;

            // A query needs at least one field with a SortPosition; SortDirection alone does not
            // count, so fields sorted only through the add-all button do not pass this check.
            if (qqb.ViewFields.Where(v => v.SortPosition != null).Count() == 0)
            {
                // Posts the QueryOrderBy message and returns "ER" without calling the base save.
                ap_MessageConsole.am_AddMessage(MessageResource.QueryOrderBy, true);
                return "ER";
            }

           
            return base.am_Save();
        }

        #endregion
    }
}
