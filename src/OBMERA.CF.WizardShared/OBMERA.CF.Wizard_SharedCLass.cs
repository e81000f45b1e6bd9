/*
 * Part of the generation wizard's shared state object, holding the logic that registers modules,
 * loads their explorer views, builds parent/child relationships between modules and keeps view
 * defaults consistent. Module views come either from what a module already holds or from an
 * asynchronous request to the schema reader; the completion handler then attaches the views, asks
 * for keys if needed and runs the per-module setup steps. It finishes with am_AddModuleCompleted,
 * which marks the module loaded and links it to every already-known module that a database
 * relationship connects it to. Relationships are only built when both modules are loaded, so the
 * order in which modules finish loading decides which side creates each link. Results reach the UI
 * through the ae_GetModuleExplorersWithViewsCompleted event, raised either at once or after the
 * asynchronous load.
 */
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using OBMERA.CF.Generator.XmlMetaDataHelper;

namespace OBMERA.CF.WizardShared
{
    public partial class AB_GenerationWizardShared : OBMERA.Core.WPF.Base.WizardBase.AB_WizardSharedObjectBase, INotifyPropertyChanged
    {
        #region Methods...
        /// <summary>
        /// Prepares a module as the current module under a lock on this object. Collections are
        /// created on demand, and the current application is added to the system's application list
        /// once, guarded by its AppAddedToCollection flag.
        /// </summary>
        [Obsolete]
        public void am_SetModule(AB_NavType NavType, AB_GenerationModuleEntity Module)
        {
            lock (this)
            {

                if (_currentApplication.GenerationModules == null)
                {
                    _currentApplication.GenerationModules = new ObservableCollection<AB_GenerationModuleEntity>();
                }

                if (ap_GenerationData.ap_SystemEntity.GenerationModuleCollection == null)
                {
                    ap_GenerationData.ap_SystemEntity.GenerationModuleCollection = new ObservableCollection<AB_GenerationModuleEntity>();
                }


                // The module wizard works on modules only, so in that mode the current application
                // is never pushed into the system's application list.
                if (!_currentApplication.AppAddedToCollection && ap_WizardType != AB_WizardType.ModuleWizard)
                {
                    ap_GenerationData.ap_SystemEntity.GenerationApplications.Add(_currentApplication);
                    _currentApplication.AppAddedToCollection = true;
                }


                switch (NavType)
                {
                    // For Create the Module argument is discarded and replaced by a fresh entity;
                    // for ModifyExisting the passed module is used as given.
                    case AB_NavType.Create:
                        {
                            Module = new AB_GenerationModuleEntity(true);
                            break;
                        }
                    case AB_NavType.ModifyExisting:
                        {
                            break;
                        }
                }


                // Both paths get the same defaults, including NewRecord mode and the default
                // image, before being stored as _currentModule; the module is not added to any
                // collection here.
                Module.ShowInNavigator = true;
                Module.ApplicationNumber = _currentApplication.ApplicationNumber;
                Module.ap_RecordMode = AB_RecordMode.NewRecord;
                Module.Image = "Default.png";
                _currentModule = Module;



            }
        }
        #endregion

        #region  AppAddedToMultipleApplications...
        /// <summary>
        /// Recomputes two flags on every module in the system collection by counting how many
        /// application memberships it has across all applications.
        /// </summary>
        public void am_SetAppFlagsForModules() 
        {
            foreach (AB_GenerationModuleEntity module in ap_GenerationData.ap_SystemEntity.GenerationModuleCollection)
            {
                // Matches are counted with ==, so the same module listed twice in one application
                // also counts twice. Example: a module present in applications A and B gives
                // moduleCount 2, so AddedToMultipleApplications is true and AddedToApplication is
                // false.
                int moduleCount = 0;

                foreach (AB_GenerationApplicationEntity app in ap_GenerationData.ap_SystemEntity.GenerationApplications)
                {
                    foreach (AB_GenerationModuleEntity appModule in app.GenerationModules)
                    {
                        if (appModule == module)
                        {
                            moduleCount++;
                        }
                    }
                }
                
                
                if (moduleCount == 1)
                {
                    module.AddedToApplication = true;
                    module.AddedToMultipleApplications = false;
                }
                else if (moduleCount > 1) // means its added to more than one application
                {
                    module.AddedToApplication = false;
                    module.AddedToMultipleApplications = true;
                }
                else// means its added to zero applications
                {
                    module.AddedToApplication = false;
                    module.AddedToMultipleApplications = false;
                }
            }
        }
        #endregion

