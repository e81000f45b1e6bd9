using System;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Converts a Nullable{bool} into a Nullable{VerticalAlignment}.
    /// </summary>
    public class AB_BooleanToVerticalAlignmentConverter : IValueConverter
    {
        /// <summary>
        /// The TrueAlignment.
        /// </summary>
        public VerticalAlignment? TrueAlignment { get; set; }

        /// <summary>
        /// The FalseAlignment.
        /// </summary>
        public VerticalAlignment? FalseAlignment { get; set; }

        /// <summary>
        /// The NullAlignment.
        /// </summary>
        public VerticalAlignment? NullAlignment { get; set; }

        /// <summary>
        /// Indicates whether values which are not true or false (e.g. null) should be treated as false.
        /// </summary>
        public bool TreatNullAsFalse { get; set; }

        /// <summary>
        /// The Convert method converts a <code>Nullable{bool}</code> into a <code>Nullable{VerticalAlignment}</code> according
        /// to the parameters provided.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            VerticalAlignment? returnValue;

            Boolean? booleanValue = value as Boolean?;
            if (booleanValue == true)
                returnValue = TrueAlignment;
            else if (booleanValue == false || TreatNullAsFalse)
                returnValue = FalseAlignment;
            else
                returnValue = NullAlignment;

            if (returnValue == null)
                returnValue = VerticalAlignment.Center;

            return returnValue;
        }

        /// <summary>
        /// Method is not implemented, should never be called.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
