/*
 * Builds, opens, edits and saves .xlsx workbooks through NPOI, keeping a cursor of the current
 * workbook, sheet, row and cell. Each create, open or get method stores its result in the matching
 * field. Later calls use that field whenever their optional argument is null, so callers usually
 * go from workbook to sheet to row to cell before setting or reading a value. Number-format styles
 * are cached per workbook and format id, so repeated formatting reuses one style object.
 */
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

namespace OBMERA.Core.NORSAVAN.NPOI.Excel
{
    public class AB_NPOIExcel
    {
        private IWorkbook _CurrentWorkbook;
        private ISheet _CurrentSheet;
        private IRow _CurrentRow;
        private ICell _CurrentCell;
        /// <summary>
        /// Keyed by workbook as well as format id because a cell style belongs to the workbook that
        /// created it and cannot be shared with another one.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Tuple<IWorkbook, short>, ICellStyle> _FormatStyles = new System.Collections.Generic.Dictionary<System.Tuple<IWorkbook, short>, ICellStyle>();

        public IWorkbook ap_CurrentWorkbook
        {
            get { return _CurrentWorkbook; }
        }

        public ISheet ap_CurrentSheet
        {
            get { return _CurrentSheet; }
        }

        public IRow ap_CurrentRow
        {
            get { return _CurrentRow; }
        }

        public ICell ap_CurrentCell
        {
            get { return _CurrentCell; }
        }

        /// <summary>
        /// Creates an empty workbook with no sheets. The sheet, row and cell fields keep whatever
        /// they held before, so they may still point into a previous workbook.
        /// </summary>
        public IWorkbook am_CreateWorkbook()
        {
            _CurrentWorkbook = new global::NPOI.XSSF.UserModel.XSSFWorkbook();
            return _CurrentWorkbook;
        }

        /// <summary>
        /// Opens the template for reading only, loads it as an XSSF package and makes its first
        /// sheet current. The stream is disposed when the using block ends, after both have been
        /// obtained.
        /// </summary>
        public IWorkbook am_CreateWorkbook(string template)
        {
            using (var fs = new FileStream(template, FileMode.Open, FileAccess.Read))
            {
                _CurrentWorkbook = new global::NPOI.XSSF.UserModel.XSSFWorkbook(global::NPOI.OpenXml4Net.OPC.OPCPackage.Open(fs));
                _CurrentSheet = _CurrentWorkbook.GetSheetAt(0);
            }
            return _CurrentWorkbook;
        }

        /// <summary>
        /// Hands the file straight to OPCPackage.Open instead of going through a FileStream.
        /// </summary>
        public IWorkbook am_CreateWorkbook(FileInfo template)
        {
            _CurrentWorkbook = new global::NPOI.XSSF.UserModel.XSSFWorkbook(global::NPOI.OpenXml4Net.OPC.OPCPackage.Open(template));
            _CurrentSheet = _CurrentWorkbook.GetSheetAt(0);
            return _CurrentWorkbook;
        }

        /// <summary>
        /// Works like the template overload but asks for read-write access, so the file must be
        /// writable. Changes still reach disk only through am_Save.
        /// </summary>
        public IWorkbook am_OpenWorkbook(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                _CurrentWorkbook = new global::NPOI.XSSF.UserModel.XSSFWorkbook(global::NPOI.OpenXml4Net.OPC.OPCPackage.Open(fs));
                _CurrentSheet = _CurrentWorkbook.GetSheetAt(0);
            }
            return _CurrentWorkbook;
        }

        public IWorkbook am_OpenWorkbook(FileInfo path)
        {
            _CurrentWorkbook= new global::NPOI.XSSF.UserModel.XSSFWorkbook(global::NPOI.OpenXml4Net.OPC.OPCPackage.Open(path));
            _CurrentSheet = _CurrentWorkbook.GetSheetAt(0);
            return _CurrentWorkbook;
        }
        
