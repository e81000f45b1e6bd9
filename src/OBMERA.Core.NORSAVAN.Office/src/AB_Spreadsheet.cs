/*
 * Creates spreadsheet objects for callers: EPPlus packages for OpenXML workbooks, and Jxl writable
 * workbooks for the older BIFF format, with a locale applied to each BIFF workbook.
 */
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write;
using OfficeOpenXml;
using System.Globalization;
using System.IO;

namespace OBMERA.Core.NORSAVAN.Office
{
    public class AB_Spreadsheet
    {
        // Excel

        public static ExcelPackage am_CreateOpenXmlSpreadsheet(FileInfo fileInfo)
        {
            // The caller owns the returned package and should dispose it.
            return new ExcelPackage(fileInfo);
        }

        public static ExcelPackage am_CreateOpenXmlSpreadsheet(Stream stream)
        {
            return new ExcelPackage(stream);
        }

        public static WritableWorkbook am_CreateBiffSpreadsheet(FileInfo fileInfo, string cultureInfo = "en")
        {
            // The culture name is parsed by CultureInfo, so an unknown name throws before any
            // workbook is created.
            var _workbookSettings = new WorkbookSettings(); _workbookSettings.setLocale(new CultureInfo(cultureInfo));
            return Workbook.createWorkbook(fileInfo, _workbookSettings);
        }

        public static WritableWorkbook am_CreateBiffSpreadsheet(Stream stream, string cultureInfo = "en")
        {
            var _workbookSettings = new WorkbookSettings(); _workbookSettings.setLocale(new CultureInfo(cultureInfo));
            return Workbook.createWorkbook(stream, _workbookSettings);
        }
    }
}
