/*
 * Formats an integer binding value as a zero-padded string, with the pad width taken from the
 * converter parameter, and passes edited values back unchanged.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    public class ZeroPadInteger : IValueConverter
    {
        #region Utilities

        private static string _PadZero(string value, int length)
        {
            // The width counts the minus sign, so "-5" padded to 3 becomes "-05" and "7" padded to
            // 2 becomes "07". Strings already at or over the width are returned as is.
            if (value.Length >= length) return value;
            StringBuilder valueBuilder = new StringBuilder();
            bool negative = value.Length > 0 && value[0] == '-';
            if (negative) valueBuilder.Append("-");
            int padLength = length - value.Length;
            for (int i = 0; i < padLength; i++)
                valueBuilder.Append("0");

            valueBuilder.Append(negative ? value.Substring(1) : value);
            return valueBuilder.ToString();
        }

        #endregion

        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return string.Empty;
            int val;
            // Null or non-integer input shows as an empty string instead of failing.
            if (!int.TryParse(value.ToString(), out val)) return string.Empty;
            int zeroPadLength;
            // A missing or non-numeric parameter falls back to a width of 2.
            if (parameter == null || !int.TryParse(parameter.ToString(), out zeroPadLength)) zeroPadLength = 2;
            return _PadZero(value.ToString(), zeroPadLength);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        #endregion
    }
}