        /// <summary>
        /// With no argument it falls back to the current workbook and creates a blank one first if
        /// there is none. So on a fresh instance am_CreateSheet("Data") yields a new workbook
        /// holding one sheet.
        /// </summary>
        public ISheet am_CreateSheet(string sheetName, IWorkbook workbook = null)
        {

            if (workbook == null)
            {
                if (_CurrentWorkbook == null)
                {
                    am_CreateWorkbook();
                }
                workbook = _CurrentWorkbook;
            }
            if (workbook != null)
            {
                _CurrentSheet = workbook.CreateSheet(sheetName);
            }

            return _CurrentSheet;
        }

        /// <summary>
        /// Needs either a workbook argument or a current workbook, since there is no null check
        /// here. When no sheet has that name, GetSheet returns null and that null becomes the
        /// current sheet.
        /// </summary>
        public ISheet am_GetSheet(string sheetName, IWorkbook workbook = null)
        {
            if (workbook == null)
            {
                workbook = _CurrentWorkbook;
            }
            _CurrentSheet = workbook.GetSheet(sheetName);
            return _CurrentSheet;
        }

        /// <summary>
        /// If there is neither a sheet argument nor a current sheet, nothing is created and the
        /// previous current row is returned unchanged.
        /// </summary>
        public IRow am_CreateRow(int rowNum, ISheet sheet = null)
        {
            if (sheet == null)
            {
                sheet = _CurrentSheet;
            }
            if (sheet != null)
            {
                _CurrentRow = sheet.CreateRow(rowNum);
            }

            return _CurrentRow;

        }

        /// <summary>
        /// GetRow gives null for a row that was never defined. That null replaces the current row,
        /// and later cell calls without a row argument then do nothing.
        /// </summary>
        public IRow am_GetRow(int rowNum, ISheet sheet = null)
        {
            if (sheet == null)
            {
                sheet = _CurrentSheet;
            }
            if (sheet != null)
            {
                _CurrentRow = sheet.GetRow(rowNum);
            }

            return _CurrentRow;

        }

        /// <summary>
        /// Without any row, the current cell is left as it was and returned.
        /// </summary>
        public ICell am_CreateCell(int cellNum, IRow row = null)
        {
            if (row == null)
            {
                row = _CurrentRow;
            }
            if (row != null)
            {
                _CurrentCell = row.CreateCell(cellNum);
            }
            return _CurrentCell;
        }

        /// <summary>
        /// For example, am_GetCell(3, row, true) on a row with no cell at index 3: GetCell returns
        /// null, so am_CreateCell makes the cell and it becomes current. With createIfnull false,
        /// null is stored and returned.
        /// </summary>
        public ICell am_GetCell(int cellNum, IRow row = null, bool createIfnull = false)
        {
            if (row == null)
            {
                row = _CurrentRow;
            }
            if (row != null)
            {
                _CurrentCell = row.GetCell(cellNum);
                if (_CurrentCell == null && createIfnull)
                {
                    _CurrentCell = am_CreateCell(cellNum, row);
                }
            }

            return _CurrentCell;
        }

        /// <summary>
        /// Ints and decimals are converted to double because that is the numeric form the cell
        /// stores, and a decimal may lose precision on the way. Null becomes an empty string. Any
        /// type not listed is written as text: a long 5 ends up as the string "5", not a number.
        /// </summary>
        public void am_SetCellValue(object value, ICell cell = null)
        {
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            if (cell != null)
            {
                if (value is System.DateTime)
                {
                    cell.SetCellValue((System.DateTime)value);
                }
                else if (value is bool) { 
                    cell.SetCellValue((bool)value);
                }
                else if (value is double)
                {
                    cell.SetCellValue((double)value);
                }
                else if (value is int)
                {
                    cell.SetCellValue((double)(int)value);
                }
                else if (value is decimal)
                {
                    cell.SetCellValue(System.Convert.ToDouble(value));
                }
                else if (value is global::NPOI.SS.UserModel.IRichTextString)
                {
                    cell.SetCellValue((IRichTextString)value);
                }
                else
                {
                    cell.SetCellValue(value == null ? string.Empty : value.ToString());
                }
            }
        }



