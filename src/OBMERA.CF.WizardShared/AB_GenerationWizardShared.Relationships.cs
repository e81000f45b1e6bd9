/*
 * Maintains the relationship parts of the generation wizard's shared state: dropdown links between
 * parent and child modules, joined and virtual columns, join maps, the default relationship view,
 * and wizard completion. am_SetDropdownRelationships rebuilds the shared dropdown list from each
 * module's relationships and flags child columns. When a parent's first dropdown field is not a
 * mapped foreign key, it calls am_AddJoinedColumnsToModule instead. Both column-adding methods
 * change AllColumns, then set up content window columns, apply view column defaults, call the
 * optional defaults component and validate the module, in that order.
 * am_CreateRelationshipMapsForGenerationRelationships turns relationships into inner-join maps
 * stored per module by joined file. am_CompleteWizard either starts asynchronous framework data
 * insertion, whose completion events lead to _Generate and _ResetSysNumbersAndReSerialize, or
 * calls _Generate directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.FrameworkDataComposer;
using System.Collections.ObjectModel;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows;
using System.ComponentModel;
using OBMERA.CF.Generator.XmlMetaDataHelper;
using OBMERA.CF.Generator.GenerationDataManipulator;
using OBMERA.CF.Generator;
using OBMERA.CF.Generator.Core;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.CF.WizardShared
{
    public partial class AB_GenerationWizardShared : AB_WizardSharedObjectBase, INotifyPropertyChanged
    {
        #region Drop down relationships

        /// <summary>
        /// Rebuilds the dropdown relationship list and flags the columns involved. Relationships
        /// are processed only when the current module is their parent, and only one-to-many ones
        /// with LinkInDropdown set. For each, the key maps fill a foreign-key to parent-key
        /// dictionary. The parent's first dropdown field then decides whether the child shows a
        /// mapped key as a dropdown or gets a new joined column from the parent table.
        /// </summary>
        public void am_SetDropdownRelationships()
        {
            // Replacing the collection discards every entry added earlier, including those from
            // am_AddDropdownRelationshipToModule, so after this call the list holds only what the
            // current relationships describe.
            ap_GenerationData.ap_DropdownRelationships = new ObservableCollection<AB_DropDownRelationship>();

            foreach (AB_GenerationModuleEntity gmEntity in ap_Modules)
            {
                if (gmEntity.GenerationRelationships != null && gmEntity.GenerationRelationships.Count > 0)
                {
                    foreach (AB_GenerationRelationship gr in gmEntity.GenerationRelationships)
                    {
                        // A relationship with no parent module, or whose parent is another module,
                        // is skipped here.
                        if (gr.ParentModule != null && gmEntity.ModuleNumber == gr.ParentModule.ModuleNumber)
                        {
                            if (gr.LinkInDropdown == true && gr.RelationshipType == RelationshipType.OneToMany)
                            {
                                AB_DropDownRelationship ddRelationship = new AB_DropDownRelationship
                                {
                                    PKModuleNumber = gr.ParentModule.ModuleNumber,
                                    PKModuleName = gr.ParentModule.ModuleName,
                                    FKModuleNumber = gr.ChildModule.ModuleNumber,
                                    FKModuleName = gr.ChildModule.ModuleName
                                };

                                // Collects a readable list of the mappings that go into the
                                // dictionary, which becomes part of the display attribute below.
                                string keyMapString = "";

                                foreach (AB_ParentToChildKeyMap keyMap in gr.KeyMaps)
                                {
                                    if (keyMap.SelectedForeignKeyViewColumn != null && keyMap.ParentKeyColumn != null)
                                    {

                                        // The dictionary is keyed by the child's foreign-key
                                        // property name. A second key map on the same foreign-key
                                        // column is left out of both the dictionary and
                                        // keyMapString, though its column is still flagged as a
                                        // dropdown below.
                                        if (!ddRelationship.KeyMaps.ContainsKey(keyMap.SelectedForeignKeyViewColumn.EntityPropertyName))
                                        {
                                            ddRelationship.KeyMaps.Add(keyMap.SelectedForeignKeyViewColumn.EntityPropertyName, keyMap.ParentKeyColumn.EntityPropertyName);

                                            if (!string.IsNullOrWhiteSpace(keyMapString))
                                                keyMapString += ", ";
                                            // Example: maps Id to CustomerId and then Code to
                                            // CustomerCode give "Source: Id ,Target: CustomerId",
                                            // "Source: Code ,Target: CustomerCode" with the quotes
                                            // included.
                                            keyMapString += "\"Source: " + keyMap.ParentKeyColumn.EntityPropertyName + " ,Target: " + keyMap.SelectedForeignKeyViewColumn.EntityPropertyName + "\"";
                                        }

                                        keyMap.SelectedForeignKeyViewColumn.DisplayedAsDropdown = true;
                                    }
                                }

                                // Only one entry per parent and child module number pair is kept.
                                // When two relationships link the same modules, the first one's
                                // key maps stay, but the column updates below still run for each.
                                if (!ap_GenerationData.ap_DropdownRelationships.Any(x => x.PKModuleNumber == ddRelationship.PKModuleNumber && x.FKModuleNumber == ddRelationship.FKModuleNumber))
                                {
                                    ap_GenerationData.ap_DropdownRelationships.Add(ddRelationship);
                                }


                                // Example: with AssemblyName Sales and a naming standard of
                                // {AssemblyName}Item, the attribute is
                                // ap_PartialView:~/Views/Sales/SalesItem.cshtml, then a pipe, then
                                // ap_KeyPropertyMappings: followed by keyMapString.
                                string DropdownAttribute = "ap_PartialView:~/Views/" + gr.ParentModule.AssemblyName + "/" + gr.ParentModule.NamingStandards.MVCDropDownItemNameStd.Replace("{AssemblyName}", gr.ParentModule.AssemblyName) + ".cshtml" + "|ap_KeyPropertyMappings:" + keyMapString;
                                string ddFirstColumn = "";

                                //Set the property on the child module of the DD view columns to true
                                AB_DropDownEntity dd = gmEntity.DropDowns.FirstOrDefault();
                                // Only the parent module's first dropdown and its first field are
                                // used. A module with no dropdowns gets no column changes, though
                                // its dropdown relationship entry stays in the list.
                                if (dd != null)
                                {
                                    AB_GenerationViewColumnEntity ddColumn = dd.DropDownViewFields.FirstOrDefault();                               

                                    // When the first dropdown field is itself a mapped foreign
                                    // key, the child's existing columns with that property name
                                    // become dropdown detail fields carrying the attribute, and no
                                    // join is built.
                                    if(ddColumn != null && ddRelationship.KeyMaps.ContainsKey(ddColumn.EntityPropertyName))
                                    {                                   
                                        foreach (AB_GenerationViewColumnEntity vColumn in gr.ChildModule.AllColumns.Where(item => item.EntityPropertyName == ddColumn.EntityPropertyName))
                                        {
                                            vColumn.DisplayedAsDropdown = true;
                                            vColumn.DisplayAttributeInfo = DropdownAttribute;
                                            vColumn.IsDetailField = true;
                                        }

                                        ddFirstColumn = ddColumn.EntityPropertyName;
                                    }
                                    else
                                    {
                                        // Without a dropdown field the rest of this relationship
                                        // is skipped; the entry already added to the list stays.
                                        if (ddColumn == null)
                                            continue;

                                        // Otherwise a joined column is built from the parent's
                                        // dropdown field, described by the dropdown label and
                                        // named from it after am_RemoveIllegalCharacters, so the
                                        // child can display the parent's value.
                                        AB_GenerationViewColumnEntity col = ddColumn.am_CreateDeepCopy<AB_GenerationViewColumnEntity>();
                                        col.JoinFieldDescription = dd.DropDownLabel;
                                        col.JoinEntityPropertyName = am_RemoveIllegalCharacters(dd.DropDownLabel);
                                        col.DisplayedAsDropdown = true;
                                        col.DisplayAttributeInfo = DropdownAttribute;

                                        // am_AddJoinedColumnsToModule first removes every child
                                        // joined column whose file is the parent's table, so this
                                        // column replaces earlier joins from that table. The
                                        // copy's EntityPropertyName becomes
                                        // JoinEntityPropertyName, which is why ddFirstColumn takes
                                        // that name.
                                        am_AddJoinedColumnsToModule(gr.ChildModule, gr.ParentModule.TableName, new List<AB_GenerationViewColumnEntity> { col }, gr);
                                        ddFirstColumn = col.JoinEntityPropertyName;
                                    }

                                    // Adds ddFirstColumn to the comma-terminated
                                    // BroadcastMemberOnPreloadTags of the parent's columns named
                                    // like the dropdown field. Tags from several dropdowns
                                    // accumulate, e.g. CustomerId,Region, without repeats.
                                    foreach (AB_GenerationViewColumnEntity column in gr.ParentModule.AllColumns.Where(item => item.EntityPropertyName == ddColumn.EntityPropertyName))
                                    {
                                        // Skipped only when the column is a key whose name equals
                                        // ddFirstColumn, as happens in the foreign-key branch when
                                        // the parent key and the dropdown field share a name.
                                        if (!column.IsKey || ddFirstColumn != column.EntityPropertyName)
                                        {
                                            // A null tag list starts a new one; otherwise the name
                                            // is appended only when not already present.
                                            if (column.BroadcastMemberOnPreloadTags == null)
                                                column.BroadcastMemberOnPreloadTags = ddFirstColumn + ",";
                                            else if (!column.BroadcastMemberOnPreloadTags.Split(',').Contains(ddFirstColumn))
                                                column.BroadcastMemberOnPreloadTags = column.BroadcastMemberOnPreloadTags + ddFirstColumn + ",";
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Updates the dropdown list for one parent and child pair. Existing entries for that pair
        /// are removed, and a fresh entry is added only when LinkInDropdown is true, so clearing
        /// the flag removes the link. Unlike am_SetDropdownRelationships, it neither checks the
        /// relationship type nor changes any column.
        /// </summary>
        public void am_AddDropdownRelationshipToModule(AB_GenerationModuleEntity parentEntity, AB_Relationship relationship)
        {
            if (ap_GenerationData.ap_DropdownRelationships == null)
            {
                ap_GenerationData.ap_DropdownRelationships = new ObservableCollection<AB_DropDownRelationship>();
            }
            else
            {
                // ToList takes a snapshot first, because removing items while enumerating the
                // collection itself would throw.
                ap_GenerationData.ap_DropdownRelationships.Where(x => x.PKModuleNumber == parentEntity.ModuleNumber && x.FKModuleNumber == relationship.ChildModule.ModuleNumber).ToList().ForEach(m => ap_GenerationData.ap_DropdownRelationships.Remove(m));
            }

            if (relationship.LinkInDropdown == true)
            {
                AB_DropDownRelationship ddRelationship = new AB_DropDownRelationship
                {
                    PKModuleNumber = parentEntity.ModuleNumber,
                    PKModuleName = parentEntity.ModuleName,
                    FKModuleNumber = relationship.ChildModule.ModuleNumber,
                    FKModuleName = relationship.ChildModule.ModuleName
                };

                foreach (AB_ParentToChildKeyMap keyMap in relationship.KeyMaps)
                {
                    // Key maps missing either column, or repeating a foreign-key property already
                    // mapped, are skipped, so the first mapping for a foreign key wins.
                    if (keyMap.SelectedForeignKeyViewColumn != null && keyMap.ParentKeyColumn != null && !ddRelationship.KeyMaps.ContainsKey(keyMap.SelectedForeignKeyViewColumn.EntityPropertyName))
                        ddRelationship.KeyMaps.Add(keyMap.SelectedForeignKeyViewColumn.EntityPropertyName, keyMap.ParentKeyColumn.EntityPropertyName);
                }

                ap_GenerationData.ap_DropdownRelationships.Add(ddRelationship);
            }
        }
        #endregion

        /// <summary>
        /// Turning one view's IsDefaultRelationshipView on clears it on the other views of the
        /// parent relationship, and turning it off is undone. The flag is set before any view
        /// changes, so PropertyChanged raised by those changes is ignored if it reaches this
        /// handler, rather than recursing.
        /// </summary>
        private void _CopyOfModExpView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsDefaultRelationshipView" && !_IgnoreChangesToIsDefaultRelationshipViewProperty)
            {
                this._IgnoreChangesToIsDefaultRelationshipViewProperty = true;

                AB_GenerationModuleExplorerViewEntity mExpView = (AB_GenerationModuleExplorerViewEntity)sender;
                //If this view was set to be true, then check every other view in the module.
                //Remove any other views flagged to have been the default Relationship view, as only
                //one view can at any time be the defualt Relationship view
                if (mExpView.IsDefaultRelationshipView == true)
                {
                    //Only parse through the relationship views
                    foreach (AB_GenerationModuleExplorerViewEntity innerView in mExpView.ParentRelationshipEntity.ViewsForSorting)
                    {
                        //Only check views that are not the view we are currently changing
                        if (innerView.ViewName != mExpView.ViewName && innerView.IsDefaultRelationshipView == true)
                        {
                            // Views are matched by ViewName, so another view with the same name as
                            // this one keeps its flag.
                            innerView.IsDefaultRelationshipView = false;
                        }
                    }
                }
                else
                {
                    //Do not allow The user to uncheck the currentview, as there needs to always be one default
                    //Relationship view
                    mExpView.IsDefaultRelationshipView = true;
                }

                // Cleared only after all changes are made, so later user edits are handled again.
                this._IgnoreChangesToIsDefaultRelationshipViewProperty = false;
            }
        }

        /// <summary>
        /// Both accessors read _currentParentModule, the module the relationships step works on.
        /// </summary>
        public ObservableCollection<AB_Relationship> am_GetRelationshipsForCurrentRelationshipModule()
        {
            return this._currentParentModule.Relationships;
        }

        public AB_GenerationModuleEntity am_GetCurrentParentModuleForModuleRelationshipsSelectViewsStep()
        {
            return this._currentParentModule;
        }

        public void am_AddJoinCondition(AB_GenerationRelationshipMap map, AB_GenerationJoinConditionEntity joinCondition)
        {
            map.GenerationJoinConditions.Add(joinCondition);
        }

        /// <summary>
        /// Maps are keyed by their joined file, so a second map joining the same file replaces the
        /// first instead of adding another join.
        /// </summary>
        public void am_AddRelationshipMapToModule(AB_GenerationModuleEntity module, AB_GenerationRelationshipMap map)
        {
            if (!module.GenerationRelationshipMaps.ContainsKey(map.ap_JoinedFile))
                module.GenerationRelationshipMaps.Add(map.ap_JoinedFile, map);
            else
                module.GenerationRelationshipMaps[map.ap_JoinedFile] = map;
        }

        /// <summary>
        /// Adds a calculated column that belongs to the module itself. It is reset to a non-key,
        /// non-joined field shown in the detail and content window with zeroed sequences, then goes
        /// through the same setup, defaults and validation steps as joined columns.
        /// </summary>
        public void am_AddVirtualColumnToModule(AB_GenerationModuleEntity moduleEntity, AB_GenerationViewColumnEntity virtualField)
        {
            virtualField.IsKey = false;
            virtualField.IsJoinedField = false;
            virtualField.ContentWindowDiplaySequence = 0;
            virtualField.DetailFieldDisplaySequence = 0;
            virtualField.DisplaySequence = 0;
            virtualField.AuditStampDisplaySequence = 0;
            virtualField.IsAuditStampField = false;
            virtualField.IsRequiredField = false;
            virtualField.IsDetailField = true;
            virtualField.IsContentWindowField = true;
            virtualField.IsExplorerBarField = false;
            virtualField.IsExtendedSearchField = false;
            virtualField.ShowInExtendedView = false;

            // Contains prevents adding the same column twice. When AllColumns is null, nothing is
            // added, but the setup calls below still run.
            if (moduleEntity.AllColumns != null && !moduleEntity.AllColumns.Contains(virtualField))
            {
                moduleEntity.AllColumns.Add(virtualField);
            }

            // Content window setup and view column defaults run before the defaults component sees
            // the module, and validation runs last on the finished columns.
            am_SetupColumnsForContentWindow(moduleEntity, true);
            SetViewColumnDefaults(moduleEntity.AllColumns);

            if (this.ap_GenerationWizardDefaultsComponent != null)
            {
                try
                {
                    this.ap_GenerationWizardDefaultsComponent.am_ViewColumnsAddedToModule(moduleEntity);
                }
                catch (Exception ex)
                {
                    // A failure in the defaults component is shown to the user and ends the
                    // method, so the module is not validated on that path.
                    MessageBox.Show("The following Error occured while Setting Generation Defaults when View Columns added. " + Environment.NewLine  + ex.Message.ToString(), "Error Setting Generation Module Defaults.");
                    return;
                }
            }
            ObservableCollection<AB_Message> ec_Messages;
            moduleEntity.am_ValidateEntity(out ec_Messages);
        }

        /// <summary>
        /// Replaces the joined columns that the module takes from one joined file. Existing joined
        /// columns for that file are removed first. Copies of joinedFields are then added as
        /// content-window columns, and the module goes through setup, defaults and validation.
        /// Passing null or an empty list only removes the file's joined columns and returns before
        /// the later steps.
        /// </summary>
        public void am_AddJoinedColumnsToModule(AB_GenerationModuleEntity module, string joinedFileName, List<AB_GenerationViewColumnEntity> joinedFields, AB_GenerationRelationship relationship)
        {
            // With no module or file name nothing changes, not even the removal.
            if (module == null || String.IsNullOrEmpty(joinedFileName))
                return;

            // ToList snapshots the matches so they can be removed from AllColumns inside the loop.
            foreach (var item in module.AllColumns.Where(item => item.IsJoinedField == true && item.JoinedFileName==joinedFileName).ToList())
            {

                module.AllColumns.Remove(item);
            }

            if (joinedFields == null || joinedFields.Count == 0)
                return;

            // Gives joined columns large, increasing content-window sequences in the order given:
            // the first gets 999999, the second 1000000.
            int displaySequence = 999999;
            foreach (var item in joinedFields)
            {
                AB_GenerationViewColumnEntity cpyItem = item.am_CreateDeepCopy<AB_GenerationViewColumnEntity>();
                cpyItem.JoinRelationship = relationship;
                cpyItem.IsKey = false;
                cpyItem.IsJoinedField = true;
                cpyItem.JoinedFileName = joinedFileName;
                // Qualifies the field with its file, so field OrderDate joined from Orders becomes
                // Orders.OrderDate.
                cpyItem.ViewField = string.Format("{0}.{1}", joinedFileName, cpyItem.ViewField);
                cpyItem.ColumnDescription = item.JoinFieldDescription;
                // The copy takes its description and property name from the source's Join values,
                // so those values need to be set on every joined field passed in.
                cpyItem.EntityPropertyName = item.JoinEntityPropertyName;
                cpyItem.ContentWindowDiplaySequence = displaySequence;
                displaySequence++;
                cpyItem.DetailFieldDisplaySequence = 0;
                cpyItem.DisplaySequence = 0;
                cpyItem.AuditStampDisplaySequence = 0;
                cpyItem.IsAuditStampField = false;
                cpyItem.IsRequiredField = false;
                cpyItem.IsDetailField = false;
                cpyItem.IsContentWindowField = true;
                cpyItem.IsExplorerBarField = false;
                cpyItem.IsExtendedSearchField = false;
                cpyItem.ShowInExtendedView = false;

                // A dropdown column also appears in details. It takes the detail and
                // content-window sequences of the child column with the source's property name; if
                // several match, the last one's values stay.
                if (item.DisplayedAsDropdown)
                {
                    cpyItem.IsDetailField = true;

                    foreach (var ddItem in relationship.ChildModule.AllColumns.Where(item1 => item1.EntityPropertyName == item.EntityPropertyName))
                    {
                        cpyItem.DetailFieldDisplaySequence = ddItem.DetailFieldDisplaySequence;
                        cpyItem.ContentWindowDiplaySequence = ddItem.ContentWindowDiplaySequence;
                    }

                    // Every foreign-key column in the relationship's key maps is hidden.
                    foreach (AB_ParentToChildKeyMap keyItem in relationship.KeyMaps)
                    {
                        keyItem.SelectedForeignKeyViewColumn.Visible = false;
                    }
                }

                module.AllColumns.Add(cpyItem);
            }           

            am_SetupColumnsForContentWindow(module, true);
            SetViewColumnDefaults(module.AllColumns);
            if (this.ap_GenerationWizardDefaultsComponent != null)
            {
                try
                {
                    this.ap_GenerationWizardDefaultsComponent.am_ViewColumnsAddedToModule(module);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The following Error occured while Setting Generation Defaults when View Columns added. " + Environment.NewLine  + ex.Message.ToString(), "Error Setting Generation Module Defaults.");
                    return;
                }
            }
            ObservableCollection<AB_Message> ec_Messages;
            module.am_ValidateEntity(out ec_Messages);
        }

        /// <summary>
        /// Builds one inner-join map for each qualifying relationship and stores it in the module
        /// by joined file. When the module is the child and the type is one-to-many or
        /// many-to-many, the map starts from the child table, and each condition compares the
        /// foreign key with the parent key. When the module is the parent and the type is
        /// many-to-one or many-to-many, the map starts from the parent table and the condition
        /// columns are swapped.
        /// </summary>
        public void am_CreateRelationshipMapsForGenerationRelationships(ObservableCollection<AB_GenerationModuleEntity> modules)
        {
            foreach (var module in modules)
            {
                if (module.GenerationRelationships != null)
                {
                    foreach (AB_GenerationRelationship gRelationship in module.GenerationRelationships)
                    {
                        //We assume every one to many relationship is a parent to child relationship. The else if is just to inform the possible additional cardinality that is possible.

                        if (gRelationship.ChildTableName == module.TableName &&
                            (gRelationship.RelationshipType == RelationshipType.OneToMany ||
                            gRelationship.RelationshipType == RelationshipType.ManyToMany))

                        {
                            AB_GenerationRelationshipMap relationshipMap = new AB_GenerationRelationshipMap(gRelationship.ChildTableName, gRelationship.ParentTableName, JoinType.InnerJoin);
                            // The map is enabled only when the module already has joined columns
                            // from either file. For example, a column with JoinedFileName
                            // Customers enables a map between Orders and Customers.
                            relationshipMap.ap_IsEnabled = module.AllColumns.Any(x => x.IsJoinedField && (x.JoinedFileName == relationshipMap.ap_PrimaryFile || x.JoinedFileName == relationshipMap.ap_JoinedFile));
                            relationshipMap.ap_UseDistinctJoins = false;
                            relationshipMap.GenerationJoinConditions = new ObservableCollection<AB_GenerationJoinConditionEntity>();

                            foreach (AB_ParentToChildKeyMap map in gRelationship.KeyMaps)
                            {
                                AB_GenerationJoinConditionEntity condition = new AB_GenerationJoinConditionEntity
                                {
                                    ap_Operator = "=",
                                    ap_FirstColumn = map.SelectedForeignKeyViewColumn,
                                    ap_SecondColumn = map.ParentKeyColumn
                                };

                                relationshipMap.GenerationJoinConditions.Add(condition);
                            }

                            // A later relationship to the same joined file overwrites this map in
                            // am_AddRelationshipMapToModule.
                            this.am_AddRelationshipMapToModule(module, relationshipMap);
                        }
                        else
                        {
                            // Reached only when the first test fails, so a many-to-many
                            // relationship in which the module is both child and parent is mapped
                            // only from the child side.
                            if (gRelationship.ParentTableName == module.TableName &&
                                (gRelationship.RelationshipType == RelationshipType.ManyToOne ||
                                gRelationship.RelationshipType == RelationshipType.ManyToMany))
                            {
                                AB_GenerationRelationshipMap relationshipMap = new AB_GenerationRelationshipMap(gRelationship.ParentTableName, gRelationship.ChildTableName, JoinType.InnerJoin);
                                relationshipMap.ap_IsEnabled = module.AllColumns.Any(x => x.IsJoinedField && (x.JoinedFileName == relationshipMap.ap_PrimaryFile || x.JoinedFileName == relationshipMap.ap_JoinedFile));
                                relationshipMap.ap_UseDistinctJoins = false;
                                relationshipMap.GenerationJoinConditions = new ObservableCollection<AB_GenerationJoinConditionEntity>();

                                foreach (AB_ParentToChildKeyMap map in gRelationship.KeyMaps)
                                {
                                    AB_GenerationJoinConditionEntity condition = new AB_GenerationJoinConditionEntity
                                    {
                                        ap_Operator = "=",
                                        ap_FirstColumn = map.ParentKeyColumn,
                                        ap_SecondColumn = map.SelectedForeignKeyViewColumn
                                    };

                                    relationshipMap.GenerationJoinConditions.Add(condition);
                                }
                                this.am_AddRelationshipMapToModule(module, relationshipMap);
                            }
                        }
                    }

                }
            }
        }

        public event EventHandler ae_DataInsertionComplete;

        /// <summary>
        /// Stores the run options, then either starts asynchronous framework data insertion or goes
        /// straight to generation. On the insert path, the system insert completion event starts
        /// generation and the framework data completion event calls _ResetSysNumbersAndReSerialize,
        /// so the later steps depend on the composer raising those events.
        /// </summary>
        public void am_CompleteWizard(bool insertFrameworkData, bool generateObjects, bool compileObjs, bool executeSystem)
        {
            _insertFrameworkData = insertFrameworkData;
            _generateObjects = generateObjects;
            _executeSystem = executeSystem;

            //Insert Framework Data
            if (insertFrameworkData)
            {
                // Copies the current dropdown relationship list onto the system entity before
                // insertion so the composer receives it.
                ap_GenerationData.ap_SystemEntity.DropdownRelationships = ap_GenerationData.ap_DropdownRelationships;

                // A new composer, with new handlers, is created on each call.
                _composer = new AB_FrameworkDataComposer();
                _composer.ae_ProgressOccurred += new EventHandler<AB_FrameworkDataProgressEventArgs>(composer_ae_ProgressOccurred);
                _composer.ae_InsertFrameworkDataComplete += new EventHandler<EventArgs>(composer_ae_InsertFrameworkDataComplete);
                _composer.ae_InsertSystemComplete += new EventHandler<EventArgs>(_Composer_ae_InsertSystemComplete);
                _composer.am_InsertFrameworkDataAsync(ap_GenerationData.ap_SystemEntity, ap_GenerationData.ap_WizardType);
            }
            else
            {
                // _Generate receives true on this path and false when called after the system
                // insert.
                _Generate(true);
            }
        }

        void _Composer_ae_InsertSystemComplete(object sender, EventArgs e)
        {
            _Generate(false);
        }

        void composer_ae_InsertFrameworkDataComplete(object sender, EventArgs e)
        {
            _ResetSysNumbersAndReSerialize();
        }

    }
}
