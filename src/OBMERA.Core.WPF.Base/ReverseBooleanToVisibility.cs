/*
 * Maps true to Collapsed and false to Visible for bindings, and ConvertBack returns true only for
 * Collapsed, so Hidden maps back to false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    public class ReverseBooleanToVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a non-null bool.
            return (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Visibility)value == Visibility.Collapsed;
        }
    }
}
