/*
 * Detail form for one option reference. The static constructor enrolls the resource culture once
 * per type. am_SetParentProperties then builds the controls and gives the base class its tab
 * control, layout root, field and audit tabs, sub-browser load ID, entity type and the view model
 * from the XAML resources. Only after that does the base version run. The reference type dropdown
 * decides which of the system, module or component fields is visible.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionRefViewModel;

namespace WPF.OptionRef
{
  /// <summary>
  /// Interaction logic for OptionRefDetail.xaml
  /// </summary>
  public partial class OptionRefDetail : AB_DetailBase
  {
    /// <summary>
    /// Because this is a static constructor, culture enrollment runs once before the first
    /// instance, whichever constructor is used.
    /// </summary>
    static OptionRefDetail()
    {
      RG_StaticInit();
    }

    public OptionRefDetail(AB_DetailInitializationArgs DetailInitArgs)
      : base(DetailInitArgs)
    {
    }

    /// <summary>
    /// Same instance as the OptionRefViewModel resource declared in the XAML. It stays null until
    /// RG_SetParentProperties looks it up.
    /// </summary>
    private OptionRefViewModel _VisualStateManager;

    #region OBMERA Methods

    // Called when this component is instantiated.
    public OptionRefDetail()
    {
    }

    private static void RG_StaticInit()
    {
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionRefDetail), Properties.Resources.Culture);
    }

    /// <summary>
    /// RG_SetParentProperties
    /// </summary>
    private void RG_SetParentProperties()
    {
      this.InitializeComponent();
      this.ap_MainTabControl = this.FieldsTabControl;
      this.ap_LayoutRoot = this.LayoutRoot;
      this.ap_MainFieldsTab = this.DetailFieldsTab;
      this.ap_AuditFieldsTab = this.AuditFieldsTab;
      this.ap_SubBrowserLoadID = "FWORFD01";
      this.ap_EntityType = typeof(AB_OptionRefEntity);
      // FindResource needs InitializeComponent to have loaded the resources first. The as-cast
      // gives null if the resource has another type.
      this._VisualStateManager = this.FindResource("OptionRefViewModel") as OptionRefViewModel;
      this.ap_ViewModel = this._VisualStateManager;
    }
    #endregion OBMERA Methods

    protected override void am_SetParentProperties()
    {
      // Local setup runs before the base call, so the base sees the controls and types already
      // assigned.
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

    protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
    {
      switch (Command.ap_CommandID)
      {
        default:
          break;
      }
    }

    protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
    {
      switch (Command.ap_CommandID)
      {
        default:
          break;
      }
    }

    /// <summary>
    /// Collapses all three fields, then shows only the one the new reference type needs. *ALL
    /// Systems and unmatched values leave all three hidden. This handler changes visibility only;
    /// ReferenceKey is left as it is.
    /// </summary>
    private void Field_ReferenceType_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      this.Field_SystemDropDown.Visibility = Visibility.Collapsed;
      this.Field_ModuleDropDown.Visibility = Visibility.Collapsed;
      this.Field_Component.Visibility = Visibility.Collapsed;

      switch (this.Field_ReferenceType.Value)
      {
        case "*ALL Systems":
          break;
        case "System":
          this.Field_SystemDropDown.Visibility = Visibility.Visible;
          break;
        case "Module":
          this.Field_ModuleDropDown.Visibility = Visibility.Visible;
          break;
        case "Component":
          this.Field_Component.Visibility = Visibility.Visible;
          break;
        default:
          break;
      }
    }
  }
}
