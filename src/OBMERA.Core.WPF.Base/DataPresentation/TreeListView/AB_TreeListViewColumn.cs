using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Base.DataPresentation.TreeListView
{
    /// <summary>
    /// A column of an AB_TreeListView; the first one shows the expander. A click on its header asks the tree to sort by
    /// ap_SortProperty.
    /// </summary>
    public class AB_TreeListViewColumn : GridViewColumn
    {
        static AB_TreeListViewColumn()
        {
            EventManager.RegisterClassHandler(typeof(AB_TreeListView), ButtonBase.ClickEvent, new RoutedEventHandler(_HeaderClicked));
        }

        private static void _HeaderClicked(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            AB_TreeListViewColumn column = header == null ? null : header.Column as AB_TreeListViewColumn;
            if (column != null && !string.IsNullOrEmpty(column.ap_SortProperty))
                ((AB_TreeListView)sender).am_RaiseSorting(column.ap_SortProperty);
        }

        public string ap_SortProperty { get; set; }

        public bool IsExpanderColumn { get; set; }
    }

    /// <summary>
    /// The expander of a row; raises ExpanderClicked when the user opens or closes it.
    /// </summary>
    public class AB_TreeListViewExpanderColumn : ToggleButton
    {
        public static readonly RoutedEvent ExpanderClickedEvent = EventManager.RegisterRoutedEvent("ExpanderClicked", RoutingStrategy.Bubble,
            typeof(System.EventHandler<AB_ExpanderClickEventArgs>), typeof(AB_TreeListViewExpanderColumn));

        protected override void OnClick()
        {
            base.OnClick();
            RaiseEvent(new AB_ExpanderClickEventArgs(ExpanderClickedEvent, this, IsChecked == true));
        }
    }
}
