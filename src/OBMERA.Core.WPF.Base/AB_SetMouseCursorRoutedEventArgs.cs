/*
 * Routed event args that carry the cursor to show; they are tied to AB_NotificationHelper's
 * bubbling cursor event, so handlers attached through that helper receive them.
 */
using System.Windows;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SetMouseCursorRoutedEventArgs : RoutedEventArgs
    {
        public Cursor ap_CursorToShow { get;  set; }

        public AB_SetMouseCursorRoutedEventArgs(Cursor CursorToShow, object Source)
            : base(AB_NotificationHelper.ae_ChangeBrowserCursorEvent, Source)
        {
            ap_CursorToShow = CursorToShow;
        }
    }
}
