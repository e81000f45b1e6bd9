// Stand-in for System.Windows.Controls.Dock of WPF's PresentationFramework (Mono has no WPF): the side a docked
// task pane sits on, as AB_TaskPaneStatePersistor keeps it. Values as in WPF.
namespace System.Windows.Controls
{
    public enum Dock
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3
    }
}
