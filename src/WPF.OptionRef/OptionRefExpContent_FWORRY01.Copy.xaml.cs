/*
 * List window for option references. Its setup gives the base class the field maps, the detail and
 * quick-add form types, and the view model declared in its XAML resources. The command hooks take
 * no action for any command ID.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionRefViewModel;
using NORSAVAN.OptionRefDataMaps;

namespace WPF.OptionRef
{
  /// <summary>
  /// Interaction logic for OptionRefExpContent_FWORRY01.xaml
  /// </summary>
  public partial class OptionRefExpContent_FWORRY01 : AB_ContentWindowBase
  {
    /// <summary>
    /// Culture enrollment runs once per type, before the first instance.
    /// </summary>
    static OptionRefExpContent_FWORRY01()
    {
      RG_StaticInit();
    }

    private OptionRefViewModel _VisualStateManager;

    // Called when the Content WPF Control is constructed.
    public OptionRefExpContent_FWORRY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
    {
    }

    private static void RG_StaticInit()
    {
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionRefExpContent_FWORRY01), Properties.Resources.Culture);
    }

    private void RG_SetParentProperties()
    {
      // InitializeComponent comes first so the OptionRefViewModel resource exists when
      // FindResource looks it up below.
      this.InitializeComponent();
      this.ap_DataMaps = new OptionRefMaps().ap_FieldMaps;
      // Detail and quick-add forms are given as types, not instances.
      this.ap_MainDetailType = typeof(OptionRefDetail);
      this._VisualStateManager = this.FindResource("OptionRefViewModel") as OptionRefViewModel;
      this.ap_ViewModel = this._VisualStateManager;
      this.ap_QuickAddType = typeof(OptionRefQuickAdd);
    }

    protected override void am_SetParentProperties()
    {
      // Unlike the detail form, this override does not call the base version.
      this.RG_SetParentProperties();
    }

    protected override void am_OnInitialized()
    {
      base.am_OnInitialized();
    }

    protected override void am_BeforeProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
    {
      switch (Command.ap_CommandID)
      {
        default:
          break;
      }
    }

    protected override void am_AfterProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
    {
      switch (Command.ap_CommandID)
      {
        default:
          break;
      }
    }
  }
}
