/*
 * A WPF dialog that lets the user add relationships between one primary module and the other
 * modules held in the shared wizard state. The constructor wires the window to the shared object
 * and binds it to itself. On Loaded it prepares the schema text, a one-row default relationship
 * and the template selector, then exposes the primary module's relationship collection. The add
 * button copies the default relationship, sets its direction and flags from the radio buttons, and
 * stores it on whichever module ends up as parent. The remove and key-map buttons act on the item
 * bound to the clicked control's DataContext.
 */
namespace OBMERA.CF.SystemWizardParts
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Controls;
    using OBMERA.CF.WizardShared;
    using System.Linq;
    using System.Windows;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;

    public partial class AB_AddRelationshipWindow : Window
    {
        /// <summary>
        /// Shown as the Library value when the server type is MSSQL.
        /// </summary>
        private const string MSSQLDefaultSchema = "dbo";

        /// <summary>
        /// Template for every new relationship. It is rebuilt on each Loaded and read by
        /// CreateCopyRelationship, so changes to its key maps carry into later additions.
        /// </summary>
        public static readonly DependencyProperty DefaultRelationshipProperty =
DependencyProperty.Register("DefaultRelationship", typeof(AB_GenerationRelationship), typeof(AB_AddRelationshipWindow), new UIPropertyMetadata(null));
        public AB_GenerationRelationship DefaultRelationship
        {
            get { return (AB_GenerationRelationship)GetValue(DefaultRelationshipProperty); }
            set { SetValue(DefaultRelationshipProperty, value); }
        }

        public static readonly DependencyProperty PrimaryModuleEntityProperty =
DependencyProperty.Register("PrimaryModuleEntity", typeof(AB_GenerationModuleEntity), typeof(AB_AddRelationshipWindow), new UIPropertyMetadata(null));
        public AB_GenerationModuleEntity PrimaryModuleEntity
        {
            get { return (AB_GenerationModuleEntity)GetValue(PrimaryModuleEntityProperty); }
            set { SetValue(PrimaryModuleEntityProperty, value); }
        }

        /// <summary>
        /// Null until Loaded assigns the primary module's own collection, so removals here change
        /// that module directly; the add button does nothing while it is null.
        /// </summary>
        public static readonly DependencyProperty GenerationRelationshipsProperty =
DependencyProperty.Register("GenerationRelationships", typeof(ObservableCollection<AB_GenerationRelationship>), typeof(AB_AddRelationshipWindow), new UIPropertyMetadata(null));
        public ObservableCollection<AB_GenerationRelationship> GenerationRelationships
        {
            get { return (ObservableCollection<AB_GenerationRelationship>)GetValue(GenerationRelationshipsProperty); }
            set { SetValue(GenerationRelationshipsProperty, value); }
        }

        /// <summary>
        /// Stays null for any server type other than AS400 and MSSQL.
        /// </summary>
        public static readonly DependencyProperty LibraryProperty =
DependencyProperty.Register("Library", typeof(string), typeof(AB_AddRelationshipWindow), new UIPropertyMetadata(null));
        public string Library
        {
            get { return (string)GetValue(LibraryProperty); }
            set { SetValue(LibraryProperty, value); }
        }

        /// <summary>
        /// Computed once in the constructor and not refreshed afterwards. Modules are compared by
        /// FileName, so any module sharing the primary's file name is excluded, not just the same
        /// instance.
        /// </summary>
        public static readonly DependencyProperty EligibleChildModulesProperty =
DependencyProperty.Register("EligibleChildModules", typeof(ObservableCollection<AB_GenerationModuleEntity>), typeof(AB_AddRelationshipWindow), new UIPropertyMetadata(null));
        public ObservableCollection<AB_GenerationModuleEntity> EligibleChildModules
        {
            get { return (ObservableCollection<AB_GenerationModuleEntity>)GetValue(EligibleChildModulesProperty); }
            set { SetValue(EligibleChildModulesProperty, value); }
        }

        /// <summary>
        /// Must be non-null with ap_Modules filled before construction, because the constructor
        /// reads it immediately.
        /// </summary>
        public AB_GenerationWizardShared _sharedObject { get; set; }

        /// <summary>
        /// PrimaryModuleEntity is assigned before the filter because the filter's lambda reads it.
        /// DataContext is set to the window itself so the XAML binds straight to these dependency
        /// properties.
        /// </summary>
        public AB_AddRelationshipWindow(AB_GenerationModuleEntity moduleEntity, AB_GenerationWizardShared sharedObject)
        {
            this.InitializeComponent();
            this._sharedObject = sharedObject;
            this.PrimaryModuleEntity = moduleEntity;
            this.EligibleChildModules = this._sharedObject.ap_Modules.Where(x => x.FileName != this.PrimaryModuleEntity.FileName).am_ToObservable();
            this.DataContext = this;
            this.Loaded += this.AB_AddRelationshipWindow_Loaded;
        }

        /// <summary>
        /// The shared object refreshes relationships before the primary module's collection is
        /// read, so the list reflects that refresh. The template selector is found by its resource
        /// key and given the primary module.
        /// </summary>
        private void AB_AddRelationshipWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetServerDescriptions();
            this.SetDefaultRelationship();
            (this.FindResource("RelationshipTypeTemplateSelector") as RelationshipTypeTemplateSelector).PrimaryModuleEntity = this.PrimaryModuleEntity;
            this._sharedObject.am_UpdateGenerationRelationships();
            this.GenerationRelationships = this.PrimaryModuleEntity.GenerationRelationships;
        }

        /// <summary>
        /// Guarantees KeyMaps is non-null and adds one empty key map. Each new relationship is
        /// copied from this, so it starts with that empty row plus any maps already present.
        /// </summary>
        private void SetDefaultRelationship()
        {
            this.DefaultRelationship = new AB_GenerationRelationship();
            if (this.DefaultRelationship.KeyMaps == null)
            {
                this.DefaultRelationship.KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>();
            }
            AB_ParentToChildKeyMap DefaultKeyMap = new AB_ParentToChildKeyMap();
            this.DefaultRelationship.KeyMaps.Add(DefaultKeyMap);
        }

        private void SetServerDescriptions()
        {
            if (this._sharedObject.ap_ServerType == AB_ServerTypes.AS400)
            {
                this.Library = this._sharedObject.ap_GenerationData.ap_SystemEntity.SystemConfiguration.SQLCollection;
            }
            else if (this._sharedObject.ap_ServerType == AB_ServerTypes.MSSQL)
            {
                this.Library = AB_AddRelationshipWindow.MSSQLDefaultSchema;
            }
        }

        /// <summary>
        /// Proceeds only when the relationship list is loaded and a module is selected. One-to-many
        /// or one-to-one make the primary module the parent when AddSecondaryModuleRB is checked.
        /// The final branch reverses this: the selected module becomes parent and the primary
        /// becomes child.
        /// </summary>
        private void AddSecondaryModulesBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this.GenerationRelationships != null && this.SecondaryModuleCB.SelectedItem is AB_GenerationModuleEntity)
            {
                AB_GenerationRelationship generationRelationship;
                if (this.AROneToManyRB.IsChecked == true)
                {
                    // The copy's LinkInDropdown is overwritten below, so only its key maps matter
                    // here.
                    generationRelationship = this.CreateCopyRelationship(this.DefaultRelationship);
                    generationRelationship.RelationshipType = RelationshipType.OneToMany;
                    if (this.AddSecondaryModuleRB.IsChecked == true)
                    {
                        generationRelationship.ChildModule = this.SecondaryModuleCB.SelectedItem as AB_GenerationModuleEntity;
                        generationRelationship.ParentModule = this.PrimaryModuleEntity;
                        generationRelationship.EnableSubbrowserRelationship = true;
                        generationRelationship.CreateSubbrowserRelationship = true;
                        generationRelationship.LinkInDropdown = true;
                        // Index 0 means the child module needs at least one explorer; with none
                        // this line throws.
                        generationRelationship.ViewsForSorting = generationRelationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
                        // Update Key maps
                        foreach (AB_ParentToChildKeyMap item in generationRelationship.KeyMaps)
                        {
                            // Each key map gets the column lists of both modules, so its pickers
                            // offer only columns from the two linked modules.
                            item.EligibleParentFields = generationRelationship.ParentModule.AllColumns;
                            item.EligibleChildFields = generationRelationship.ChildModule.AllColumns;
                        }
                    }
                }
                else if (this.AROneToOneRB.IsChecked == true)
                {
                    generationRelationship = this.CreateCopyRelationship(this.DefaultRelationship);
                    generationRelationship.RelationshipType = RelationshipType.OneToOne;
                    // One-to-one relationships turn off the subbrowser and dropdown link that the
                    // one-to-many branches turn on.
                    generationRelationship.EnableSubbrowserRelationship = false;
                    generationRelationship.CreateSubbrowserRelationship = false;
                    generationRelationship.LinkInDropdown = false;
                    if (this.AddSecondaryModuleRB.IsChecked == true)
                    {
                        generationRelationship.ChildModule = this.SecondaryModuleCB.SelectedItem as AB_GenerationModuleEntity;
                        generationRelationship.ParentModule = this.PrimaryModuleEntity;
                        foreach (AB_ParentToChildKeyMap item in generationRelationship.KeyMaps)
                        {
                            item.EligibleParentFields = generationRelationship.ParentModule.AllColumns;
                            item.EligibleChildFields = generationRelationship.ChildModule.AllColumns;
                        }
                    }
                }
                else
                {
                    // Passing false moves copied parent key values into
                    // SelectedForeignKeyViewColumn, because here the primary module is the child.
                    generationRelationship = this.CreateCopyRelationship(this.DefaultRelationship, false);
                    generationRelationship.RelationshipType = RelationshipType.OneToMany;
                    generationRelationship.ChildModule = this.PrimaryModuleEntity;
                    generationRelationship.EnableSubbrowserRelationship = true;
                    generationRelationship.CreateSubbrowserRelationship = true;
                    generationRelationship.LinkInDropdown = true;
                    generationRelationship.ParentModule = this.SecondaryModuleCB.SelectedItem as AB_GenerationModuleEntity;
                    generationRelationship.ViewsForSorting = generationRelationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
                    //Update Key maps
                    foreach (AB_ParentToChildKeyMap item in generationRelationship.KeyMaps)
                    {
                        item.EligibleParentFields = generationRelationship.ParentModule.AllColumns;
                        item.EligibleChildFields = generationRelationship.ChildModule.AllColumns;
                    }
                }
                // The shared object adjusts the relationship for its child before it is stored.
                this._sharedObject.am_UpdateRelationshipForNewChildModule(generationRelationship);
                //Update On Parent Module
                if (generationRelationship.ParentModule.GenerationRelationships == null)
                {
                    generationRelationship.ParentModule.GenerationRelationships = new ObservableCollection<AB_GenerationRelationship>();
                }
                generationRelationship.ParentModule.GenerationRelationships.Add(generationRelationship);
                // A second refresh lets the shared state pick up the newly stored relationship.
                this._sharedObject.am_UpdateGenerationRelationships();
            }
        }

        /// <summary>
        /// Builds a new relationship that copies only LinkInDropdown and, for each key map, the
        /// parent key column. ViewsForSorting and KeyMaps start as fresh empty collections. For
        /// example, a source with two maps whose ParentKeyColumn values are A and B yields two new
        /// maps. With IsParentModule true, those maps hold A and B in ParentKeyColumn. With false,
        /// A and B go into SelectedForeignKeyViewColumn and ParentKeyColumn is left unset.
        /// </summary>
        private AB_GenerationRelationship CreateCopyRelationship(AB_Relationship relationshipToCopy, bool IsParentModule = true)
        {
            AB_GenerationRelationship result = new AB_GenerationRelationship()
            {
                LinkInDropdown = relationshipToCopy.LinkInDropdown,
                ViewsForSorting = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>(),
                KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>(),
            };
            if (relationshipToCopy.KeyMaps != null)
            {
                foreach (var keyMap in relationshipToCopy.KeyMaps)
                {
                    AB_ParentToChildKeyMap ptoChildKeyMap = new AB_ParentToChildKeyMap();
                    if (IsParentModule)
                    {
                        ptoChildKeyMap.ParentKeyColumn = keyMap.ParentKeyColumn;
                    }
                    else
                    {
                        ptoChildKeyMap.SelectedForeignKeyViewColumn = keyMap.ParentKeyColumn;
                    }
                    result.KeyMaps.Add(ptoChildKeyMap);
                }
            }
            return result;
        }

        /// <summary>
        /// The button's row DataContext identifies the relationship. ObservableCollection.Remove
        /// simply returns false if it is not in the list.
        /// </summary>
        private void RemoveSecondaryModuleBtn_Click(object sender, RoutedEventArgs e)
        {
            var relationshipToDelete = ((FrameworkElement)sender).DataContext as AB_GenerationRelationship;
            this.GenerationRelationships.Remove(relationshipToDelete);
        }

        /// <summary>
        /// First throws InvalidOperationException when no relationship in the displayed list
        /// contains the clicked key map.
        /// </summary>
        private void RemoveKeyMapBtn_Click(object sender, RoutedEventArgs e)
        {
            var keyMap = ((FrameworkElement)sender).DataContext as AB_ParentToChildKeyMap;
            this.GenerationRelationships.First(x => x.KeyMaps.Contains(keyMap)).KeyMaps.Remove(keyMap);
        }

        /// <summary>
        /// Uses the same first-explorer rule as the add handler, so it also needs at least one
        /// explorer.
        /// </summary>
        private void SetViewsForSorting(AB_Relationship relationship)
        {
            relationship.ViewsForSorting = relationship.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;
        }

        /// <summary>
        /// The button's DataContext is the relationship row. The new map gets child columns only
        /// when a child module is set, and its parent columns are left unset.
        /// </summary>
        private void AddKeyMapBtn_Click(object sender, RoutedEventArgs e)
        {
            var secondaryModule = ((FrameworkElement)sender).DataContext as AB_Relationship;
            if (secondaryModule.KeyMaps == null)
            {
                secondaryModule.KeyMaps = new ObservableCollection<AB_ParentToChildKeyMap>();
            }
            AB_ParentToChildKeyMap DefaultKeyMap = new AB_ParentToChildKeyMap();
            if (secondaryModule.ChildModule != null)
            {
                DefaultKeyMap.EligibleChildFields = secondaryModule.ChildModule.AllColumns;
            }
            secondaryModule.KeyMaps.Add(DefaultKeyMap);
        }
    }
}
