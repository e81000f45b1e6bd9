/*
 * Defines four WPF controls for job post location records, each built on a framework base class: a
 * detail form, a dropdown picker, an explorer-bar search panel and a content window. Each one
 * overrides am_SetParentProperties to load its XAML and hand its named parts, entity type and view
 * model to the base class. The static constructors of the detail, search panel and content window
 * enroll their type's resource culture once. The dropdown and content window point at
 * JA_JobPostLocationDetail as their detail type, and the search panel turns its date range fields
 * into a query.
 */
namespace OBMERA.JA.WPF.JA_JobPostLocation
{
  using System;
  using System.Collections.Generic;


  using System.Windows;
  using System.Windows.Controls;



  //Framework
  using OBMERA.Core.NORSAVAN.Base;
  using OBMERA.Core.NORSAVAN.ViewModel;
  using OBMERA.Core.WPF.Base;

  //Data Entities
  using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;

  //View Model
  using OBMERA.JA.NORSAVAN.JA_JobPostLocationViewModel;
  
  /// <summary>
  /// Main Detail Type
  /// </summary>
  public partial class JA_JobPostLocationDetail : AB_DetailBase
  {
    /// <summary>
    /// Initialize Resource Dictionary
    /// </summary>
    /// <param name="detailInitArgs"></param>
    static JA_JobPostLocationDetail() { RG_StaticInit(); }
    /// <summary>
    /// Passes the initialization arguments straight to AB_DetailBase; the parameterless constructor
    /// below builds without them.
    /// </summary>
    public JA_JobPostLocationDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) { }
    /// <summary>
    /// Instantiate the new Visual interface
    /// </summary>
    public JA_JobPostLocationDetail() : base() { }
    /// <summary>
    /// Called only from the static constructor, so it runs once for this type, before the first
    /// instance is created or any static member is used.
    /// </summary>
    private static void RG_StaticInit() { AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobPostLocationDetail), OBMERA.JA.WPF.JA_JobPostLocation.Properties.Resources.Culture); }
    //View Model
    private JA_JobPostLocationVM _ViewModel;
    //Set Local Control Position
    private void RG_SetParentProperties()
    {
      //Load Visual Components
      InitializeComponent();

      //Main Tab
      this.ap_MainTabControl = this.FieldsTabControl;
      // These named elements exist only after InitializeComponent has run, so this block has to
      // stay below that call or the base class would get null references.
      this.ap_LayoutRoot = this.LayoutRoot;
      this.ap_MainFieldsTab = this.DetailFieldsTab;
      this.ap_AuditFieldsTab = this.AuditFieldsTab;
      // The detail's load ID is a fixed string equal to the class name; keep the two in step if
      // the class is renamed.
      this.ap_SubBrowserLoadID = "JA_JobPostLocationDetail";

      //Create Entity Container
      
      this.ap_EntityType = typeof(JA_JobPostLocationEntity);


      //Create View Model Instance
      this._ViewModel = this.FindResource("JA_JobPostLocationVM") as JA_JobPostLocationVM;
      // The view model is the instance declared in XAML resources under the key
      // "JA_JobPostLocationVM", so the markup's bindings and the base class share one object.
      // FindResource throws if the key is missing, and the "as" cast gives null if the resource
      // has another type.
      this.ap_ViewModel = this._ViewModel;
    }
    /// <summary>
    /// Load Common Control Elements
    /// </summary>
    protected override void am_SetParentProperties() { this.RG_SetParentProperties(); base.am_SetParentProperties(); }
    /// <summary>
    /// Loaded Control Functionality
    /// </summary>
    protected override void am_OnInitialized() { base.am_OnInitialized(); }
    /// <summary>
    /// Loading Detail 
    /// </summary>
    protected override void am_OnDataLoaded() { base.am_OnDataLoaded(); }
    /// <summary>
    /// Event handler before command processing
    /// </summary>
    /// <param name="command"></param>
    /// <param name="e"></param>
    protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
    {
      switch (command.ap_CommandID)
      { 
      }
    }
    /// <summary>
    /// Event handler after command processing
    /// </summary>
    /// <param name="command"></param>
    /// <param name="e"></param>
    protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
    {
      switch (command.ap_CommandID)
      { 
      }
    }
  }


  /// <summary>
  /// Drop Down Control
  /// </summary>
  public partial class JA_JobPostLocationDropDown : AB_DropDownBase
  {
    /// <summary>
    /// Dependency Key Properties
    /// </summary>
    public static readonly DependencyProperty JobPostLocationIdProperty = DependencyProperty.Register("JobPostLocationId",
																								            typeof(Guid?),
																								            typeof(JA_JobPostLocationDropDown),
																								            new FrameworkPropertyMetadata(null,
                                                                                                                          FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                                                                          AB_DropDownBase.IdChanged));
    //Visual Properties

    public Guid? JobPostLocationId
    {
      // GetValue returns object, and the cast works because the registered default is null and
      // only Guid? values are expected.
      get { return (Guid?)GetValue(JobPostLocationIdProperty); }
      // This two-argument call resolves to DependencyObject.SetValue, not to the single-argument
      // SetValue overload below, so AB_DropDownBase.IdChanged runs when the value changes.
      set { SetValue(JobPostLocationIdProperty, value); }
    }

    /// <summary>
    /// Unlike the detail, the dropdown builds a fresh view model of its own rather than looking one
    /// up in resources.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      this.InitializeComponent();

      //Set Detail Properties...
      this.ap_SbInterfaceReferenceID = "JA_JobPostLocationDropDown";
      this.ap_ViewModel = new JA_JobPostLocationVM();
      // Records the detail form type rather than an instance.
      this.ap_DetailType = typeof(JA_JobPostLocationDetail);
        this.ap_CurrentView = "JA_JobPostLocation";
        // The combo box shows each entity's Location value, taken from the property descriptor's
        // name so it stays in step with the entity.
        this.ap_ComboBoxDisplayMemberPath = JA_JobPostLocationEntity.LocationProperty.ap_PropertyName;
      this.ap_EntityType = typeof(JA_JobPostLocationEntity);
      
      this.ap_MaxCount = 25;    

      //Set dependency keys.
      this.ap_KeyDependencyProperties = new DependencyProperty[] {JobPostLocationIdProperty};
    }

    /// <summary>
    /// Sets Primary Keys of Job Post Location with no events fired.
    /// </summary>
    /// <param name="JobPostLocationId"></param>
    public void SetValue(Guid? JobPostLocationId)
    {
      // The flag is set before the assignment so that it is already true when the property change
      // reaches IdChanged.
      this.ap_KeysPopulating = true;
      this.JobPostLocationId = JobPostLocationId;
    }
  }

  /// <summary>
  /// Explorer Bar Control
  /// </summary>
  public partial class JA_JobPostLocationExpBarSearch : AB_ExplorerBarBase
  {
    static JA_JobPostLocationExpBarSearch() { RG_StaticInit(); }
    /// <summary>
    /// Properties resolves to this namespace's resources, the same culture source the detail
    /// enrolls with its full name.
    /// </summary>
    private static void RG_StaticInit() { AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobPostLocationExpBarSearch), Properties.Resources.Culture); }
    private void RG_SetParentProperties()
    {
      this.InitializeComponent();
      // The search panel works only with a search entity type and holds no view model of its own.
      this.ap_SearchEntityType = typeof(JA_JobPostLocationEntity);
    }
    /// <summary>
    /// Switching views leaves this panel's fields unchanged.
    /// </summary>
    protected override void am_ViewSwitched(string currentView)
    {
        //Do Nothing
    }

    /// <summary>
    /// Load Common Control Elements
    /// </summary>
    protected override void am_SetParentProperties() { this.RG_SetParentProperties(); }
    /// <summary>
    /// Loaded Control Functionality
    /// </summary>
    protected override void am_OnInitialized() { base.am_OnInitialized(); }
    /// <summary>
    /// The six date fields are read directly by am_BuildFilter, so they are cleared here after the
    /// base reset. Keep this list the same as the one in am_OnClearButtonClicked and the fields
    /// used in the filter.
    /// </summary>
    protected override void am_ResetSearchEntity()
    {
      base.am_ResetSearchEntity();
        this.Field_StartCreateDateTime.ap_Value = null;
        this.Field_EndCreateDateTime.ap_Value = null;
        this.Field_StartLastChangeDateTime.ap_Value = null;
        this.Field_EndLastChangeDateTime.ap_Value = null;
        this.Field_StartDeletedDateTime.ap_Value = null;
        this.Field_EndDeletedDateTime.ap_Value = null;
    }
    /// <summary>
    /// Clears the same six date bounds as am_ResetSearchEntity, so clicking Clear leaves no date
    /// range behind for the next search.
    /// </summary>
    protected override void am_OnClearButtonClicked()
    {
      base.am_OnClearButtonClicked();
        this.Field_StartCreateDateTime.ap_Value = null;
        this.Field_EndCreateDateTime.ap_Value = null;
        this.Field_StartLastChangeDateTime.ap_Value = null;
        this.Field_EndLastChangeDateTime.ap_Value = null;
        this.Field_StartDeletedDateTime.ap_Value = null;
        this.Field_EndDeletedDateTime.ap_Value = null;
    }
    protected override void am_AfterSubBrowserKeysLoaded()
    {
    }
    /// <summary>
    /// Starts from the search entity's default query and adds one range clause for each timestamp:
    /// created, last changed and deleted. Each clause takes a start and an end from the matching
    /// pair of fields, so a filter on the create date between two chosen values uses
    /// Field_StartCreateDateTime and Field_EndCreateDateTime.
    /// </summary>
    protected override AB_Query am_BuildFilter()
    {
      AB_Query a_newQuery = this.ap_SearchEntity.am_BuildDefaultQuery();
        
        a_newQuery.am_AddRangeWhereClause(JA_JobPostLocationEntity.CreateDateTimeProperty, this.Field_StartCreateDateTime.ap_Value, this.Field_EndCreateDateTime.ap_Value, true);
        a_newQuery.am_AddRangeWhereClause(JA_JobPostLocationEntity.LastChangeDateTimeProperty, this.Field_StartLastChangeDateTime.ap_Value, this.Field_EndLastChangeDateTime.ap_Value, true);
        a_newQuery.am_AddRangeWhereClause(JA_JobPostLocationEntity.DeletedDateTimeProperty, this.Field_StartDeletedDateTime.ap_Value, this.Field_EndDeletedDateTime.ap_Value, true);
        
        return a_newQuery;
    }
  }


  /// <summary>
  /// Content Window Control
  /// </summary>
  public partial class JA_JobPostLocationExpContent : AB_ContentWindowBase
  {
    static JA_JobPostLocationExpContent() { RG_StaticInit(); }
    public JA_JobPostLocationExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs) { }
    private static void RG_StaticInit() { AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobPostLocationExpContent), Properties.Resources.Culture); }
    //View Model
    private JA_JobPostLocationVM _ViewModel;
    private void RG_SetParentProperties()
    {
      this.InitializeComponent();
      // The field maps come from a new JA_JobPostLocationMaps instance, and only its ap_FieldMaps
      // collection is kept.
      this.ap_DataMaps = (new OBMERA.JA.NORSAVAN.JA_JobPostLocationDataMaps.JA_JobPostLocationMaps()).ap_FieldMaps;

      //Create View Model Instance
      this._ViewModel = this.FindResource("JA_JobPostLocationVM") as JA_JobPostLocationVM;
      // As in the detail, the view model is taken from the XAML resource with the same key rather
      // than created in code.
      this.ap_ViewModel = this._ViewModel;
      
      // Ties the content window to the detail form defined above in this namespace.
      this.ap_MainDetailType = typeof(JA_JobPostLocationDetail);
    }
    /// <summary>
    /// Load Common Control Elements
    /// </summary>
    protected override void am_SetParentProperties() { this.RG_SetParentProperties(); }
    /// <summary>
    /// Loaded Control Functionality
    /// </summary>
    protected override void am_OnInitialized() { base.am_OnInitialized(); }
    /// <summary>
    /// Event handler before command processing
    /// </summary>
    /// <param name="command"></param>
    /// <param name="e"></param>
    protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
    {
      switch (command.ap_CommandID)
      { 
      }
    }
    /// <summary>
    /// Event handler after command processing
    /// </summary>
    /// <param name="command"></param>
    /// <param name="e"></param>
    protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
    {
      switch (command.ap_CommandID)
      { 
      }
    }
  }

}
