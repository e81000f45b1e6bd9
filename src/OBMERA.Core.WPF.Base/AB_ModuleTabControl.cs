using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleTabNewEventArgs : EventArgs
    {
        public AB_ModuleTabNewEventArgs(AB_ModuleTabItem ModuleTabItem)
        {
            ap_ModuleTabItem = ModuleTabItem;
        }

        public AB_ModuleTabItem ap_ModuleTabItem { get; private set; }
    }

    /// <summary>
    /// The module tabs of the shell: a selector of AB_ModuleTabItems whose selected tab's content is SelectedContent
    /// (the shell may also show other content there, e.g. the wallpaper).
    /// </summary>
    public class AB_ModuleTabControl : Selector
    {
        public static readonly DependencyProperty SelectedContentProperty =
            DependencyProperty.Register("SelectedContent", typeof(object), typeof(AB_ModuleTabControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ap_CanAddTabProperty =
            DependencyProperty.Register("ap_CanAddTab", typeof(bool), typeof(AB_ModuleTabControl), new PropertyMetadata(true));

        public event EventHandler<AB_ModuleTabNewEventArgs> ae_NewTabAdded;

        public object SelectedContent
        {
            get { return GetValue(SelectedContentProperty); }
            set { SetValue(SelectedContentProperty, value); }
        }

        public bool ap_CanAddTab
        {
            get { return (bool)GetValue(ap_CanAddTabProperty); }
            set { SetValue(ap_CanAddTabProperty, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AB_ModuleTabItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is AB_ModuleTabItem;
        }

        /// <summary>
        /// Adds the tab at the end, tells the listeners (who give a new tab its header and content) and selects it if asked.
        /// </summary>
        public void AddTab(AB_ModuleTabItem tab, bool select)
        {
            Items.Add(tab);
            if (ae_NewTabAdded != null) ae_NewTabAdded(this, new AB_ModuleTabNewEventArgs(tab));
            if (select) ChangeSelectedItem(tab);
        }

        /// <summary>
        /// Removes the tab; when it was the selected one, its right neighbour (or else the left one) is selected.
        /// </summary>
        public void RemoveTab(AB_ModuleTabItem tab)
        {
            int index = Items.IndexOf(tab);
            if (index < 0) return;
            bool wasSelected = Equals(SelectedItem, tab);
            Items.RemoveAt(index);
            if (wasSelected && Items.Count > 0) SelectedIndex = Math.Min(index, Items.Count - 1);
            if (Items.Count == 0) SelectedContent = null;
        }

        public void ChangeSelectedItem(AB_ModuleTabItem tab)
        {
            SelectedItem = tab;
        }

        public int GetTabIndex(AB_ModuleTabItem tab)
        {
            return Items.IndexOf(tab);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            AB_ModuleTabItem selected = SelectedItem as AB_ModuleTabItem;
            if (selected != null) SelectedContent = selected.Content;
        }
    }
}
