/*
 * Maps a bound bool to one of two brushes: true gives SecondaryColor, while false or null gives
 * PrimaryColor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MessageBox = System.Windows.MessageBox;

namespace OBMERA.CF.CodeEnhancer
{
    public class BoolToColorConverter : IValueConverter
    {
        // Properties for primary and secondary colors.
        [TypeConverter(typeof(BrushConverter))]
        public Brush PrimaryColor { get; set; }

        /// <summary>
        /// BrushConverter lets XAML set these from color strings.
        /// </summary>
        [TypeConverter(typeof(BrushConverter))]
        public Brush SecondaryColor { get; set; }

        /// <summary>
        /// A value that is neither null nor bool makes the cast throw InvalidCastException.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return PrimaryColor;

            bool isSelected = (bool)value;
            return isSelected ? SecondaryColor : PrimaryColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
