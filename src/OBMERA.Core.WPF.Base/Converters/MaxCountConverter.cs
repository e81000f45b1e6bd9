/*
 * Shows an item-count limit as text, where any negative or missing count is shown as "All".
 * ConvertBack maps "All", null or unparsable text to -1, so -1 and "All" round-trip.
 */
using System;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base.Converters
{
    public class MaxCountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int? count = value as int?;

            // A null count makes this comparison false, so null also shows "All".
            if (count >= 0)
            {
                return count.ToString();
            }
            else
            {
                return "All";
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value.ToString() == "All")
                return -1;

            int outV = 0;
            // Example: "25" gives 25, and "abc" fails to parse and gives -1.
            if (Int32.TryParse(value.ToString(), out outV))
            {
                return outV;
            }
            else
            {
                return -1;
            }
        }
    }
}
