/*
 * Combines bound booleans and Visibility values into one Visibility, using AND or OR chosen by
 * ComparisonType. A Visibility counts as true only when it is Visible. A value of any other type
 * stops the combination, and FallbackVisibility is returned instead.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
    public class AB_BooleanAndVisibilityToVisibilityMultiConverter : IMultiValueConverter
    {
        public Visibility? FallbackVisibility { get; set; }
        /// <summary>
        /// A null ComparisonType falls through to OR.
        /// </summary>
        public BooleanAndVisibilityComparisonType? ComparisonType { get; set; }
        private Func<bool?, bool?, bool?> compareApplicationFunc
        {
            get
            {
                switch(ComparisonType)
                {
                    case BooleanAndVisibilityComparisonType.AND:
                        return dynamicO_and;
                    case BooleanAndVisibilityComparisonType.OR:
                    default:
                        return dynamicO_or;
                }
            }
        }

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
            // An empty values array leaves this null, so the fallback is returned.
            bool? compared = null;
            foreach (var item in values)
            {
                bool? process = null;
                // A boxed bool matches the test for bool?. A null item matches neither type test
                // and goes to the fallback branch.
                if (item is bool?)
                    process = item as bool?;
                else if (item is Visibility?)
                    process = (item as Visibility?) == Visibility.Visible;
                else
                {
                    // This covers values such as DependencyProperty.UnsetValue while a binding is
                    // still unresolved. Clearing the total makes the whole result use the
                    // fallback.
                    compared = null;
                    break;
                }
                // The total is null only before the first item, because both combine functions
                // return true or false. process is non-null here, so .Value does not throw.
                if (compared == null)
                {
                    compared = process.Value;
                }
                else if (compared != null)
                {
                    compared = compareApplicationFunc(process, compared);
                }
            }
            // Example with AND on {true, Visible, Hidden}: true, true, then false, giving
            // Collapsed. With OR the result is Visible.
            if (compared == true)
                return Visibility.Visible;
            else if (compared == false)
                return Visibility.Collapsed;
            else
                return FallbackVisibility ?? Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        public enum BooleanAndVisibilityComparisonType
        {
            AND,
            OR
        }
    }
}
