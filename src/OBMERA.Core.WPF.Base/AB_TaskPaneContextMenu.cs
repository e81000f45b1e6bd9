/*
 * Builds the task pane's context menu from fixed items: a checkable AutoHide, a Float command and
 * a Location submenu with four checkable dock sides. The items sit in two observable collections
 * used as ItemsSource. Items are identified by their Tag strings, which am_RemoveMenuItem matches
 * and _SetCheckedLocation compares with Dock names. Every item except Location sends its clicks
 * through mi_Click, which keeps the current dock side from being unchecked and raises
 * ae_MenuItemClicked with the clicked item.
 */
using OBMERA.Core.WPF.Base.Properties;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Carries the clicked MenuItem so handlers can read its Tag to tell which command was chosen.
    /// </summary>
    public class AB_ContextMenuClickEventArgs : EventArgs
    {
        public AB_ContextMenuClickEventArgs(MenuItem ClickedMenuItem)
        {
            this.ClickedMenuItem = ClickedMenuItem;
        }

        public MenuItem ClickedMenuItem { get; set; }
    }

    public class AB_TaskPaneContextMenu : ContextMenu
    {

        public event EventHandler<AB_ContextMenuClickEventArgs> ae_MenuItemClicked;


        private MenuItem _AutoHide;
        private MenuItem _Float;
        private MenuItem _Location;
        private MenuItem _Left;
        private MenuItem _Right;
        private MenuItem _Top;
        private MenuItem _Bottom;
        private MenuItem _CheckLocation;
        internal AB_TaskPanePresenter ap_ParentPresenter { get; set; }

        /// <summary>
        /// Top-level items and the Location submenu's items; because they are observable, a removal
        /// shows up in the open menu at once.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<MenuItem> menuItems = new System.Collections.ObjectModel.ObservableCollection<MenuItem>();
        System.Collections.ObjectModel.ObservableCollection<MenuItem> DockMenuItems = new System.Collections.ObjectModel.ObservableCollection<MenuItem>();

        public AB_TaskPaneContextMenu()
        {
            _AutoHide = new MenuItem();
            _AutoHide.Header = DescriptionResource.AutoHide;
            _AutoHide.Tag = "AutoHide";
            _AutoHide.IsCheckable = true;
            // AutoHide starts checked until am_SetAutoHideState says otherwise.
            _AutoHide.IsChecked = true;
            _AutoHide.Click += mi_Click;
            menuItems.Add(_AutoHide);


            _Float = new MenuItem();
            _Float.Header = DescriptionResource.Float;
            _Float.Tag = "Float";
            _Float.Click += mi_Click;
            menuItems.Add(_Float);

            _Location = new MenuItem();
            _Location.Header = DescriptionResource.Location;
            // Location gets no Click handler: it only opens the submenu of dock sides.
            _Location.Tag = "Location";


            _Left = new MenuItem();
            _Left.IsCheckable = true;
            _Left.Header = DescriptionResource.Left;
            _Left.Tag = "Left";
            _Left.Click += mi_Click;
            DockMenuItems.Add(_Left);


            _Right = new MenuItem();
            _Right.IsCheckable = true;
            _Right.Header = DescriptionResource.Right;
            _Right.Tag = "Right";
            _Right.Click += mi_Click;
            DockMenuItems.Add(_Right);

            _Top = new MenuItem();
            _Top.IsCheckable = true;
            _Top.Header = DescriptionResource.Top;
            _Top.Tag = "Top";
            _Top.Click += mi_Click;
            DockMenuItems.Add(_Top);

            _Bottom = new MenuItem();
            _Bottom.IsCheckable = true;
            _Bottom.Header = DescriptionResource.Bottom;
            _Bottom.Tag = "Bottom";
            _Bottom.Click += mi_Click;
            DockMenuItems.Add(_Bottom);
            _Location.ItemsSource = DockMenuItems;
            menuItems.Add(_Location);

            ItemsSource = menuItems;
        }

        /// <summary>
        /// Unknown ids fall through the switch, and removing an item already gone does nothing.
        /// Removing "Location" drops the whole submenu, sides included.
        /// </summary>
        public void am_RemoveMenuItem(String CommandId)
        {

            switch (CommandId)
            {
                case "AutoHide":
                    menuItems.Remove(_AutoHide);
                    break;
                case "Float":
                    menuItems.Remove(_Float);
                    break;
                case "Location":
                    menuItems.Remove(_Location);
                    break;
                case "Left":
                    DockMenuItems.Remove(_Left);
                    break;
                case "Top":
                    DockMenuItems.Remove(_Top);
                    break;
                case "Right":
                    DockMenuItems.Remove(_Right);
                    break;
                case "Bottom":
                    DockMenuItems.Remove(_Bottom);
                    break;
            }
        }



        public void am_SetAutoHideState(bool IsChecked)
        {
            _AutoHide.IsChecked = IsChecked;
        }

        /// <summary>
        /// All four sides are visited, so only the matching one ends up checked and _CheckLocation
        /// points to it.
        /// </summary>
        public void am_SetLocation(System.Windows.Controls.Dock Location)
        {

            _SetCheckedLocation(Location, _Left);
            _SetCheckedLocation(Location, _Right);
            _SetCheckedLocation(Location, _Top);
            _SetCheckedLocation(Location, _Bottom);

        }

        private void _SetCheckedLocation(System.Windows.Controls.Dock Location, MenuItem mi)
        {

            // The tags are spelled like the Dock names, e.g. Dock.Bottom.ToString() gives
            // "Bottom", which matches _Bottom's tag.
            if ((String)mi.Tag == Location.ToString())
            {
                mi.IsChecked = true;
                _CheckLocation = mi;
            }
            else
                mi.IsChecked = false;
        }

        // click event
        private void mi_Click(object sender, RoutedEventArgs e)
        {

            // A checkable item toggles itself before Click runs, so clicking the already checked
            // side would uncheck it. It is re-checked, and no event is raised.
            if (_CheckLocation != null)
            {
                if (_CheckLocation.Equals(sender))
                {
                    _CheckLocation.IsChecked = true;
                    return;
                }
                else if (DockMenuItems.Contains(sender as MenuItem))
                    _CheckLocation.IsChecked = false;
            }

            // AutoHide and Float always reach this point; AutoHide's IsChecked already holds its
            // toggled value.
            if (ae_MenuItemClicked != null)
            {
                ae_MenuItemClicked(this, new AB_ContextMenuClickEventArgs(sender as MenuItem));
            }
        }
    }
}
