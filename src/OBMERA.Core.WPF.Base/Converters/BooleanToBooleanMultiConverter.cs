/*
 * Folds several bound booleans into one with AND or OR, chosen by ComparisonType, for use as a
 * multi-binding result. Convert starts from the first value and combines each further value into a
 * running total.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base.Converters
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class BooleanToBooleanMultiConverter : IMultiValueConverter
    {
        public BooleanComparisonType? ComparisonType { get; set; }
        /// <summary>
        /// A null ComparisonType reaches the default branch, so OR is used unless AND is set.
        /// </summary>
        private Func<bool?, bool?, bool?> compareApplicationFunc
        {
            get
            {
                switch (ComparisonType)
                {
                    case BooleanComparisonType.AND:
                        return dynamicO_and;
                    case BooleanComparisonType.OR:
                    default:
                        return dynamicO_or;
                }
            }
        }

        /// <summary>
        /// A null operand counts as false in both functions, and neither function ever returns
        /// null.
        /// </summary>
        private Func<bool?, bool?, bool?> dynamicO_and = (next, total) =>
        {
            return total == true && next == true;
        };
        private Func<bool?, bool?, bool?> dynamicO_or = (next, total) =>
        {
            return total == true || next == true;
        };

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // An empty array, or a first value that is not a bool, starts the total as null. A
            // single value is returned unchanged, even when it is null.
            bool? compared = values.FirstOrDefault() as bool?;
            foreach (object val in values.Skip(1))
            {
                // The new value comes first and the running total second. Example with AND on
                // {true, null, true}: true, then false, then false. With OR the result is true.
                compared = compareApplicationFunc(val as bool?, compared);
            }
            return compared;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        public enum BooleanComparisonType
        {
            AND,
            OR
        }
    }
}
