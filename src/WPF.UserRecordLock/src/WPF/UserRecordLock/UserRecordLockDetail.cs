/*
 * Shows one user record lock entry as a detail window derived from AB_DetailBase. The type's
 * resource culture is enrolled once in the static constructor. am_SetParentProperties first loads
 * the XAML, then assigns the tabs, layout root, entity type, sub-browser ID and view model to the
 * base, and only then calls the base version. The initialization, data-loaded and command
 * overrides add nothing beyond the base.
 */
namespace WPF.UserRecordLock
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using NORSAVAN.UserRecordLockViewModel;
  using OBMERA.Core.NORSAVAN.ViewModel;
  using OBMERA.Core.NORSAVAN.FrameworkEntity;
  using OBMERA.Core.WPF.Base;
  
	public partial class UserRecordLockDetail : OBMERA.Core.WPF.Base.AB_DetailBase
	{
    /// <summary>
    /// Kept both here and in ap_ViewModel; it is null until the parent properties are set.
    /// </summary>
    NORSAVAN.UserRecordLockViewModel.UserRecordLockViewModel _ViewModel = null;
    
    static UserRecordLockDetail()
    {
      RG_StaticInit();
    }
    
    public UserRecordLockDetail(OBMERA.Core.WPF.Base.AB_DetailInitializationArgs DetailInitArgs) : 
        base(DetailInitArgs)
    { }

    public UserRecordLockDetail()
      : 
        base()
    { }

    private static void RG_StaticInit()
    {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserRecordLockDetail), WPF.UserRecordLock.Properties.Resources.Culture);
    }
  
    private void RG_SetParentProperties()
    {
              // Loading the XAML fills the named fields used below; without it they would all be
              // null when assigned to the base properties.
              this.InitializeComponent();
        this.ap_MainTabControl = FieldsTabControl;
        this.ap_LayoutRoot = LayoutRoot;
        this.ap_MainFieldsTab = DetailFieldsTab;
        this.ap_AuditFieldsTab = AuditFieldsTab;
        this.ap_SubBrowserLoadID = "FFWRLD01";
        this.ap_EntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity);
        // A missing key makes FindResource throw, while a resource of another type leaves
        // _ViewModel null through the as cast.
        this._ViewModel = this.FindResource("UserRecordLockViewModel") as NORSAVAN.UserRecordLockViewModel.UserRecordLockViewModel;
        this.ap_ViewModel = this._ViewModel;
          
    }
    
    protected override void am_SetParentProperties()
    {
      // The order matters: the base version runs after this window's values are in place.
      this.RG_SetParentProperties();
      base.am_SetParentProperties();
    }

    protected override void am_OnInitialized()
    {
      base.am_OnInitialized();
    }

    protected override void am_OnDataLoaded()
    {
      base.am_OnDataLoaded();
    }

    protected override void am_BeforeProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
    {
      System.String vl_CommandID = Command.ap_CommandID;
    }

    protected override void am_AfterProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
    {
      System.String vl_CommandID = Command.ap_CommandID;
    }
  }
}
