using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation.TreeListView
{
    /// <summary>
    /// The tree inside an AB_TreeListView (template part "treeListView"): a TreeView whose rows are TreeListViewItems,
    /// laid out by the columns of its parent.
    /// </summary>
    public class TreeListView : TreeView
    {
        public AB_TreeListView ap_Parent { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }

    /// <summary>
    /// A row of the tree; knows its depth and whether its children were loaded.
    /// </summary>
    public class TreeListViewItem : TreeViewItem
    {
        private int _Level = -1;

        public int Level
        {
            get
            {
                if (_Level == -1)
                {
                    TreeListViewItem parent = ItemsControlFromItemContainer(this) as TreeListViewItem;
                    _Level = parent != null ? parent.Level + 1 : 0;
                }
                return _Level;
            }
        }

        public bool AreChildrenLoaded { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }
}
