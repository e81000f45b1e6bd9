using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// What a grid, list or tree of a module hands to a drop target (hot lists, favorites, another data presenter): the
    /// dragged entities and the module and detail they belong to.
    /// </summary>
    public class AB_DragDropDataObject
    {
        public AB_DragDropDataObject()
        {
            ap_DraggedEntities = new ObservableCollection<AB_BusinessObjectEntityBase>();
        }

        public ObservableCollection<AB_BusinessObjectEntityBase> ap_DraggedEntities { get; set; }
        public AB_ModuleEntity ap_ModuleEntity { get; set; }
        public Type ap_DetailType { get; set; }
        public string ap_Tag { get; set; }
    }

    /// <summary>
    /// Lets the user drag the selected items of an ItemsControl. Items of ap_ItemType are handed over as an
    /// AB_DragDropDataObject (tree list nodes give their entities), with the module and detail type the control carries
    /// (AB_DragDropAttachedProperties); when ap_ItemType is a container type (TreeViewItem) the container under the
    /// mouse is handed over as it is.
    /// </summary>
    public class AB_ItemsControlDragDropBehavior : Behavior<ItemsControl>
    {
        private Point _StartPoint;
        private bool _MouseDown;

        public Type ap_ItemType { get; set; }

        public string ap_Tag { get; set; }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseLeftButtonDown += _PreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp += _PreviewMouseLeftButtonUp;
            AssociatedObject.PreviewMouseMove += _PreviewMouseMove;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseLeftButtonDown -= _PreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseLeftButtonUp -= _PreviewMouseLeftButtonUp;
            AssociatedObject.PreviewMouseMove -= _PreviewMouseMove;
            base.OnDetaching();
        }

        private void _PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _StartPoint = e.GetPosition(null);
            _MouseDown = !(e.OriginalSource is DependencyObject && _FindAncestor<ScrollBar>((DependencyObject)e.OriginalSource) != null);
        }

        private void _PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _MouseDown = false;
        }

        private void _PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_MouseDown || e.LeftButton != MouseButtonState.Pressed) return;
            Point position = e.GetPosition(null);
            if (Math.Abs(position.X - _StartPoint.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(position.Y - _StartPoint.Y) < SystemParameters.MinimumVerticalDragDistance) return;
            _MouseDown = false;

            object data = am_CreateDragData(e.OriginalSource as DependencyObject);
            if (data == null) return;
            DragDrop.DoDragDrop(AssociatedObject, data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// The data to drag from the element the mouse is over; null when there is nothing of ap_ItemType to drag.
        /// </summary>
        protected virtual object am_CreateDragData(DependencyObject source)
        {
            Type itemType = ap_ItemType ?? typeof(object);
            if (typeof(DependencyObject).IsAssignableFrom(itemType))
            {
                DependencyObject container = source;
                while (container != null && !itemType.IsInstanceOfType(container)) container = _Parent(container);
                return container == null ? null : new DataObject(itemType, container);
            }

            AB_DragDropDataObject dragData = new AB_DragDropDataObject
            {
                ap_ModuleEntity = AB_DragDropAttachedProperties.Getap_ModuleEntity(AssociatedObject),
                ap_DetailType = AB_DragDropAttachedProperties.Getap_DetailType(AssociatedObject),
                ap_Tag = ap_Tag
            };
            foreach (object item in _SelectedItems())
            {
                if (!itemType.IsInstanceOfType(item)) continue;
                AB_TreeListEntity node = item as AB_TreeListEntity;
                AB_BusinessObjectEntityBase entity = node != null ? node.ap_Entity : item as AB_BusinessObjectEntityBase;
                if (entity != null) dragData.ap_DraggedEntities.Add(entity);
            }
            return dragData.ap_DraggedEntities.Count == 0 ? null : new DataObject(typeof(AB_DragDropDataObject), dragData);
        }

        private IEnumerable _SelectedItems()
        {
            MultiSelector multiSelector = AssociatedObject as MultiSelector;
            if (multiSelector != null) return multiSelector.SelectedItems;
            ListBox listBox = AssociatedObject as ListBox;
            if (listBox != null) return listBox.SelectedItems;
            TreeView treeView = AssociatedObject as TreeView;
            if (treeView != null) return treeView.SelectedItem == null ? new object[0] : new[] { treeView.SelectedItem };
            Selector selector = AssociatedObject as Selector;
            if (selector != null) return selector.SelectedItem == null ? new object[0] : new[] { selector.SelectedItem };
            return new object[0];
        }

        private static DependencyObject _Parent(DependencyObject child)
        {
            return child is Visual || child is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(child) : LogicalTreeHelper.GetParent(child);
        }

        private static T _FindAncestor<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null && !(child is T)) child = _Parent(child);
            return child as T;
        }
    }
}
