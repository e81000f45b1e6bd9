// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write.WritableSheet (the jxl port, not to be had): a sheet of the
// workbook; cells and column views go to the NPOI sheet that the workbook writes.
using NPOI.SS.UserModel;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write
{
    public class WritableSheet
    {
        private readonly WritableWorkbook _Workbook;
        private readonly ISheet _Sheet;

        internal WritableSheet(WritableWorkbook workbook, ISheet sheet)
        {
            _Workbook = workbook;
            _Sheet = sheet;
        }

        public void addCell(WritableCell cell)
        {
            var _row = _Sheet.GetRow(cell.getRow()) ?? _Sheet.CreateRow(cell.getRow());
            var _cell = _row.GetCell(cell.getColumn()) ?? _row.CreateCell(cell.getColumn());
            cell.am_WriteTo(_cell);
            var _format = cell.getCellFormat();
            if (_format != null) _cell.CellStyle = _format.am_GetStyle(_Workbook.ap_Book);
            if (_Autosize.Contains(cell.getColumn())) _Sheet.AutoSizeColumn(cell.getColumn());
        }

        private readonly System.Collections.Generic.HashSet<int> _Autosize = new System.Collections.Generic.HashSet<int>();

        public void setColumnView(int col, CellView view)
        {
            if (view.getAutosize()) { _Autosize.Add(col); _Sheet.AutoSizeColumn(col); }
            else _Autosize.Remove(col);
        }
    }
}
