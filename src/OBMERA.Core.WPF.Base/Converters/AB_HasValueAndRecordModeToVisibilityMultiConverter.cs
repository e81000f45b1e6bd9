/*
 * Produces a Visibility from a bound value and a record mode, giving TrueVisibility only when the
 * value is present and the mode is allowed. The allowed modes come from the binding's
 * ConverterParameter, and an optional predicate can reject the value further.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.Converters
{
    public class AB_HasValueAndRecordModeToVisibilityMultiConverter : IMultiValueConverter
    {
        public AB_HasValueAndRecordModeToVisibilityMultiConverter()
        {
            FalseVisibility = Visibility.Collapsed;
            TrueVisibility = Visibility.Visible;
        }
        public Visibility TrueVisibility { get; set; }
        public Visibility FalseVisibility { get; set; }
        public Func<object, bool> ValueAdditionalValidation { get; set; }
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // With fewer than two bound values there is nothing to test, so the result is
            // FalseVisibility.
            if (values.Length >= 2)
            {
                object value = values.Length > 0 ? values[0] : null;
                // The as-cast yields null when the second value is not an AB_RecordMode, and that
                // makes the result FalseVisibility.
                var dmc = values.Length > 1 ? values[1] as AB_RecordMode? : null;
                var accessors = parameter as IEnumerable<AB_RecordMode>;
                // A null or empty mode list allows every mode. A null ValueAdditionalValidation
                // gives null, and null != false is true, so the value passes. Example: value "x",
                // mode M, parameter null and no validator gives TrueVisibility.
                return (dmc != null) && ((accessors == null || !accessors.Any() || accessors.Contains(dmc.Value)) && value != null && ValueAdditionalValidation?.Invoke(value) != false) ? TrueVisibility : FalseVisibility;
            }
            return FalseVisibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