        #region am_GetModuleExplorersWithViewsAsync
        /// <summary>
        /// Looks only at the first module explorer, so the module must have at least one explorer
        /// or the index throws. A first view flagged as a dummy created by the scope wizard counts
        /// as no views, which makes the caller fetch the real ones.
        /// </summary>
        private static bool am_DoesModuleHaveViews(AB_GenerationModuleEntity module)
        {
            return module.GenerationModuleExplorers[0].GenerationModuleExplorerViews != null
                && module.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Count > 0
                && !module.GenerationModuleExplorers[0].GenerationModuleExplorerViews[0].IsDummyViewGeneratedByScopeWizard;
        }

        /// <summary>
        /// Either answers at once with the module's existing explorers or starts an asynchronous
        /// view load; in the second case the event is raised later, after the loaded views have
        /// been attached.
        /// </summary>
        public void am_GetModuleExplorersWithViewsAsyncForModule(AB_GenerationModuleEntity module)
        {
            if (am_DoesModuleHaveViews(module))
            {
                if (ae_GetModuleExplorersWithViewsCompleted != null)
                {
                    //we already have views so jsut return them!
                    ae_GetModuleExplorersWithViewsCompleted(this, new AB_GetModuleExplorersWithViewsCompletedEventArgs(module.GenerationModuleExplorers));
                }
                return;
            }

            // The schema table object is passed along with the table name and library; the
            // completion handler finds the module again by that name and library.
            ap_SchemaReaderBP.am_GetViewsAsync(module.TableName, module.TableLibrary, (AB_SchemaTableEntity)module.SchemaTableObject);
        }

        /// <summary>
        /// Raised with the module's explorer collection whenever views are available, whether they
        /// were already present or just loaded.
        /// </summary>
        public event EventHandler<AB_GetModuleExplorersWithViewsCompletedEventArgs> ae_GetModuleExplorersWithViewsCompleted=null;
        /// <summary>
        /// Same flow as the per-module variant but for _currentModule; here any non-empty view list
        /// counts as present, with no dummy-view check, and no schema table object is sent.
        /// </summary>
        public void am_GetModuleExplorersWithViewsAsync()
        {
            if (_currentModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews != null 
                && _currentModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Count > 0)
            {
                if (ae_GetModuleExplorersWithViewsCompleted != null)
                {
                    //we already have views so jsut return them!
                    ae_GetModuleExplorersWithViewsCompleted(this, new AB_GetModuleExplorersWithViewsCompletedEventArgs(_currentModule.GenerationModuleExplorers));
                }
                  return;
            }
            ap_SchemaReaderBP.am_GetViewsAsync(_currentModule.TableName, _currentModule.TableLibrary, null);
        }

        /// <summary>
        /// Completion handler for the asynchronous view load. It resolves the module from the table
        /// name and library carried by the event arguments.
        /// </summary>
        private void _SchemaBP_ae_GetViewsOperationCompleted(object sender, AB_GetViewsOperationCompletedEventArgs e)
        {
            AB_GenerationModuleEntity module = null;
            try
            {
                module = _GetModule(e.TableName, e.TableLibrary);
            }
            catch (ApplicationException)
            {
                // An ApplicationException from the lookup is reported to the user and leaves
                // module null, so the method then returns without touching any views.
                MessageBox.Show(string.Format("Error trying to add views to the module: {0} {1}", e.TableLibrary, e.TableName));
            }
            if (module == null)
            {
                return;
            }
            // Keys are prompted for, but completion is not signalled inside the helper; the event
            // is raised once, just below, so listeners are not notified twice.
            _HandleGetViewCompleted(module, e, true, false);
            if (ae_GetModuleExplorersWithViewsCompleted != null)
            {
                ae_GetModuleExplorersWithViewsCompleted(this, new AB_GetModuleExplorersWithViewsCompletedEventArgs(module.GenerationModuleExplorers));
            }
        }

