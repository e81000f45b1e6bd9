/*
 * Value converter that turns a count of zero into null so nothing is shown instead of 0; other
 * ints pass through, non-int values become null, and converting back is not supported.
 */
using System;
using System.Windows.Data;
namespace OBMERA.CF.SystemWizardParts
{
    public class CountToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var count = value as int?;
            if (count == 0)
            {
                return null;
            }
            return count;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
