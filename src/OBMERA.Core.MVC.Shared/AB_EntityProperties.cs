/*
 * Reads and writes properties of business-object entities by name through reflection, converting
 * string input such as posted form values into each property's type. The overload without a name
 * list collects every public property name and hands them to the list overload. That overload
 * skips names the input lacks and calls SetPropertyValue, which converts and assigns.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Web.UI;
using System.Linq.Expressions;


namespace OBMERA.Core.MVC.Shared
{
    public static class AB_EntityProperties
    {
        public static object GetPropertyValue(this AB_BusinessObjectEntityBase entity, string name)
        {
            // The lookup matches only a public property with exactly this name. The CanRead check
            // rejects properties that have only a setter.
            PropertyInfo prop = entity.GetType().GetProperty(name);
            if (!prop.CanRead)
            {

                throw new ArgumentException("Write-only property " + name);

            }

            return prop.GetValue(entity, null);

        }

        /// <summary>
        /// The value is dynamic because the branches below reassign it to different types. Values
        /// that are not strings are assigned without conversion.
        /// </summary>
        public static void SetPropertyValue(this AB_BusinessObjectEntityBase entity, string name, dynamic value)
        {
            PropertyInfo prop = entity.GetType().GetProperty(name);
            if (!prop.CanWrite)
            {
                throw new ArgumentException("Read-only property " + name + " can't be set to " + value);
            }
            if (value.GetType() == typeof(string))
            {
                Type type = prop.PropertyType;
                if (type == typeof(System.Int32) || type == typeof(System.Nullable<System.Int32>))
                {
                    // A blank string gives null for int? and 0 for int, and "42" gives 42. A
                    // non-null Nullable.GetUnderlyingType is what marks the nullable form.
                    value = (string.IsNullOrWhiteSpace(value) ? (Nullable.GetUnderlyingType(type) != null ? null : (object)0) : Convert.ToInt32(value));
                }
                else if (type == typeof(System.Boolean) || type == typeof(System.Nullable<System.Boolean>))
                {
                    //In case this was sent as "false,true"
                    value = Regex.Replace(value, ",.*", "");
                    // Any other text, including "True", stays a string and reaches SetValue
                    // unchanged.
                    if ((value as string).Equals("true") || (value as string).Equals("false")) { value = Convert.ToBoolean(value); }
                }
                else if (type == typeof(Decimal) || type == typeof(Nullable<Decimal>))
                {
                    value = (string.IsNullOrWhiteSpace(value) ? (Nullable.GetUnderlyingType(type) != null ? null : (object)Convert.ToDecimal(0)) : Convert.ToDecimal(value));
                }
                else if (type == typeof(Single) || type == typeof(Nullable<Single>) || type == typeof(Double) || type == typeof(Nullable<Double>))
                {
                    // Single targets use ToSingle so the boxed value matches the property's type.
                    value = (string.IsNullOrWhiteSpace(value) ? (Nullable.GetUnderlyingType(type) != null ? null : (object)0) : ((type == typeof(Single) || type == typeof(Nullable<Single>)) ? (object)Convert.ToSingle(value) : Convert.ToDouble(value)));
                }
                else if (type == typeof(Nullable<DateTime>) || type == typeof(DateTime))
                {
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        // A blank value for a non-nullable DateTime becomes DateTime.MinValue.
                        if (type == typeof(Nullable<DateTime>)) { value = null; } else { value = new DateTime(); }
                    }
                    else if (DateTime.TryParse(value as string, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.AssumeLocal, out DateTime d))
                    {
                        value = d;
                    }
                }
                else if (type == typeof(Nullable<Guid>) || type == typeof(Guid))
                {
                    // Unlike the other branches, any unparsable text, blank included, becomes null
                    // or Guid.Empty.
                    if (Guid.TryParse(value.ToString(), out Guid g)) value = g;
                    else if (type == typeof(Nullable<Guid>)) value = null;
                    else value = new Guid();
                }
                else if (type == typeof(Nullable<Byte>) || type == typeof(Byte))
                {
                    value = (string.IsNullOrWhiteSpace(value) ? (Nullable.GetUnderlyingType(type) != null ? null : (object)Convert.ToByte(0)) : Convert.ToByte(value));
                }
            }
            prop.SetValue(entity, value, null);
        }

        public static void SetProperties(this AB_BusinessObjectEntityBase entity, List<string> propertyNames, NameValueCollection input)
        {
            // keys.Contains uses exact, case-sensitive string equality, not the collection's own
            // key comparison.
            string[] keys = input.AllKeys;
            foreach (string name in propertyNames)
            {
                if (!keys.Contains(name)) { continue; }
                // For a repeated key the indexer joins its values with commas. This produces the
                // "false,true" form handled in the Boolean branch.
                entity.SetPropertyValue(name, input[name]);
            }
        }

        public static void SetProperties(this AB_BusinessObjectEntityBase entity, NameValueCollection input)
        {
            // Read-only properties are included, so a matching input key for one makes
            // SetPropertyValue throw.
            List<string> propertyNames = entity.GetType().GetProperties().Select(p => p.Name).ToList();
            entity.SetProperties(propertyNames, input);
        }

    }
}
