/*
 * Hosts a toggle button, a popup and an AB_FilterSettingsPopup. On load, the column list is bound
 * one-way into the popup. When the popup reports a filter click, this control re-raises it as
 * ae_FilterRecords and unchecks the button. While the pointer is over the button the popup's
 * StaysOpen is true, and leaving the button sets it back to false.
 */
namespace OBMERA.Core.WPF.Base
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Controls.Primitives;

    public partial class AB_FilterSettingsControl : UserControl
    {
        #region ae_FilterRecords
        public event EventHandler ae_FilterRecords;
        #endregion

        #region ap_Columns
        public ObservableCollection<AB_DataContainerColumnEntity> ap_Columns
        {
            get { return (ObservableCollection<AB_DataContainerColumnEntity>)GetValue(ap_ColumnsProperty); }
            set { SetValue(ap_ColumnsProperty, value); }
        }       
        public static readonly DependencyProperty ap_ColumnsProperty = DependencyProperty.Register("ap_Columns",
                                                                        typeof(ObservableCollection<AB_DataContainerColumnEntity>), typeof(AB_FilterSettingsControl), new PropertyMetadata(null));
        #endregion

        public AB_FilterSettingsControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(AB_FilterSettingsControl_Loaded);
            // Subscribed in the constructor, because SettingsControl exists once
            // InitializeComponent has run.
            SettingsControl.ae_FilterClicked += new EventHandler(SettingsControl_ae_FilterClicked);
        }

        private void SettingsControl_ae_FilterClicked(object sender, EventArgs e)
        {
            // The popup's sender is passed on, not this control, so handlers see the popup as the
            // source.
            if (ae_FilterRecords != null) ae_FilterRecords(sender, e);
            FilterSettingsButton.IsChecked = false;
        }
        
        private void AB_FilterSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {            
            // Source is set to this control, so the binding does not depend on DataContext.
            // Replacing ap_Columns here updates the popup but not the reverse. If Loaded fires
            // again, SetBinding replaces the earlier binding.
            System.Windows.Data.Binding colsBinding = new System.Windows.Data.Binding("ap_Columns") { Source = this, Mode = System.Windows.Data.BindingMode.OneWay };
            SettingsControl.SetBinding(AB_FilterSettingsPopup.ap_ColumnsProperty, colsBinding);
        }

        private void FilterSettingsButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // StaysOpen is true only while the pointer is over the toggle button.
            FilterSettingsPopup.StaysOpen = true;        
        }

        private void FilterSettingsButton_MouseLeave(object sender, MouseEventArgs e)
        {
            FilterSettingsPopup.StaysOpen = false;
        }
    }

}
