// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write.WritableCellFormat (the jxl port, not to be had): font, display
// format, background and borders of a cell, turned into one NPOI cell style per workbook.
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Biff;
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Format;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write
{
    public class WritableCellFormat
    {
        private readonly WritableFont _Font;
        private readonly DisplayFormat _Format;
        private Colour _Background;
        private Pattern _Pattern;
        private readonly Dictionary<Border, BorderLineStyle> _Borders = new Dictionary<Border, BorderLineStyle>();
        private readonly Dictionary<HSSFWorkbook, ICellStyle> _Styles = new Dictionary<HSSFWorkbook, ICellStyle>();

        public WritableCellFormat() : this(new WritableFont(WritableFont.ARIAL)) { }
        public WritableCellFormat(WritableFont font) : this(font, NumberFormats.DEFAULT) { }
        public WritableCellFormat(DisplayFormat format) : this(new WritableFont(WritableFont.ARIAL), format) { }
        public WritableCellFormat(WritableFont font, DisplayFormat format) { _Font = font; _Format = format; }

        public void setBackground(Colour c, Pattern p) { _Background = c; _Pattern = p; _Styles.Clear(); }

        public void setBorder(Border b, BorderLineStyle ls)
        {
            if (b == Border.ALL) { foreach (var _b in new[] { Border.TOP, Border.BOTTOM, Border.LEFT, Border.RIGHT }) _Borders[_b] = ls; }
            else if (b != Border.NONE) _Borders[b] = ls;
            _Styles.Clear();
        }

        internal ICellStyle am_GetStyle(HSSFWorkbook book)
        {
            ICellStyle _style;
            if (_Styles.TryGetValue(book, out _style)) return _style;
            _style = book.CreateCellStyle();
            var _font = book.CreateFont();
            _font.FontName = _Font.ap_Font.ap_Name;
            _font.FontHeightInPoints = _Font.ap_PointSize;
            _font.IsBold = _Font.ap_Bold.ap_Bold;
            _font.IsItalic = _Font.ap_Italic;
            _font.Underline = _Font.ap_Underline.ap_Value;
            _style.SetFont(_font);
            if (_Format != null && _Format.getFormatString() != null)
                _style.DataFormat = book.CreateDataFormat().GetFormat(_Format.getFormatString());
            if (_Background != null)
            {
                _style.FillForegroundColor = _Background.ap_Index;
                _style.FillPattern = _Pattern == null ? FillPattern.SolidForeground : _Pattern.ap_Value;
            }
            BorderLineStyle _ls;
            if (_Borders.TryGetValue(Border.TOP, out _ls)) _style.BorderTop = _ls.ap_Value;
            if (_Borders.TryGetValue(Border.BOTTOM, out _ls)) _style.BorderBottom = _ls.ap_Value;
            if (_Borders.TryGetValue(Border.LEFT, out _ls)) _style.BorderLeft = _ls.ap_Value;
            if (_Borders.TryGetValue(Border.RIGHT, out _ls)) _style.BorderRight = _ls.ap_Value;
            _Styles[book] = _style;
            return _style;
        }
    }
}
