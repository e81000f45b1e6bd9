using System;
using System.Windows;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantViewModel;

namespace OBMERA.JA.WPF.JA_Applicant
{
  /// <summary>
  /// Interaction logic for JA_ApplicantDetail.xaml
  /// </summary>
  public partial class JA_ApplicantDetail
  { 
    #region Fields

    JA_ApplicantVM _ViewModel;

    #endregion //Fields

    #region Static Constructor

    static JA_ApplicantDetail()
    {
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantDetail), Properties.Resources.Culture);
    }

    #endregion  //Static Constructor
        
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the JA_ApplicantDetail class.
    /// Uses the detailInitArgs to initialize the detail.
    /// </summary>
    /// <param name="detailInitArgs">
    /// Type AB_DetailInitializationArgs: details of how to 
    /// initialize the detail.
    /// </param>
    public JA_ApplicantDetail(AB_DetailInitializationArgs detailInitArgs)
      : base(detailInitArgs)
    {      
    }
        
    /// <summary>
    /// Initializes a new instance of the JA_ApplicantDetail class.
    /// </summary>
    public JA_ApplicantDetail() 
    {      
    }

    #endregion //Constructors

    #region Methods

    #region Protected Override Methods

    /// <summary>
    /// Sets the properties of the parent class that are used by the 
    /// Initialization processes.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      RG_SetParentProperties();
      base.am_SetParentProperties();
    }

    /// <summary>
    /// Performs actions after initialization is completed.
    /// </summary>
    protected override void am_OnInitialized()
    {
      base.am_OnInitialized();
    }

    /// <summary>
    /// Performs actions after the data is loaded.
    /// </summary>
    protected override void am_OnDataLoaded()
    {
      base.am_OnDataLoaded();
    }

    /// <summary>
    /// Performs actions before executing the command.
    /// </summary>
    /// <param name="command">The command being executed.</param>
    /// <param name="e">Arguments of the command event.</param>
    protected override void am_BeforeProcessCommand( AB_Command command, RoutedEventArgs e )
    {
      string commandID = command.ap_CommandID;
    }

    /// <summary>
    /// Performs actions after the command is executed.
    /// </summary>
    /// <param name="command">The command that was executed.</param>
    /// <param name="e">Arguments of the command event.</param>
    protected override void am_AfterProcessCommand( AB_Command command, RoutedEventArgs e )
    {
      string commandID = command.ap_CommandID;
    }
    #endregion //Protected Override Methods

    #region Generated Methods
    
    /// <summary>
    /// Set the properties of the parent object
    /// </summary>
    private void RG_SetParentProperties()
    {
      InitializeComponent();
      base.ap_MainTabControl = FieldsTabControl;
      base.ap_LayoutRoot = LayoutRoot;
      base.ap_MainFieldsTab = DetailFieldsTab;
      base.ap_AuditFieldsTab = AuditFieldsTab;
      base.ap_SubBrowserLoadID = "JA_ApplicantDetail";
      ap_EntityType = typeof(JA_ApplicantEntity);
      _ViewModel = FindResource("JA_ApplicantVM") as JA_ApplicantVM;
      base.ap_ViewModel = _ViewModel;

 
    }
    #endregion //Generated Methods

    #endregion //Methods
  }
}
