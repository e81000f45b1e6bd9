/*
 * Extends TreeView with a grid-view column collection and a column-reorder flag, both stored as
 * dependency properties, so the control can be bound and styled like a column-based list view. The
 * static constructor makes WPF look up the default style keyed to TreeListView rather than to
 * TreeView.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OBMERA.CF.WizardShared
{
    public class TreeListView : TreeView
    {
        static TreeListView()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeListView), new FrameworkPropertyMetadata(typeof(TreeListView)));
        }

        public TreeListView()
        {
            // The registered metadata sets no default, so without this assignment Columns would
            // start as null; each instance gets its own empty collection.
            Columns = new GridViewColumnCollection();
        }

        public static readonly DependencyProperty AllowsColumnReorderProperty =
            DependencyProperty.Register("AllowsColumnReorder", typeof(bool), typeof(TreeListView), new UIPropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns", typeof(GridViewColumnCollection), typeof(TreeListView), new UIPropertyMetadata((PropertyChangedCallback)null));

        public GridViewColumnCollection Columns
        {
            get => (GridViewColumnCollection)GetValue(ColumnsProperty);
            set => SetValue(ColumnsProperty, value);
        }

        public bool AllowsColumnReorder
        {
            get => (bool)GetValue(AllowsColumnReorderProperty);
            set => SetValue(AllowsColumnReorderProperty, value);
        }
    }

    /// <summary>
    /// Adds no members to ToggleButton, but as a separate type it can be targeted by its own style.
    /// </summary>
    public class TreeListViewExpander : ToggleButton
    {
    }
}
