/*
 * Builds the explorer content window for user record locks on AB_ContentWindowBase. After the XAML
 * loads, it tells the base which detail window opens records (UserRecordLockDetail), which view
 * model to use from the resources, and which field maps to use from UserRecordLockMaps. The only
 * constructor takes initialization args and passes them to the base.
 */
namespace WPF.UserRecordLock
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using NORSAVAN.UserRecordLockViewModel;
  using NORSAVAN.UserRecordLockDataMaps;
  using OBMERA.Core.NORSAVAN.ViewModel;
  using OBMERA.Core.NORSAVAN.FrameworkEntity;
  using OBMERA.Core.WPF.Base;

	public partial class UserRecordLockExpContent_RFWRLY01 : OBMERA.Core.WPF.Base.AB_ContentWindowBase
	{
    /// <summary>
    /// Filled from the resources in RG_SetParentProperties and shared with the base as
    /// ap_ViewModel.
    /// </summary>
    NORSAVAN.UserRecordLockViewModel.UserRecordLockViewModel _ViewModel = null;
    
    static UserRecordLockExpContent_RFWRLY01()
    {
      RG_StaticInit();
    }
    
    public UserRecordLockExpContent_RFWRLY01(OBMERA.Core.WPF.Base.AB_VisualComponentInitializationArgs InitializationArgs) :
        base(InitializationArgs)
    { }

    private static void RG_StaticInit()
    {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserRecordLockExpContent_RFWRLY01), WPF.UserRecordLock.Properties.Resources.Culture);
    }
    
    private void RG_SetParentProperties()
    {
              this.InitializeComponent();
        // The base is given a type, not an instance.
        this.ap_MainDetailType = typeof(UserRecordLockDetail);
        this._ViewModel = this.FindResource("UserRecordLockViewModel") as NORSAVAN.UserRecordLockViewModel.UserRecordLockViewModel;
        this.ap_ViewModel = this._ViewModel;
        // A new UserRecordLockMaps object is created only to read its ap_FieldMaps.
        this.ap_DataMaps = new NORSAVAN.UserRecordLockDataMaps.UserRecordLockMaps().ap_FieldMaps;
          
    }

    protected override void am_SetParentProperties()
    {
      this.RG_SetParentProperties();
    }

		protected override void am_OnInitialized()
    {
      base.am_OnInitialized();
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