        /// <summary>
        /// Attaches loaded views to the module's first explorer and runs the module setup chain.
        /// PromptForKeys and SignalCompletion let callers skip the key dialog or the event.
        /// </summary>
        private void _HandleGetViewCompleted(AB_GenerationModuleEntity module, AB_GetViewsOperationCompletedEventArgs e, bool PromptForKeys=true, bool SignalCompletion= true)
        {
            foreach (AB_GenerationModuleExplorerViewEntity view in e.Views)
            {
                if (view != null)
                {
                    // Each non-null view is tied to the first explorer's explorer bar component
                    // through its ReferenceID before the view list is replaced.
                    view.ReferenceID = module.GenerationModuleExplorers[0].ExplorerBarComponent;
                }
            }

            module.GenerationModuleExplorers[0].GenerationModuleExplorerViews = e.Views;
            if (PromptForKeys)
            {
                _PromptForKeysIfNoneSpecified(module);
            }

            // The setup steps run after the new views are attached, and am_AddModuleCompleted runs
            // last, so relationships are built only once columns, search and dropdowns are set up.
            am_SetupColumnsForContentWindow(module, false);
            am_SetupSearchForModule(module);
            am_SetupDropDownForModule(module);
            am_AddModuleCompleted(module);
            if (SignalCompletion && ae_GetModuleExplorersWithViewsCompleted != null)
            {
                ae_GetModuleExplorersWithViewsCompleted(this, new AB_GetModuleExplorersWithViewsCompletedEventArgs(module.GenerationModuleExplorers));
            }
        }

