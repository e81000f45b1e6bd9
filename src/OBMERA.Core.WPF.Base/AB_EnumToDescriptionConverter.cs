using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Reflection;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Converter for convert in Description
    /// </summary>
    public class AB_EnumToDescriptionConverter : IValueConverter
    {
        /// <summary>
        /// Method Implementation for convert enum value to description of that enum.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Enum enumValue = (Enum)value;

            string v_EnumDescription = AB_EnumHelperMethods.GetEnumDescription(enumValue);
            
            return v_EnumDescription;
        }

        /// <summary>
        /// Implementation of convert back of enum from description.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //get the helper's GetEnumFromString method that takes a description and returns an enum
            MethodInfo v_ConvMethod = typeof(AB_EnumHelperMethods).GetMethod("GetEnumFromString", BindingFlags.Static | BindingFlags.Public);
            object v_RetVal = v_ConvMethod.MakeGenericMethod(targetType)
                .Invoke(null, new object[] { (string)value });
            return v_RetVal;
        }
    }
}
