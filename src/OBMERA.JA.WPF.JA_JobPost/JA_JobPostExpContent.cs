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
  /// A content to display a list of <see cref="JA_JobPostEntity">JA_JobPost</see>s.
  /// </summary>
  public partial class JA_JobPostExpContent : AB_ContentWindowBase
  {
    private JA_JobPostVM _ViewModel;

    static JA_JobPostExpContent()
    {
      RG_StaticInit();
    }

    /// <summary>
    /// A constructor. 
    /// </summary> 
    /// <param name="initializationArgs">Parameters used to start a visual component initialization</param> 
    public JA_JobPostExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
    {             
    }

    static void RG_StaticInit()
    {
#pragma warning disable 0612, 0618
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobPostExpContent), JA_JobPost.Properties.Resources.Culture);
#pragma warning restore 0612, 0618
    }
    
    private void RG_SetParentProperties()
    {
#pragma warning disable 0612, 0618      
      InitializeComponent();
      ap_DataMaps = new OBMERA.JA.NORSAVAN.JA_JobPostDataMaps.JA_JobPostMaps().ap_FieldMaps;

      this._ViewModel = FindResource("JA_JobPostVM") as JA_JobPostVM;      
      ap_ViewModel = _ViewModel;
      ap_MainDetailType = typeof(JA_JobPostDetail);
#pragma warning restore 0612, 0618
    }

    /// <summary>
    /// Sets the properties in the parent controls after the component is initialized.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      RG_SetParentProperties();
    }          

    /// <summary>
    /// Called after the component is fully initialized.
    /// </summary>
    protected override void am_OnInitialized()
    {     
      base.am_OnInitialized();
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