        /// <summary>
        /// Reports the first relationship that already links the two modules in either direction.
        /// The parent's list is searched for the child's table name on either side, then the
        /// child's list for the parent's table name. Only table names are compared, so any
        /// relationship between the two tables matches, whatever its key columns.
        /// </summary>
        private bool _GenerationRelationshipExists(AB_GenerationModuleEntity parentModule, AB_GenerationModuleEntity childModule, out AB_GenerationRelationship relationship)
        {
            bool result = false;
            relationship = null;
            if (parentModule.GenerationRelationships != null)
            {
                foreach (AB_GenerationRelationship generationRelationship in parentModule.GenerationRelationships)
                {
                    if (generationRelationship.ParentTableName == childModule.TableName ||
                        generationRelationship.ChildTableName == childModule.TableName)
                    {
                        result = true;
                        relationship = generationRelationship;
                        return result;
                    }
                }
            }
            if (childModule.GenerationRelationships != null)
            {
                foreach (AB_GenerationRelationship generationRelationship in childModule.GenerationRelationships)
                {
                    if (generationRelationship.ParentTableName == parentModule.TableName ||
                        generationRelationship.ChildTableName == parentModule.TableName)
                    {
                        result = true;
                        relationship = generationRelationship;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds or extends the relationship between two modules from a database relationship
        /// entry. Null modules end the call; missing relationship collections are created before
        /// the loaded check, so even a module that is not yet loaded leaves with an empty
        /// collection.
        /// </summary>
        public void am_GenerateRelationship(AB_GenerationModuleEntity parentModule, AB_GenerationModuleEntity childModule, AB_SchemaRelationshipEntity relationship)
        {
            if (parentModule == null || childModule == null)
            {
                return;
            }
            if (parentModule.GenerationRelationships == null)
            {
                parentModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
            }
            if (childModule.GenerationRelationships == null)
            {
                childModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
            }
            // If either module is not loaded yet the call does nothing; the link is made later,
            // when the second module completes loading and am_AddModuleCompleted calls this method
            // again.
            if (!parentModule.ap_IsLoaded || !childModule.ap_IsLoaded)
            {
                return;
            }
            AB_GenerationRelationship existingRelationship;
            // When the modules are already related, only a new key map is added to the existing
            // relationship instead of creating a second relationship.
            if (_GenerationRelationshipExists(parentModule, childModule, out existingRelationship))
            {
                AB_ParentToChildKeyMap tempkm = new AB_ParentToChildKeyMap();
                // Key columns are found by matching the schema relationship's column names against
                // each module's AllColumns; FirstOrDefault gives null when no column has that
                // name.
                tempkm.ParentKeyColumn = (from x in parentModule.AllColumns 
                                          where x.Name == relationship.PrimaryKeyColumn 
                                          select x).FirstOrDefault();
                tempkm.SelectedForeignKeyViewColumn = (from x in childModule.AllColumns
                                                       where x.Name == relationship.ForeignKeyColumn
                                                       select x).FirstOrDefault();
                tempkm.EligibleChildFields = existingRelationship.EligibleChildFields;
                tempkm.EligibleParentFields = existingRelationship.EligibleParentFields;
                // A missing key column on either side is logged as an error, one message per
                // missing side, and nothing is added.
                if (tempkm.ParentKeyColumn == null || tempkm.SelectedForeignKeyViewColumn == null)
                {
                    if (tempkm.ParentKeyColumn == null)
                    {
                        AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("Primary Key Column {0} was not found in Parent: {1} {2} {3}.", relationship.PrimaryKeyColumn, existingRelationship.ParentTableName, existingRelationship.RelationshipType, existingRelationship.ChildTableName));
                    }
                    if (tempkm.SelectedForeignKeyViewColumn == null)
                    {
                        AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("Foreign Key Column {0} was not found in Child: {1} {2} {3}.", relationship.ForeignKeyColumn, existingRelationship.ParentTableName, existingRelationship.RelationshipType, existingRelationship.ChildTableName));
                    }
                    return;
                }
                // A key map is rejected if either its parent view field or its child view field is
                // already used by a key map in this relationship. Example: an existing map A→X
                // blocks both A→Y and B→X.
                if (existingRelationship.KeyMaps.Any(
                        x => x.ParentKeyColumn.ViewField == tempkm.ParentKeyColumn.ViewField ||
                         x.SelectedForeignKeyViewColumn.ViewField == tempkm.SelectedForeignKeyViewColumn.ViewField))
                {
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name,
                        string.Format("Keymap: {0} was not added since mapping to field already exists in Relationship: {1} {2} {3}.", tempkm.Name, existingRelationship.ParentTableName, existingRelationship.RelationshipType, existingRelationship.ChildTableName));
                    return;
                }
                if (!existingRelationship.KeyMaps.Any(x =>
                        x.ParentKeyColumn.ViewField == tempkm.ParentKeyColumn.ViewField &&
                        x.SelectedForeignKeyViewColumn.ViewField == tempkm.SelectedForeignKeyViewColumn.ViewField))
                {
                    existingRelationship.KeyMaps.Add(tempkm);
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Debug, System.Reflection.MethodBase.GetCurrentMethod().Name,
                        string.Format("Relationship already exists between {0} and {1} adding keymap", existingRelationship.ParentModuleName, existingRelationship.ChildModuleName));
                }
                return;
            }

            // No relationship exists yet, so a new one is built with empty sorting-view and
            // key-map collections.
            AB_GenerationRelationship gen = new AB_GenerationRelationship()
                                                {
                                                    ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>(),
                                                    KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>()
                                                };

            AB_ParentToChildKeyMap km = new AB_ParentToChildKeyMap();
            km.ParentKeyColumn =
                (from x in parentModule.AllColumns where x.Name == relationship.PrimaryKeyColumn select x).FirstOrDefault();
            km.SelectedForeignKeyViewColumn =
                (from x in childModule.AllColumns where x.Name == relationship.ForeignKeyColumn select x).FirstOrDefault();
            // If either key column cannot be found by name, the new relationship is dropped
            // silently and neither module is changed.
            if (km.ParentKeyColumn == null || km.SelectedForeignKeyViewColumn == null)
            {
                return;
            }
            gen.KeyMaps.Add(km);
            

            gen.ChildModule = childModule;
            gen.ParentModule = parentModule;

            // A Master schema relationship becomes a Dot relationship with the subbrowser link and
            // the dropdown link turned on. Its sorting views are the child's first-explorer view
            // collection itself, not a copy. Any other type becomes Hyphen with those options off.
            if (relationship.RelationshipType == SchemaRelationshipType.Master)
            {
                gen.RelationshipType = RelationshipType.Dot;
                gen.EnableSubbrowserRelationship = true;
                gen.CreateSubbrowserRelationship = true;
                gen.LinkInDropdown = true;
                gen.ViewsForSorting = gen.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
            }
            else
            {
                gen.RelationshipType = RelationshipType.Hyphen;
                gen.EnableSubbrowserRelationship = false;
                gen.CreateSubbrowserRelationship = false;
                gen.LinkInDropdown = false;
            }
            gen.EligibleParentFields = gen.ParentModule.AllColumns;
            gen.EligibleChildFields = gen.ChildModule.AllColumns;
            am_UpdateRelationshipForNewChildModule(gen);
            if (gen.ParentModule != null)
            {
                if (gen.ParentModule.GenerationRelationships == null)
                {
                    gen.ParentModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                }
                // The relationship is inserted at the front of both modules' lists, so the newest
                // relationship comes first.
                gen.ParentModule.GenerationRelationships.Insert(0, gen);
            }
            if (gen.ChildModule != null)
            {
                // For a self-referencing table the parent and child are the same module, and this
                // check keeps the relationship from being inserted into its list a second time.
                if (gen.ParentModule == null || gen.ChildModule != gen.ParentModule)
                {
                    if (gen.ChildModule.GenerationRelationships == null)
                    {
                        gen.ChildModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                    }
                    gen.ChildModule.GenerationRelationships.Insert(0, gen);
                }
            }
            am_UpdateGenerationRelationships();
        }