        /// <summary>
        /// Unlike am_SetCellValue, there is no null check on the cell, so a cell argument or a
        /// current cell is required. Assigning the cached style replaces the cell's entire style,
        /// not just its number format.
        /// </summary>
        public void am_SetValueAndFormat(int value, short formatId, IWorkbook workbook = null, ICell cell = null)
        {

            if (workbook == null)
            {
                workbook = _CurrentWorkbook;
            }
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            cell.SetCellValue(value);
            ICellStyle cellStyle = _GetFormatStyle(workbook, formatId);
            cell.CellStyle = cellStyle;
        }

        /// <summary>
        /// Same flow as the int overload: set the value, then apply the cached style for formatId.
        /// </summary>
        public void am_SetValueAndFormat(double value, short formatId, IWorkbook workbook = null, ICell cell = null)
        {

            if (workbook == null)
            {
                workbook = _CurrentWorkbook;
            }
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            cell.SetCellValue(value);
            ICellStyle cellStyle = _GetFormatStyle(workbook, formatId);
            cell.CellStyle = cellStyle;
        }

        /// <summary>
        /// The date is stored as a number, and it displays as a date only if formatId refers to a
        /// date format.
        /// </summary>
        public void am_SetValueAndFormat(System.DateTime value, short formatId, IWorkbook workbook = null, ICell cell = null)
        {

            if (workbook == null)
            {
                workbook = _CurrentWorkbook;
            }
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            cell.SetCellValue(value);
            ICellStyle cellStyle = _GetFormatStyle(workbook, formatId);
            cell.CellStyle = cellStyle;
        }

        /// <summary>
        /// Lazily creates one style per (workbook, formatId) pair. For example, the first call with
        /// (wb, 4) creates and caches a style with DataFormat 4, and every later call with the same
        /// pair returns that same object.
        /// </summary>
        private ICellStyle _GetFormatStyle(IWorkbook workbook, short formatId)
        {
            var key = System.Tuple.Create(workbook, formatId);
            ICellStyle style;
            if (!_FormatStyles.TryGetValue(key, out style))
            {
                style = workbook.CreateCellStyle();
                style.DataFormat = formatId;
                _FormatStyles[key] = style;
            }
            return style;
        }

        /// <summary>
        /// Does nothing when there is neither a cell argument nor a current cell.
        /// </summary>
        public void am_SetCellFormula(string formula, ICell cell = null)
        {
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            if (cell != null)
            {
                cell.SetCellFormula(formula);
            }
        }

        public void am_SetCellType(CellType cellType, ICell cell = null)
        {
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            if (cell != null)
            {
                cell.SetCellType(cellType);
            }
        }

        /// <summary>
        /// Formula cells return their formula text, not the computed result. Numeric cells come
        /// back as double, including those formatted as dates. Any other type, such as blank, falls
        /// through to StringCellValue.
        /// </summary>
        public object am_GetCellValue(ICell cell = null)
        {
            object value = null;
            if (cell == null)
            {
                cell = _CurrentCell;
            }
            if (cell != null)
            {
                switch (cell.CellType)
                {
                    case CellType.String:
                        value = cell.StringCellValue;
                        break;
                    case CellType.Numeric:
                        value = cell.NumericCellValue;
                        break;
                    case CellType.Boolean:
                        value = cell.BooleanCellValue;
                        break;
                    case CellType.Formula:
                        value = cell.CellFormula;
                        break;
                    case CellType.Error:
                        value = cell.ErrorCellValue;
                        break;
                    default:
                        value = cell.StringCellValue;
                        break;
                }
                
            }
            return value;
        }

        /// <summary>
        /// File.Create overwrites any existing file at path. If there is no workbook, an empty file
        /// is left behind.
        /// </summary>
        public FileStream am_Save(string path, IWorkbook workbook = null)
        {
            var file = File.Create(path);
            if (workbook == null)
            {
                workbook = _CurrentWorkbook;
            }
            if (workbook != null)
            {
                workbook.Write(file);
            }
            // The stream is closed before it is returned, so the caller can only inspect it, for
            // example its Name, and cannot read from or write to it.
            file.Close();
            return file;
        }
    }
}
