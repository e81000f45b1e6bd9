/*
 * Base tab item that adds a boolean IsVisible over Visibility and exposes DataContext, Visibility,
 * IsSelected and ToolTip through AB_ITabItem by forwarding to the inherited TabItem members.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TabItem : TabItem, AB_ITabItem
    {
        static AB_TabItem()
        {
            // Lets themes supply a default style keyed by AB_TabItem.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_TabItem),
                new FrameworkPropertyMetadata(typeof(AB_TabItem)));
        }

        public AB_TabItem()
        {
        }

        #region Public Properties

        /// <summary>
        /// Hides the inherited read-only IsVisible when accessed through this type. Visible reads
        /// as true, Hidden and Collapsed read as false, and writing false always collapses the item
        /// rather than hiding it.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.Visibility == Visibility.Visible ? true : false;
            }

            set
            {
                this.Visibility = value == true ? Visibility.Visible : Visibility.Collapsed;
            }
        }


        #endregion



        object AB_ITabItem.DataContext
        {
            get
            {
                return this.DataContext;
            }

            set
            {
                this.DataContext = value;
            }
        }



        Visibility AB_ITabItem.Visibility
        {
            get
            {
                return this.Visibility;
            }

            set
            {
                this.Visibility = value;
            }
        }

        bool AB_ITabItem.IsSelected
        {
            get
            {
                return IsSelected;
            }

            set
            {
                IsSelected = value;
            }
        }

        object AB_ITabItem.ToolTip
        {
            get
            {
                return this.ToolTip;
            }

            set
            {
                this.ToolTip = value;
            }
        }
    }
}