        /// <summary>
        /// Marks the module loaded, then wires relationships in both directions against the modules
        /// already known. ap_IsLoaded is set first because am_GenerateRelationship does nothing
        /// unless both modules are loaded.
        /// </summary>
        public void am_AddModuleCompleted(AB_GenerationModuleEntity module)
        {
            module.ap_IsLoaded = true;
            if (ap_DatabaseRelationships != null)
            {
                // Relationships where this module's table is the primary table make it the parent;
                // those where it is the foreign table make it the child. A table that references
                // itself matches both queries, so the second pass finds the existing relationship
                // and only tries to add a key map.
                IEnumerable<AB_SchemaRelationshipEntity> parentRel = from x in ap_DatabaseRelationships where x.PrimaryTable == module.TableName select x;
                IEnumerable<AB_SchemaRelationshipEntity> childRel = from x in ap_DatabaseRelationships where x.ForeignTable == module.TableName select x;

                //create childrelationship
                foreach (var rel in parentRel)
                {
                    // Only the first module with the matching table name is linked; tables that
                    // have no module in ap_Modules are skipped.
                    AB_GenerationModuleEntity childModule = (from x in ap_Modules where x.TableName == rel.ForeignTable select x).FirstOrDefault();
                    if (childModule != null)
                    {
                        am_GenerateRelationship(module, childModule, rel);
                    }
                }

                foreach (var rel in childRel)
                {
                    AB_GenerationModuleEntity parentModule = (from x in ap_Modules where x.TableName == rel.PrimaryTable select x).FirstOrDefault();
                    if (parentModule != null)
                    {
                        am_GenerateRelationship(parentModule, module, rel);
                    }
                }
            }

            if (ap_GenerationWizardDefaultsComponent != null)
            {
                try
                {
                    ap_GenerationWizardDefaultsComponent.am_SetDefaultForModule(module);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The following Error occured while Setting Module Generation Defaults. " + Environment.NewLine + ex.Message.ToString(), "Error Setting Generation Module Defaults.");
                    // If applying defaults fails, the error is shown and the method stops, so the
                    // module is not added to the system collection and dropdown relationships are
                    // not refreshed.
                    return;
                }
            }
            // The Contains check keeps repeated completions of the same module from adding it to
            // the system collection twice.
            if (!ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Contains(module))
            {
                ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Add(module);
            }
            am_SetDropdownRelationships();
        }

