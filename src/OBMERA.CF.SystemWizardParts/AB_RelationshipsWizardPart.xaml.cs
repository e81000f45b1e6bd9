/*
 * Runs a WPF wizard page that adds relationships to the module held in its DataContext, the
 * "primary module". Showing the step must come first. That call captures the primary module and
 * lists the other shared modules it can link to. It also sets the library or schema text for the
 * server type and binds the module's relationship collection. The add button builds a relationship
 * either to another loaded module or to a database file whose columns arrive from an async schema
 * read. It seeds the key maps, puts the relationship at the top of each module end's collection
 * and asks the shared wizard object to refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using OBMERA.CF.MetaDataViewer;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.CF.SystemWizardParts
{
    public partial class AB_RelationshipsWizardPart : AB_WizardPartBase
    {
        #region Fields
        public const string Step_RelationshipsWizardPart = "OBMERA.CF.SystemWizardParts.AB_RelationshipsWizardPart.StartStep1";
        /// <summary>
        /// Schema name shown as Library when the shared server type is MSAzure.
        /// </summary>
        const string MSSQLDefaultSchema = "dbo";
        /// <summary>
        /// Backing field for ap_SchemaReaderBP, which fills it on first read.
        /// </summary>
        AB_SchemaReaderBP _SchemaReaderBP = null;
        #endregion

        #region Dependency Properties
        /// <summary>
        /// Template for new relationships, replaced by a fresh empty instance each time the step is
        /// shown. CreateCopyRelationship copies only its LinkInDropdown value.
        /// </summary>
        public AB_GenerationRelationship DefaultRelationship
        {
            get { return (AB_GenerationRelationship)GetValue(DefaultRelationshipProperty); }
            set { SetValue(DefaultRelationshipProperty, value); }
        }

        public static readonly DependencyProperty DefaultRelationshipProperty =
            DependencyProperty.Register("DefaultRelationship", typeof(AB_GenerationRelationship), typeof(AB_RelationshipsWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// The module being edited, taken from DataContext in am_BeforeStepShown. Most handlers
        /// read it, so they depend on that call having run.
        /// </summary>
        public AB_GenerationModuleEntity PrimaryModuleEntity
        {
            get { return (AB_GenerationModuleEntity)GetValue(PrimaryModuleEntityProperty); }
            set { SetValue(PrimaryModuleEntityProperty, value); }
        }

        public static readonly DependencyProperty PrimaryModuleEntityProperty =
            DependencyProperty.Register("PrimaryModuleEntity", typeof(AB_GenerationModuleEntity), typeof(AB_RelationshipsWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// Points at PrimaryModuleEntity.GenerationRelationships once the step is shown. The
        /// duplicate check, key map removal and expand/collapse all iterate this collection.
        /// </summary>
        public ObservableCollection<AB_GenerationRelationship> GenerationRelationships
        {
            get { return (ObservableCollection<AB_GenerationRelationship>)GetValue(GenerationRelationshipsProperty); }
            set { SetValue(GenerationRelationshipsProperty, value); }
        }

        public static readonly DependencyProperty GenerationRelationshipsProperty =
            DependencyProperty.Register("GenerationRelationships", typeof(ObservableCollection<AB_GenerationRelationship>), typeof(AB_RelationshipsWizardPart),
                                                                                    new UIPropertyMetadata(null, GenerationRelationshipsChanged));

        private static void GenerationRelationshipsChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Library or schema text for the current server. It is set only for IBMi and MSAzure;
        /// other server types keep the previous value, which starts as null.
        /// </summary>
        public string Library
        {
            get { return (string)GetValue(LibraryProperty); }
            set { SetValue(LibraryProperty, value); }
        }

        public static readonly DependencyProperty LibraryProperty =
            DependencyProperty.Register("Library", typeof(string), typeof(AB_RelationshipsWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// Every shared module except the primary one, compared by FileName, so a module cannot be
        /// related to itself through the module list.
        /// </summary>
        public ObservableCollection<AB_GenerationModuleEntity> EligibleChildModules
        {
            get { return (ObservableCollection<AB_GenerationModuleEntity>)GetValue(EligibleChildModulesProperty); }
            set { SetValue(EligibleChildModulesProperty, value); }
        }

        public static readonly DependencyProperty EligibleChildModulesProperty =
            DependencyProperty.Register("EligibleChildModules", typeof(ObservableCollection<AB_GenerationModuleEntity>), typeof(AB_RelationshipsWizardPart), new UIPropertyMetadata(null));

        public string RelationshipCount
        {
            get { return (string)GetValue(RelationshipCountProperty); }
            set { SetValue(RelationshipCountProperty, value); }
        }

        public static readonly DependencyProperty RelationshipCountProperty =
            DependencyProperty.Register("RelationshipCount", typeof(string), typeof(AB_RelationshipsWizardPart),
            new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Shared wizard state, cast in the constructor from the base class's
        /// ap_SharedWizardObject; an object of another type makes that cast throw.
        /// </summary>
        public AB_GenerationWizardShared SharedObject
        {
            get { return (AB_GenerationWizardShared)GetValue(SharedObjectProperty); }
            set { SetValue(SharedObjectProperty, value); }
        }

        public static readonly DependencyProperty SharedObjectProperty =
            DependencyProperty.Register("SharedObject", typeof(AB_GenerationWizardShared), typeof(AB_RelationshipsWizardPart), new PropertyMetadata(null));
        #endregion

        #region Standard Plumbing-Presenter, SaveLock
        //Must have this constructor which takes no parameters for the WizardPart Selector to Work
        public AB_RelationshipsWizardPart() : this(null) 
        { }

        public AB_RelationshipsWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            // Loads the XAML named elements (radio buttons, combos, file selector) that the reset
            // and click handlers use directly.
            InitializeComponent();
            SharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }

        public override void am_InitializeOrResetWizardPart()
        {
            // Resetting the part only restores the add-form defaults; existing relationships are
            // left untouched.
            _ResetAddFields();
        }

        private void _ResetAddFields()
        {
            // Defaults are the one-to-many direction and module mode. The secondary module combo
            // is left empty and the default keys combo is set to its second entry (index 1).
            AROneToManyRB.IsChecked = true;
            AddSecondaryModuleRB.IsChecked = true;
            SecondaryModuleCB.SelectedIndex = -1;
            DefaultKeysCB.SelectedIndex = 1;
        }

        TextBlock test { get; set; }

        protected override void am_EnrollWizardSteps()
        {
            // Registers a single step whose id is AB_ModuleManagerWizardPart's full type name plus
            // ".Relationships"; the last argument refers to that part's ".Default" step.
            AB_WizardStep stepInfo
            = new AB_WizardStep(typeof(AB_ModuleManagerWizardPart).FullName + ".Relationships", "Relationships", "Relationship Options", "Module_Relationship.png", typeof(AB_ModuleManagerWizardPart).FullName + ".Default");
            am_AddStep(stepInfo);
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            // Order matters here. The primary module must be set before the eligible-module filter
            // and the template selector use it. am_UpdateGenerationRelationships runs before the
            // collection is bound, so the bound list is the refreshed one. A null DataContext
            // fails at the FileName comparison.
            PrimaryModuleEntity = (AB_GenerationModuleEntity)DataContext;
            EligibleChildModules = SharedObject.ap_Modules.Where(x => x.FileName != PrimaryModuleEntity.FileName).am_ToObservable();
            SetServerDescriptions();
            SetDefaultRelationship();
            (FindResource("RelationshipTypeTemplateSelector") as RelationshipTypeTemplateSelector).PrimaryModuleEntity = PrimaryModuleEntity;
            SharedObject.am_UpdateGenerationRelationships();
            GenerationRelationships = PrimaryModuleEntity.GenerationRelationships;
            // Collapse and form reset come after binding so they act on the newly bound rows and
            // clear any leftover choices.
            _CollapseExpanders();
            _ResetAddFields();
            base.am_BeforeStepShown(Step);
        }

        private void SetDefaultRelationship()
        {
            DefaultRelationship = new AB_GenerationRelationship();
        }

        public override void am_BeforePartChanged()
        {
            // Before another part takes over, the shared object rebuilds its dropdown
            // relationships from the current state.
            SharedObject.am_SetDropdownRelationships();
            base.am_BeforePartChanged();
        }

        private void SetServerDescriptions()
        {
            // On IBMi the library is the system configuration's SQL collection; the return keeps
            // the Azure branch from overwriting it.
            if (SharedObject.ap_ServerType == AB_ServerTypes.IBMi)
            {
                Library = SharedObject.ap_GenerationData.ap_SystemEntity.SystemConfiguration.SQLCollection;
                return;
            }
            if (SharedObject.ap_ServerType == AB_ServerTypes.MSAzure)
            { 
                Library = MSSQLDefaultSchema;
            }
        }

        /// <summary>
        /// Scans every relationship and matches the table as either parent or child. When several
        /// match, the out value ends up as the last one in the collection. Callers reach it only
        /// when GenerationRelationships is non-null.
        /// </summary>
        private bool _GenerationRelationshipExists(string tableName, out AB_GenerationRelationship relationship)
        {
            bool RetValue = false;
            relationship = null;
            foreach (AB_GenerationRelationship gr in GenerationRelationships)
            {
                if (gr.ParentTableName == tableName || gr.ChildTableName == tableName)
                {
                    RetValue = true;
                    relationship = gr;
                }
            }
            return RetValue;
        }

        /// <summary>
        /// Adds one relationship from the form. Module mode links the primary module to the
        /// selected loaded module. File mode links it to the file picked in the library selector,
        /// using columns loaded for that file. In each mode the radio buttons give three shapes:
        /// primary as one-to-many parent, primary as one-to-one parent, or primary as child with
        /// the other side as parent.
        /// </summary>
        private void AddSecondaryModulesBtn_Click(object sender, RoutedEventArgs e)
        {
            if (GenerationRelationships != null)
            {
                _CollapseExpanders();
                // Module mode needs a selected module that has finished loading; its AllColumns
                // feed the key matching and eligible fields.
                if (AddSecondaryModuleRB.IsChecked == true)
                {
                    AB_GenerationRelationship NewRelationship;

                    if (SecondaryModuleCB.SelectedItem == null)
                    {
                        MessageBox.Show(@"Secondary Module must be selected.");
                        return;
                    }
                    AB_GenerationModuleEntity secondaryModule = (AB_GenerationModuleEntity)SecondaryModuleCB.SelectedItem;
                    if (secondaryModule.ap_IsLoaded == false)
                    {
                        MessageBox.Show(@"Secondary Module is still loading.  Cannot add relationship until this module has comleted loading.");
                        return;
                    }
                    string tableName = secondaryModule.TableName;
                    AB_GenerationRelationship SingleRelationship;
                    // A table already used at either end blocks the add. For example, if ORDERS is
                    // already a child, adding ORDERS again only shows the message naming the
                    // existing pair.
                    if (_GenerationRelationshipExists(tableName, out SingleRelationship))
                    {
                        MessageBox.Show(string.Format("Relationship already exists between {0} and {1}", SingleRelationship.ParentModuleName, SingleRelationship.ChildModuleName));
                        return;
                    }
                    else
                    {
                        if (AROneToManyRB.IsChecked == true)
                        {
                            // One-to-many with primary as parent: the selected module is the child
                            // and subbrowser and dropdown linking are turned on. Sorting views
                            // come from the child's first explorer, so the child needs at least
                            // one explorer.
                            NewRelationship = CreateCopyRelationship(DefaultRelationship);
                            NewRelationship.RelationshipType = RelationshipType.OneToMany;
                            SetKeyMaps(NewRelationship, true, secondaryModule);
                            NewRelationship.ChildModule = SecondaryModuleCB.SelectedItem as AB_GenerationModuleEntity;
                            if (NewRelationship.ChildModule == null)
                            {
                                return;
                            }
                            NewRelationship.ParentModule = this.PrimaryModuleEntity;
                            NewRelationship.EnableSubbrowserRelationship = true;
                            NewRelationship.CreateSubbrowserRelationship = true;
                            NewRelationship.LinkInDropdown = true;
                            NewRelationship.ViewsForSorting = NewRelationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
                            NewRelationship.EligibleParentFields = NewRelationship.ParentModule.AllColumns;
                            NewRelationship.EligibleChildFields = NewRelationship.ChildModule.AllColumns;
                        }
                        else if (AROneToOneRB.IsChecked == true)
                        {
                            // One-to-one keeps the same ends as one-to-many but turns off
                            // subbrowser and dropdown linking. ViewsForSorting stays the empty
                            // list from the copy.
                            NewRelationship = CreateCopyRelationship(DefaultRelationship);
                            NewRelationship.RelationshipType = RelationshipType.OneToOne;
                            SetKeyMaps(NewRelationship, true, secondaryModule);
                            NewRelationship.EnableSubbrowserRelationship = false;
                            NewRelationship.CreateSubbrowserRelationship = false;
                            NewRelationship.LinkInDropdown = false;
                            NewRelationship.ChildModule = SecondaryModuleCB.SelectedItem as AB_GenerationModuleEntity;
                            NewRelationship.ParentModule = this.PrimaryModuleEntity;
                            NewRelationship.EligibleParentFields = NewRelationship.ParentModule.AllColumns;
                            NewRelationship.EligibleChildFields = NewRelationship.ChildModule.AllColumns;
                        }
                        else
                        {
                            // Reverse case: the selected module becomes the parent and the primary
                            // becomes the child. Key maps come from the secondary module's IsKey
                            // columns. Sorting views come from the primary module's first
                            // explorer.
                            NewRelationship = CreateCopyRelationship(DefaultRelationship, false);
                            NewRelationship.RelationshipType = RelationshipType.OneToMany;
                            SetKeyMaps(NewRelationship, false, secondaryModule);
                            NewRelationship.ChildModule = PrimaryModuleEntity;
                            NewRelationship.EnableSubbrowserRelationship = true;
                            NewRelationship.CreateSubbrowserRelationship = true;
                            NewRelationship.LinkInDropdown = true;
                            NewRelationship.ParentModule = SecondaryModuleCB.SelectedItem as AB_GenerationModuleEntity;
                            NewRelationship.ViewsForSorting = NewRelationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
                            NewRelationship.EligibleParentFields = NewRelationship.ParentModule.AllColumns;
                            NewRelationship.EligibleChildFields = NewRelationship.ChildModule.AllColumns;
                        }
                    }
                    // After the shared object updates the relationship, it goes in at index 0 of
                    // each module end's collection, created if null. It therefore appears at the
                    // top on both modules before the shared list is refreshed.
                    SharedObject.am_UpdateRelationshipForNewChildModule(NewRelationship);
                    if (NewRelationship.ParentModule != null)
                    {
                        if (NewRelationship.ParentModule.GenerationRelationships == null)
                        {
                            NewRelationship.ParentModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                        }
                        NewRelationship.ParentModule.GenerationRelationships.Insert(0, NewRelationship);
                    }
                    if (NewRelationship.ChildModule != null)
                    {
                        if (NewRelationship.ChildModule.GenerationRelationships == null)
                        {
                            NewRelationship.ChildModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                        }
                        NewRelationship.ChildModule.GenerationRelationships.Insert(0, NewRelationship);
                    }
                    SharedObject.am_UpdateGenerationRelationships();
                }
                else
                {
                    // File mode. Table is written by the async column callback, so a mismatch
                    // means the loaded columns belong to another file or the load for this file
                    // has not finished.
                    AB_SchemaTableEntity file = LibraryFileSelector.ap_File;
                    if (file == null)
                    {
                        MessageBox.Show("A file must be selected to create the relationship.");
                        return;
                    }
                    AB_GenerationRelationship NewRelationship;
                    if (Columns == null || Table != file.TableName)
                    {
                        MessageBox.Show("Columns must be loaded for the file to create the relationship.");
                        return;
                    }
                    string tableName = file.TableName;
                    AB_GenerationRelationship SingleRelationship;
                    if (_GenerationRelationshipExists(tableName, out SingleRelationship))
                    {
                        MessageBox.Show(string.Format("Relationship already exists between {0} and {1}", SingleRelationship.ParentModuleName, SingleRelationship.ChildModuleName));
                        return;
                    }

                    if (AROneToManyRB.IsChecked == true)
                    {
                        // File as child: only ChildModuleName and ChildTableName are set and
                        // ChildModule stays null. The later insert therefore reaches only the
                        // primary module's collection. Child fields come from the loaded Columns.
                        NewRelationship = CreateCopyRelationship(DefaultRelationship);
                        NewRelationship.RelationshipType = RelationshipType.OneToMany;
                        SetKeyMaps(NewRelationship, true);
                        NewRelationship.ChildModuleName = file.TableText;
                        NewRelationship.ChildTableName = file.TableName;
                        NewRelationship.ParentModule = this.PrimaryModuleEntity;
                        NewRelationship.EnableSubbrowserRelationship = false;
                        NewRelationship.CreateSubbrowserRelationship = false;
                        NewRelationship.LinkInDropdown = false;
                        NewRelationship.ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();
                        NewRelationship.EligibleParentFields = NewRelationship.ParentModule.AllColumns;
                        NewRelationship.EligibleChildFields = this.Columns;

                    }
                    else if (AROneToOneRB.IsChecked == true)
                    {
                        // One-to-one with a file child: same ends as the one-to-many file case,
                        // with subbrowser and dropdown linking off.
                        NewRelationship = CreateCopyRelationship(DefaultRelationship);
                        NewRelationship.RelationshipType = RelationshipType.OneToOne;
                        SetKeyMaps(NewRelationship, true);
                        NewRelationship.EnableSubbrowserRelationship = false;
                        NewRelationship.CreateSubbrowserRelationship = false;
                        NewRelationship.LinkInDropdown = false;
                        NewRelationship.ChildModuleName = LibraryFileSelector.ap_File.TableText;
                        NewRelationship.ChildTableName = LibraryFileSelector.ap_File.TableName;
                        NewRelationship.ParentModule = this.PrimaryModuleEntity;
                        NewRelationship.LinkInDropdown = false;
                        NewRelationship.ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();
                        NewRelationship.EligibleParentFields = NewRelationship.ParentModule.AllColumns;
                        NewRelationship.EligibleChildFields = this.Columns;
                    }
                    else
                    {
                        // File as parent, named by text and table name with ParentModule left
                        // null. SetKeyMaps gets no secondary module, so this shape starts with a
                        // single blank key map.
                        NewRelationship = CreateCopyRelationship(DefaultRelationship, false);
                        NewRelationship.RelationshipType = RelationshipType.OneToMany;
                        SetKeyMaps(NewRelationship, false);
                        NewRelationship.ChildModule = PrimaryModuleEntity;
                        NewRelationship.ParentModuleName = LibraryFileSelector.ap_File.TableText;
                        NewRelationship.ParentTableName = LibraryFileSelector.ap_File.TableName;
                        NewRelationship.LinkInDropdown = false;
                        NewRelationship.ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();
                        NewRelationship.EligibleParentFields = this.Columns;
                        NewRelationship.EligibleChildFields = NewRelationship.ChildModule.AllColumns;
                    }
                    SharedObject.am_UpdateRelationshipForNewChildModule(NewRelationship);
                    if (NewRelationship.ParentModule != null)
                    {
                        if (NewRelationship.ParentModule.GenerationRelationships == null)
                        {
                            NewRelationship.ParentModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                        }
                        NewRelationship.ParentModule.GenerationRelationships.Insert(0, NewRelationship);
                    }
                    if (NewRelationship.ChildModule != null)
                    {
                        if (NewRelationship.ChildModule.GenerationRelationships == null)
                        {
                            NewRelationship.ChildModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                        }
                        NewRelationship.ChildModule.GenerationRelationships.Insert(0, NewRelationship);
                    }
                    SharedObject.am_UpdateGenerationRelationships();
                }
            }
            // Runs after a completed add, or when no relationship collection is bound. The
            // validation returns skip it, leaving the user's choices in place.
            _ResetAddFields();
        }
        /// <summary>
        /// Seeds key maps on a relationship whose KeyMaps is already an empty collection. Parent
        /// mode makes one map per primary column flagged IsDefaultJoinKey. Its foreign key is the
        /// secondary module column with the same ColumnDescription, ignoring case, and the last
        /// match wins. Example: a primary key "Customer Number" pairs with a secondary "CUSTOMER
        /// NUMBER". Reverse mode makes one map per IsKey column of the secondary module and matches
        /// it against the primary's columns the same way.
        /// </summary>
        private void SetKeyMaps(AB_GenerationRelationship relationship, bool IsParentModule, AB_GenerationModuleEntity secondaryModule = null)
        {
            if (IsParentModule)
            {
                IEnumerable<AB_GenerationViewColumnEntity> keys = PrimaryModuleEntity.AllColumns.Where(x => x.IsDefaultJoinKey == true);
                if (keys != null && keys.Count() > 0)
                {
                    foreach (AB_GenerationViewColumnEntity gvc in keys)
                    {
                        AB_ParentToChildKeyMap NewKeyMap = new AB_ParentToChildKeyMap();
                        if (IsParentModule)
                        {
                            NewKeyMap.ParentKeyColumn = gvc;
                            if (secondaryModule != null)
                            {
                                foreach (AB_GenerationViewColumnEntity gvc1 in secondaryModule.AllColumns)
                                {
                                    if (gvc1.ColumnDescription.ToUpper() == gvc.ColumnDescription.ToUpper())
                                    {
                                        NewKeyMap.SelectedForeignKeyViewColumn = gvc1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            NewKeyMap.SelectedForeignKeyViewColumn = gvc;
                        }
                        relationship.KeyMaps.Add(NewKeyMap);
                    }
                }
            }
            else if (secondaryModule != null)
            {
                IEnumerable<AB_GenerationViewColumnEntity> keys = secondaryModule.AllColumns.Where(x => x.IsKey);
                if (keys != null && keys.Count() > 0)
                {
                    foreach (AB_GenerationViewColumnEntity gvc in keys)
                    {
                        AB_ParentToChildKeyMap NewKeyMap = new AB_ParentToChildKeyMap();
                        if (!IsParentModule)
                        {
                            NewKeyMap.ParentKeyColumn = gvc;
                            if (PrimaryModuleEntity != null)
                            {
                                foreach (AB_GenerationViewColumnEntity gvc1 in PrimaryModuleEntity.AllColumns)
                                {
                                    if (gvc1.ColumnDescription.ToUpper() == gvc.ColumnDescription.ToUpper())
                                    {
                                        NewKeyMap.SelectedForeignKeyViewColumn = gvc1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            NewKeyMap.SelectedForeignKeyViewColumn = gvc;
                        }
                        relationship.KeyMaps.Add(NewKeyMap);
                    }
                }
            }
            // Whatever the branches produced, the relationship always leaves with at least one key
            // map; with no matching keys this is a single blank map.
            if (relationship.KeyMaps.Count == 0)
            {
                relationship.KeyMaps.Add(new AB_ParentToChildKeyMap());
            }
        }

        /// <summary>
        /// Builds a new relationship rather than cloning the template. Only LinkInDropdown is
        /// carried over, and ViewsForSorting and KeyMaps start as new empty collections. SetKeyMaps
        /// relies on KeyMaps existing here.
        /// </summary>
        private AB_GenerationRelationship CreateCopyRelationship(AB_GenerationRelationship relationshipToCopy, bool IsParentModule = true)
        {
            AB_GenerationRelationship NewRelationship = new AB_GenerationRelationship();
            NewRelationship.LinkInDropdown = relationshipToCopy.LinkInDropdown;
            NewRelationship.ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();
            NewRelationship.KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>();
            return NewRelationship;
        }

        private void RemoveSecondaryModuleBtn_Click(object sender, RoutedEventArgs e)
        {
            // The clicked row's DataContext is the relationship; removing it is left to the shared
            // object.
            AB_GenerationRelationship rl = (sender as FrameworkElement).DataContext as AB_GenerationRelationship;
            SharedObject.am_RemoveRelationship(rl);
        }

        private void RemoveKeyMapBtn_Click(object sender, RoutedEventArgs e)
        {
            // Finds the relationship that owns the clicked key map among the primary's
            // relationships; First throws InvalidOperationException if none contains it.
            AB_ParentToChildKeyMap keyMap = (sender as FrameworkElement).DataContext as AB_ParentToChildKeyMap;
            AB_GenerationRelationship rl = GenerationRelationships.First(x => x.KeyMaps.Contains(keyMap));
            rl.KeyMaps.Remove(keyMap);
        }

        private void SetViewsForSorting(AB_Relationship relationship)
        {
            // Takes sorting views from the child's first explorer, so it needs a ChildModule with
            // at least one explorer.
            relationship.ViewsForSorting = relationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
        }

        /// <summary>
        /// Appends a blank key map to the clicked relationship, creating KeyMaps if null. Eligible
        /// fields are filled only from ends backed by a module; a file end leaves that side unset.
        /// </summary>
        private void AddKeyMapBtn_Click(object sender, RoutedEventArgs e)
        {
            AB_GenerationRelationship relationship = (sender as FrameworkElement).DataContext as AB_GenerationRelationship;
            if (relationship.KeyMaps == null)
            {
                relationship.KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>();
            }
            AB_ParentToChildKeyMap KeyMap = new AB_ParentToChildKeyMap();
            if (relationship.ChildModule != null)
            {
                KeyMap.EligibleChildFields = relationship.ChildModule.AllColumns;
            }
            if (relationship.ParentModule != null)
            {
                KeyMap.EligibleParentFields = relationship.ParentModule.AllColumns;
            }
            relationship.KeyMaps.Add(KeyMap);
        }

        /// <summary>
        /// Created on first read and subscribed to the columns-completed event at that point. A
        /// reader assigned through the setter is used as given without that subscription.
        /// </summary>
        public AB_SchemaReaderBP ap_SchemaReaderBP
        {
            get
            {
                if (_SchemaReaderBP == null)
                {
                    _SchemaReaderBP = new AB_SchemaReaderBP();
                    _SchemaReaderBP.ae_GetColumnsOperationCompleted += _SchemaReaderBP_ae_GetColumnsOperationCompleted;
                }
                return _SchemaReaderBP;
            }
            set
            {
                _SchemaReaderBP = value;
            }
        }

        /// <summary>
        /// Columns of the last table loaded, after shared view-column defaults are applied; they
        /// serve as eligible fields for file ends.
        /// </summary>
        public ObservableCollection<AB_GenerationViewColumnEntity> Columns
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns", typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_RelationshipsWizardPart), new UIPropertyMetadata(null));

        /// <summary>
        /// Table name of the last column load; the add button compares it with the selected file to
        /// check that Columns belongs to that file.
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        /// Applies the shared defaults before publishing, and writes Table before Columns so both
        /// describe the same table once Columns changes. Then stops the busy indicator started by
        /// _GetColumnsForTable.
        /// </summary>
        void _SchemaReaderBP_ae_GetColumnsOperationCompleted(object sender, AB_GetColumnsOperationCompletedEventArgs e)
        {
            ObservableCollection<AB_GenerationViewColumnEntity> NewColumns = e.Columns;
            SharedObject.SetViewColumnDefaults(NewColumns);
            Table = e.TableName;
            Columns = NewColumns;
            LibraryFileSelector.StopBusyIndicator();
        }
        private void LibraryFileSelector_ae_FileSelected(object sender, AB_FileSelectedEventArgs e)
        {
            // Picking a file immediately starts loading its columns, which the add button needs in
            // file mode.
            _GetColumnsForTable(e.ap_SchemaTableEntity);
        }
        private void _GetColumnsForTable(AB_SchemaTableEntity table)
        {
            // Requests columns by table name and schema without waiting. The busy indicator stays
            // on until the completion handler stops it.
            ap_SchemaReaderBP.am_GetColumnsAsync(table.TableName, table.TableSchema, true);
            LibraryFileSelector.StartBusyIndicator();
        }
        #endregion

        private void ExpandCollapseBtn_Click(object sender, RoutedEventArgs e)
        {
            // Checked expands every relationship row, unchecked collapses them all. The expand
            // path needs GenerationRelationships to be bound.
            if (ExpandCollapseBtn.IsChecked == true)
            {
                foreach (AB_GenerationRelationship gr in GenerationRelationships)
                {
                    gr.IsExpanded = true;
                }
            }
            else
            {
                _CollapseExpanders();
            }
        }
        /// <summary>
        /// Collapses every row and does nothing when no collection is bound. Showing the step and
        /// each add call it first.
        /// </summary>
        private void _CollapseExpanders()
        {
            if (GenerationRelationships != null)
            {
                foreach (AB_GenerationRelationship gr in GenerationRelationships)
                {
                    gr.IsExpanded = false;
                }
            }
        }
    }
}
