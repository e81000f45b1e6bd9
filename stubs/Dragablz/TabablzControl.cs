// Stand-in for Dragablz.TabablzControl (Dragablz is not served by NuGet): a plain WPF tab control, without tear-out dragging.
using System.Windows.Controls;

namespace Dragablz
{
    public class TabablzControl : TabControl
    {
    }
}
