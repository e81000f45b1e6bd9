/*
 * Converter that negates a boolean in both directions, so true becomes false and false becomes
 * true.
 */
using System;
using System.Windows.Data;

namespace OBMERA.CF.SystemWizardParts
{
    public class InverseBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value,
                              Type targetType,
                              object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Convert accepts only bool or bool? targets and throws InvalidOperationException for
            // others; the value itself is unboxed directly, so it must be a bool.
            if (targetType != typeof(bool) && targetType != typeof(bool?))
            {
                throw new InvalidOperationException("The target must be a boolean");
            }

            return !(bool)value;
        }

        public object ConvertBack(object value,
                                  Type targetType,
                                  object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // ConvertBack negates without checking the target type.
            return !(bool)value;
        }

        #endregion
    }
}
