/*
 * Routed event data for a time change, carrying the time before and after; either may be null.
 */
using System;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TimeSelectedChangedRoutedEventArgs : RoutedEventArgs
    {
        public AB_TimeSelectedChangedRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent) { }
        public TimeSpan? ap_NewTime { get; set; }
        public TimeSpan? ap_OldTime { get; set; }
    }
}
