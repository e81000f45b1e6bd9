/*
 * Provides a tree view whose generated item containers are TreeListViewItem instances at every
 * depth, and a Columns collection of grid view columns. Each item works out its depth from the
 * items control that owns it and caches it. The converter turns that depth into a left margin of
 * 19 units per level.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace WPF.UserGroups.Security
{
    public class TreeListView : TreeView
    {
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns", typeof(GridViewColumnCollection), typeof(TreeListView), new UIPropertyMetadata(null));

        public TreeListView()
        {
            // Gives each instance its own empty collection instead of the null registered default.
            Columns = new GridViewColumnCollection();
        }

        public GridViewColumnCollection Columns
        {
            get { return (GridViewColumnCollection)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }
    public class TreeListViewItem : TreeViewItem
    {
        private int _level = -1;

        public int Level
        {
            get
            {
                // -1 marks a depth not yet computed; a parent item gives the parent's depth plus
                // one, while the tree view itself as owner yields 0.
                if (_level == -1)
                {
                    TreeListViewItem parent =
                        ItemsControlFromItemContainer(this) as TreeListViewItem;

                    _level = (parent != null) ? parent.Level + 1 : 0;
                }
                // Reading the depth of a top-level item also expands it, on every read.
                if(_level == 0)
                    this.IsExpanded = true;

                return _level;
            }
        }
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }
    public class LevelToIndentConverter : IValueConverter
    {
        private const double c_IndentSize = 19.0;

        public object Convert(object o, System.Type type,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects a boxed int, so depth 2 gives a left margin of 38.
            return new Thickness((int)o * c_IndentSize, 0, 0, 0);
        }

        public object ConvertBack(object o, System.Type type,
            object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
