/*
 * Keeps a code generation wizard's module metadata consistent. It renumbers the display order of
 * column lists and marks columns used by explorer views as explorer bar fields. It lays out the
 * content window column order and builds parent-to-child relationships between modules, with their
 * key maps and sorting views. The methods share `_currentModule`, `_currentParentModule`,
 * `ap_Modules` and `ap_GenerationData`, so am_SetModuleRelationshipParentEntity must run before
 * am_GetEligibleChildModulesAndParentModule and am_SetChildModulesForCurrentParentModule, which
 * read the stored parent. Removing a relationship ends by calling
 * am_UpdateGenerationRelationships, which rebuilds every module's GenerationRelationships from the
 * Relationships collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.CF.WizardShared
{
    public partial class AB_GenerationWizardShared : AB_WizardSharedObjectBase, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Numbers the title fields 0, 1, 2… in their current collection order, so three columns
        /// get 0, 1 and 2; an empty collection changes nothing.
        /// </summary>
        public void am_SetTitleFieldsDisplayIndex(ObservableCollection<AB_GenerationViewColumnEntity> titleFields)
        {
            int wc_displayIndex = 0;
            foreach (AB_GenerationViewColumnEntity wx_column in titleFields)
            {
                wx_column.TitleFieldDiplaySequence = wc_displayIndex;
                wc_displayIndex ++;
            }
        }
        /// <summary>
        /// Numbers the audit stamp fields from 0 in collection order, as for title fields; the
        /// existing sequence values are not consulted.
        /// </summary>
        public void am_SetAuditFieldsDisplayIndex(ObservableCollection<AB_GenerationViewColumnEntity> auditFields)
        {
            int wc_displayIndex = 0;
            foreach (AB_GenerationViewColumnEntity wx_column in auditFields)
            {
                wx_column.AuditStampDisplaySequence = wc_displayIndex;
                wc_displayIndex++;
            }
        }
        /// <summary>
        /// Closes gaps in the detail order while keeping its relative order, e.g. sequences 5, 2, 9
        /// become 1, 0, 2.
        /// </summary>
        public void am_SetDetailFieldsDisplayIndex(ObservableCollection<AB_GenerationViewColumnEntity> detailFields)
        {
            int wc_displayIndex = 0;
            // OrderBy sorts the whole source before the first item is yielded, so rewriting
            // DetailFieldDisplaySequence inside the loop does not disturb the order; equal values
            // keep their collection order because the sort is stable.
            foreach (AB_GenerationViewColumnEntity wx_column in detailFields.OrderBy(o => o.DetailFieldDisplaySequence))
            {
                wx_column.DetailFieldDisplaySequence = wc_displayIndex;
                wc_displayIndex++;
            }
        }
        /// <summary>
        /// Marks every module column whose ViewField appears in any view (IsView) of any explorer
        /// as an explorer bar field and turns off its search entry. Columns not found in a view
        /// keep their flags. Setting SearchColumnsRetreived lets am_GetColumnsForSearch skip
        /// repeating this work.
        /// </summary>
        public void am_SetupSearchForModule(AB_GenerationModuleEntity module)
        {
            foreach (AB_GenerationModuleExplorerEntity wx_explorer in module.GenerationModuleExplorers)
            {
                foreach (AB_GenerationModuleExplorerViewEntity wx_view in wx_explorer.GenerationModuleExplorerViews)
                {
                    if (wx_view.IsView)
                    {
                        foreach (AB_GenerationViewColumnEntity wx_viewColumn in wx_view.GenerationViewColumns)
                        {
                            foreach (AB_GenerationViewColumnEntity wx_column in module.AllColumns)
                            {
                                if (wx_column.ViewField == wx_viewColumn.ViewField)
                                {
                                    wx_column.IsSearchColumnEntryEnabled = false;
                                    wx_column.IsExplorerBarField = true;
                                    // Only the first module column with a matching ViewField is
                                    // marked; later duplicates in AllColumns are left as they
                                    // were.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            module.SearchColumnsRetreived = true;
        }
        /// <summary>
        /// Runs the same explorer-view marking as am_SetupSearchForModule, but on `_currentModule`
        /// and only once per module, guarded by SearchColumnsRetreived.
        /// </summary>
        public ObservableCollection<AB_GenerationViewColumnEntity> am_GetColumnsForSearch()
        {
            if (!_currentModule.SearchColumnsRetreived)
            {
                foreach (AB_GenerationModuleExplorerEntity wx_explorer in _currentModule.GenerationModuleExplorers)
                {
                    foreach (AB_GenerationModuleExplorerViewEntity wx_view in wx_explorer.GenerationModuleExplorerViews)
                    {
                        if (wx_view.IsView)
                        {
                            foreach (AB_GenerationViewColumnEntity wx_viewColumn in wx_view.GenerationViewColumns)
                            {
                                foreach (AB_GenerationViewColumnEntity wx_column in _currentModule.AllColumns)
                                {
                                    if (wx_column.ViewField == wx_viewColumn.ViewField)
                                    {
                                        wx_column.IsSearchColumnEntryEnabled = false;
                                        wx_column.IsExplorerBarField = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                _currentModule.SearchColumnsRetreived = true;
            }

            // Returns a new collection filled from AllColumns, so adding or removing items in it
            // leaves AllColumns unchanged, while the column objects themselves are shared.
            return new ObservableCollection<AB_GenerationViewColumnEntity>(_currentModule.AllColumns);
        }
        /// <summary>
        /// Assigns content window order. Columns of the first explorer's default view come first,
        /// numbered 1 onward in view order. Every other column with no sequence gets 10000, 10001
        /// and so on. For example, with view columns A, B and module columns A, B, C, D all at 0,
        /// the result is A=1, B=2, C=10000, D=10001. When any column already has a positive
        /// sequence, the work is skipped unless UpdateDisplaySeq is true.
        /// </summary>
        public void am_SetupColumnsForContentWindow(AB_GenerationModuleEntity module, bool UpdateDisplaySeq = false)
        {
            bool ContentWindowFieldsMarked = false;
            foreach (AB_GenerationViewColumnEntity wx_column in module.AllColumns)
            {
                if (wx_column.ContentWindowDiplaySequence > 0)
                {
                    ContentWindowFieldsMarked = true;
                    break;
                }
            }
            if (!ContentWindowFieldsMarked || UpdateDisplaySeq)
            {
                AB_GenerationModuleExplorerViewEntity module_explorer_view = null;
                // Requires at least one explorer; when it has no default view the method returns
                // without changing anything.
                module_explorer_view = module.GenerationModuleExplorers[0].GenerationModuleExplorerViews.FirstOrDefault(x => x.DefaultView);
                if (module_explorer_view == null) return;

                ObservableCollection<AB_GenerationViewColumnEntity> columnList = null;
                if (!ContentWindowFieldsMarked)
                {
                    // With nothing marked yet, the module's own order decides which unmatched
                    // column gets 10000, 10001 and so on.
                    columnList = module.AllColumns;
                }
                else
                {
                    // When resequencing an existing layout, columns are visited by their current
                    // sequence, and unmatched columns that already hold a nonzero value keep it.
                    columnList = module.AllColumns.OrderBy(x => x.ContentWindowDiplaySequence).am_ToObservable();
                }
                int displayIndex = 1;//winows content will not display index 0
                foreach (AB_GenerationViewColumnEntity wx_viewColumn in module_explorer_view.GenerationViewColumns)
                {
                    // These numbers are written onto the view's columns so the matching loop below
                    // can copy them to the module columns with the same ViewField.
                    wx_viewColumn.ContentWindowDiplaySequence = displayIndex;
                    displayIndex++;
                }

                int increment = 10000;

                foreach (AB_GenerationViewColumnEntity wx_column in columnList)
                {
                    foreach (AB_GenerationViewColumnEntity wx_viewColumn in module_explorer_view.GenerationViewColumns)
                    {
                        if (wx_column.ViewField == wx_viewColumn.ViewField)
                        {
                            wx_column.ContentWindowDiplaySequence = wx_viewColumn.ContentWindowDiplaySequence;
                            break;
                        }
                    }
                    // Zero means no position has been assigned, which is why view positions start
                    // at 1 instead of 0.
                    if (wx_column.ContentWindowDiplaySequence == 0)
                    {
                        wx_column.ContentWindowDiplaySequence = increment;
                        increment ++;

                    }
                    // A key column is hidden when the module's key is auto generated; a null
                    // FileHasAutoGeneratedKey counts as false.
                    if (wx_column.IsKey && (module.FileHasAutoGeneratedKey??false))
                        wx_column.Visible = false;
                }
            }
        }
        /// <summary>
        /// Numbers the given columns from 0 in collection order, replacing any sequence set by
        /// am_SetupColumnsForContentWindow.
        /// </summary>
        public void am_SetColumnsForContentWindowDisplayIndex(ObservableCollection<AB_GenerationViewColumnEntity> ColsForContent)
        {

            int wc_displayIndex = 0;
            foreach (AB_GenerationViewColumnEntity wx_column in ColsForContent)
            {
                wx_column.ContentWindowDiplaySequence = wc_displayIndex;
                wc_displayIndex++;
            }
        }
        public ObservableCollection<AB_GenerationModuleEntity> am_GetModuleEntitiesForAllApplications()
        {
            // Returns the system entity's collection itself, so changes the caller makes to it
            // change the shared data.
            return ap_GenerationData.ap_SystemEntity.GenerationModuleCollection;
        }
        public ObservableCollection<AB_GenerationModuleEntity> am_GetModuleRelationships()
        {
            return ap_GenerationData.ap_SystemEntity.GenerationModuleCollection;
        }
        #region Setup Module Relationship
        /// <summary>
        /// Stores the parent for the later relationship calls and resets IsParentModuleKey on every
        /// column to match IsKey, dropping any earlier key choice.
        /// </summary>
        public void am_SetModuleRelationshipParentEntity(AB_GenerationModuleEntity ParentModule)
        {
            _currentParentModule = ParentModule;
            foreach (AB_GenerationViewColumnEntity viewColumn in ParentModule.AllColumns)
            {
                viewColumn.IsParentModuleKey = viewColumn.IsKey;
            }
        }
        /// <summary>
        /// Returns the parent stored by am_SetModuleRelationshipParentEntity, together with every
        /// other module as a candidate child. Each candidate's IsChildModule flag is set from
        /// whether a relationship of the parent already targets its ModuleNumber.
        /// </summary>
        public void am_GetEligibleChildModulesAndParentModule(out AB_GenerationModuleEntity ParentModule,
            out ObservableCollection<AB_GenerationModuleEntity> EligibleChildModules)
        {
            ParentModule = _currentParentModule;

            // Creates the collection on first use so the loop below and
            // am_SetChildModulesForCurrentParentModule can rely on it.
            if (ParentModule.Relationships == null)
                ParentModule.Relationships = new ObservableCollection<AB_Relationship>();

            EligibleChildModules = new ObservableCollection<AB_GenerationModuleEntity>();
            foreach (AB_GenerationModuleEntity module in ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
            {
                EligibleChildModules.Add(module);
            }
            // The list is a fresh copy, so removing the parent here leaves the system's module
            // collection unchanged.
            EligibleChildModules.Remove(_currentParentModule);
            foreach (AB_GenerationModuleEntity moduleEntity in EligibleChildModules)
            {
                // The flag is reset first so a module selected in an earlier pass is not left
                // marked; each relationship is expected to have a ChildModule, since it is read
                // without a null check.
                moduleEntity.IsChildModule = false; //Initially
                foreach (AB_Relationship relationship in ParentModule.Relationships)
                {
                    if (relationship.ChildModule.ModuleNumber == moduleEntity.ModuleNumber)
                    {
                        moduleEntity.IsChildModule = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Manage ModuleRelationship

        /// <summary>
        /// Copies into each module's Relationships the generation relationships in which that
        /// module is the parent, matched by table name, and only those flagged to create a
        /// subbrowser. Contains keeps a relationship from being added twice when the method runs
        /// again.
        /// </summary>
        public void am_InsertRelationshipsFromGenerationRelationships()
        {
            foreach (AB_GenerationModuleEntity module in ap_Modules)
            {
                if (module.GenerationRelationships != null)
                {
                    foreach (AB_GenerationRelationship relationship in module.GenerationRelationships)
                    {
                        if (module.TableName == relationship.ParentTableName)
                        { //relationship created from this module
                            // A null CreateSubbrowserRelationship is treated as false, so the
                            // relationship is skipped.
                            if (relationship.CreateSubbrowserRelationship ?? false)
                            {
                                AB_Relationship r = relationship as AB_Relationship;
                                if (!module.Relationships.Contains(r))
                                {
                                    module.Relationships.Add(r);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Detaches a relationship everywhere. It clears the dropdown flag on each chosen foreign
        /// key column and removes the relationship from both modules' collections. It then deletes
        /// the child's columns joined from the parent table, and finally rebuilds all generation
        /// relationships.
        /// </summary>
        public void am_RemoveRelationship(AB_GenerationRelationship relationship)
        {
            if (relationship.KeyMaps != null)
            {
                foreach (AB_ParentToChildKeyMap keyMap in relationship.KeyMaps)
                {
                    if (keyMap.SelectedForeignKeyViewColumn != null)
                    {
                        keyMap.SelectedForeignKeyViewColumn.DisplayedAsDropdown = false;
                    }
                }
            }
            if (relationship.ParentModule != null)
            {
                relationship.ParentModule.GenerationRelationships.Remove(relationship);
                relationship.ParentModule.Relationships.Remove(relationship);

            }
            if (relationship.ChildModule != null)
            {
                relationship.ChildModule.GenerationRelationships.Remove(relationship);
                relationship.ChildModule.Relationships.Remove(relationship);
                // Columns are gathered first and removed afterwards, because removing items from
                // AllColumns while enumerating it would throw an InvalidOperationException.
                List<AB_GenerationViewColumnEntity> GenColumnsToBeRemoved = new List<AB_GenerationViewColumnEntity>();
                foreach (var col in relationship.ChildModule.AllColumns)
                {
                    if (col.JoinedFileName == relationship.ParentTableName)
                    {
                        GenColumnsToBeRemoved.Add(col);
                    }
                }
                if (GenColumnsToBeRemoved.Count > 0)
                {
                    foreach (var gencol in GenColumnsToBeRemoved)
                    {
                        relationship.ChildModule.AllColumns.Remove(gencol);
                    }
                }
            }
            // The rebuild reruns am_UpdateRelationshipForNewChildModule on every remaining
            // relationship, which replaces their ViewsForSorting with fresh copies.
            am_UpdateGenerationRelationships();
        }

        /// <summary>
        /// Rebuilds GenerationRelationships in two passes. The first pass gives each module its own
        /// relationships, setting the ParentModule back-reference and refreshing key maps and
        /// sorting views. The second pass also gives each module the relationships held by other
        /// modules whose child table is its TableName, so both ends of a relationship list it.
        /// </summary>
        public void am_UpdateGenerationRelationships()
        {
            foreach (AB_GenerationModuleEntity module in ap_Modules)
            {
                if (module.GenerationRelationships == null)
                    module.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();

                if (module.Relationships != null)
                {
                    foreach (AB_GenerationRelationship relationship in module.Relationships)
                    {
                        relationship.ParentModule = module;
                        am_UpdateRelationshipForNewChildModule(relationship);
                        _AddGenerationRelationshipToModule(module, relationship);
                    }
                }
                else
                {
                    // Modules without relationships get an empty collection so later passes and
                    // callers can enumerate it without null checks.
                    module.Relationships = new ObservableCollection<AB_Relationship>();
                }
            }

            foreach (AB_GenerationModuleEntity module in ap_Modules)
            {
                foreach (AB_GenerationModuleEntity childModule in ap_Modules)
                {
                    if (module != childModule)
                    {
                        if (childModule.GenerationRelationships != null)
                        {
                            foreach (AB_GenerationRelationship generationRelationship in childModule.GenerationRelationships)
                            {
                                // A relationship without a ChildModule is only listed on its
                                // parent.
                                if (generationRelationship.ChildModule != null && generationRelationship.ChildModule.TableName == module.TableName)
                                {
                                    AB_GenerationRelationship r = generationRelationship;
                                    _AddGenerationRelationshipToModule(module, r);
                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a relationship to a module's list unless one with the same ParentModule and
        /// ChildModule is already there, so a second relationship between the same pair of modules
        /// is not added.
        /// </summary>
        void _AddGenerationRelationshipToModule(AB_GenerationModuleEntity module, AB_GenerationRelationship relationship)
        {
            if (module.GenerationRelationships == null)
                module.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();

            if (!module.GenerationRelationships.Any(x => x.ParentModule == relationship.ParentModule && x.ChildModule == relationship.ChildModule))
            {
                module.GenerationRelationships.Add(relationship);
            }
        }
        /// <summary>
        /// Removes every generation relationship that names the given module as parent or child,
        /// searching all modules. Each module's GenerationRelationships must already exist, as
        /// am_UpdateGenerationRelationships ensures.
        /// </summary>
        public void am_RemoveGenerationRelationshipsForModule(AB_GenerationModuleEntity moduleEntity)
        {
            foreach (AB_GenerationModuleEntity module in ap_Modules)
            {
                // Matches are collected before removal because am_RemoveRelationship removes from
                // the very GenerationRelationships being scanned; each removal also reruns the
                // full rebuild.
                ObservableCollection<AB_GenerationRelationship> RelationsToRemove = new ObservableCollection<AB_GenerationRelationship>();
                foreach (AB_GenerationRelationship genrel in module.GenerationRelationships)
                {
                    if (genrel.ParentModuleName == moduleEntity.ModuleName ||
                        genrel.ChildModuleName == moduleEntity.ModuleName)
                    {
                        RelationsToRemove.Add(genrel);
                    }
                }
                foreach (AB_GenerationRelationship rel in RelationsToRemove)
                {
                    am_RemoveRelationship(rel);
                }
            }
        }

        /// <summary>
        /// Adds to a module's GenerationRelationships its own relationships and those of other
        /// modules whose child table is this module's table. Relationships already present are not
        /// added again, and none are ever removed here.
        /// </summary>
        public void am_UpdateGenerationRelationshipsForModule(AB_GenerationModuleEntity moduleEntity)
        {
            ObservableCollection<AB_GenerationRelationship> genRelationShips = new ObservableCollection<AB_GenerationRelationship>();
            if (moduleEntity != null && moduleEntity.Relationships != null)
                foreach (AB_Relationship relation in moduleEntity.Relationships)
                {
                    genRelationShips.Add(relation as AB_GenerationRelationship);
                }
            foreach (AB_GenerationModuleEntity module in ap_Modules)
            {
                // Modules are compared by TableName, so moduleEntity is read here and must not be
                // null, even though the first loop checks for null.
                if (module != null && module.TableName != moduleEntity.TableName)
                {
                    foreach (AB_Relationship relationship in module.Relationships)
                    {
                        if (relationship.ChildModule != null && relationship.ChildModule.TableName == moduleEntity.TableName)
                        {
                            genRelationShips.Add(relationship as AB_GenerationRelationship);
                        }
                    }
                }
            }

            if (moduleEntity.GenerationRelationships == null)
                moduleEntity.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();

            foreach (AB_GenerationRelationship relationship in genRelationShips)
            {
                if (!moduleEntity.GenerationRelationships.Contains(relationship))
                {
                    moduleEntity.GenerationRelationships.Add(relationship);
                }
            }
        }

        /// <summary>
        /// Prepares a relationship after its child module is set. Each key map receives the
        /// relationship's eligible child and parent field lists, or new empty lists when the
        /// relationship has none. ViewsForSorting is then replaced with copies of the views of the
        /// child's first explorer.
        /// </summary>
        public void am_UpdateRelationshipForNewChildModule(AB_GenerationRelationship relationship)
        {
            if (relationship.KeyMaps == null)
                relationship.KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>();

            foreach (AB_ParentToChildKeyMap keyMap in relationship.KeyMaps)
            {
                if (relationship.EligibleChildFields == null)
                {
                    keyMap.EligibleChildFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
                }
                else
                {
                    keyMap.EligibleChildFields = relationship.EligibleChildFields;
                }
                if (relationship.EligibleParentFields == null)
                {
                    keyMap.EligibleParentFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
                }
                else
                {
                    keyMap.EligibleParentFields = relationship.EligibleParentFields;
                }
            }

            // Lookup relationships and relationships without a child end up with an empty
            // ViewsForSorting.
            relationship.ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();

            if (relationship.ChildModule != null && relationship.RelationshipType != RelationshipType.Lookup)
            {

                foreach (var modExpView in relationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews)
                {
                    // Each view is copied with am_CreateDeepCopy, and only the copy is flagged,
                    // subscribed to _CopyOfModExpView_PropertyChanged and linked back to the
                    // relationship.
                    var CopyOfModExpView = modExpView.am_CreateDeepCopy() as AB_GenerationModuleExplorerViewEntity;
                    if (modExpView.DefaultView)
                    {
                        CopyOfModExpView.IsDefaultRelationshipView = true;
                        CopyOfModExpView.IsRelationshipView = true;
                    }
                    else
                    {
                        CopyOfModExpView.IsRelationshipView = false;
                        CopyOfModExpView.IsRelationshipView = false;
                    }
                    CopyOfModExpView.PropertyChanged += _CopyOfModExpView_PropertyChanged;
                    CopyOfModExpView.ParentRelationshipEntity = relationship as AB_Relationship;
                    relationship.ViewsForSorting.Add(CopyOfModExpView);
                }
            }
        }

        /// <summary>
        /// Rebuilds the relationships of the current parent module for the selected child modules,
        /// keeping the sorting views and foreign key selections of relationships that already existed.
        /// </summary>
        /// <param name="EligibleChildModules"></param>
        public void am_SetChildModulesForCurrentParentModule(ObservableCollection<AB_GenerationModuleEntity> EligibleChildModules)
        {
            // The old relationships are kept in a separate collection before Clear so their
            // sorting views and foreign key choices can be carried over to the rebuilt
            // relationships.
            ObservableCollection<AB_Relationship> oldRelationships = new ObservableCollection<AB_Relationship>(_currentParentModule.Relationships);
            _currentParentModule.Relationships.Clear();
            // Key maps are built from the columns flagged IsParentModuleKey, as set up by
            // am_SetModuleRelationshipParentEntity and possibly edited since.
            ObservableCollection<AB_GenerationViewColumnEntity> keyFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
            foreach (AB_GenerationViewColumnEntity viewCol in _currentParentModule.AllColumns)
            {
                if (viewCol.IsParentModuleKey)
                {
                    keyFields.Add(viewCol);
                }
            }

            foreach (AB_GenerationModuleEntity childModule in EligibleChildModules)
            {
                // Only modules still flagged as children get a relationship, so relationships to
                // deselected modules are dropped by the Clear above.
                if (childModule.IsChildModule)
                {
                    //see if child modules have changed
                    AB_Relationship existingRelationship = null;
                    foreach (AB_Relationship relationship in oldRelationships)
                    {
                        if (relationship.ChildModule != null && childModule.ModuleNumber == relationship.ChildModule.ModuleNumber)
                        {
                            existingRelationship = relationship;
                            break;
                        }
                    }

                    AB_Relationship r = new AB_Relationship();
                    r.ChildModule = childModule;
                    if (existingRelationship != null && existingRelationship.ViewsForSorting != null)
                    {
                        // Existing sorting views are reused and re-pointed at the new relationship
                        // object, because the old object is no longer in Relationships.
                        r.ViewsForSorting = existingRelationship.ViewsForSorting;
                        foreach (AB_GenerationModuleExplorerViewEntity entity in r.ViewsForSorting)
                        {
                            entity.ParentRelationshipEntity = r;
                        }
                    }
                    else
                    {
                        r.ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();
                        // A newly chosen child gets copies of its first explorer's views, built as
                        // in am_UpdateRelationshipForNewChildModule.
                        foreach (var modExpView in childModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews)
                        {
                            var CopyOfModExpView = modExpView.am_CreateDeepCopy() as AB_GenerationModuleExplorerViewEntity;
                            if (modExpView.DefaultView)
                            {
                                CopyOfModExpView.IsDefaultRelationshipView = true;
                                CopyOfModExpView.IsRelationshipView = true;
                            }
                            else
                            {
                                CopyOfModExpView.IsRelationshipView = false;
                                CopyOfModExpView.IsRelationshipView = false;
                            }
                            CopyOfModExpView.PropertyChanged += _CopyOfModExpView_PropertyChanged;
                            CopyOfModExpView.ParentRelationshipEntity = r;
                            r.ViewsForSorting.Add(CopyOfModExpView);
                        }
                    }



                    // One key map per parent key column. For example, with parent keys Id and Code
                    // and an old mapping Id to ChildId, the new maps are Id to ChildId and Code
                    // with no selection.
                    r.KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>();
                    foreach (AB_GenerationViewColumnEntity viewCol in keyFields)
                    {
                        AB_ParentToChildKeyMap p = new AB_ParentToChildKeyMap();
                        r.KeyMaps.Add(p);
                        p.EligibleChildFields = r.ChildModule.AllColumns;
                        p.ParentKeyColumn = viewCol;
                        if (existingRelationship != null && existingRelationship.KeyMaps != null)
                        {
                            foreach (AB_ParentToChildKeyMap existingKeyMap in existingRelationship.KeyMaps)
                            {
                                // Old and new key maps are paired by the parent key column's
                                // ViewField, not by position.
                                if (existingKeyMap.ParentKeyColumn != null && viewCol.ViewField == existingKeyMap.ParentKeyColumn.ViewField)
                                {
                                    p.SelectedForeignKeyViewColumn = existingKeyMap.SelectedForeignKeyViewColumn;
                                    break;
                                }
                            }
                        }
                    }



                    _currentParentModule.Relationships.Add(r);
                }
            }
        }
        #endregion


        /// <summary>
        /// Removes every dropdown relationship in which the module is the foreign key or the
        /// primary key side, matched by ModuleNumber; a null module or a missing dropdown
        /// collection leaves everything unchanged.
        /// </summary>
        public void am_RemoveDropdownRelationshipsForModule(AB_GenerationModuleEntity moduleEntity)
        {

            if (moduleEntity == null)
                return;

            // Matches are gathered into a separate list first, because removing them while
            // enumerating ap_DropdownRelationships would throw an InvalidOperationException.
            List<AB_DropDownRelationship> ListOfDropdownRelationshipsToRemove = new List<AB_DropDownRelationship>();

            if (ap_GenerationData.ap_DropdownRelationships != null)
                foreach (AB_DropDownRelationship dropdownRelationship in ap_GenerationData.ap_DropdownRelationships)
                {
                    if (dropdownRelationship.FKModuleNumber == moduleEntity.ModuleNumber ||
                        dropdownRelationship.PKModuleNumber == moduleEntity.ModuleNumber)
                    {
                        ListOfDropdownRelationshipsToRemove.Add(dropdownRelationship);
                    }
                }

            if (ListOfDropdownRelationshipsToRemove.Count < 1) return;
            foreach (AB_DropDownRelationship dropdownRelationship in ListOfDropdownRelationshipsToRemove)
            {
                ap_GenerationData.ap_DropdownRelationships.Remove(dropdownRelationship);
            }

        }
    }
}
