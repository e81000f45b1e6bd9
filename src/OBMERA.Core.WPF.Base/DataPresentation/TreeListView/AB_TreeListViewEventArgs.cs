using System.Windows;

namespace OBMERA.Core.WPF.Base.DataPresentation.TreeListView
{
    /// <summary>
    /// Raised when a column header asks for the tree to be sorted by its property; a handler sets ap_Cancel to keep the order.
    /// </summary>
    public class AB_TreeListViewSortingEventArgs : RoutedEventArgs
    {
        public AB_TreeListViewSortingEventArgs(RoutedEvent routedEvent, object source, string column) : base(routedEvent, source)
        {
            ap_Column = column;
        }

        public string ap_Column { get; private set; }
        public bool ap_Cancel { get; set; }
    }

    /// <summary>
    /// Raised when the expander of a row is opened or closed.
    /// </summary>
    public class AB_ExpanderClickEventArgs : RoutedEventArgs
    {
        public AB_ExpanderClickEventArgs(RoutedEvent routedEvent, object source, bool expanded) : base(routedEvent, source)
        {
            ap_Expanded = expanded;
        }

        public bool ap_Expanded { get; private set; }
    }
}
