/*
 * Turns a bool into a WPF Visibility for bindings and back: true shows the element and false
 * collapses it. The derived converter inverts both directions by flipping the base result.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.ImportExportUtility.BP
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast directly, so null or a non-bool input throws; Hidden is never
            // produced.
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden converts back to false, the same as Collapsed.
            return (Visibility)value == Visibility.Visible;
        }
    }

    public class OppositeBoolToVisibilityConverter : BoolToVisibilityConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Visibility)base.Convert(value, targetType, parameter, culture) == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)base.ConvertBack(value, targetType, parameter, culture);
        }
    }
}
