using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
#if !SILVERLIGHT
using System.Windows;
#endif
#if !SILVERLIGHT
#endif
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// EnumToDescriptionTypeConverter - used to convert an enum value to a string by using the
    /// Description attribute from the enum value or returns the default value of the enum. Use this
    /// type converter on properties of controls that display enum values (Usually with collections
    /// of enum value items)
    /// </summary>
    public class AB_EnumToDescriptionTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(Enum));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
            {
                return null;
            }

            if (destinationType != typeof(string))
            {
                throw new ArgumentException("Can only convert to string.", "destinationType");
            }

            Type turutatype = value.GetType().BaseType;

            if (turutatype != null && turutatype != typeof(Enum))
            {
                throw new ArgumentException("Can only convert an instance of enum.", "value");
            }

            Enum en = (Enum)value;
            var rt = AB_EnumHelperMethods.GetEnumDescription(en);
            return rt;
        }
    }

    public class AB_EnumHelperMethods
    {
        /// <summary>
        /// Retrievies the description from the enum's description attribute
        /// </summary>
        /// <param name="enumObj">The enum for which the description is required</param>
        /// <returns>The description value where available, else the enum's default value</returns>
        public static string GetEnumDescription(Enum enumObj)
        {
            FieldInfo fi = enumObj.GetType().GetField(enumObj.ToString());

            if (fi == null)
                return string.Empty;

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(
            typeof(DescriptionAttribute), false);

            return (attributes.Length > 0) ? attributes[0].Description : enumObj.ToString();
        }

        public static T GetEnumFromString<T>(string value)
        {
            Type enumType = typeof(T);

            if (!enumType.IsEnum)
                throw new InvalidOperationException();

            foreach (var field in enumType.GetFields())
            {
                var descAttribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;

                if (descAttribute != null)
                {
                    if (descAttribute.Description == value)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == value)
                        return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException("The value '" + value + "' does not match a valid enum name or description.");
        }
    }
}
