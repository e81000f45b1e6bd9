// Stand-in for the display formats of OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write (the jxl port, not to be had): an Excel
// number or date format string.
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Biff;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write
{
    public class NumberFormat : DisplayFormat
    {
        public sealed class NonValidatingFormat { internal NonValidatingFormat() { } }
        public static readonly NonValidatingFormat COMPLEX_FORMAT = new NonValidatingFormat();

        private readonly string _Format;
        public NumberFormat(string format) { _Format = format; }
        public NumberFormat(string format, NonValidatingFormat dummy) { _Format = format; }
        public string getFormatString() { return _Format; }
    }

    public class DateFormat : NumberFormat
    {
        public DateFormat(string format) : base(format) { }
    }

    public static class NumberFormats
    {
        public static readonly DisplayFormat DEFAULT = new NumberFormat("General");
        public static readonly DisplayFormat INTEGER = new NumberFormat("0");
        public static readonly DisplayFormat FLOAT = new NumberFormat("0.00");
        public static readonly DisplayFormat TEXT = new NumberFormat("@");
    }

    public static class DateFormats
    {
        public static readonly DisplayFormat DEFAULT = new DateFormat("m/d/yy");
    }
}
