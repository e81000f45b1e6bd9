/*
 * Builds an explorer-bar search panel for user record locks on AB_ExplorerBarBase. After the XAML
 * loads, its stack panel and the lock entity type are given to the base. When the base reports a
 * view switch, the panel is rebuilt so that the same five search fields appear in an order chosen
 * by the view code. The filter it returns is the search entity's default query.
 */
namespace WPF.UserRecordLock
{
  using OBMERA.Core.NORSAVAN.Base;
  using System.Windows;
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	using System.Windows.Controls;
	
  public partial class UserRecordLockExpBarSearch_RFWRLEBS1 : OBMERA.Core.WPF.Base.AB_ExplorerBarBase
  {
    static UserRecordLockExpBarSearch_RFWRLEBS1()
    {
      RG_StaticInit();
    }
    
    private static void RG_StaticInit()
    {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserRecordLockExpBarSearch_RFWRLEBS1), WPF.UserRecordLock.Properties.Resources.Culture);
    }
    
    private void RG_SetParentProperties()
    {
              this.InitializeComponent();
        // The base gets the panel that RG_ViewSwitched later empties and refills.
        this.ap_FieldsPanel = Field_StackPanel;
        this.ap_SearchEntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity);
          
    }
    
    private void RG_ViewSwitched(string currentView)
    {
      // Clearing first is required because WPF throws when an element that is already a child of
      // the panel is added again. An unknown view code therefore leaves the panel empty.
      this.Field_StackPanel.Children.Clear();
      // Every listed case adds Field_JobNumber, Field_UserID, Field_JobName, Field_SignOnDate and
      // Field_FileObjectName exactly once, and only their order differs.
      switch (currentView)
      {
        case "FWRLV04":
            this.Field_StackPanel.Children.Add(this.Field_JobNumber);
            this.Field_StackPanel.Children.Add(this.Field_UserID);
            this.Field_StackPanel.Children.Add(this.Field_JobName);
            this.Field_StackPanel.Children.Add(this.Field_SignOnDate);
            this.Field_StackPanel.Children.Add(this.Field_FileObjectName);
          break;
        case "FWRLV03":
            this.Field_StackPanel.Children.Add(this.Field_JobName);
            this.Field_StackPanel.Children.Add(this.Field_UserID);
            this.Field_StackPanel.Children.Add(this.Field_JobNumber);
            this.Field_StackPanel.Children.Add(this.Field_SignOnDate);
            this.Field_StackPanel.Children.Add(this.Field_FileObjectName);
          break;
        // For example, with "FWRLV01" Field_FileObjectName comes first and Field_SignOnDate last,
        // while with "FWRL" Field_UserID leads.
        case "FWRLV01":
            this.Field_StackPanel.Children.Add(this.Field_FileObjectName);
            this.Field_StackPanel.Children.Add(this.Field_UserID);
            this.Field_StackPanel.Children.Add(this.Field_JobNumber);
            this.Field_StackPanel.Children.Add(this.Field_JobName);
            this.Field_StackPanel.Children.Add(this.Field_SignOnDate);
          break;
        case "FWRL":
            this.Field_StackPanel.Children.Add(this.Field_UserID);
            this.Field_StackPanel.Children.Add(this.Field_JobNumber);
            this.Field_StackPanel.Children.Add(this.Field_JobName);
            this.Field_StackPanel.Children.Add(this.Field_SignOnDate);
            this.Field_StackPanel.Children.Add(this.Field_FileObjectName);
          break;
        }
    }
    
    /// <summary>
    /// The base passes the current view code here, and the panel is rebuilt each time the view
    /// changes.
    /// </summary>
    protected override void am_ViewSwitched(string currentView)
    {
      this.RG_ViewSwitched(currentView);
    }

    protected override void am_SetParentProperties()
    {
      this.RG_SetParentProperties();
    }
    
    protected override void am_OnInitialized()
    { 
      base.am_OnInitialized();
    }

    protected override void am_AfterSubBrowserKeysLoaded()
    {
    }

    protected override AB_Query am_BuildFilter()
    {
      AB_Query vl_Query = new AB_Query();
      // The filter is whatever am_BuildDefaultQuery returns for ap_SearchEntity, and no value from
      // this panel's fields is added here.
      return this.ap_SearchEntity.am_BuildDefaultQuery();
    }
  }
}
