using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.Converters
{
    /// <summary>
    /// true becomes false and false becomes true, both ways.
    /// </summary>
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool ? !(bool)value : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool ? !(bool)value : value;
        }
    }

    /// <summary>
    /// Shows a DateTimeOffset in the local time zone of the client (as AB_BaseHelperMethods.am_PerformTimeZoneOffset does
    /// for whole entities); the edited value goes back with the local offset.
    /// </summary>
    public class AB_DateTimeOffsetTimeZoneConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTimeOffset)) return value;
            DateTimeOffset dateValue = (DateTimeOffset)value;
            return dateValue.ToOffset(TimeZoneInfo.Local.GetUtcOffset(dateValue.UtcDateTime));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
            {
                DateTime local = (DateTime)value;
                return new DateTimeOffset(local, TimeZoneInfo.Local.GetUtcOffset(local));
            }
            if (value is DateTimeOffset) return value;
            DateTimeOffset parsed;
            return value != null && DateTimeOffset.TryParse(value.ToString(), culture, DateTimeStyles.AssumeLocal, out parsed) ? (object)parsed : null;
        }
    }

    /// <summary>
    /// Multi binding of (resource key, element): the resource of that key as the element finds it.
    /// </summary>
    public class AB_ControlAndStringToResourceMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string key = values.Length > 0 ? values[0] as string : null;
            FrameworkElement element = values.Length > 1 ? values[1] as FrameworkElement : null;
            if (string.IsNullOrWhiteSpace(key)) return null;
            return element != null ? element.TryFindResource(key) : Application.Current == null ? null : Application.Current.TryFindResource(key);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The character casing of a property (AB_CharacterCases) as the CharacterCasing of a text box.
    /// </summary>
    public class AB_CharacterCasesToCharacterCasingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is AB_CharacterCases)) return CharacterCasing.Normal;
            switch ((AB_CharacterCases)value)
            {
                case AB_CharacterCases.Upper: return CharacterCasing.Upper;
                case AB_CharacterCases.Lower: return CharacterCasing.Lower;
                default: return CharacterCasing.Normal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is CharacterCasing)) return AB_CharacterCases.Normal;
            switch ((CharacterCasing)value)
            {
                case CharacterCasing.Upper: return AB_CharacterCases.Upper;
                case CharacterCasing.Lower: return AB_CharacterCases.Lower;
                default: return AB_CharacterCases.Normal;
            }
        }
    }
}

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Shows a numeric zero as blank (setting UseBlankForZeroInGrid); a blank edit goes back as zero.
    /// </summary>
    public class AB_NumericZeroConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            if (AB_BaseHelperMethods.am_IsNumericType(value.GetType()) && System.Convert.ToDecimal(value, culture) == 0m) return string.Empty;
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Type underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            string text = value as string;
            if (text != null && string.IsNullOrWhiteSpace(text) && AB_BaseHelperMethods.am_IsNumericType(underlying))
                return System.Convert.ChangeType(0, underlying, culture);
            if (value != null && AB_BaseHelperMethods.am_IsNumericType(underlying))
            {
                try { return System.Convert.ChangeType(value, underlying, culture); }
                catch (FormatException) { return DependencyProperty.UnsetValue; }
            }
            return value;
        }
    }
}
