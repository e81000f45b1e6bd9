using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Converts a DateTime or string to a string, and vice versa, using the ShortDatePattern property.
    /// </summary>
    public class AB_DateTimeToDateStringConverter : IValueConverter
    {
        private object _DoConversion(object value, Type targetType, CultureInfo culture)
        {
            if ((targetType == typeof(DateTime) || targetType == typeof(DateTime?)) && value is string)
            {
                try
                {
                    return DateTime.Parse(value as string, culture);
                }
                catch
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            if (targetType == typeof(string) && value is DateTime)
            {
                return ((DateTime)value).ToString(culture.DateTimeFormat.ShortDatePattern, culture);
            }
            else if ((targetType == typeof(DateTime) || targetType == typeof(DateTime?)) && value is DateTime)
            {
                return value;
            }

            return null; // don't do anything
        }

        /// <summary>
        /// Convert Method
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this._DoConversion(value, targetType, culture);
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return this._DoConversion(value, targetType, culture);
        }
    }
}
