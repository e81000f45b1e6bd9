using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.OfficeInterop
{
    /// <summary>
    /// A grid to export: its columns (binding path of the row property -> column header), its rows, the sheet caption and
    /// where to save the workbook.
    /// </summary>
    public class AB_ExcelData
    {
        public AB_ExcelData(Dictionary<string, string> srcDataInfo, IList srcData)
        {
            ap_DataInfo = srcDataInfo;
            ap_Data = srcData;
        }

        public Dictionary<string, string> ap_DataInfo { get; set; }
        public IList ap_Data { get; set; }
        public string ap_Caption { get; set; }
        public string ap_FileName { get; set; }
        public string ap_SaveLocation { get; set; }
        public bool ap_AppendTimestampToFileName { get; set; }

        public void am_SetSaveLocation(string FileName, string SaveLocation, bool AppendTimestampToFileName)
        {
            ap_FileName = FileName;
            ap_SaveLocation = SaveLocation;
            ap_AppendTimestampToFileName = AppendTimestampToFileName;
        }

        /// <summary>
        /// The full path to save the workbook to, or null when no file name was given (the workbook is only shown).
        /// </summary>
        public string am_GetFilePath()
        {
            if (string.IsNullOrWhiteSpace(ap_FileName)) return null;
            string name = ap_AppendTimestampToFileName
                ? Path.GetFileNameWithoutExtension(ap_FileName) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + Path.GetExtension(ap_FileName)
                : ap_FileName;
            return string.IsNullOrWhiteSpace(ap_SaveLocation) ? name : Path.Combine(ap_SaveLocation, name);
        }

        /// <summary>
        /// The value of a column for a row: the property (or nested property, "Customer.Name") the binding path names.
        /// </summary>
        public static object am_GetCellValue(object row, string bindingPath)
        {
            object value = row;
            foreach (string part in bindingPath.Split('.'))
            {
                if (value == null) return null;
                PropertyInfo property = value.GetType().GetProperty(part);
                if (property == null) return null;
                value = property.GetValue(value, null);
            }
            return value;
        }
    }

    /// <summary>
    /// Writes grids to Microsoft Excel through its automation interface (Excel.Application), one worksheet per grid, and
    /// shows or saves the workbook. When Excel cannot be started ae_ExcelInitializationFailed is raised.
    /// </summary>
    public class AB_ExcelExporter
    {
        public event EventHandler ae_ExcelInitializationFailed;

        public AB_ExcelExporter()
        {
        }

        public bool am_WriteGridToExcel(AB_ExcelData ExcelData)
        {
            return am_WriteGridsToExcel(new[] { ExcelData }, ExcelData.am_GetFilePath(), true);
        }

        public bool am_WriteGridsToExcel(AB_ExcelData[] ExcelData, string FilePath, bool ShowExcel)
        {
            dynamic excel = am_CreateExcel();
            if (excel == null)
            {
                if (ae_ExcelInitializationFailed != null) ae_ExcelInitializationFailed(this, EventArgs.Empty);
                return false;
            }

            dynamic workbook = excel.Workbooks.Add();
            for (int sheetIndex = 0; sheetIndex < ExcelData.Length; sheetIndex++)
            {
                AB_ExcelData data = ExcelData[sheetIndex];
                dynamic sheet = sheetIndex < workbook.Worksheets.Count ? workbook.Worksheets[sheetIndex + 1] : workbook.Worksheets.Add(After: workbook.Worksheets[workbook.Worksheets.Count]);
                if (!string.IsNullOrWhiteSpace(data.ap_Caption)) sheet.Name = data.ap_Caption.Length > 31 ? data.ap_Caption.Substring(0, 31) : data.ap_Caption;

                List<KeyValuePair<string, string>> columns = data.ap_DataInfo.ToList();
                object[,] cells = new object[(data.ap_Data == null ? 0 : data.ap_Data.Count) + 1, columns.Count];
                for (int c = 0; c < columns.Count; c++) cells[0, c] = columns[c].Value;
                int r = 1;
                if (data.ap_Data != null)
                {
                    foreach (object row in data.ap_Data)
                    {
                        for (int c = 0; c < columns.Count; c++) cells[r, c] = AB_ExcelData.am_GetCellValue(row, columns[c].Key);
                        r++;
                    }
                }
                if (columns.Count > 0)
                {
                    dynamic range = sheet.Range[sheet.Cells[1, 1], sheet.Cells[cells.GetLength(0), columns.Count]];
                    range.Value2 = cells;
                    sheet.Rows[1].Font.Bold = true;
                    sheet.Columns.AutoFit();
                }
            }

            if (!string.IsNullOrWhiteSpace(FilePath)) workbook.SaveAs(Path.GetFullPath(FilePath));
            excel.Visible = ShowExcel;
            if (!ShowExcel)
            {
                workbook.Close(false);
                excel.Quit();
            }
            return true;
        }

        /// <summary>
        /// The running Excel automation server, or null when Excel is not installed.
        /// </summary>
        protected virtual object am_CreateExcel()
        {
            try
            {
                Type excelType = Type.GetTypeFromProgID("Excel.Application");
                return excelType == null ? null : Activator.CreateInstance(excelType);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
