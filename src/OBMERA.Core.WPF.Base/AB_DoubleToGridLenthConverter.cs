/*
 * Converts between a double and a WPF GridLength for bindings. Convert wraps the number as a
 * pixel-sized length, and ConvertBack returns only the numeric Value, so the unit type is dropped.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Globalization;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DoubleToGridLenthConverter :
  System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType,
          object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs a boxed double; an int, a string or null throws here.
            System.Windows.GridLength retval =
              new GridLength((double)value);
            return retval;
        }

        public object ConvertBack(object value, System.Type targetType,
          object parameter, System.Globalization.CultureInfo culture)
        {
            return ((GridLength)value).Value;
        }
    }
}
