// Stand-in for the cells of OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write (the jxl port, not to be had): a cell knows its
// column, row, value and format; the sheet puts it into the NPOI workbook.
using System;
using NPOI.SS.UserModel;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write
{
    public abstract class WritableCell
    {
        private readonly int _Column;
        private readonly int _Row;
        private WritableCellFormat _Format;

        protected WritableCell(int c, int r, WritableCellFormat st = null) { _Column = c; _Row = r; _Format = st; }

        public int getColumn() { return _Column; }
        public int getRow() { return _Row; }
        public WritableCellFormat getCellFormat() { return _Format; }
        public void setCellFormat(WritableCellFormat cf) { _Format = cf; }

        internal abstract void am_WriteTo(ICell cell);
    }

    public class Label : WritableCell
    {
        private readonly string _Contents;
        public Label(int c, int r, string cont, WritableCellFormat st = null) : base(c, r, st) { _Contents = cont; }
        public string getString() { return _Contents; }
        internal override void am_WriteTo(ICell cell) { cell.SetCellValue(_Contents); }
    }

    public class Number : WritableCell
    {
        private readonly double _Value;
        public Number(int c, int r, double val, WritableCellFormat st = null) : base(c, r, st) { _Value = val; }
        public double getValue() { return _Value; }
        internal override void am_WriteTo(ICell cell) { cell.SetCellValue(_Value); }
    }

    /// <summary>jxl.write.DateTime, renamed in the port so as not to hide System.DateTime.</summary>
    public class ExcelDateTime : WritableCell
    {
        private readonly DateTime _Value;
        public ExcelDateTime(int c, int r, DateTime d, WritableCellFormat st = null) : base(c, r, st) { _Value = d; }
        public DateTime getDate() { return _Value; }
        internal override void am_WriteTo(ICell cell) { cell.SetCellValue(_Value); }
    }

    public class Blank : WritableCell
    {
        public Blank(int c, int r, WritableCellFormat st = null) : base(c, r, st) { }
        internal override void am_WriteTo(ICell cell) { cell.SetBlank(); }
    }
}
