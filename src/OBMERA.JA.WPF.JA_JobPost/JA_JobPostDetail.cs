namespace OBMERA.JA.WPF.JA_JobPost
{
  using OBMERA.Core.WPF.Base;  
  using OBMERA.Core.NORSAVAN.Base;
  using OBMERA.Core.NORSAVAN.ViewModel;
  using System.Windows.Controls;
  using System.Windows.Markup;
  using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
  using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
  using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
  using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;


  /// <summary>
  /// A detail for editing a <see cref="JA_JobPostEntity">JA_JobPost</see>.
  /// </summary>
  public partial class JA_JobPostDetail : AB_DetailBase
  {
    /// <summary>
    /// The viewmodel binding the model and view.
    /// </summary>
    private JA_JobPostVM _ViewModel;

    static JA_JobPostDetail()
    {
      RG_StaticInit();
    }
    
    /// <summary>
    /// A constructor. 
    /// </summary> 
    /// <param name="detailInitArgs"> 
    /// <see cref="AB_DetailInitializationArgs"> AB_DetailInitializationArgs</see> used for initializing the detail. 
    /// </param>
    public JA_JobPostDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
    {
    }

    /// <summary>
    /// A constructor.
    /// </summary>
    public JA_JobPostDetail()
    {
    }

    static void RG_StaticInit()
    {
      #pragma warning disable 0612, 0618
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobPostDetail), JA_JobPost.Properties.Resources.Culture); 
      #pragma warning restore 0612, 0618
    }
    
    private void RG_SetParentProperties()
    {
      #pragma warning disable 0612, 0618     
      InitializeComponent();
      ap_MainTabControl = FieldsTabControl;
      ap_LayoutRoot = LayoutRoot;
      ap_MainFieldsTab = DetailFieldsTab;
      ap_AuditFieldsTab = AuditFieldsTab;
      ap_SubBrowserLoadID = "JA_JobPostDetail";

      ap_EntityType = typeof(JA_JobPostEntity);
      
      this._ViewModel = FindResource("JA_JobPostVM") as JA_JobPostVM;      
      ap_ViewModel = _ViewModel;
      #pragma warning restore 0612, 0618
    }

    /// <summary>
    /// Sets the properties in the parent controls after the component is initialized.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      RG_SetParentProperties();
      base.am_SetParentProperties();
    }

    /// <summary>
    /// Called after the component is fully initialized.
    /// </summary>
    protected override void am_OnInitialized()
    {
      base.am_OnInitialized();      
    }


    /// <summary>
    /// Called after all data is loaded into the detail.
    /// </summary>
    protected override void am_OnDataLoaded()
    {
      base.am_OnDataLoaded();
    }

    /// <summary>
    /// Method called before the command for this component processed.
    /// This method is called only if the command is enabled and can be executed.
    /// </summary>
    /// <param name="command">The command to be executed.</param>
    /// <param name="e">The event arguments fired by the underlying component for the command.</param>
    protected override void am_BeforeProcessCommand(AB_Command command, System.Windows.RoutedEventArgs e)
    {      
      switch (command.ap_CommandID)
      {
        default: 
          break;
      }
    }

    /// <summary>
    /// Method called after the command for this controller was executed.
    /// </summary>
    /// <param name="command">The command that was executed.</param>
    /// <param name="e">The event arguments fired by the underlying visual component for the command.</param>
    protected override void am_AfterProcessCommand(AB_Command command, System.Windows.RoutedEventArgs e)
    {      
      switch (command.ap_CommandID)
      {
        default: 
          break;
      }
    }
  }
}
