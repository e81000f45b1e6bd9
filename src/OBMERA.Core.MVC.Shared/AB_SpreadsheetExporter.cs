/*
 * Writes a list of business entities as one grid on a single sheet of a BIFF spreadsheet written
 * to a caller's stream. am_WriteGridToExcel hands off to WriteGridToExcel_Jxl, which creates the
 * workbook and sheet, writes an optional caption and a header row from the keys of
 * ap_SourceDataInfo, then one row per entity with one cell per property name taken from the
 * dictionary values. Keys and values of a Dictionary enumerate in matching order, so each header
 * column lines up with its data column. Each value is read as a string by
 * am_GetEntityPropertyValue, then am_WriteDataCell turns it back into a number, date, text or
 * blank cell from the property metadata and any format attribute. am_WriteDataCell relies on two
 * format caches that are reset at the start of each export's data section.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Biff;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Format;
using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.NORSAVAN.DataController;

using OBMERA.Core.NORSAVAN.Office;

using Resources;
using System.Configuration;

#endregion

namespace OBMERA.Core.MVC.Shared {
	public class AB_SpreadsheetExporter {

		#region Excel Cell Format Cache Dictionaries

		///// <summary>
		///// Key: Excel Font; Value: Miscellaneous Excel Cell Format (Key: DisplayFormat)
		///// </summary>
		private Dictionary<WritableFont, Dictionary<DisplayFormat, WritableCellFormat>> _CachedFormats;

		///// <summary>
		///// Key: Requested format string; Value: Custom display format
		///// </summary>
		private Dictionary<String, DisplayFormat> _CachedCustomDispFormats;

		#endregion

		#region Public methods

		/// <summary>
		/// Returns "err" if the workbook cannot be created and "OK" after it is written and closed.
		/// </summary>
		public string am_WriteGridToExcel(AB_ExcelData dataCollection, Stream stream) {
			return WriteGridToExcel_Jxl(dataCollection, stream);
		}

		#endregion

		#region Virtual Methods

		/// <summary>
		/// The base version creates the workbook on the given file with the given settings.
		/// </summary>
		public virtual WritableWorkbook am_CreateWorkBook(AB_ExcelData ExcelData, FileInfo ExcelFileInfo, WorkbookSettings Settings) {
			return Workbook.createWorkbook(ExcelFileInfo, Settings);
		}

		public virtual WritableSheet am_CreateWorkSheet(WritableWorkbook Workbook, String SheetName, int SheetIndex) {
			return Workbook.createSheet(SheetName, SheetIndex);
		}

		/// <summary>
		/// Jxl cells take column before row; the autosize cell view lets the column width follow
		/// its content.
		/// </summary>
		public virtual void am_WriteHeaderCell(String ColumnHeaderContent, AB_IPropertyMetadata ColumnPropertyMetaData, WritableSheet WorkSheet, int ExcelRowIndex, int ExcelColIndex, WritableCellFormat DefaultCellFormat, CellView DefaultCellView) {
			WorkSheet.addCell(new Label(ExcelColIndex, ExcelRowIndex, ColumnHeaderContent, DefaultCellFormat));
			WorkSheet.setColumnView(ExcelColIndex, DefaultCellView);
		}

		/// <summary>
		/// On return ExcelRowIndex is the header row: 0 without a caption, or 2 with one (caption
		/// at row 0, row 1 left empty). Data rows start one below it.
		/// </summary>
		public virtual void am_WriteHeaderRow(AB_ExcelData ExcelData, WritableSheet WorkSheet, out int ExcelRowIndex) {
			ExcelRowIndex = 0;
			int _excelColIndex = 0;

			List<String> _propList = ExcelData.ap_SourceDataInfo.Keys.ToList();

			#region Write Grid Caption

			// Caption uses bold, singly underlined Calibri at the default size; the header and
			// data fonts differ from it.
			WritableFont _captionFont = new WritableFont(WritableFont.createFont("Calibri"), WritableFont.DEFAULT_POINT_SIZE, WritableFont.BOLD, false, UnderlineStyle.SINGLE);
			WritableCellFormat _captionFormat = new WritableCellFormat(_captionFont);
			if (!String.IsNullOrWhiteSpace(ExcelData.ap_Caption)) {
				WorkSheet.addCell(new Label(_excelColIndex, ExcelRowIndex, ExcelData.ap_Caption, _captionFormat));
				ExcelRowIndex = ExcelRowIndex + 2;  //Leave a row after caption
			}
			#endregion

			#region Header Format
			WritableFont _headerFont = new WritableFont(WritableFont.createFont("Calibri"), WritableFont.DEFAULT_POINT_SIZE, WritableFont.BOLD);
			WritableCellFormat _headerFormat = new WritableCellFormat(_headerFont);
			_headerFormat.setBackground(Colour.LIGHT_TURQUOISE, Pattern.SOLID);
			_headerFormat.setBorder(Border.ALL, BorderLineStyle.MEDIUM);
			#endregion

			#region Cell View and General Format

			CellView _defaultCellView = new CellView();
			_defaultCellView.setAutosize(true);

			//Get first item in ExcelData.ap_SourceData, so its property metadata can be obtained
			AB_BusinessObjectEntityBase _objEntity = null;
			// Metadata comes from the first item only, so every column header uses that item's
			// entity type; an empty list or a first item of another type gives null metadata to
			// every header cell.
			if (ExcelData.ap_SourceData != null && ExcelData.ap_SourceData.Count > 0) _objEntity = ExcelData.ap_SourceData[0] as AB_BusinessObjectEntityBase;
			#endregion

			#region Write Table Header
			foreach (String _propName in _propList) {
				AB_IPropertyMetadata _propData = null;
				// The lookup key is the property name (dictionary value), not the caption; when it
				// is not found _propData stays null.
				if (_objEntity != null) _objEntity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(ExcelData.ap_SourceDataInfo[_propName], out _propData);
				am_WriteHeaderCell(_propName, _propData, WorkSheet, ExcelRowIndex, _excelColIndex, _headerFormat, _defaultCellView);
				_excelColIndex++;
			}
			#endregion
		}

		#endregion

		#region Protected Methods


		/// <summary>
		/// Returns the property's value as a string, or an empty string when the name is empty, the
		/// entity is null, the property is unknown or its value is null. Format is set from the
		/// first AB_ApplyFormatBaseAttribute on the property, even when the value is null, and
		/// stays null otherwise.
		/// </summary>
		protected virtual String am_GetEntityPropertyValue(AB_IPropertyMetadata PropertyMetadata, String PropertyName, AB_BusinessObjectEntityBase EntityToRetrieveValueFrom, out String Format) {
			Format = null;
			String _ret = String.Empty;
			if (!String.IsNullOrEmpty(PropertyName) && EntityToRetrieveValueFrom != null) {
				PropertyInfo _propObj = null;
				if (EntityToRetrieveValueFrom.ap_EntityInfo.ap_AllProperties.TryGetValue(PropertyName, out _propObj)) {
					if (_propObj != null) {

						object[] _attributes;
						if (EntityToRetrieveValueFrom.ap_EntityInfo.ap_AttributesForProperties != null && EntityToRetrieveValueFrom.ap_EntityInfo.ap_AttributesForProperties.TryGetValue(_propObj.Name, out _attributes) && _attributes != null) {
							foreach (var _attr in _attributes) {
								if (_attr is AB_ApplyFormatBaseAttribute) {
									Format = (_attr as AB_ApplyFormatBaseAttribute).ap_Format;
									break;
								}
							}
						}

						Object _objCurrentPropertyValue = _propObj.GetValue(EntityToRetrieveValueFrom, null);
						if (_objCurrentPropertyValue != null) {
							//the ToString() function may be overrided by someone.  So, test it specifically here and write it to excel as string
							if ((_objCurrentPropertyValue is DateTime || _objCurrentPropertyValue is DateTime?) && PropertyMetadata != null) {
								// Columns whose database type is date lose the time part; with
								// null metadata a DateTime falls through to plain ToString below.
								if (PropertyMetadata.ap_TypeOfDbData == NORSAVAN.Base.AB_TypeOfDbData.date)
									_ret = ((DateTime)_objCurrentPropertyValue).ToShortDateString();
								else _ret = ((DateTime)_objCurrentPropertyValue).ToString();

							}
							else {
								_ret = _objCurrentPropertyValue.ToString();
							}
						}
					}
				}
			}
			return _ret;
		}

		/// <summary>
		/// Reverses the string conversion: int and long become Number cells, decimal becomes a
		/// Number with the default number format, DateTime becomes a date cell, and anything else
		/// non-empty becomes a text Label. For example an int value "42" with no format becomes
		/// Number 42 shown with the INTEGER format.
		/// </summary>
		protected virtual void am_WriteDataCell(AB_IPropertyMetadata PropertyMetadata, WritableFont Font, String CellContent, WritableSheet WorkSheet, int ExcelColumnIndex, int ExcelRowIndex, String Format, AB_BusinessObjectEntityBase EntityValueRetrievedFrom, WritableCellFormat ContentCellFormat = null) {
			// ToUpper makes "c" and "C" both map to the currency pattern, while only lowercase "d"
			// maps to the date pattern.
			if (Format != null && Format.ToUpper() == "C") {
				Format = "$#,##0.00";
			}
			else if (Format != null && Format == "d") {
				Format = "m/d/yyyy";
			}

			DisplayFormat _dispFormat = null;
			if (Format != null) {
				// Requires _CachedCustomDispFormats to be created first; on a miss _dispFormat
				// stays null.
				_CachedCustomDispFormats.TryGetValue(Format, out _dispFormat);
			}

			WritableCell _content = null;
			// Empty or whitespace content creates no typed cell, so it ends as a Blank with the
			// TEXT format.
			if (String.IsNullOrWhiteSpace(CellContent)) {
			}
			else {
				if (PropertyMetadata != null) {
					if (PropertyMetadata.ap_PropertyType == typeof(Nullable<int>) || PropertyMetadata.ap_PropertyType == typeof(int) || PropertyMetadata.ap_PropertyType == typeof(Nullable<Int64>) || PropertyMetadata.ap_PropertyType == typeof(Int64)) {
						Double _cellContent;
						// The TryParse result is not checked: an unparsable string leaves 0 and a
						// Number cell of 0 is written.
						Double.TryParse(CellContent, out _cellContent);
						if (Format == null && _dispFormat == null) _dispFormat = NumberFormats.INTEGER;
						else if (_dispFormat == null) {
							_dispFormat = new NumberFormat(Format, NumberFormat.COMPLEX_FORMAT);
							// The cache is keyed by the format string alone, so the first column
							// to use a given string decides whether it is stored as a number or a
							// date format; Add cannot collide here because the lookup above just
							// missed.
							_CachedCustomDispFormats.Add(Format, _dispFormat);
						}
						_content = new Number(ExcelColumnIndex, ExcelRowIndex, _cellContent);
					}
					else if (PropertyMetadata.ap_PropertyType == typeof(Nullable<decimal>) || PropertyMetadata.ap_PropertyType == typeof(decimal)) {
						Double _cellContent;
						Double.TryParse(CellContent, out _cellContent);
						if (Format == null && _dispFormat == null) _dispFormat = NumberFormats.DEFAULT;
						else if (_dispFormat == null) {
							_dispFormat = new NumberFormat(Format, NumberFormat.COMPLEX_FORMAT);
							_CachedCustomDispFormats.Add(Format, _dispFormat);
						}
						_content = new Number(ExcelColumnIndex, ExcelRowIndex, _cellContent);
					}
					else if (PropertyMetadata.ap_PropertyType == typeof(Nullable<DateTime>) || PropertyMetadata.ap_PropertyType == typeof(DateTime)) {
						DateTime _cellContent;
						// TryParse uses the current culture, matching the culture ToString used
						// when the value was read.
						DateTime.TryParse(CellContent, out _cellContent);
						if (Format == null && _dispFormat == null) _dispFormat = DateFormats.DEFAULT;
						else if (_dispFormat == null) {
							_dispFormat = new DateFormat(Format);
							_CachedCustomDispFormats.Add(Format, _dispFormat);
						}
						// A failed parse leaves DateTime.MinValue; no date cell is made, and
						// because _dispFormat is already set the text fallback is skipped and a
						// Blank is written.
						if (_cellContent != DateTime.MinValue) {
							_content = new ExcelDateTime(ExcelColumnIndex, ExcelRowIndex, _cellContent);
						}
					}
				}
			}
			// When no display format has been picked, the content is written as a text Label.
			if (!String.IsNullOrWhiteSpace(CellContent) && _dispFormat == null) {
				_dispFormat = NumberFormats.TEXT;
				_content = new Label(ExcelColumnIndex, ExcelRowIndex, CellContent);
			}

			// Any path that produced no cell writes a Blank so the position still carries a cell
			// format.
			if (_content == null) {
				_content = new Blank(ExcelColumnIndex, ExcelRowIndex);
			}

			if (_dispFormat == null) {
				_dispFormat = NumberFormats.TEXT;
			}

			//Try and use cache
			if (ContentCellFormat == null) {
				// Formats are cached per font, then per display format, so each distinct pair
				// builds one WritableCellFormat that later cells reuse; a caller-supplied
				// ContentCellFormat bypasses the cache.
				Dictionary<DisplayFormat, WritableCellFormat> _dictCachedFormatsForCurrentFont;
				if (_CachedFormats.TryGetValue(Font, out _dictCachedFormatsForCurrentFont) && _dictCachedFormatsForCurrentFont.TryGetValue(_dispFormat, out ContentCellFormat)) {
					//Cell format and stuffs already cached, nothing to do here
				}
				else {
					ContentCellFormat = new WritableCellFormat(Font, _dispFormat);
					if (!_CachedFormats.ContainsKey(Font)) {
						Dictionary<DisplayFormat, WritableCellFormat> _newFormatsForFont = new Dictionary<DisplayFormat, WritableCellFormat>();
						_newFormatsForFont.Add(_dispFormat, ContentCellFormat);
						_CachedFormats.Add(Font, _newFormatsForFont);
					}
					else {
						_CachedFormats[Font].Add(_dispFormat, ContentCellFormat);
					}

				}
			}
			
			_content.setCellFormat(ContentCellFormat);

			WorkSheet.addCell(_content);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Only a failure to create the workbook is caught; exceptions from later steps propagate
		/// to the caller.
		/// </summary>
		private string WriteGridToExcel_Jxl(AB_ExcelData dataCollection, Stream stream) {
			//Create the output workbook
			WritableWorkbook XWorkBook;
			try {
				XWorkBook = AB_Spreadsheet.am_CreateBiffSpreadsheet(stream, "en");
			}
			catch (Exception) {
				return "err";
			}

			// Everything goes to one sheet named "Sheet1" at index 0.
			WritableSheet _currentWorkSheet = am_CreateWorkSheet(XWorkBook, "Sheet1", 0);

			//Write Grid Header
			int _curExcelRowIndex;
			// The header writer returns the header row index, which the row loop advances before
			// each data row.
			am_WriteHeaderRow(dataCollection, _currentWorkSheet, out _curExcelRowIndex);
			// One font instance serves every data cell, so it acts as the single outer cache key.
			WritableFont _dataFont = new WritableFont(WritableFont.createFont("Calibri"), WritableFont.DEFAULT_POINT_SIZE);

			//Write data rows only if data is defined
			if (dataCollection.ap_SourceData != null && dataCollection.ap_SourceData.Count > 0) {

				#region Write Data Rows

				#region Cache Dictionary Initialization

				//Get property names to write and their output order (we will be iterating once for every data entity, so cache the entity properties one time only)
				var _entityProps = dataCollection.ap_SourceData[0].GetType().GetProperties();
				//Cache list of property names
				List<String> _cachedPropertyList = dataCollection.ap_SourceDataInfo.Values.ToList();
				//Find and store the properties to dictionary
				Dictionary<String, PropertyInfo> _entityCachedProperties = new Dictionary<string, PropertyInfo>();
				foreach (var propertyName in _cachedPropertyList) { //For every property name return from dataCollection, get the proper reference to entity property
					if (!_entityCachedProperties.ContainsKey(propertyName))
						_entityCachedProperties.Add(
							propertyName,
							(from o in _entityProps where o.Name == propertyName select o).SingleOrDefault()
						);
				}

				//Initialize cache dictioaries: Outer Dictionary Key: The WritableFont + Inner Dictionary Key: The Cell Content Format, Inner Dictionary Value: The actual Excel Cell Content Format
				_CachedFormats = new Dictionary<WritableFont, Dictionary<DisplayFormat, WritableCellFormat>>();

				//Key: The requested custom property metadata format, Value: The custom Jexel cells format
				_CachedCustomDispFormats = new Dictionary<String, DisplayFormat>();
				#endregion

				//Iterate thru data collection
				foreach (AB_BusinessObjectEntityBase _source in dataCollection.ap_SourceData) {
					// Pre-incrementing puts the first entity just below the header; with a caption
					// the header sits on row 2 and data starts on row 3.
					_curExcelRowIndex++;//start writing from header down, so increment current row index one (for writing current)
					int _curExcelColIndex = 0;//set column index to initial place

					#region Iterate thru every property chosen to display and write cell

					// Columns follow the order of the dictionary values, matching the header
					// captions written from the keys.
					foreach (String _propertyName in _cachedPropertyList) {
						AB_IPropertyMetadata _propertyMetadata;

						//Entity property metadata
						_source.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(_propertyName, out _propertyMetadata);
						String _specFormat;
						// Each entity supplies its own metadata and property lookup, so the lookup
						// in am_GetEntityPropertyValue uses each entity's own type.
						String _entityStringValue = am_GetEntityPropertyValue(_propertyMetadata, _propertyName, _source, out _specFormat);

						am_WriteDataCell(_propertyMetadata, _dataFont, _entityStringValue, _currentWorkSheet, _curExcelColIndex, _curExcelRowIndex, _specFormat, _source);

						_curExcelColIndex++;//Important--- we are moving thru columns inside of rows
					}
					#endregion

				}
				#endregion
			}

			#region "Cleanup"
			// write must come before close for the workbook data to reach the stream.
			XWorkBook.write();
			XWorkBook.close();

			#endregion
			return "OK";
		}

		#endregion

		#region Static Methods and Utility methods

		#region Util methods
		/// <summary>
		/// Computes the full path for the file given on the server. All output excel files will be stored under one folder to make maintenance easier
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static String am_GetFullPath(String fileName = null) {
			// With no name, a GUID-based name such as "ExcelExport_<guid>.xls" avoids collisions
			// between exports.
			if (String.IsNullOrWhiteSpace(fileName)) {
				fileName = "ExcelExport_" + System.Guid.NewGuid() + ".xls";
			}
			else {
				// The check is case-sensitive: "Report" becomes "Report.xls", but "Report.XLS"
				// becomes "Report.XLS.xls".
				if (!fileName.EndsWith(".xls")) {
					fileName += ".xls";
				}
			}
			
			// The folder comes from the System.ExcelOutputPath app setting, falling back to
			// C:\temp\, and a trailing backslash is added when missing, so "D:\out" with "Report"
			// gives "D:\out\Report.xls".
			String _path = ConfigurationManager.AppSettings["System.ExcelOutputPath"];
			if (String.IsNullOrWhiteSpace(_path)) _path = @"C:\temp\";
			if (!_path.EndsWith(@"\")) _path += @"\";
			return _path + fileName;
		}


		#endregion
		#endregion
	}
}
