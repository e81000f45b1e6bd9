/*
 * Converts a detail mode to a Visibility and back for WPF bindings, using three optional
 * properties that each name the mode shown for one Visibility. Convert tests the properties in a
 * fixed order and falls back to DefaultVisibility, which the constructor sets to Visible.
 * ConvertBack turns a Visibility back into the mode configured for it.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base.Converters
{
    public class AB_DetailModeToVisibilityConverter : IValueConverter
    {

        public AB_DetailModeToVisibilityConverter()
        {
            DefaultVisibility = Visibility.Visible;
        }
        public AB_DetailModes? VisibleMode { get; set; }
        public AB_DetailModes? CollapsedMode { get; set; }
        public AB_DetailModes? HiddenMode { get; set; }
        public Visibility DefaultVisibility { get; set; }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding value must be a boxed AB_DetailModes, because a null or any other type
            // makes this cast throw.
            AB_DetailModes itemMode = (AB_DetailModes)value;

            // A mode property left null never equals a real mode, so unset properties never match.
            // If the same mode is set in two properties, the earlier test wins: with VisibleMode
            // and HiddenMode both X, X gives Visible.
            Visibility visibility = (itemMode == VisibleMode) ? Visibility.Visible
                : (itemMode == CollapsedMode) ? Visibility.Collapsed
                : (itemMode == HiddenMode) ? Visibility.Hidden
                : DefaultVisibility;
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility visibility = (Visibility)value;
            // Each of the three steps replaces itemMode only when its own Visibility matches and
            // its mode is set, so at most one applies. A Visibility with no configured mode
            // returns null.
            AB_DetailModes? itemMode = (visibility == Visibility.Visible && VisibleMode != null) ? VisibleMode : null;
            itemMode = (visibility == Visibility.Collapsed && CollapsedMode != null) ? CollapsedMode : itemMode;
            itemMode = (visibility == Visibility.Hidden && HiddenMode != null) ? HiddenMode : itemMode;
            return itemMode;
        }
    }
}
