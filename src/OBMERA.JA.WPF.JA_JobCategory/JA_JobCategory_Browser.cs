namespace OBMERA.JA.WPF.JA_JobCategory
{
  using System;
  using System.Collections.Generic;


  using System.Windows;
  using System.Windows.Controls;



  //Framework
  using OBMERA.Core.NORSAVAN.ViewModel;
  using OBMERA.Core.WPF.Base;

  //Data Entities
  using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;

  //View Model
  using OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel;
  
  /// <summary>
  /// Main Detail Type
  /// </summary>
  public partial class JA_JobCategoryDetail : AB_DetailBase
  {
    /// <summary>
    /// Initialize Resource Dictionary
    /// </summary>
    /// <param name="detailInitArgs"></param>
    static JA_JobCategoryDetail() { RG_StaticInit(); }
    public JA_JobCategoryDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) { }
    /// <summary>
    /// Instantiate the new Visual interface
    /// </summary>
    public JA_JobCategoryDetail() : base() { }
    private static void RG_StaticInit() { AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobCategoryDetail), OBMERA.JA.WPF.JA_JobCategory.Properties.Resources.Culture); }
    //View Model
    private JA_JobCategoryVM _ViewModel;
    //Set Local Control Position
    private void RG_SetParentProperties()
    {
      //Load Visual Components
      InitializeComponent();

      //Main Tab
      this.ap_MainTabControl = this.FieldsTabControl;
      this.ap_LayoutRoot = this.LayoutRoot;
      this.ap_MainFieldsTab = this.DetailFieldsTab;
      this.ap_AuditFieldsTab = this.AuditFieldsTab;
      this.ap_SubBrowserLoadID = "JA_JobCategoryDetail";

      //Create Entity Container
      
      this.ap_EntityType = typeof(JA_JobCategoryEntity);


      //Create View Model Instance
      this._ViewModel = this.FindResource("JA_JobCategoryVM") as JA_JobCategoryVM;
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
  public partial class JA_JobCategoryDropDown : AB_DropDownBase
  {
    /// <summary>
    /// Dependency Key Properties
    /// </summary>
    public static readonly DependencyProperty JobCategoryIdProperty = DependencyProperty.Register("JobCategoryId",
																								            typeof(Guid?),
																								            typeof(JA_JobCategoryDropDown),
																								            new FrameworkPropertyMetadata(null,
                                                                                                                          FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                                                                          AB_DropDownBase.IdChanged));
    //Visual Properties

    public Guid? JobCategoryId
    {
      get { return (Guid?)GetValue(JobCategoryIdProperty); }
      set { SetValue(JobCategoryIdProperty, value); }
    }

    protected override void am_SetParentProperties()
    {
      this.InitializeComponent();

      //Set Detail Properties...
      this.ap_SbInterfaceReferenceID = "JA_JobCategoryDropDown";
      this.ap_ViewModel = new JA_JobCategoryVM();
      this.ap_DetailType = typeof(JA_JobCategoryDetail);
        this.ap_CurrentView = "JA_JobCategory";
        this.ap_ComboBoxDisplayMemberPath = JA_JobCategoryEntity.CategoryProperty.ap_PropertyName;
      this.ap_EntityType = typeof(JA_JobCategoryEntity);
      
      this.ap_MaxCount = 25;    

      //Set dependency keys.
      this.ap_KeyDependencyProperties = new DependencyProperty[] {JobCategoryIdProperty};
    }

    /// <summary>
    /// Sets Primary Keys of Job Category with no events fired.
    /// </summary>
    /// <param name="JobCategoryId"></param>
    public void SetValue(Guid? JobCategoryId)
    {
      this.ap_KeysPopulating = true;
      this.JobCategoryId = JobCategoryId;
    }
  }
}
