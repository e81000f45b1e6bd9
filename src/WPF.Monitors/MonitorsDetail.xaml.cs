/*
 * Code-behind for the monitor detail form. It connects the XAML tab control, tabs and MonitorsVM
 * resource to the OBMERA detail base. After any of six monitor control commands it reloads the open
 * record and reports the updated entity. The static constructor registers resource culture once
 * for the type. am_SetParentProperties runs RG_SetParentProperties before the base call, so the
 * named controls and the view model already exist when base.am_SetParentProperties runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MonitorsViewModel;
using NORSAVAN.MonitorsDataEntity;

namespace WPF.Monitors
{
#region MonitorsDetail
/// <summary>
/// Interaction logic for MonitorsDetail.xaml
/// </summary>
public partial class MonitorsDetail : AB_DetailBase
{

    static MonitorsDetail ( ) {
		RG_StaticInit();
	}


    public MonitorsDetail(AB_DetailInitializationArgs detailInitArgs)
        : base(detailInitArgs)
    {
    }

    public MonitorsDetail()
    {
    }

    #region Class Members
 
    private MonitorsVM _ViewModel;
    #endregion

    #region Route Generated Code
    private static void RG_StaticInit ( )
    {
        // Registers Properties.Resources.Culture for this type so the form's resource lookups use
        // that culture.
        AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MonitorsDetail), Properties.Resources.Culture);
    }

    private void RG_SetParentProperties ( )
    {
        // InitializeComponent must run first, because FieldsTabControl, LayoutRoot and the tab
        // fields stay null until it does.
        InitializeComponent();
        
        ap_MainTabControl = FieldsTabControl;
        ap_LayoutRoot = LayoutRoot;
        ap_MainFieldsTab = DetailFieldsTab;
        ap_AuditFieldsTab = AuditFieldsTab;

        ap_SubBrowserLoadID = "MonitorsDetail";
        
        ap_EntityType = typeof(MonitorsEntity);
        // FindResource throws if the key is missing. The "as" cast gives null if the resource is
        // some other type.
        _ViewModel = FindResource("MonitorsVM") as MonitorsVM;
        ap_ViewModel = _ViewModel;
    }

    #endregion

    #region Base Class Overrides

    protected override void am_SetParentProperties()
    {
		RG_SetParentProperties();
        base.am_SetParentProperties();
    }

    protected override void am_OnInitialized ( )
	{
		base.am_OnInitialized();
	}

    protected override void am_OnDataLoaded()
    {
        base.am_OnDataLoaded();
    }
    
    protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
    {
        var vp_CommandId = command.ap_CommandID;
    }

    protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
    {
        var vp_CommandId = command.ap_CommandID;

        // Only these six command IDs lead to a refresh. Any other command passes through with no
        // effect.
        if (vp_CommandId == "PAUSEMONITOR" || vp_CommandId == "RESUMEMONITOR" || vp_CommandId == "IDLEMONITOR" ||
            vp_CommandId == "CANCELMONITOR" || vp_CommandId == "CLOSEMONITOR" || vp_CommandId == "KILLMONITOR")
        {
            // The record is reloaded only in Edit or View mode. In any other mode this step is
            // skipped.
            if(ap_DetailMode == AB_DetailModes.Edit || ap_DetailMode == AB_DetailModes.View)
                am_RefreshDetail();

            // The return value is used only when it is an AB_ProcessRequestReturnArgs with a
            // non-null output entity. Otherwise the "?." and the null check skip the update
            // signal.
            var vp_RetArgs = command.ap_ReturnParam as AB_ProcessRequestReturnArgs;
            if(vp_RetArgs?.ap_OutputEntity != null)
                am_SignalRecordIo(AB_DetailIoType.Update, vp_RetArgs.ap_OutputEntity, null);
        }
    }
    
    #endregion

    #region Events

    #endregion

    #region Client Specific Code

    #endregion

}
#endregion
}
