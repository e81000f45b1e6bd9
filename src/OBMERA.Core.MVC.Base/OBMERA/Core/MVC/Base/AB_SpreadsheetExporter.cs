/*
 * Exports a list of business entities to an Excel workbook through the Jxl library.
 * am_WriteGridToExcel hands off to WriteGridToExcel_Jxl, which opens a workbook over the caller's
 * stream, adds one sheet and writes an optional caption and a header row with am_WriteHeaderRow.
 * For each entity and column it then reads the property as a string with am_GetEntityPropertyValue
 * and passes it to am_WriteDataCell, which parses it back into a number, date, text or blank cell.
 * The two format caches are shared state that WriteGridToExcel_Jxl creates before any data cell is
 * written, so am_WriteDataCell depends on that order. AB_ExcelData carries the header-to-property
 * map, the rows and the caption.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Office;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Biff;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Format;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OBMERA.Core.MVC.Base
{
    /// <summary>
    /// Used to export an Excel spreadsheet to an MVC client controller. Writes to a MemoryStream.
    /// </summary>
    public class AB_SpreadsheetExporter
    {
        /// <summary>
        /// Cell formats keyed first by font and then by display format. A format is built once per
        /// pair and reused for every later cell with the same pair.
        /// </summary>
        private Dictionary<WritableFont, Dictionary<DisplayFormat, WritableCellFormat>> _CachedFormats;
        /// <summary>
        /// Display formats built from custom format strings, keyed only by the string. A later
        /// column with the same string reuses whichever format was cached first, whatever the
        /// column's type.
        /// </summary>
        private Dictionary<string, DisplayFormat> _CachedCustomDispFormats;
        
        /// <summary>
        /// Write a list of objects to an Excel Sheet. 
        /// </summary>
        public string am_WriteGridToExcel(AB_ExcelData dataCollection, Stream stream)
        {
            // Currently Jxl is the only framework supported
            return WriteGridToExcel_Jxl(dataCollection, stream);
        }

        /// <summary>
        /// Creates a workbook bound to a file through the Jxl factory. It is virtual so a derived
        /// exporter can supply its own workbook.
        /// </summary>
        public virtual WritableWorkbook am_CreateWorkBook(AB_ExcelData ExcelData, System.IO.FileInfo ExcelFileInfo, WorkbookSettings Settings)
        {
            WritableWorkbook Workbook = OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Workbook.createWorkbook(ExcelFileInfo, Settings);
            return Workbook;
        }

        public virtual WritableSheet am_CreateWorkSheet(WritableWorkbook Workbook, string SheetName, int SheetIndex)
        {
            // Jxl places the new sheet at SheetIndex; the export always asks for "Sheet1" at index
            // 0.
            WritableSheet Sheet = Workbook.createSheet(SheetName, SheetIndex);
            return Sheet;
        }

        /// <summary>
        /// The base version writes the header text as a label in the given format and applies the
        /// shared autosize column view to that column. The column metadata is passed in so that
        /// overrides can read it.
        /// </summary>
        public virtual void am_WriteHeaderCell(String ColumnHeaderContent, AB_IPropertyMetadata ColumnPropertyMetaData, WritableSheet WorkSheet, int ExcelRowIndex, int ExcelColIndex, WritableCellFormat DefaultCellFormat, CellView DefaultCellView)
        {
            Label data_label = new Label(ExcelColIndex, ExcelRowIndex, ColumnHeaderContent, DefaultCellFormat);
            WorkSheet.addCell(data_label);
            WorkSheet.setColumnView(ExcelColIndex, DefaultCellView);
        }

        /// <summary>
        /// On return, ExcelRowIndex is the row holding the headers: 0 with no caption, or 2 with a
        /// caption. The caller increments it before each data row, so data starts on the row after
        /// the headers.
        /// </summary>
        public virtual void am_WriteHeaderRow(AB_ExcelData ExcelData, WritableSheet WorkSheet, out int ExcelRowIndex)
        {
            ExcelRowIndex = 0;
            Int32 colCounter = 0;       // First Sheet Column 0

            // Headers are the map's keys. The data loop walks the same dictionary's values, which
            // a Dictionary enumerates in the same order, so each header sits above its own
            // property's column.
            List<String> columnHeaders = ExcelData.ap_SourceDataInfo.Keys.ToList<string>();

            // The caption uses bold, singly underlined Calibri at Jxl's default size.
            WritableFont ColumnPropertyNameFont = new WritableFont(WritableFont.createFont("Calibri"), WritableFont.DEFAULT_POINT_SIZE, WritableFont.BOLD, false, UnderlineStyle.SINGLE);
            WritableCellFormat ColumnPropertyNameFormat = new WritableCellFormat(ColumnPropertyNameFont); //Format
            if (!String.IsNullOrWhiteSpace(ExcelData.ap_Caption))
            {
                Label data_label = new Label(colCounter, ExcelRowIndex, ExcelData.ap_Caption, ColumnPropertyNameFormat);
                WorkSheet.addCell(data_label);
                // Skips one blank row between the caption and the headers, so a caption at row 0
                // puts the headers at row 2.
                ExcelRowIndex += 2;
            }

            WritableFont ColumnPropertyName_BoldFont = new WritableFont(WritableFont.createFont("Calibri"), WritableFont.DEFAULT_POINT_SIZE, WritableFont.BOLD);
            WritableCellFormat ColumnPropertyName_BoldCellFormat = new WritableCellFormat(ColumnPropertyName_BoldFont);
            // Header cells get a solid light turquoise fill and a medium border on every side.
            ColumnPropertyName_BoldCellFormat.setBackground(Colour.LIGHT_TURQUOISE, Pattern.SOLID);
            ColumnPropertyName_BoldCellFormat.setBorder(Border.ALL, BorderLineStyle.MEDIUM);

            CellView headerDefaultCellView = new CellView();
            // A single autosize view is shared by every header column, so each column is sized to
            // its content.
            headerDefaultCellView.setAutosize(true);

            // Header metadata comes only from the first row. If that item is not an
            // AB_BusinessObjectEntityBase, the cast yields null and every header gets null
            // metadata.
            AB_BusinessObjectEntityBase tempEnt = null;
            if (ExcelData.ap_SourceData != null && ExcelData.ap_SourceData.Count > 0)
                tempEnt = ExcelData.ap_SourceData[0] as AB_BusinessObjectEntityBase;

            // Write the property name of each column
            foreach (string columnHeaderName in columnHeaders)
            {
                // Find the meta data for the property being written as a header cel
                AB_IPropertyMetadata ColumnPropMetaData = null;
                // Metadata is looked up by the property name (the map's value), not by the header
                // text.
                if (tempEnt != null)
                    tempEnt.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(ExcelData.ap_SourceDataInfo[columnHeaderName],
                        out ColumnPropMetaData);

                am_WriteHeaderCell(columnHeaderName, ColumnPropMetaData, WorkSheet, ExcelRowIndex, colCounter, ColumnPropertyName_BoldCellFormat, headerDefaultCellView);
                colCounter++;
            }
        }

        /// <summary>
        /// Retrieve the value of an entity  property
        /// </summary>
        protected virtual String am_GetEntityPropertyValue(AB_IPropertyMetadata PropertyMetadata, String PropertyName,
                        AB_BusinessObjectEntityBase EntityToRetrieveValueFrom, out String Format)
        {
            // Empty string and null format are what the caller gets when the name is blank, the
            // entity is null, the property is absent, or its value is null.
            Format = null;
            String PropertyValue = String.Empty;
            if (!String.IsNullOrWhiteSpace(PropertyName) && EntityToRetrieveValueFrom != null)
            {
                PropertyInfo AssocPropInfo;


                // Check if the property exists on the entity
                if (EntityToRetrieveValueFrom.ap_EntityInfo.ap_AllProperties.TryGetValue(PropertyName, out AssocPropInfo))
                {
                    if (AssocPropInfo != null)
                    {
                        // Check is there is a custom DisplayFormat with a valid DataFormatString
                        var colPropAttrs = new object[] { };
                        // Only the first DisplayFormatAttribute on the property is used; its
                        // DataFormatString becomes the out Format.
                        if ((EntityToRetrieveValueFrom.ap_EntityInfo.ap_AttributesForProperties != null) &&
                            (EntityToRetrieveValueFrom.ap_EntityInfo.ap_AttributesForProperties).TryGetValue(AssocPropInfo.Name, out colPropAttrs)
                            && colPropAttrs != null)
                        {
                            foreach (var attr in colPropAttrs)
                            {
                                var dispFmt = attr as DisplayFormatAttribute;
                                if (dispFmt != null)
                                {
                                    Format = dispFmt.DataFormatString;
                                    break;
                                }
                            }
                        }

                        // The value is read by reflection from the entity instance.
                        var val = AssocPropInfo.GetValue(EntityToRetrieveValueFrom, null);
                        if (val != null)
                        {
                            // A DateTime is written as a short date when the metadata marks a
                            // date-only column, otherwise in full. Both use the current culture,
                            // and am_WriteDataCell later parses the text back with
                            // DateTime.TryParse.
                            if ((val is DateTime) && (PropertyMetadata != null))
                            {
                                if (PropertyMetadata.ap_TypeOfDbData == AB_TypeOfDbData.DB_Type_Date)
                                    PropertyValue = ((DateTime)val).ToShortDateString();
                                else
                                    PropertyValue = ((DateTime)val).ToString();
                            }
                            else
                            {
                                PropertyValue = val.ToString();
                            }
                        }
                    }
                }
            }

            return PropertyValue;
        }

        protected virtual void am_WriteDataCell(AB_IPropertyMetadata PropertyMetadata, WritableFont Font,
                        String CellContent, WritableSheet WorkSheet,
                        int ExcelColumnIndex, int ExcelRowIndex, String Format,
                        AB_BusinessObjectEntityBase EntityValueRetrievedFrom,
                        WritableCellFormat ContentCellFormat = null)
        {
            // Only the exact strings "C" and "d" are translated into Excel patterns. For example,
            // "C" becomes "$#,##0.00"; any other string, such as "{0:C}", goes to Jxl as it is.
            if (Format == "C")
            {
                Format = "$#,##0.00";
            }
            else if (Format == "d")
            {
                Format = "m/d/yyyy";
            }

            // Avoids possibility of creating many custom display formats
            DisplayFormat ReuseDisplayFormat = null;
            if (Format != null)
            {
                // A hit here can set a display format even for a column that matches none of the
                // typed branches below.
                _CachedCustomDispFormats.TryGetValue(Format, out ReuseDisplayFormat);
            }

            WritableCell Cell = null;

            if (PropertyMetadata != null)
            {
                double tmp_double;

                // int and long columns use the built-in integer format when no format string is
                // given. If the text does not parse as a double, no cell is made; because a format
                // is already set, the label step is skipped and the cell ends up blank.
                if ((PropertyMetadata.ap_PropertyType == typeof(int?)) || (PropertyMetadata.ap_PropertyType == typeof(int)) || (PropertyMetadata.ap_PropertyType == typeof(Int64?)) || (PropertyMetadata.ap_PropertyType == typeof(Int64)))
                {
                    if ((Format == null) && (ReuseDisplayFormat == null))
                        ReuseDisplayFormat = NumberFormats.INTEGER;
                    else if (ReuseDisplayFormat == null)
                    {
                        // Create the new display format for this numerical property and provide for reuse
                        ReuseDisplayFormat = new NumberFormat(Format, NumberFormat.COMPLEX_FORMAT);
                        _CachedCustomDispFormats.Add(Format, ReuseDisplayFormat);
                    }
                    // Parsing through double means long values beyond about 2^53 lose precision in
                    // the cell.
                    if (Double.TryParse(CellContent, out tmp_double))
                    {
                        Cell = new Number(ExcelColumnIndex, ExcelRowIndex, tmp_double);
                    }
                }
                else if ((PropertyMetadata.ap_PropertyType == typeof(decimal?)) || (PropertyMetadata.ap_PropertyType == typeof(decimal)))
                {
                    if ((Format == null) && (ReuseDisplayFormat == null))
                        ReuseDisplayFormat = NumberFormats.FLOAT;
                    else if (ReuseDisplayFormat == null)
                    {
                        // Create the new display format for this numerical property and provide for reuse
                        ReuseDisplayFormat = new NumberFormat(Format, NumberFormat.COMPLEX_FORMAT);
                        _CachedCustomDispFormats.Add(Format, ReuseDisplayFormat);
                    }
                    if (Double.TryParse(CellContent, out tmp_double))
                    {
                        Cell = new Number(ExcelColumnIndex, ExcelRowIndex, tmp_double);
                    }
                }
                else if ((PropertyMetadata.ap_PropertyType == typeof(DateTime?)) || (PropertyMetadata.ap_PropertyType == typeof(DateTime)))
                {
                    DateTime tmp_date;
                    // The parse result is ignored. A failure leaves DateTime's default value,
                    // which the check below treats as "no date" and turns into a blank cell.
                    DateTime.TryParse(CellContent, out tmp_date);
                    if ((Format == null) && (ReuseDisplayFormat == null))
                        ReuseDisplayFormat = DateFormats.DEFAULT;
                    else if (ReuseDisplayFormat == null)
                    {
                        // Create the new display format for this DateTime property and provide for reuse
                        ReuseDisplayFormat = new DateFormat(Format);
                        _CachedCustomDispFormats.Add(Format, ReuseDisplayFormat);
                    }
                    if (tmp_date != default(DateTime))
                    {
                        Cell = new ExcelDateTime(ExcelColumnIndex, ExcelRowIndex, tmp_date);
                    }
                }
            }

            // Text is written as a label only when no display format was chosen, either by a typed
            // branch or by the cache lookup above.
            if (!String.IsNullOrWhiteSpace(CellContent) && ReuseDisplayFormat == null)
            {
                ReuseDisplayFormat = NumberFormats.TEXT;
                Cell = new Label(ExcelColumnIndex, ExcelRowIndex, CellContent);
            }

            // Empty content, or typed content that failed to parse, becomes a blank cell.
            if (Cell == null)
            {
                Cell = new Blank(ExcelColumnIndex, ExcelRowIndex);
            }

            // Blank cells still need a display format, so that the cell-format cache lookup below
            // has a key.
            if (ReuseDisplayFormat == null)
            {
                ReuseDisplayFormat = NumberFormats.TEXT;
            }

            // A caller-supplied format bypasses the cache entirely; the export loop always passes
            // null.
            if (ContentCellFormat == null)
            {
                // Set the formatting
                Dictionary<DisplayFormat, WritableCellFormat> CachedByFontFormatsDict = null;
                // The lookup has two levels: font first, then display format. A hit leaves
                // ContentCellFormat set and nothing else to do.
                if (_CachedFormats.TryGetValue(Font, out CachedByFontFormatsDict) &&
                         CachedByFontFormatsDict.TryGetValue(ReuseDisplayFormat, out ContentCellFormat))
                {
                }
                else
                {
                    ContentCellFormat = new WritableCellFormat(Font, ReuseDisplayFormat);

                    // The first format seen for a font creates that font's inner dictionary; later
                    // formats are added to the existing one.
                    if (!_CachedFormats.ContainsKey(Font))
                    {
                        var CachedByDisplayFormatsDict = new Dictionary<DisplayFormat, WritableCellFormat>() {
                            { ReuseDisplayFormat, ContentCellFormat }
                        };
                        _CachedFormats.Add(Font, CachedByDisplayFormatsDict);
                    }
                    else
                    {
                        _CachedFormats[Font].Add(ReuseDisplayFormat, ContentCellFormat);
                    }
                }
            }
            Cell.setCellFormat(ContentCellFormat);

            WorkSheet.addCell(Cell);
        }

        /// <summary>
        /// Write a list of objects to an Excel Sheet using the JXL framework. Writes to a MemoryStream.
        /// </summary>
        private string WriteGridToExcel_Jxl(AB_ExcelData dataCollection, Stream stream)
        {
            WritableWorkbook workbook;
            try
            {
                // Any failure while creating the workbook over the stream is reported as "err",
                // and nothing is written. Success ends with "OK".
                workbook = AB_Spreadsheet.am_CreateBiffSpreadsheet(stream, "en");
            }
            catch (Exception)
            {
                return "err";
            }

            WritableSheet sheet1 = am_CreateWorkSheet(workbook, "Sheet1", 0);
            int ExcelRowIndex;
            // Headers are written even when there are no data rows.
            am_WriteHeaderRow(dataCollection, sheet1, out ExcelRowIndex);

            // One font object is used for every data cell, so the outer cache normally holds a
            // single key.
            WritableFont defaultFont = new WritableFont(WritableFont.createFont("Calibri"), WritableFont.DEFAULT_POINT_SIZE);

            // With no rows, only the caption and header are written before the workbook is
            // flushed.
            if (dataCollection.ap_SourceData != null && dataCollection.ap_SourceData.Count > 0)
            {
                var sourcePropeties = dataCollection.ap_SourceData[0].GetType().GetProperties();
                List<String> sourcePropertyNames = dataCollection.ap_SourceDataInfo.Values.ToList<string>();

                Dictionary<String, PropertyInfo> propertyMap = new Dictionary<string, PropertyInfo>();
                foreach (string propertyName in sourcePropertyNames)
                {
                    if (!propertyMap.ContainsKey(propertyName))
                        propertyMap.Add(propertyName,
                            sourcePropeties.SingleOrDefault(o => o.Name == propertyName));
                }
                
                // The caches are recreated for each export, so formats never carry across
                // workbooks. They exist only when there is data to write.
                _CachedFormats = new Dictionary<WritableFont, Dictionary<DisplayFormat, WritableCellFormat>>();
                _CachedCustomDispFormats = new Dictionary<string, DisplayFormat>();

                // Write each row of data
                foreach (AB_BusinessObjectEntityBase EntityValueRetrievedFrom in dataCollection.ap_SourceData)
                {
                    // The index is advanced before writing, so with headers at row 0 the first
                    // entity lands on row 1.
                    ExcelRowIndex++;

                    var iCellIndex = 0;
                    // Write each data cell based on the map
                    foreach (var columnName in sourcePropertyNames)
                    {
                        AB_IPropertyMetadata CellPropertyMetaData = null;
                        // Metadata is looked up for each entity. A missing entry leaves it null,
                        // and the cell is then written as text or blank.
                        EntityValueRetrievedFrom.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(columnName, out CellPropertyMetaData);
                        string CellPropValFormat;
                        string CellPropVal = am_GetEntityPropertyValue(CellPropertyMetaData, columnName, EntityValueRetrievedFrom, out CellPropValFormat);

                        // The cell column index follows the map's value order, matching the header
                        // order.
                        am_WriteDataCell(CellPropertyMetaData, defaultFont, CellPropVal, sheet1, iCellIndex, ExcelRowIndex,
                            CellPropValFormat, EntityValueRetrievedFrom, null);

                        iCellIndex++;
                    }

                }
            }

            // write flushes the workbook to the caller's stream and close finishes it. The stream
            // itself is neither closed nor rewound here.
            workbook.write();
            workbook.close();

            return "OK";
        }
    }



    /// <summary>
    /// Structure to house the entity source data info and the data itself.
    /// </summary>
    public class AB_ExcelData
    {
        public AB_ExcelData()
        { }

        /// <summary>
        /// Entity info provides a map of a header column to different properties on a source entity.
        /// </summary>
        /// <param name="srcDataInfo"></param>
        /// <param name="srcData"></param>
        public AB_ExcelData(Dictionary<string, string> srcDataInfo, System.Collections.IList srcData)
        {
            // The keys are the header texts and the values are the entity property names.
            // Dictionary order sets the column order.
            ap_SourceDataInfo = srcDataInfo;
            ap_SourceData = srcData;
        }

        public Dictionary<string, string> ap_SourceDataInfo { get; set; }
        /// <summary>
        /// Items are expected to be AB_BusinessObjectEntityBase instances. The first item also
        /// supplies the header metadata.
        /// </summary>
        public System.Collections.IList ap_SourceData { get; set; }
        /// <summary>
        /// When the caption is blank or whitespace, no caption row is written and the headers start
        /// at row 0.
        /// </summary>
        public string ap_Caption { get; set; }
    }
}
