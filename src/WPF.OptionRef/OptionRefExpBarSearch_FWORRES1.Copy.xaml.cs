/*
 * Explorer-bar search panel for option references. The XAML declares every possible search field
 * once. On each view switch the panel is emptied, and only the fields that view searches on are
 * re-added, in that view's order. The base class is given this panel and the entity type to search
 * on. The filter comes entirely from the search entity's default query.
 */
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.OptionRef
{
  /// <summary>
  /// Interaction logic for OptionRefExpBarSearch_FWORRES1.xaml
  /// </summary>
  public partial class OptionRefExpBarSearch_FWORRES1 : AB_ExplorerBarBase
  {
    /// <summary>
    /// Enrolls this type's resource culture once, before any instance exists.
    /// </summary>
    static OptionRefExpBarSearch_FWORRES1()
    {
      RG_StaticInit();
    }

    #region Custom Methods
    private static void RG_StaticInit()
    {
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionRefExpBarSearch_FWORRES1), Properties.Resources.Culture);
    }

    /// <summary>
    /// Clear must come first. It removes the previous view's fields, and a WPF element can belong
    /// to only one parent at a time, so re-adding a field still in the panel would throw. For
    /// example, FWORV03 ends with four fields: option group ID, reference type, extension, key.
    /// FWORV04 uses the same three fields as FWOR but puts key before extension.
    /// </summary>
    private void RG_ViewSwitched(string currentView)
    {
      this.Field_StackPanel.Children.Clear();
      switch (currentView)
      {
        case "FWOR":
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          break;
        case "FWORV03":
          this.Field_StackPanel.Children.Add(this.Field_OptionGroupID);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          break;
        case "FWORV04":
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          break;
        // FWORV90 and FWORV92 put the user ahead of date and time; FWORV91 and FWORV93 add only
        // date and time. All of them then append reference type, extension and key.
        case "FWORV90":
          this.Field_StackPanel.Children.Add(this.Field_CreateUser);
          this.Field_StackPanel.Children.Add(this.Field_CreateDate);
          this.Field_StackPanel.Children.Add(this.Field_CreateTime);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          break;
        case "FWORV91":
          this.Field_StackPanel.Children.Add(this.Field_CreateDate);
          this.Field_StackPanel.Children.Add(this.Field_CreateTime);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          break;
        case "FWORV92":
          this.Field_StackPanel.Children.Add(this.Field_LastChangedUser);
          this.Field_StackPanel.Children.Add(this.Field_LastChangedDate);
          this.Field_StackPanel.Children.Add(this.Field_LastChangedTime);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          break;
        case "FWORV93":
          this.Field_StackPanel.Children.Add(this.Field_LastChangedDate);
          this.Field_StackPanel.Children.Add(this.Field_LastChangedTime);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceType);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
          this.Field_StackPanel.Children.Add(this.Field_ReferenceKey);
          break;
        // An unmatched view leaves the panel empty, so no search fields are offered.
        default:
          break;
      }
    }
    /// <summary>
    /// RG_SetParentProperties
    /// </summary>
    private void RG_SetParentProperties()
    {
      this.InitializeComponent();
      // The panel given to the base is the same one RG_ViewSwitched refills, so each view switch
      // changes its contents.
      this.ap_FieldsPanel = this.Field_StackPanel;
      this.ap_SearchEntityType = typeof(AB_OptionRefEntity);
    }
    #endregion // Custom Methods

    #region OBMERA Methods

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

    /// <summary>
    /// Does nothing and does not call the base version.
    /// </summary>
    protected override void am_AfterSubBrowserKeysLoaded()
    {
    }

    /// <summary>
    /// The result depends only on the values held in ap_SearchEntity.
    /// </summary>
    protected override AB_Query am_BuildFilter()
    {
      AB_Query additionalQuery = new AB_Query();

      return this.ap_SearchEntity.am_BuildDefaultQuery();    
    }
    #endregion OBMERA Methods
  }
}
