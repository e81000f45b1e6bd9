// Stand-in for System.Windows.RoutedEventArgs of WPF's PresentationCore (Mono has no WPF): the type AB_ViewModel's
// command hooks (am_Before/AfterProcessCommandFor*) take. Outside WPF no routed event is raised, so it carries nothing.
namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }
}
