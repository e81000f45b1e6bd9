/*
 * Shows values as short date strings and turns input back into dates, using an AB_DateConverter in
 * both directions. Convert gives null when the value does not yield a DateTime. On any exception,
 * both methods rethrow a wrapped exception only while a debugger is attached, and otherwise return
 * null.
 */
namespace OBMERA.Core.WPF.Base
{
  
  using System;
  using System.Windows.Data;

	public class AB_LocalizedDateDisplayStringConverter : IValueConverter
	{
		/// <summary>
		/// A single instance is reused for every conversion.
		/// </summary>
		private AB_DateConverter dc = new AB_DateConverter();
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{

				DateTime? dateTime = dc.Convert(value, targetType, parameter, culture) as DateTime?;

				if (dateTime.HasValue)
				{
					// ToShortDateString formats with the current thread's culture, not the culture
					// argument.
					return dateTime.Value.ToShortDateString();
				}
				else
				{
					return null;
				}
			}
			catch (Exception ex)
			{

				if (System.Diagnostics.Debugger.IsAttached) throw new Exception("Could not convert back in " + GetType().FullName, ex);
        return null;

      }
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				if (value is DateTime)
				{
					return dc.ConvertBack(value, targetType, parameter, culture);
				}
				else if (value is string)
				{
					// A string is first test-converted. Only if it yields a date is the original
					// string passed to ConvertBack; otherwise the null result is returned.
					DateTime? dt = dc.Convert(value, targetType, parameter, culture) as DateTime?;
					if (dt.HasValue)
					{
						return dc.ConvertBack(value, targetType, parameter, culture);
					}
					else
					{
						return dt;
					}
				}
				else
				{
					return null;
				}


			}
			catch (Exception ex)
			{

				if (System.Diagnostics.Debugger.IsAttached) throw new Exception("Could not convert back in " + GetType().FullName, ex);
        return null;
      }
		}
	}


}
