using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;


namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// <code>AB_InputControlBackgroundConverter</code> class, implements IMultiValueConverter. Converts
    /// the cell background, read-only state and error state into the background of an input control.
    /// </summary>
    public class AB_InputControlBackgroundConverter : IMultiValueConverter
    {
        /// <summary>
        /// Constructor of <code>AB_InputControlBackgroundConverter</code>
        /// </summary>
        public AB_InputControlBackgroundConverter() : this(SystemColors.WindowBrush, Brushes.Transparent, null)
        {
        }

        /// <summary>
        /// DefaultBackgroundBrush used for non error / readonly mode
        /// </summary>
        public Brush ap_DefaultBackgroundBrush { get; set; }

        /// <summary>
        /// DefaultReadOnlyBrush used for read-only row
        /// </summary>
        public Brush ap_DefaultReadOnlyBrush { get; set; }

        /// <summary>
        /// DefaultErrorBrush used for the rows with error's
        /// </summary>
        public Brush ap_DefaultErrorBrush { get; set; }

        /// <summary>
        /// Constructor of <code>AB_InputControlBackgroundConverter</code> with all params to initialize 
        /// </summary>
        /// <param name="DefaultBackgroundBrush">Default background for rows</param>
        /// <param name="DefaultReadOnlyBrush">Default read only background</param>
        /// <param name="DefaultErrorBrush">Default error brush</param>
        public AB_InputControlBackgroundConverter(Brush DefaultBackgroundBrush, Brush DefaultReadOnlyBrush, Brush DefaultErrorBrush = null)
        {
            this.ap_DefaultBackgroundBrush = DefaultBackgroundBrush ?? SystemColors.WindowBrush;
            this.ap_DefaultReadOnlyBrush = DefaultReadOnlyBrush ?? Brushes.Transparent;
            this.ap_DefaultErrorBrush = DefaultErrorBrush ?? Brushes.Red;
        }

        /// <summary>
        /// Convert override for convert values to back ground according to values.
        /// </summary>
        /// <param name="values">values[0] for <code>Brush</code>, values[1] for <code>bool</code> isReadOnly, values[2] for error</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="parameter">parameter of the binding</param>
        /// <param name="culture">Culture of the data</param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Brush v_RetVal;
            Brush v_CellBackBrush = values[0] as Brush; // Backgound of the row/cell
            bool v_ReadOnly = values[1] is bool && (bool)values[1]; // Whether the row/column is readonly

            if (values.Length > 2)
            {
                Boolean? v_IsError = values[2] as Boolean?; // Error is fetched
                if (v_IsError?.Equals(true) == true)
                {
                    return this.ap_DefaultErrorBrush;
                }
            }

            if (!v_ReadOnly)
            {
                v_RetVal = v_CellBackBrush ?? this.ap_DefaultBackgroundBrush; // Editable
            }
            else
            {
                v_RetVal = v_CellBackBrush ?? this.ap_DefaultReadOnlyBrush; // Read Only
            }
            return v_RetVal;
        }

        /// <summary>
        /// Method is not implemented, should never be called.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
