// Stand-in for System.Windows.Visibility of WPF's PresentationCore (Mono has no WPF): the type of AB_CommandEntity's
// visibility field, so that the command entities load outside WPF. Values as in WPF.
namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }
}
