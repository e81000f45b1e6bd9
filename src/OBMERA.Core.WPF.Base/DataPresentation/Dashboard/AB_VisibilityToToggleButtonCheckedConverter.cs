/*
 * Binds a Visibility to a toggle button's checked state in both directions. Each Visibility used
 * for checked, unchecked and null is configurable, and their defaults are Visible, Collapsed and
 * Collapsed.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
    public class AB_VisibilityToToggleButtonCheckedConverter : IValueConverter
    {
        private Visibility _IsCheckedVisibility = Visibility.Visible;

        public Visibility IsCheckedVisibility
        {
            get { return _IsCheckedVisibility; }
            set { _IsCheckedVisibility = value; }
        }
        private Visibility _IsUncheckedVisibility = Visibility.Collapsed;

        public Visibility IsUncheckedVisibility
        {
            get { return _IsUncheckedVisibility; }
            set { _IsUncheckedVisibility = value; }
        }
        private Visibility _IsNullVisibility = Visibility.Collapsed;

        public Visibility IsNullVisibility
        {
            get { return _IsNullVisibility; }
            set { _IsNullVisibility = value; }
        }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            var val = (value as Visibility?);
            // Only a value equal to IsCheckedVisibility gives true. Any other Visibility, a null
            // or a non-Visibility gives false.
            if (val == IsCheckedVisibility)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-bool value returns IsNullVisibility. With the defaults, Hidden
            // converts to false and then back to Collapsed, so Hidden does not round-trip.
            var val = (value as bool?);
            if(val == true)
            {
                return IsCheckedVisibility;
            }
            else if(val == false)
            {
                return IsUncheckedVisibility;
            }
            else
            {
                return IsNullVisibility;
            }
        }
    }
}
