/*
 * Manages the explorer views, drop-down and column settings of generation modules for the wizard,
 * and handles column retrieval for a module. Column data arrives through am_GetColumnsAsync.
 * Either the module's cached columns are raised at once through ae_GetColumnsCompleted, or the
 * schema reader is asked for them. Its completion lands in
 * _SchemaBP_ae_GetColumnsOperationCompleted, which stores the columns, applies defaults, sets up
 * views and then raises the same event. Most methods act only on the first module explorer (index
 * 0) or on explorers named "SEARCH". Several read the shared _currentModule, ap_GenerationData and
 * ap_WizardType state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.FrameworkDataComposer;

namespace OBMERA.CF.WizardShared
{
    public partial class AB_GenerationWizardShared : AB_WizardSharedObjectBase, INotifyPropertyChanged
    {
        public bool am_CanDeleteView(AB_GenerationModuleExplorerViewEntity viewToDelete, AB_GenerationModuleEntity _moduleEntity)
        {
            // Deletion is refused only when the view is, by reference, the first view of the
            // module's first explorer, so that leading view always stays in place.
            bool CanDelete = true;

            if ((object)_moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.First() == (object)viewToDelete)
            {
                CanDelete = false;
            }

            return CanDelete;
        }

        public AB_GenerationModuleExplorerViewEntity am_CreateDefaultView(string ViewName
                                                                                , string ViewDescription
                                                                                , ObservableCollection<AB_GenerationViewColumnEntity> ViewColumns)
        {
            // Returns null unless the name and description are non-empty and at least one column
            // is given. DefaultView is not set here.
            AB_GenerationModuleExplorerViewEntity def_view = null;

            if (!string.IsNullOrEmpty(ViewName)
                && !string.IsNullOrEmpty(ViewDescription)
                && ViewColumns != null
                && ViewColumns.Count > 0)
            {
                def_view = new AB_GenerationModuleExplorerViewEntity();
                def_view.ViewDescription = ViewDescription;
                def_view.ViewName = ViewName;
                def_view.GenerationViewColumns = ViewColumns;
                def_view.AutoLoad = true;
                def_view.MaxCount = 25;
            }

            return def_view;
        }
        
        /// <summary>
        /// Only the first explorer is touched, and the Contains check makes a second add of the
        /// same view a no-op.
        /// </summary>
        public void am_AddViewToModule(AB_GenerationModuleExplorerViewEntity viewToAdd, AB_GenerationModuleEntity moduleEntity)
        {
            if (moduleEntity.GenerationModuleExplorers != null &&
                moduleEntity.GenerationModuleExplorers[0] != null &&
                !moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Contains(viewToAdd))
            {
                moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Add(viewToAdd);
            }
        }

        /// <summary>
        /// Mirrors am_AddViewToModule: removal happens only from the first explorer, and only if
        /// the view is already there.
        /// </summary>
        public void am_RemoveViewFromModule(AB_GenerationModuleExplorerViewEntity viewToRemove, AB_GenerationModuleEntity moduleEntity)
        {
            if (moduleEntity.GenerationModuleExplorers != null &&
                moduleEntity.GenerationModuleExplorers[0] != null &&
                moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Contains(viewToRemove))
            {
                moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Remove(viewToRemove);
            }
        }

        public void am_SetupDropDownForModule(AB_GenerationModuleEntity module)
        {
            // A module with no key gets no drop-down, and its existing DropDowns collection is
            // left as it was.
            if (!module.am_IsThereaKeyInThePhysicalFile())
            {
                module.GenerateDropDown = false;
                return;
            }

            module.GenerateDropDown = true;
            // Any earlier drop-downs are discarded; the module ends with exactly one, named from
            // the module's naming standard.
            module.DropDowns = new ObservableCollection<AB_DropDownEntity>();
            AB_DropDownEntity dropDownEntity = new AB_DropDownEntity();
            dropDownEntity.DropDownName = module.NamingStandards.WPFDropDownItemNameStd;

            // If no "SEARCH" explorer has a default view, the drop-down is still added, with only
            // its name set.
            this.am_SetDropDownToDefaultView(dropDownEntity, module);

            module.DropDowns.Add(dropDownEntity);
        }

        public void am_SetDropDownToDefaultView(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_DropDownEntity dropDown, OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleEntity moduleEntity)
        {
            if (dropDown == null || moduleEntity == null)
            {
                return;
            }

            // The name match is exact and case-sensitive, so an explorer named "Search" is
            // skipped.
            IEnumerable<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleExplorerEntity> modExps = moduleEntity.GenerationModuleExplorers.Where(modExp => modExp.Name == "SEARCH");

            foreach (OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleExplorerEntity modExp in modExps)
            {
                // Explorers are tried in order, and the first one with a default view decides the
                // drop-down; the break below stops the search there.
                OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleExplorerViewEntity defaultView
                    = modExp.GenerationModuleExplorerViews.FirstOrDefault(x => x.DefaultView);

                if (defaultView != null)
                {
                    dropDown.DropDownView = defaultView.Name;
                    dropDown.DropDownViewDescription = defaultView.Description.Trim();
                    dropDown.DropDownViewFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
                    // The drop-down field is the module column whose Name equals the default
                    // view's first column. If there is no match, the module's first column is used
                    // instead.
                    AB_GenerationViewColumnEntity viewColumn = moduleEntity.AllColumns.FirstOrDefault(x => x.Name == defaultView.GenerationViewColumns[0].Name);

                    if (viewColumn == null)
                    {
                        // first column as a default.
                        dropDown.DropDownViewFields.Add(moduleEntity.AllColumns[0]);
                    }
                    else
                    {
                        dropDown.DropDownViewFields.Add(viewColumn);
                    }

                    break;
                }
            }
        }

        public void am_SetModuleExplorersViews(ObservableCollection<AB_GenerationModuleExplorerEntity> modExplorers)
        {
            foreach (OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleExplorerEntity modExp in modExplorers)
            {
                // Null when the explorer has no default view, in which case every non-default view
                // inherits from a null name.
                string sameAsViewName =
                    modExp.GenerationModuleExplorerViews.Where(view => view.DefaultView).Select(view => view.ViewName).FirstOrDefault();

                foreach (OBMERA.Core.NORSAVAN.FrameworkEntity.AB_GenerationModuleExplorerViewEntity viewExp
                    in modExp.GenerationModuleExplorerViews)
                {
                    // Every view, default or not, takes its explorer's ExplorerBarComponent as its
                    // ReferenceID.
                    viewExp.ReferenceID = modExp.ExplorerBarComponent;

                    if (viewExp.DefaultView)
                    {
                        viewExp.InheritViewFlag = false;
                        viewExp.InheritColumnFlag = false;
                        viewExp.InheritViewName = string.Empty;
                    }
                    else  // rest of the views
                    {
                        // Non-default views inherit both view and columns from the explorer's
                        // first default view, captured above before the loop.
                        viewExp.InheritViewFlag = true;
                        viewExp.InheritColumnFlag = true;
                        viewExp.InheritViewName = sameAsViewName;
                    }
                }
            }
        }

        public ObservableCollection<AB_GenerationViewColumnEntity> am_GetAdditionalFields()
        {
            // Returns the virtual columns of _currentModule in their stored order, or an empty
            // collection when AllColumns is null.
            ObservableCollection<AB_GenerationViewColumnEntity> additionalFields = new ObservableCollection<AB_GenerationViewColumnEntity>();

            if (_currentModule.AllColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity viewField in _currentModule.AllColumns)
                {
                    if (viewField.IsVirtual)
                    {
                        additionalFields.Add(viewField);
                    }
                }
            }

            return additionalFields;
        }

        public event EventHandler<AB_GetColumnsCompletedEventArgs> ae_GetColumnsCompleted;

        public void am_GetColumnsAsync(AB_GenerationModuleEntity module)
        {
            // Columns already loaded are reported through the event synchronously, so subscribers
            // must be attached before this call.
            if (module.ColumnsRetrieved)
            {
                if (ae_GetColumnsCompleted != null)
                {
                    ae_GetColumnsCompleted(this, new AB_GetColumnsCompletedEventArgs(module.AllColumns));
                }
            }
            else
            {
                // The flag passed is false only in the CustomizationWorkbench wizard when
                // PromptForKeysDuringModuleManagerStep is off; every other case passes true. The
                // result arrives later in _SchemaBP_ae_GetColumnsOperationCompleted.
                ap_SchemaReaderBP.am_GetColumnsAsync(module.TableName, module.TableLibrary, (ap_WizardType != AB_WizardType.CustomizationWorkbench || (ap_WizardType == AB_WizardType.CustomizationWorkbench && (ap_GenerationData.PromptForKeysDuringModuleManagerStep))));
            }
        }

        /// <summary>
        /// Returns the first module matching both table name and library exactly. It throws
        /// ApplicationException when none matches or when the generation data chain is null; the
        /// completion handler catches that exception.
        /// </summary>
        private AB_GenerationModuleEntity _GetModule(string tableName, string library)
        {
            if (ap_GenerationData != null &&
                ap_GenerationData.ap_SystemEntity != null &&
                ap_GenerationData.ap_SystemEntity.GenerationModuleCollection != null)
            {
                foreach (AB_GenerationModuleEntity module in ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
                {
                    if (module.TableName == tableName && module.TableLibrary == library)
                    {
                        return module;
                    }
                }
            }

            throw new ApplicationException("Module not Found.");
        }

        private void _SchemaBP_ae_GetColumnsOperationCompleted(object sender, AB_GetColumnsOperationCompletedEventArgs e)
        {
            // While relationships are still being retrieved, the results are queued for later processing.
            lock (dbRetrievalLockObj)
            {
                // Only the flag check and the enqueue run under dbRetrievalLockObj. Once
                // relationships are retrieved, or retrieval never started, the rest of the handler
                // runs outside the lock.
                if (_relationshipsRetrievalStarted && !_relationshipsRetrieved)
                {
                    GetColsCompletedQueue.Add(new Tuple<object, AB_GetColumnsOperationCompletedEventArgs>(sender, e));
                    return;
                }
            }

            AB_GenerationModuleEntity module = null;

            try
            {
                module = _GetModule(e.TableName, e.TableLibrary);
            }
            catch (ApplicationException)
            {
                // After the message, module stays null and the null check below ends the handler
                // without raising ae_GetColumnsCompleted.
                MessageBox.Show(string.Format("Error trying to add columns to the module: {0} {1}",
                                                                                    e.TableLibrary,
                                                                                    e.TableName));
            }

            if (module == null)
            {
                return;
            }

            // Setting ColumnsRetrieved makes the next am_GetColumnsAsync for this module answer
            // from AllColumns instead of asking the schema reader again.
            module.ColumnsRetrieved = true;

            module.AllColumns = e.Columns;

            // Property names, key flags and detail display indexes are all derived here, before
            // any view work reads the columns.
            SetViewColumnDefaults(module.AllColumns);

            // In batch mode, real views are not fetched now. The first explorer's views are
            // replaced by a single placeholder default view named after the table, marked Insert,
            // and real views are fetched later in am_GetModuleExplorerViewsForAllModules.
            if (ap_WizardType == AB_WizardType.CustomizationWorkbench && ap_GenerationData.SelectViewsInBatchDuringFinalWizardStep)
            {
                am_AddModuleCompleted(module);
                module.GenerationModuleExplorers[0].GenerationModuleExplorerViews = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();

                module.GenerationModuleExplorers[0].GenerationModuleExplorerViews
                    .Add(new AB_GenerationModuleExplorerViewEntity()
                    {
                        IsDummyViewGeneratedByScopeWizard = true,
                        ViewDescription = module.TableDescription,
                        ViewName = module.TableName,
                        DefaultView = true,
                        ap_RecordMode = OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Insert
                    });

                if (ap_GenerationData.PromptForKeysDuringModuleManagerStep)
                {
                    this._PromptForKeysIfNoneSpecified(module);
                }
            }
            else
            {
                // Outside batch mode, explorers and views are requested right away for this
                // module.
                am_GetModuleExplorersWithViewsAsyncForModule(module);
            }

            // Both branches raise this event with the freshly stored columns, after any view setup
            // has been started.
            if (ae_GetColumnsCompleted != null)
            {
                ae_GetColumnsCompleted(this, new AB_GetColumnsCompletedEventArgs(module.AllColumns));
            }
        }

        public void am_GetModuleExplorerViewsForAllModules()
        {
            // Nothing happens unless views are selected in batch; only modules that
            // am_DoesModuleHaveViews reports as having none are processed.
            if (ap_GenerationData.SelectViewsInBatchDuringFinalWizardStep)
            {
                // Modules run concurrently on thread-pool threads, each with its own
                // AB_SchemaReaderBP, so _HandleGetViewCompleted can run for several modules at the
                // same time.
                Parallel.ForEach(ap_GenerationData.ap_SystemEntity.GenerationModuleCollection, module =>
                {
                    if (!am_DoesModuleHaveViews(module))
                    {
                        AB_SchemaReaderBP bp = new AB_SchemaReaderBP();
                        // Despite its name, this variable holds the fetched views, not columns.
                        ObservableCollection<AB_GenerationModuleExplorerViewEntity> columns = bp.am_GetViews(module.TableName, module.TableLibrary, (AB_SchemaTableEntity)(object)module.SchemaTableObject);

                        if (module.GenerationModuleExplorers[0].GenerationModuleExplorerViews != null
                            && module.am_IsThereaKeyInThePhysicalFile()
                            && columns != null
                            && columns.Count > 0)
                        {
                            // For a keyed module that got views back, the first fetched view is
                            // replaced by the module's current first view, such as the placeholder
                            // added in batch mode. The view list then keeps that view in front.
                            columns.RemoveAt(0);
                            columns.Insert(0, module.GenerationModuleExplorers[0].GenerationModuleExplorerViews[0]);
                        }

                        this._HandleGetViewCompleted(module, new AB_GetViewsOperationCompletedEventArgs()
                        {
                            Views = columns,
                            TableLibrary = module.TableLibrary,
                            TableName = module.TableName
                        },
                        false,
                        false);
                    }
                });
            }
        }

        public void am_SetFirstViewColumnAsFirstContentWindowColumn(AB_GenerationModuleEntity moduleEntity)
        {
            // Reorders content-window columns so that the default view's first column and the ones
            // after it lead, with keys moved back.
            if (moduleEntity.GenerationModuleExplorers[0] != null
                && moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews != null)
            {
                var searchView = moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.FirstOrDefault(x => x.DefaultView);

                if (searchView != null)
                {
                    AB_GenerationViewColumnEntity _firstViewColumn = searchView.GenerationViewColumns.FirstOrDefault();

                    if (_firstViewColumn != null)
                    {
                        // Snapshot of all columns sorted by their current content-window sequence;
                        // both reorder passes work on this list.
                        var temp_observCol = new ObservableCollection<AB_GenerationViewColumnEntity>(
                            moduleEntity.AllColumns.OrderBy(x => x.ContentWindowDiplaySequence).ToList());

                        var temp_observCol2 = new ObservableCollection<AB_GenerationViewColumnEntity>();

                        var keyViewFields = new ObservableCollection<AB_GenerationViewColumnEntity>(moduleEntity.AllColumns.Where(x => x.IsKey));

                        if (keyViewFields != null)
                        {
                            // Key columns are moved to the bottom first, and the sequences are
                            // reassigned from the resulting order.
                            CollectionHelperMethods.MoveItemsBottom(keyViewFields, temp_observCol);
                            am_SetColumnsForContentWindowDisplayIndex(temp_observCol);
                        }

                        AB_GenerationViewColumnEntity matchingColumn = moduleEntity.AllColumns.FirstOrDefault(x => x.ViewField == _firstViewColumn.ViewField);
                        // With no matching column the threshold is int.MinValue, so nothing is
                        // collected and the order stays as set above.
                        int value = matchingColumn != null ? matchingColumn.ContentWindowDiplaySequence : int.MinValue;

                        foreach (var fields in temp_observCol)
                        {
                            // Example: with sequences 1 to 5 and the matching column at 3, columns
                            // 1 and 2 are collected and moved to the bottom. The order becomes 3,
                            // 4, 5, 1, 2 before the final reindex.
                            if (fields.ContentWindowDiplaySequence < value)
                            {
                                temp_observCol2.Add(fields);
                            }
                        }

                        CollectionHelperMethods.MoveItemsBottom(temp_observCol2, temp_observCol);
                        am_SetColumnsForContentWindowDisplayIndex(temp_observCol);
                    }
                }
            }
        }

        public void SetViewColumnDefaults(ObservableCollection<AB_GenerationViewColumnEntity> viewColumns)
        {
            foreach (AB_GenerationViewColumnEntity _viewColumn in viewColumns)
            {
                if (!_viewColumn.IsJoinedField)
                {
                    // Joined fields keep whatever EntityPropertyName they already had; only the
                    // others are rebuilt from their description.
                    _viewColumn.EntityPropertyName = am_RemoveIllegalCharacters(_viewColumn.ColumnDescription);
                }
            }

            // eg: if both FirstName and LastName have ColumnDescription as Name, both will be set to EntityPropertyName Name

            for (int i = 0; i != viewColumns.Count; i++) 
            {
                // Later duplicates of column i get increasing suffixes. Example: three columns
                // named "Name" become "Name", "Name1" and "Name2". On later passes "Name1" and
                // "Name2" match nothing, so they are not changed again.
                int duplicateCount = 0;

                for (int j = 0; j != viewColumns.Count; j++)
                {
                    if (i != j)
                    {
                        if (viewColumns[i].EntityPropertyName == viewColumns[j].EntityPropertyName)
                        {
                            // The comparison is exact, so names that differ only in case are not
                            // treated as duplicates.
                            viewColumns[j].EntityPropertyName += ++duplicateCount;
                        }
                    }
                }
            }

            am_SetFlagsForViewColumns(viewColumns);

            // The same collection serves as the detail, audit-stamp and title list.
            am_SetDetailFieldsInformation(viewColumns, viewColumns, viewColumns);
        }

        public AB_GetColumnsForDetailTabCompletedEventArgs am_GetColumnsForObdvDetailStep()
        {
            // The first call per module classifies columns afresh. Later calls keep the user's
            // flags and order the columns by their saved sequences.
            AB_GetColumnsForDetailTabCompletedEventArgs args = this._CreateViewsOverColsForDetail(_currentModule.AllColumns, !_currentModule.LoadedDetailColumns);

            if (!_currentModule.LoadedDetailColumns)
            {
                _currentModule.LoadedDetailColumns = true;
            }

            return args;
        }

        public void am_SetFlagsForViewColumns(ObservableCollection<AB_GenerationViewColumnEntity> viewColumns)
        {
            foreach (AB_GenerationViewColumnEntity _viewColumn in viewColumns)
            {
                // IsFieldNotToCopy mirrors IsKey both ways. IsRequiredField is only ever turned on
                // here, so a non-key column keeps whatever required flag it had.
                _viewColumn.IsFieldNotToCopy = _viewColumn.IsKey;

                if (_viewColumn.IsKey)
                {
                    _viewColumn.IsRequiredField = true;
                }
            }
        }

        private AB_GetColumnsForDetailTabCompletedEventArgs _CreateViewsOverColsForDetail(ObservableCollection<AB_GenerationViewColumnEntity> Cols, bool FirstTime)
        {
            ObservableCollection<AB_GenerationViewColumnEntity> Details = null;
            ObservableCollection<AB_GenerationViewColumnEntity> AuditStampFields = null;
            ObservableCollection<AB_GenerationViewColumnEntity> TitleFields = null;
            // These two lists are plain copies of Cols in their incoming order, whichever branch
            // runs.
            ObservableCollection<AB_GenerationViewColumnEntity> ReturnCollection = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols);
            ObservableCollection<AB_GenerationViewColumnEntity> ReturnCollection2 = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols);

            if (FirstTime)
            {
                Details = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols);
                AuditStampFields = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols);
                TitleFields = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols);

                foreach (AB_GenerationViewColumnEntity vce in Cols)
                {
                    // Matching uses case-sensitive substrings on both ViewField and Description.
                    // For example, "Create Date" marks an audit-stamp field, while "created by"
                    // does not.
                    if (vce.ViewField.Contains("Create") || vce.Description.Contains("Create") ||
                        vce.ViewField.Contains("Last Changed") || vce.Description.Contains("Last Changed") ||
                        vce.ViewField.Contains("Deleted") || vce.Description.Contains("Deleted") ||
                        vce.ViewField.Contains("Last Change") || vce.Description.Contains("Last Change"))
                    {
                        vce.IsAuditStampField = true;
                    }

                    // A column such as "Customer Name" becomes a title field; a column can be both
                    // an audit-stamp and a title field.
                    if (vce.ViewField.Contains("Name") || vce.Description.Contains("Name") ||
                        vce.ViewField.Contains("Description") || vce.Description.Contains("Description"))
                    {
                        vce.IsTitleField = true;
                    }

                    vce.IsFieldNotToCopy = vce.IsKey;
                    // Unlike am_SetFlagsForViewColumns, this assigns IsRequiredField outright,
                    // clearing it for non-key columns on the first load.
                    vce.IsRequiredField = vce.IsKey;
                }
            }
            else
            {
                // On later loads no flags are changed; each list is just ordered by its own saved
                // display sequence.
                Details = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols.OrderBy(vce => vce.DetailFieldDisplaySequence));
                AuditStampFields = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols.OrderBy(vce => vce.AuditStampDisplaySequence));
                TitleFields = new ObservableCollection<AB_GenerationViewColumnEntity>(Cols.OrderBy(vce => vce.TitleFieldDiplaySequence));
            }

            AB_GetColumnsForDetailTabCompletedEventArgs e = new
            AB_GetColumnsForDetailTabCompletedEventArgs(Details,
                                                                    AuditStampFields,
                                                                    TitleFields,
                                                                    ReturnCollection,
                                                                    ReturnCollection2);
            return e;
        }

        public void am_SetDetailFieldsInformation(ObservableCollection<AB_GenerationViewColumnEntity> DetailFields,
                                                                ObservableCollection<AB_GenerationViewColumnEntity> FieldsForAuditStamps,
                                                                ObservableCollection<AB_GenerationViewColumnEntity> FieldsForTitle)
        {
            // Title, audit-stamp and detail indexes are each set on their own list, in that order.
            am_SetTitleFieldsDisplayIndex(FieldsForTitle);
            this.am_SetAuditFieldsDisplayIndex(FieldsForAuditStamps);
            this.am_SetDetailFieldsDisplayIndex(DetailFields);
        }
    }
}
