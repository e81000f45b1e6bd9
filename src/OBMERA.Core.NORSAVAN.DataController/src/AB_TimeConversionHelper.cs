using System;
using System.Diagnostics;

namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// This converter can be used when binding a time to a control
    /// e.g. <see cref="System.Windows.Controls.TextBlock"/>
    /// for display in a different format than what is modeled within
	/// </summary>
	public class AB_TimeConversionHelper
	{
		private string TimeMask;
		private int hourStartPos = 0;
		private int minuteStartPos = 0;
		private int secondsStartPos = 0;
        /// <summary>
        /// Sets the start position of the time component within the format string
        /// </summary>
        /// <param name="Parameter">
        /// The parameter containing the format e.g. HHmmss - if it does not match HHmmss format
        /// then HHmmss will be used anyway
        /// </param>
		private void _SetUpStartPos(object Parameter)
		{
			if (Parameter == null || Parameter is string == false)
				TimeMask = AB_DataPropertyController.ap_SystemTimeFormat;
			else
				TimeMask = Parameter as string;
			hourStartPos = TimeMask.IndexOf("H");
			minuteStartPos = TimeMask.IndexOf("M");
			secondsStartPos = TimeMask.IndexOf("S");
		}
		/// <summary>
        /// Converts a time format HHmmss to an instance of <see cref="System.TimeSpan"/>
		/// </summary>
		/// <param name="value">
        /// The value of the time e.g. 182302
		/// </param>
		/// <param name="targetType">
        /// The target type
		/// </param>
		/// <param name="parameter">
        /// The parameter containing the format e.g. HHmmss - if it does not match HHmmss format
        /// then HHmmss will be used anyway
		/// </param>
		/// <param name="culture">
        /// The culture - not used
		/// </param>
		/// <returns>
        /// An instance of <see cref="System.TimeSpan"/>
		/// </returns>
		/// <remarks>
        /// If the value is shorter than six digits with the format HHMMSS then a leading zero is assumed
        /// e.g. 93000 will be read as 093000
		/// </remarks>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
                if (value == null)
                    return null;
                string sourceValue = value.ToString();
                if (string.IsNullOrEmpty(sourceValue))
                    return null;
                int hour, min, sec;
                DateTime dt;
                if (DateTime.TryParse(sourceValue, out dt))
                {
                    hour = dt.Hour;
                    min = dt.Minute;
                    sec = dt.Second;
                }
                else
                {
                    _SetUpStartPos(parameter);
                    if (sourceValue.Length < 6 && TimeMask == "HHMMSS")
                        sourceValue = "0" + sourceValue;
                    hour = int.Parse(sourceValue.Substring(hourStartPos, 2));
                    min = int.Parse(sourceValue.Substring(minuteStartPos, 2));
                    sec = int.Parse(sourceValue.Substring(secondsStartPos, 2));
                }
                return new TimeSpan(hour, min, sec);
			}
			catch
			{
				if (value == null)
					value = "";
				if (parameter == null)
					parameter = "Null Format Value";
                Debug.WriteLine("AB_TimeConverter Error: Cannot convert from value:" + value.ToString() + " to a TimeSpan with the format of" + parameter.ToString());
                if (targetType == typeof(TimeSpan))
                    return TimeSpan.Zero;
				return null;
			}
		}
		/// <summary>
        /// Converts an instance of TimeSpan to an instance of a string
		/// </summary>
		/// <param name="value">
        /// The instance of <see cref="System.TimeSpan"/> to convert to a string format
		/// </param>
		/// <param name="targetType">
        /// The targeted type
		/// </param>
		/// <param name="parameter">
        /// The parameter containing the format e.g. HHmmss - if it does not match HHmmss format
        /// then HHmmss will be used anyway
		/// </param>
		/// <param name="culture">
        /// The culture - not used
		/// </param>
		/// <returns>
        /// An instance of <see cref="System.String"/>
		/// </returns>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			try
			{
				if (value == null || value is TimeSpan == false)
					return null;
				_SetUpStartPos(parameter);
				TimeSpan source = (TimeSpan)value;
				string h = _PrependZeroIfNeeded(source.Hours.ToString());
				string m = _PrependZeroIfNeeded(source.Minutes.ToString());
				string s = _PrependZeroIfNeeded(source.Seconds.ToString());
				string Result = TimeMask;
				Result = Result.Replace("HH", h);
				Result = Result.Replace("MM", m);
				Result = Result.Replace("SS", s);
				if (targetType == typeof(int) || targetType == typeof(int?))
					return int.Parse(Result);
				return Result;
			}
			catch
			{
				Debug.WriteLine("AB_TimeConverter Error: Cannot convert from TimeSpan value");
                if (targetType == typeof(int))
                    return 0;
				return null;
			}
		}
        private string _PrependZeroIfNeeded(string s)
        {
            if (s.Length < 2)
                s = "0" + s;
            return s;
        }
	}
}
