// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.WorkbookSettings (the jxl port, not to be had): the settings a workbook is
// created with; only the locale is set by the callers.
using System.Globalization;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl
{
    public class WorkbookSettings
    {
        private CultureInfo _Locale = CultureInfo.CurrentCulture;

        public void setLocale(CultureInfo locale)
        {
            _Locale = locale;
        }
    }
}
