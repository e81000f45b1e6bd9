/*
 * Two value converters turn booleans into Visibility for bindings, always choosing between Visible
 * and Collapsed and never Hidden. The first casts straight to bool and only converts forward. The
 * second accepts bool or nullable bool, can invert the result through a string parameter, and also
 * converts back.
 */
#region

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;

#endregion

namespace OBMERA.Core.WPF.Base {
    #region Bool to Visibility Converter

    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // This is a direct cast, so a value that is not a bool, such as null, throws instead
            // of mapping to a visibility.
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }

    #endregion

    #region Inverted Boolean To Visibility Converter

    /// <summary>
    ///     Converter which transforms a boolean to a visibility enumeration as specified through parameters.
    /// </summary>
    public class BooleanToVisibilityConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var isVisible = false;
            // Any other value, including null, leaves isVisible false, so it yields Collapsed
            // unless inverted.
            if (value is bool)
                isVisible = (bool)value;
            else if (value is bool?)
                isVisible = ((bool?)value).GetValueOrDefault();

            // The parameter must be the text "True" or "False", in any letter case. "True" inverts
            // the result: value true with parameter "True" gives Collapsed. Any other text makes
            // bool.Parse throw.
            if (parameter != null)
                if (bool.Parse((string)parameter))
                    isVisible = !isVisible;

            return isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        ///     Converts a converted value back.
        /// </summary>
        /// <param name="value">The converted value.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Returns the value that has been converted back, may return null if there is no meaningful value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only Visible maps back to true; Collapsed, Hidden or a non-Visibility value give
            // false. The same parameter inversion as Convert is applied, so a round trip returns
            // the original bool.
            var convertBack = value is Visibility && (Visibility)value == Visibility.Visible;

            if (parameter != null)
                if (bool.Parse(parameter.ToString()))
                    convertBack = !convertBack;

            return convertBack;
        }
    }

    #endregion

}
