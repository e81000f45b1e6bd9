using System;
using System.Windows;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Converter converts value, IsEditable and isVisible(Controls Visibility) to Visibility
    /// </summary>
    public class AB_HasValueIsEditableAndIsVisibleToVisibilityMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Contructor of <code>AB_HasValueIsEditableAndIsVisibleToVisibilityMultiConverter</code> class
        /// </summary>
        public AB_HasValueIsEditableAndIsVisibleToVisibilityMultiConverter()
        {
            TrueVisibility = Visibility.Visible;
            FalseVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Visibility if value is true and isVisible is visible(Controls Visibility)
        /// </summary>
        public Visibility TrueVisibility { get; set; }

        /// <summary>
        /// Visibility is value is false or isVisible is collapsed(Controls Visibility)
        /// </summary>
        public Visibility FalseVisibility { get; set; }

        /// <summary>
        /// Function to do additional validation on the value.
        /// </summary>
        public Func<object, bool> ValueAdditionalValidation { get; set; }

        /// <summary>
        /// Converter to convert value, IsEditable and isVisible to visibility
        /// </summary>
        /// <param name="values">values passed at runtime</param>
        /// <param name="targetType">target type of the binding</param>
        /// <param name="parameter">parameter passed in StringFormat of Binding</param>
        /// <param name="culture">System Culture</param>
        /// <returns>Visibility according to value</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null) return FalseVisibility;

            //Get values
            object v_Value = null;
            Boolean? v_IsEditable = null;
            Visibility? v_IsVisible = null;
            if (values.Length > 0 && values[0] != DependencyProperty.UnsetValue) v_Value = values[0];
            if (values.Length > 1 && values[1] != DependencyProperty.UnsetValue) v_IsEditable = values[1] as Boolean?;
            if (values.Length > 2 && values[2] != DependencyProperty.UnsetValue) v_IsVisible = values[2] as Visibility?;

            bool v_HasValue = false;
            if (v_Value != null && v_IsVisible == Visibility.Visible && v_IsEditable != true)
                v_HasValue = true;

            var v_AdditionalValidationOK = ValueAdditionalValidation != null ? ValueAdditionalValidation.Invoke(v_Value) : true;
            return (v_HasValue && v_AdditionalValidationOK) ? TrueVisibility : FalseVisibility;
        }

        /// <summary>
        /// Method is not implemented, should never be called.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
