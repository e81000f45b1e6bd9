using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Multiplies all bound values together, for instance to scale a dimension by a factor.
    /// </summary>
    public class MultiplyConverter : IMultiValueConverter
    {
        /// <summary>
        /// IMultiValueConverter interface implementation. Multiplies the non-null values together.
        /// </summary>
        /// <param name="values">Values to be multiplied together.</param>
        /// <param name="targetType">The type of binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>The product of the values, or 1 if they cannot be multiplied.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                double doubleValue = 1;
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] is IConvertible)
                        doubleValue *= System.Convert.ToDouble(values[i], culture);
                }
                return doubleValue;
            }
            catch
            {
                return 1d;
            }
        }

        /// <summary>
        /// IMultiValueConverter interface implementation. This operation is not implemented.
        /// </summary>
        /// <param name="value">The target data being passed to convert.</param>
        /// <param name="targetTypes">The array of types to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("Not implemented");
        }
    }
}
