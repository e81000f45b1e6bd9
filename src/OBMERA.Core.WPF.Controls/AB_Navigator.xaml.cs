/*
 * The ways the navigator view can display its entries.
 */
namespace OBMERA.Core.WPF.Controls
{
    public enum AB_NavigatorDisplayMode
    {
        LargeIcons, SmallIcons, TreeView, Expander,
        LargeIcon = LargeIcons, Icon = LargeIcons, SmallIcon = SmallIcons, List = SmallIcons, Tree = TreeView, Accordion = Expander
    }
}
