/*
 * Converts between entity values and numeric database encodings: dates stored as eight-digit
 * yyyyMMdd decimals and times stored as six-digit hhmmss decimals. AB_DataMapsDictionary installs
 * these as a field's from-DB and to-DB delegates when a DateTime or Time entity field maps to a
 * Decimal column and no custom converter was supplied. Each takes and returns object so it fits
 * Func<object, object>.
 */
using System;
using System.Globalization;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_DataMapsConverters
    {
        public static object ConvertFromDecimal8ToDateTime(object decimalObject)
        {
            // A boxed int would fail the decimal? cast below and be treated as empty, so it is
            // widened first. Other types, such as long or string, still return null.
            if (decimalObject is int)
            {
                decimalObject = Convert.ToDecimal(decimalObject);
            }
            if (decimalObject as decimal? == null || decimalObject as decimal? == 0)
            {
                return null;
            }

            // The zero-padded format restores leading zeros. TryParseExact then rejects anything
            // that is not a valid calendar date, including values wider than eight digits or
            // negative ones, and null is returned instead of an exception.
            string stringVersion = ((decimal)decimalObject).ToString("00000000");

            DateTime parsedDate;
            if (DateTime.TryParseExact(stringVersion, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
            {
                return parsedDate;
            }
            else
            {
                return null;
            }
        }

        public static object ConvertFromDateTimeToDecimal8(object dateObject)
        {
            DateTime? dateAsDateTime = dateObject as DateTime?;

            if (dateAsDateTime == null)
            {
                return null;
            }

            string convertedString = dateAsDateTime.Value.Year.ToString().PadLeft(4, '0') + dateAsDateTime.Value.Month.ToString().PadLeft(2, '0') + dateAsDateTime.Value.Day.ToString().PadLeft(2, '0');

            return Convert.ToDecimal(convertedString);
        }

        public static object ConvertFromDecimal6ToTimeSpan(object decimalObject)
        {
            if (decimalObject is int)
            {
                decimalObject = Convert.ToDecimal(decimalObject);
            }

            if (decimalObject as decimal? == null || decimalObject as decimal? == 0)
            {
                return null;
            }

            // For example, 93005 becomes "093005" and parses to 9 h 30 min 5 s. Hours above 23, as
            // in 250000, fail the parse and return null, and zero was already returned as null
            // above.
            string stringVersion = ((decimal)decimalObject).ToString("000000");

            TimeSpan parsedDate;
            if (TimeSpan.TryParseExact(stringVersion, "hhmmss", CultureInfo.InvariantCulture, TimeSpanStyles.None, out parsedDate))
            {
                return parsedDate;
            }
            else
            {
                return null;
            }
        }

        public static object ConvertFromTimeSpanToDecimal6(object timeSpanObject)
        {
            TimeSpan? timeSpanAsTimeSpan = timeSpanObject as TimeSpan?;

            if (timeSpanAsTimeSpan == null)
            {
                return null;
            }
            // Days are not included; only the hours component is written. For example, 9 h 30 min
            // 5 s gives "093005", which converts to 93005.
            string convertedString = timeSpanAsTimeSpan.Value.Hours.ToString().PadLeft(2, '0') + timeSpanAsTimeSpan.Value.Minutes.ToString().PadLeft(2, '0') + timeSpanAsTimeSpan.Value.Seconds.ToString().PadLeft(2, '0');
            return Convert.ToDecimal(convertedString);
        }
    }
}
