// The docking tab control and tab of OBMERA.Core.WPF.Base that the details and content windows of the modules declare in
// their XAML: an AB_TabControl / AB_TabItem whose sub-browser tabs are AB_DockingSubBrowserTabItems.
namespace OBMERA.Core.WPF.Base
{
    public class AB_DockingTabControl : AB_TabControl
    {
    }

    public class AB_DockingTabItem : AB_TabItem
    {
    }
}
