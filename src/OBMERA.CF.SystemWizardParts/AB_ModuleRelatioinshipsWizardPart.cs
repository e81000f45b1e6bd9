/*
 * Lets the user view, create and remove parent-to-child module relationships in one wizard step,
 * or skip ahead to the summary step. The constructor subscribes to the shared wizard object's
 * serialization-complete event. Each time the step is about to be shown, the modules of all
 * applications fill the parent combo box. parseCollection flattens the shared relationship data
 * into Relationship rows holding Child, View and KeyMap items for tlvModuleRelationships. Showing
 * the step starts an asynchronous save that keeps the part disabled until the completion handler
 * runs, and Next either jumps to the summary step or records the selected parent module in the
 * shared object.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using OBMERA.CF.SystemWizardParts.Properties;
using OBMERA.CF.GenerationTool;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;

#endregion

namespace OBMERA.CF.SystemWizardParts
    {
    /// <summary>AB_ModulRelatioinshipsWizardPart - 1.4.4.3</summary>
    /// <summary>
    /// Interaction logic for AB_ModuleRelationshipsWizardPart.xaml
    /// </summary>
    public partial class AB_ModuleRelationshipsWizardPart : AB_WizardPartBase
        {
        #region Attributes

        /// <summary>
        /// Key of the single step this part registers in am_EnrollWizardSteps; AB_ModulesWizardPart
        /// also passes it to am_NavigateToStep to jump here in Modularization wizards.
        /// </summary>
        public const String Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_ModulRelationshipsWizardPart.StartStep1";

        /// <summary>
        /// Shared wizard state cast from ap_SharedWizardObject in the constructor; every handler
        /// here reads modules and relationships through it.
        /// </summary>
        AB_GenerationWizardShared _sharedObject;

        /// <summary>
        /// Modules of all applications, used as the parent combo box source and reloaded each time
        /// the step is about to be shown.
        /// </summary>
        ObservableCollection<AB_GenerationModuleEntity> _modules;
        /// <summary>
        /// Modules as returned by am_GetModuleRelationships; parseCollection reads each one's
        /// Relationships list, and ButtonDelete_Click clears those lists in place.
        /// </summary>
        ObservableCollection<AB_GenerationModuleEntity> _moduleRelationships;
        List<Relationship> _relationshipsforListView;

        /// <summary>
        /// Identifier returned by am_AddMessage for the save notice, kept so the completion handler
        /// removes that same message.
        /// </summary>
        Int32 _SavingProgressMsgID;

        #endregion

        #region Methods
        /// <summary>AB_ModulRelatioinshipsWizardPart - 1.4.5.5</summary>
        /// <summary>Constructor - Set default values
        ///
        /// -->> Change to fit your needs <<--
        ///
        /// </summary>
        public AB_ModuleRelationshipsWizardPart()
            : this(null)
            {
            }

        #region Events 

        #region Event-Handlers - Mouse events


        #endregion
        #region AB_WizardPartBase-Events
        /// <summary>am_BeforeStepShown - 1.2.1.4</summary>
        /// <summary>Event-Handler called before the step is shown</summary>
        /// <param name="Step">Step of the wizard</param>
        public override void am_BeforeStepShown(AB_WizardStep Step)
            {
            base.am_BeforeStepShown(Step);
            //Populate ComboBox with Modules received earlier in the Modules Wizard Part
            _modules = _sharedObject.am_GetModuleEntitiesForAllApplications();
            // Reloaded on every visit, so modules added in earlier steps appear as parent choices.
            cobParentModules.ItemsSource = _modules;
            _moduleRelationships = _sharedObject.am_GetModuleRelationships();
            // parseCollection is called twice, so the field and the view's ItemsSource hold
            // separate lists built from the same data.
            _relationshipsforListView = parseCollection();
            tlvModuleRelationships.ItemsSource = parseCollection();
            // Each visit starts in skip mode; setting IsChecked to true raises
            // rbSkipContinue_Checked when the button was not already checked, which shows Skip and
            // hides Next.
            rbSkipContinue.IsChecked = true;
            }
        public override void am_StepShown(AB_WizardStep ShownStep)
            {
            base.am_StepShown(ShownStep);
            // Posts the save notice and disables the whole part until
            // _sharedObject_ae_GenerationDataSerializationComplete removes the notice and
            // re-enables input.
            _SavingProgressMsgID = _sharedObject.ap_WizardMessageConsole.am_AddMessage("Saving Progress...", true);
            this.IsEnabled = false;
            _sharedObject.am_SerializeGenerationDataAsync();
            return;
            }
        /// <summary>
        /// Handler for ae_GenerationDataSerializationComplete, attached in the constructor; it
        /// undoes both changes made in am_StepShown.
        /// </summary>
        void _sharedObject_ae_GenerationDataSerializationComplete(object sender, EventArgs e)
            {
            _sharedObject.ap_WizardMessageConsole.am_RemoveMessage(_SavingProgressMsgID);
            this.IsEnabled = true;
            }
        /// <summary>parseCollection</summary>
        private List<Relationship> parseCollection()
        {
            // Returns null rather than an empty list when no relationship data was loaded, which
            // leaves the tree view without items.
            if (_moduleRelationships == null)
                return null;



            // One Relationship row per parent module that has relationships; for example, three
            // modules of which only one has relationships give a single row.
            List<Relationship> result =  new List<Relationship>();
            foreach  (AB_GenerationModuleEntity item in _moduleRelationships)
            {

                // Modules with a null or empty Relationships list are left out, which is how a row
                // disappears after ButtonDelete_Click clears it.
                if (item.Relationships != null && item.Relationships.Count > 0)
                {
                    Relationship relationship = new Relationship();
                    relationship.Description = item.Description;
                    relationship.Name = item.Name;
                    // Keeps the source module so ButtonDelete_Click can reach its Relationships
                    // list from the selected row.
                    relationship.ParentDataEntity = item;
                    
                    relationship.Children = new ObservableCollection<Child>();
                    foreach (AB_Relationship relation in item.Relationships)
                    {
                        Child child = new Child();
                        child.Name = relation.ChildModule.Name;
                        child.Description = relation.ChildModule.Description;
                        child.ChildDataEntity = relation.ChildModule;
                        relationship.Children.Add(child);
                        // Views gets only relationship views, KeyMaps gets every key map, and
                        // ViewsKeyMaps gets both, views first; for example, three views of which
                        // two are relationship views plus one key map give Views 2, KeyMaps 1 and
                        // ViewsKeyMaps 3.
                        child.Views = new ObservableCollection<View>();

                        child.ViewsKeyMaps = new ObservableCollection<ViewKeyMap>();
                        foreach (AB_GenerationModuleExplorerViewEntity view in relation.ViewsForSorting)
                        {
                            // Only views flagged IsRelationshipView are listed under a child.
                            if (view.IsRelationshipView)
                            {
                                View rView = new View();
                                rView.Name = view.ViewName;
                                rView.Description = view.ViewDescription;
                                rView.Type = view.Type;
                                child.Views.Add(rView);

                                ViewKeyMap viewMap = new ViewKeyMap();
                                // After this assignment viewMap refers to rView itself, so the
                                // values set below also change the object already added to
                                // child.Views, and both lists hold the same instance.
                                viewMap = rView;
                                viewMap.ListItemType =  ItemType.View;
                                viewMap.Type = "View";
                                viewMap.DataEntity = view;
                                child.ViewsKeyMaps.Add(viewMap);
                            }
                        }

                        child.KeyMaps = new ObservableCollection<KeyMap>();
                        foreach (AB_ParentToChildKeyMap keyMap in relation.KeyMaps)
                        {
                            KeyMap rKeyMap = new KeyMap();
                            rKeyMap.Name = keyMap.Name;
                            child.KeyMaps.Add(rKeyMap);
                            ViewKeyMap viewMap = new ViewKeyMap();
                            // As with views, viewMap is the KeyMap instance itself, so the same
                            // object sits in both KeyMaps and ViewsKeyMaps.
                            viewMap = rKeyMap;
                            viewMap.DataEntity = keyMap;
                            viewMap.Type = "Key Map";
                            viewMap.ListItemType = ItemType.KeyMap;
                            child.ViewsKeyMaps.Add(viewMap);
                        }
                    }
                    result.Add(relationship);
                }
            }
            return result;
        }

        #endregion

        #endregion
        #endregion
        /// <summary>
        /// Working constructor; the parameterless one passes null here. It caches the shared object
        /// and attaches the save-complete handler once per instance.
        /// </summary>
        public AB_ModuleRelationshipsWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            this.InitializeComponent();
            _sharedObject = (AB_GenerationWizardShared)this.ap_SharedWizardObject;
            _sharedObject.ae_GenerationDataSerializationComplete += new EventHandler(_sharedObject_ae_GenerationDataSerializationComplete);

        }
        #region Events 

        #region Event-Handlers - Mouse events
        #endregion

        #endregion

        #region Methods

        #region AB_WizardPartBase-Methods
        /// <summary>am_InitializeOrResetWizardPart - 1.2.1.4</summary>
        /// <summary> Method should initialize this wizard part
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
            {
            }
        /// <summary>am_EnrrollWizardSteps - 1.2.0.2</summary>
        /// <summary>Method called at run-time from ap_AssociatedWizard.am_RegisterCastOfPlayers() to get the AssociatedPlayers ready for prime time.
        /// Add the individual steps the control is working on</summary>
        protected override void am_EnrollWizardSteps()
            {
            // Every case is empty, so the wizard type does not change which step is enrolled.
            switch (_sharedObject.ap_WizardType)
                {
                case AB_WizardType.Init:
                    {
                    break;
                    }
                case AB_WizardType.Modify:
                    {
                    break;
                    }
                case AB_WizardType.Modularization:
                    {

                    break;
                    }
                }

            AB_WizardStep newStep = new AB_WizardStep(Step_ModuleDetailsWizardPart, "Module Relationships", "Specify the Module Relationships", "Module_Relationship.png");
            TextBlock relationshipCount = new TextBlock();
            // Binds a TextBlock to the shared object's ap_ModuleRelationshipCount, shown beside
            // the step in the navigator; a count of 4 displays as "(4)" and a null count as empty
            // text.
            Binding b = new Binding("ap_ModuleRelationshipCount");
            b.Source = _sharedObject;
            b.StringFormat = "({0})";
            b.TargetNullValue = string.Empty;
            relationshipCount.SetBinding(TextBlock.TextProperty, b);
            relationshipCount.Margin = new Thickness(3,2,0,0);
            newStep.ap_NavigatorRightContent = relationshipCount;
            this.am_AddStep(newStep);
            }
        /// <summary>am_OnNextClick - 1.2.0.4</summary>
        /// <summary>event-machinery called on NEXT click.
        /// Changing the status on args.Cancel to 'True', the EventProducer can cancel the event.
        /// </summary>
        /// <param name="Args">Event arguments</param>
        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
            {

            // In create mode, fewer than two modules in the combo box, e.g. only one, cancels Next
            // and shows a message.
            if (rbCreate.IsChecked == true)
                {
                if(cobParentModules.Items.Count<2)
                    {
                    Args.Cancel = true;
                    MessageBox.Show(DescriptionResource.OnlyoneModuleExists);
                    }
                }
            else if (rbSkipContinue.IsChecked == true)
                {
                // Skip mode cancels the default Next move, clears both item sources and jumps
                // straight to the summary step.
                Args.Cancel = true;
                cobParentModules.ItemsSource = null;
                tlvModuleRelationships.ItemsSource = null;
                am_NavigateToStep("OBMERA.CF.SystemWizardParts.AB_SummaryWizardPart.StartStep1");
                return;
                }
            // With no parent selected, Next goes ahead without telling the shared object anything.
            if (cobParentModules.SelectedItem == null)
                return;
            else
                {
                // Records the chosen parent module in the shared object.
                _sharedObject.am_SetModuleRelationshipParentEntity((AB_GenerationModuleEntity)cobParentModules.SelectedItem);
                }
            }
        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            
            // Clears every relationship of the selected row's parent module in the shared data,
            // then rebuilds the list so the emptied module drops out. Selecting a child or view
            // row fails the Relationship cast, so nothing happens.
            if(tlvModuleRelationships.SelectedItem as Relationship != null)
            {
                (tlvModuleRelationships.SelectedItem as Relationship).ParentDataEntity.Relationships.Clear();
                tlvModuleRelationships.ItemsSource = parseCollection();
            }
                
        }

        /// <summary>am_OnBackClick - 1.2.0.4</summary>
        /// <summary>event-machinery called on BACK click.
        /// Changing the status on args.Cancel to 'True', the EventProducer can cancel the event.
        /// </summary>
        /// <param name="Args">Event arguments</param>
        public override void am_OnBackClick(AB_WizardButtonClickEventArgs Args)
            {
            base.am_OnBackClick(Args);
            }






        private void cobParentModules_Loaded(object sender, RoutedEventArgs e)
        {
            // Preselects the first module once the combo box loads, if there is one, which sets
            // modulePanel's DataContext through SelectionChanged.
            if(cobParentModules.Items.Count!=0)
                cobParentModules.SelectedItem = cobParentModules.Items[0];
        }

        /// <summary>cobParentModules_SelectionChanged -1.2.2.1</summary>
        /// <summary> Event-Handler gets triggered when the selected item of the cobParentModules was changed
        /// Content of cobParentModules was loaded before the (start) step was displayed
        /// </summary>
        /// <param name="sender">Standard .NET sender object</param>
        /// <param name="e">Standard .NET EventArgs object</param>
        private void cobParentModules_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Null selections, such as after skip mode clears the item source, are ignored, so
            // modulePanel keeps the last module.
            if (cobParentModules.SelectedItem != null)
            {
                modulePanel.DataContext = cobParentModules.SelectedItem;
            }
        }

        private void rbSkipContinue_Checked(object sender, RoutedEventArgs e)
            {
            // Skip mode enables and shows the Skip button and hides Next.
            ap_BtnSkipIsEnabled = true;
            ap_BtnSkipVisibility = Visibility.Visible;
            ap_BtnNextVisibility = Visibility.Hidden;
            }

        private void rbCreate_Checked(object sender, RoutedEventArgs e)
            {
            // Create mode reverses the visibility of the two buttons; Skip's enabled state is left
            // as it is.
            ap_BtnSkipVisibility = Visibility.Hidden;
            ap_BtnNextVisibility = Visibility.Visible; 
            }

        private void cobParentModules_PreviewMouseDown(object sender, MouseButtonEventArgs e)
            {
            // Pressing on the parent combo box switches to create mode, which raises
            // rbCreate_Checked.
            if (rbCreate.IsChecked == false)
                rbCreate.IsChecked = true;
            }

        #endregion

        #endregion
        }
    /// <summary>Relationship - 1.4.0.1</summary>
    /// <summary>This class has the  relationships</summary>
      
    class Relationship
        {
        #region Attributes
        private string _name;
        private string _description;
        /// <summary>Name - 1.4.0.0</summary>
        /// <summary>name is of relationship</summary>
        public string Name
            {
            get
                {
                return _name;
                }
            set
                {
                _name = value;
                }
            }

        /// <summary>Description - 1.4.0.0</summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        /// <summary>
        /// Fixed to "Module" with no setter, so every Relationship row reports the same type.
        /// </summary>
        private string _type = "Module";
        public string Type
        {
            get
            {
                return _type;
            }
        }

        private ObservableCollection<Child> _child;
        public ObservableCollection<Child> Children
        {
            get
            {
                return _child;
            }
            set
            {
                _child = value;
            }
        }
        /// <summary>
        /// The source module whose Relationships list ButtonDelete_Click clears.
        /// </summary>
        private AB_GenerationModuleEntity parentDataEntity;
        public AB_GenerationModuleEntity ParentDataEntity { 

            get {return parentDataEntity;}
 
            set {parentDataEntity=value;}
        }
        #endregion
        }
      
    /// <summary>
    /// One child module of a relationship row, carrying its relationship views and key maps both
    /// separately and merged in ViewsKeyMaps.
    /// </summary>
    public class Child
        {
          #region Attritubtes

        private string _name;
        private string _description;
        
        public string Name
            {
            get
                {
                return _name;
                }
            set
                {
                _name = value;
                }
            }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        

        /// <summary>
        /// Read-only and always "Module", as in Relationship.Type.
        /// </summary>
        private string _type = "Module";
        public string Type
        {
            get
            {
                return _type;
            }
        }
        /// <summary>
        /// Source module taken from the relationship's ChildModule.
        /// </summary>
        AB_GenerationModuleEntity childEntity;

        public AB_GenerationModuleEntity ChildDataEntity
        {
            get { return childEntity; }
            set { childEntity = value; }
        }
        private ObservableCollection<View> _views;
        public ObservableCollection<View> Views
        {
            get
            {
                return _views;
            }
            set
            {
                _views = value;
            }
        }
        private ObservableCollection<KeyMap> _keyMaps;
        public ObservableCollection<KeyMap> KeyMaps
        {
            get
            {
                return _keyMaps;
            }
            set
            {
                _keyMaps = value;
            }
        }

        /// <summary>
        /// Views followed by key maps for this child, filled by parseCollection with the same
        /// instances held in Views and KeyMaps.
        /// </summary>
        ObservableCollection<ViewKeyMap> _viewsKeyMaps;
        public ObservableCollection<ViewKeyMap> ViewsKeyMaps
        {
            get
            {
                return _viewsKeyMaps;
            }
            set
            {
                _viewsKeyMaps = value;
            }
        }
        #endregion
        }
    /// <summary>
    /// Common base for View and KeyMap, so both kinds of item can sit in one ViewsKeyMaps list.
    /// </summary>
    public class ViewKeyMap
    {
        private string type;
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        private string description;
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        /// <summary>
        /// parseCollection stores an AB_GenerationModuleExplorerViewEntity here for views and an
        /// AB_ParentToChildKeyMap for key maps, hence the object type.
        /// </summary>
        private object dataEntity;

        public object DataEntity
        {
            get { return dataEntity; }
            set { dataEntity = value; }
        }
        /// <summary>
        /// Set to ItemType.View or ItemType.KeyMap by parseCollection; the View and KeyMap
        /// constructors leave it unset.
        /// </summary>
        private OBMERA.CF.SystemWizardParts.ItemType listItemType;

        public OBMERA.CF.SystemWizardParts.ItemType ListItemType
        {
            get { return listItemType; }
            set { listItemType = value; }
        }

    }
    public class View : ViewKeyMap
    {
        public View()
        {
            // Sets the label at construction, so a View reports "View" before parseCollection
            // assigns anything.
            Type = "View";
        }
    }
    
    public class KeyMap : ViewKeyMap
    {
        public KeyMap()
        {
            // Sets the label at construction, so a KeyMap reports "Key Map" before parseCollection
            // assigns anything.
            Type = "Key Map";
        }
    }

}
