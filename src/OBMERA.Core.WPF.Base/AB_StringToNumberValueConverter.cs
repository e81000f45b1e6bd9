/*
 * Converts numbers to display strings for WPF bindings and parses edited strings back into numeric
 * source types. Convert serves only string or object targets. It can blank out zero values and
 * apply a format string passed as the converter parameter. ConvertBack first checks whether the
 * target is a Nullable type. Nullable targets map blank input to null (or to zero, depending on a
 * lazily read global setting) and map parse failures to null. Plain numeric targets map blank
 * input to zero and failures to DependencyProperty.UnsetValue.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Converts a string value to number.
	/// </summary>
	public class AB_StringToNumberValueConverter : IValueConverter
	{
		#region Instance Declaration

		/// <summary>
		/// Set only by the one-argument constructor; when true, Convert renders zero values as an
		/// empty string.
		/// </summary>
		private bool _UseBlankForZero;

		/// <summary>
		/// Null means not yet decided; the property getter fills it from the global setting on
		/// first read.
		/// </summary>
		private bool? _UseZeroForNullOnConvertBack;

		public NumberStyles? ap_AllowNumberStyles { get; set; }


		public bool ap_UseZeroForNullOnConvertBack
		{
			// Reads the global setting only on the first get and caches it, so later changes to
			// that setting do not reach this instance; an explicit set beforehand overrides it
			// entirely.
			get
			{
				if (_UseZeroForNullOnConvertBack == null)
				{
					_UseZeroForNullOnConvertBack = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UseZeroForNullForStringToNumericConverter;
				}
				return _UseZeroForNullOnConvertBack.Value;
				
			}
			set
			{
				_UseZeroForNullOnConvertBack = value;
			}
		}

		#endregion Instance Declaration
		
		public AB_StringToNumberValueConverter()
            : base()
        {
        }

        public AB_StringToNumberValueConverter(bool useBlankForZero)
            : base()
        {
            _UseBlankForZero = useBlankForZero;
        }
		#region IValueConverter 

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            if (targetType == typeof(String) || targetType == typeof(object))
            {
                if (value == null)
                {
                    return null;
                }
                else
                {
                    if (_UseBlankForZero)
                    {
                        double num;
                        // The TryParse result is ignored, so a value whose text does not parse
                        // leaves num at 0 and is also shown as blank.
                        double.TryParse(value.ToString(), out num);
                        if (num == 0) return "";
                    }
                    // Without a format parameter the value's own ToString is used; with one, each
                    // listed numeric type applies it, e.g. 3.5 with "F2" gives "3.50" under a
                    // culture that uses a period.
                    if (String.IsNullOrEmpty(parameter as String))
                    {
		                string strValue = value.ToString();
		                return strValue;
                    }
                    else if (value is double)
                    {
                        return ((double)value).ToString(parameter as String);
                    }
                    else if (value is float)
                    {
                        return ((float)value).ToString(parameter as String);
                    }
                    else if (value is decimal)
                    {
                        return ((decimal)value).ToString(parameter as String);
                    }
                    else if (value is int)
                    {
                        return ((int)value).ToString(parameter  as String);
                    }
                    else if (value is long )
                    {
                        return ((long)value).ToString(parameter as String);
                    }
					else 
						return value.ToString();
                }
            }
            // Targets other than string or object get null.
            return null;
        }

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value already of the target type passes through untouched.
            if (value != null && value.GetType() == targetType) return value;
			else if (targetType.Name.Contains("Nullable"))
			{
				// Nullable targets are detected by type name, which is Nullable`1 for every
				// nullable value type.
				try
				{
					if (value == null)
					{
						if (ap_UseZeroForNullOnConvertBack)
						{
							// For example, with the setting on and an int? target, null becomes a
							// boxed int 0.
							return System.Convert.ChangeType(0, Nullable.GetUnderlyingType(targetType));
						}
						return null;
					}

					if (!(value is String)) value = value.ToString();
					// A lone backspace character is treated as empty input, so it clears the value
					// to null.
					if ((value as String) == "\u0008")
						value = "";
					if (String.IsNullOrWhiteSpace(value as String))
						return null;

					if (targetType == typeof(double?)) return double.Parse(value as String);
					if (targetType == typeof(float?)) return float.Parse(value as String);
					if (targetType == typeof(long?)) return long.Parse(value as String);
					if (targetType == typeof(byte?)) return byte.Parse(value as String);
					if (targetType == typeof(sbyte?)) return sbyte.Parse(value as String);
					if (targetType == typeof(short?)) return short.Parse(value as String);
					if (targetType == typeof(ushort?)) return ushort.Parse(value as String);
					if (targetType == typeof(ulong?)) return ulong.Parse(value as String);
					if (targetType == typeof(uint?)) return uint.Parse(value as String);


					// Only int and decimal look at the parameter: when one is given they parse
					// with NumberStyles.Any, which accepts signs, thousands separators, currency
					// symbols and parentheses; the types above always use default parsing.
					if (String.IsNullOrEmpty(parameter as String))
					{
						if (targetType == typeof(int?)) return int.Parse(value as String);
						if (targetType == typeof(decimal?)) {
							decimal dec = decimal.Parse(value as String);
						    return dec;
						}
						// Any other nullable target reaching here gets a boxed int 0.
						return 0;
					}

					if (targetType == typeof(int?))
					{
						return int.Parse(value as String, NumberStyles.Any);
					}
					if (targetType == typeof(decimal?))
					{
						return decimal.Parse(value as String, NumberStyles.Any);
					}
					return 0;
				}
				catch
				{
					// Any parse failure, such as "12a" or a value too large for the type, yields
					// null.
					return null;
				}

			}
            else
            {
                try
                {
                    // Null, empty or non-string input all give zero of the target type; e.g. a
                    // boxed int 5 bound to a double target is not a string and becomes 0.0.
                    if (String.IsNullOrEmpty(value as String)) return System.Convert.ChangeType(0, targetType);
                    if (targetType == typeof(double)) return double.Parse(value as String);
                    if (targetType == typeof(float)) return float.Parse(value as String);
                    if (targetType == typeof(long)) return long.Parse(value as String);
                    if (targetType == typeof(byte)) return byte.Parse(value as String);
                    if (targetType == typeof(sbyte)) return sbyte.Parse(value as String);
                    if (targetType == typeof(short)) return short.Parse(value as String);
                    if (targetType == typeof(ushort)) return ushort.Parse(value as String);
                    if (targetType == typeof(ulong)) return ulong.Parse(value as String);
                    if (targetType == typeof(uint)) return uint.Parse(value as String);

                    if (String.IsNullOrEmpty(parameter as String))
                    {
                        if (targetType == typeof(int)) return int.Parse(value as String);
                        if (targetType == typeof(decimal)) {
                            decimal dec = decimal.Parse(value as String);
                            return dec;
						}
                        return 0;
                    }

                    if (targetType == typeof(int))
                    {
                        return int.Parse(value as String, NumberStyles.Any);
                    }
                    if (targetType == typeof(decimal))
                    {
                        return decimal.Parse(value as String, NumberStyles.Any);
                    }
                    return 0;
                }
                catch
                {
                    // Failures return UnsetValue, which the binding engine treats as no converted
                    // value instead of a number to write back.
                    return DependencyProperty.UnsetValue;
                }
            }
        }
		#endregion IValueConverter 
	}
}
