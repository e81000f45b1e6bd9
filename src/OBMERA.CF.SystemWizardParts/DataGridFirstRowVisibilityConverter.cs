/*
 * One-way converter that returns Collapsed for the DataGrid row at index 0 and Visible for every
 * other row, so binding it to a row's Visibility hides the first row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Hide the first row of a DataGrid.
    /// </summary>
    public class DataGridFirstRowVisibilityConverter : IValueConverter
    {
        #region Public Methods

        /// <summary>
        /// Convert method.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The bound value must be the DataGridRow itself; GetIndex gives its position, so
            // index 0 gives Collapsed and index 1 gives Visible.
            if ((value as DataGridRow).GetIndex() == 0)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        /// <summary>
        /// Convert back method.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