        /// <summary>
        /// Opens the unique-key selector when the module's physical file has no key, unless the
        /// defaults component says not to ask.
        /// </summary>
        private void _PromptForKeysIfNoneSpecified(AB_GenerationModuleEntity module)
        {
            // Defaults to prompting; if the defaults component throws, the error is shown and
            // knockKeys stays true, so the user is still asked.
            bool knockKeys = true;
            if (ap_GenerationWizardDefaultsComponent != null)
            {
                try
                {
                    knockKeys = _generationWizardDefaultsComponent.am_PromptForKeysIfNoneSpecified(module);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The following Error occured while Setting Generation Defaults when calling am_AddModule. " + Environment.NewLine + ex.Message.ToString(), "Error Setting Generation Module Defaults.");
                }
            }
            if (knockKeys && !module.am_IsThereaKeyInThePhysicalFile())
            {
                AB_UniqueKeySelectorPresenterWindow window = new AB_UniqueKeySelectorPresenterWindow(module);
                // The dialog is modal, so the keys are read only after the user closes it, taken
                // from every column in AllColumns flagged IsKey.
                window.ShowDialog();
                var selectedKeys = (from x in module.AllColumns where x.IsKey == true select x).ToList();

                // The first explorer's first view must exist here; only its column collection is
                // created on demand.
                if (module.GenerationModuleExplorers[0].GenerationModuleExplorerViews[0].GenerationViewColumns == null)
                {
                    module.GenerationModuleExplorers[0].GenerationModuleExplorerViews[0].GenerationViewColumns = new ObservableCollection<AB_GenerationViewColumnEntity>();
                }

                foreach (AB_GenerationViewColumnEntity column in selectedKeys)
                {
                    module.GenerationModuleExplorers[0].GenerationModuleExplorerViews[0].GenerationViewColumns.Add(column);
                    // Each selected key is also looked up by name in AllColumns, and the first
                    // match is made an explorer bar field with search entry turned off.
                    AB_GenerationViewColumnEntity c = (from x in module.AllColumns where x.Name == column.Name select x).FirstOrDefault();
                    if (c != null)
                    {
                        c.IsExplorerBarField = true;
                        c.IsSearchColumnEntryEnabled = false;
                    }
                }
            }
        }
        #endregion

        #region am_SetDefaultView
        /// <summary>
        /// Makes the given view the only default view in the module's first explorer by clearing
        /// the flag on every other view.
        /// </summary>
        public void am_SetDefaultView(AB_GenerationModuleExplorerViewEntity newDefaultViewEntity, AB_GenerationModuleEntity _moduleEntity)
        {
            newDefaultViewEntity.DefaultView = true;
            foreach (AB_GenerationModuleExplorerViewEntity view in _moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Where(view => view != newDefaultViewEntity))
            {
                view.DefaultView = false;
            }

            // Only the first dropdown is pointed at the new default view; any further dropdowns
            // are left unchanged.
            if (_moduleEntity.DropDowns.Count > 0)
            {
                am_SetDropDownToDefaultView(_moduleEntity.DropDowns[0], _moduleEntity);
            }

            if (_moduleEntity.GenerationModuleExplorers != null)
            {
                // The explorers are passed on after the default flags change, so their view
                // settings reflect the new default view.
                am_SetModuleExplorersViews(_moduleEntity.GenerationModuleExplorers);
            }

        }

        #endregion

        #region am_DeleteView

        /// <summary>
        /// Removes a view from the module's first explorer, except for the first view, which is
        /// kept and reported by returning false.
        /// </summary>
        public bool am_DeleteView(AB_GenerationModuleExplorerViewEntity viewToDelete, AB_GenerationModuleEntity _moduleEntity)
        {
            bool result = true;
            // First() throws if the explorer has no views. A view that is not in the list is not
            // an error: Remove simply finds nothing, and the method still returns true.
            if ((from x in _moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews select x).First() == viewToDelete)
            {
                result = false;
            }
            else
            {
                _moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Remove(viewToDelete);
            }
            return result;
        }

        #endregion

    }
}
