/*
 * A tab control whose items come from its own ap_TabItems collection of AB_ITabItem. The
 * constructor binds ItemsSource to that property, so adding, inserting or removing through the am_
 * methods, or assigning a new collection, updates the displayed tabs. Each time the base control
 * reports a selection change, wrapper properties raise PropertyChanged, followed by
 * ae_SelectionChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Children declared in XAML inside the control are added to ap_TabItems, so each one must be
    /// an AB_ITabItem.
    /// </summary>
    [System.Windows.Markup.ContentProperty("ap_TabItems")]
    public class AB_TabControl : TabControl, AB_ITabHost, System.ComponentModel.INotifyPropertyChanged
    {
        #region Static Constructor

        /// <summary>
        /// Initializes static members of the <see cref="AB_TabControl"/> class.
        /// </summary>
        static AB_TabControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_TabControl),
                new FrameworkPropertyMetadata(typeof(AB_TabControl)));
        }

        #endregion Static Constructor

        #region Public Constructors

        public AB_TabControl()
        {
            ap_TabItems = new ObservableCollection<AB_ITabItem>();
            // Binding to the property, rather than setting ItemsSource once, means that a
            // replacement collection assigned to ap_TabItems is picked up automatically.
            Binding bindingToTabItemSource = new Binding("ap_TabItems");
            bindingToTabItemSource.Source = this;
            bindingToTabItemSource.Mode = BindingMode.TwoWay;
            bindingToTabItemSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            SetBinding(AB_TabControl.ItemsSourceProperty, bindingToTabItemSource);
        }

        #endregion Public Constructors

        #region Public methods

        public void am_AddTabItem(AB_ITabItem tabToAdd)
        {
            ap_TabItems.Add(tabToAdd);
        }

        public void am_InsertTabItem(int index, AB_ITabItem tabToInsert)
        {
            // Follows ObservableCollection rules: an index below zero or above Count throws
            // ArgumentOutOfRangeException.
            ap_TabItems.Insert(index, tabToInsert);
        }

        public void am_RefreshDataContext()
        {
            // Setting null and then the old value causes two real changes, so bindings that depend
            // on DataContext are re-evaluated even though the final value is the same object.
            object datacontext = DataContext;
            DataContext = null;
            DataContext = datacontext;
        }

        public void am_RemoveTabItem(AB_ITabItem tabToRemove)
        {
            // Removing a tab that is not in the collection does nothing.
            ap_TabItems.Remove(tabToRemove);
        }

        #endregion Public methods

        #region Public properties

        public ObservableCollection<AB_ITabItem> ap_TabItems
        {
            get { return (ObservableCollection<AB_ITabItem>)GetValue(ap_TabItemsProperty); }
            set { SetValue(ap_TabItemsProperty, value); }
        }

        public static readonly DependencyProperty ap_TabItemsProperty =
            DependencyProperty.Register("ap_TabItems", typeof(ObservableCollection<AB_ITabItem>),
                typeof(AB_TabControl), new PropertyMetadata(null));

        #endregion Public properties

        public void am_Focus()
        {
            Focus();
        }

        public int ap_SelectedIndex
        {
            get
            {
                return base.SelectedIndex;
            }

            set
            {
                base.SelectedIndex = value;
            }
        }

        public AB_ITabItem ap_SelectedItem
        {
            get
            {
                // Returns null when nothing is selected or when the selected item is not an
                // AB_ITabItem.
                return base.SelectedItem as AB_ITabItem;
            }

            set
            {
                base.SelectedItem = value;
            }
        }



        public event System.Windows.Controls.SelectionChangedEventHandler ae_SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // TabControl itself raises no PropertyChanged for these wrapper properties, so they
            // are announced here after the base handling, and then ae_SelectionChanged is raised.
            base.OnSelectionChanged(e);
            am_FirePropertyChanged("ap_SelectedItem");
            am_FirePropertyChanged("ap_SelectedIndex");
            FireSelectionChanged(e);
        }

        protected void FireSelectionChanged(SelectionChangedEventArgs e)
        {
            if (ae_SelectionChanged != null)
            {
                ae_SelectionChanged(this, e);
            }
        }

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void am_FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged




        object AB_ITabHost.DataContext
        {
            get
            {
                return DataContext;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
