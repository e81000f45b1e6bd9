/*
 * Combo-box picker of monitors, keyed by a nullable MonitorID dependency property. The property
 * binds two-way by default and calls IdChanged whenever its value changes. am_SetParentProperties
 * sets up the view model, the FWJC view, the display text taken from MonitorName, a count limit of
 * 25 and MonitorsDetail as the detail type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MonitorsDataEntity;

namespace WPF.Monitors
{
#region MonitorsDropDown
/// <summary>
/// Interaction logic for MonitorsDropDown.xaml
/// </summary>
public partial class MonitorsDropDown : AB_DropDownBase
{
    /// <summary>
    /// The default is null, meaning no monitor selected. BindsTwoWayByDefault sends picks back to
    /// the bound source without Mode=TwoWay.
    /// </summary>
    public static readonly DependencyProperty MonitorIDProperty =
            DependencyProperty.Register("MonitorID", typeof(int?), typeof(MonitorsDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

    public int? MonitorID
    {
        get { return (int?)GetValue(MonitorIDProperty); }
        set { SetValue(MonitorIDProperty, value); }
    }

    #region Route Generated Code

    protected override void am_SetParentProperties ( )
    {
        InitializeComponent();
        ap_SbInterfaceReferenceID = "MonitorsDropDown";
        ap_ViewModel = new NORSAVAN.MonitorsViewModel.MonitorsVM();
        ap_DetailType = typeof(MonitorsDetail);
        ap_CurrentView = "FWJC";
        ap_ComboBoxDisplayMemberPath = MonitorsEntity.MonitorNameProperty.ap_PropertyName;
        ap_EntityType = typeof(MonitorsEntity);
        ap_MaxCount = 25;

        // MonitorID is the only key property, so one value identifies a selection.
        ap_KeyDependencyProperties = new DependencyProperty[]
        {
        MonitorIDProperty
        };
    }

    /// <summary>
    /// This overload takes a bare ID. It sets ap_KeysPopulating before the assignment, so the flag
    /// is already true when IdChanged fires. Nothing here sets it back.
    /// </summary>
    public void SetValue(int? MonitorID)
    {
        ap_KeysPopulating = true;
        this.MonitorID = MonitorID;
    }

    #endregion

    #region Base Class Overrides

    #endregion

    #region Events
    #endregion
}
#endregion
}
