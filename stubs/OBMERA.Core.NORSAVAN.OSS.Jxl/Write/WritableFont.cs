// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write.WritableFont (the jxl port, not to be had): name, size, weight,
// italic and underline of a cell font.
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Format;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write
{
    public class WritableFont
    {
        public class FontName { internal readonly string ap_Name; internal FontName(string name) { ap_Name = name; } }
        public class BoldStyle { internal readonly bool ap_Bold; internal BoldStyle(bool bold) { ap_Bold = bold; } }

        public static readonly FontName ARIAL = new FontName("Arial");
        public static readonly BoldStyle NO_BOLD = new BoldStyle(false);
        public static readonly BoldStyle BOLD = new BoldStyle(true);
        public const int DEFAULT_POINT_SIZE = 10;

        public static FontName createFont(string fontName) { return new FontName(fontName); }

        internal readonly FontName ap_Font;
        internal readonly int ap_PointSize;
        internal readonly BoldStyle ap_Bold;
        internal readonly bool ap_Italic;
        internal readonly UnderlineStyle ap_Underline;

        public WritableFont(FontName fn) : this(fn, DEFAULT_POINT_SIZE) { }
        public WritableFont(FontName fn, int ps) : this(fn, ps, NO_BOLD) { }
        public WritableFont(FontName fn, int ps, BoldStyle bs) : this(fn, ps, bs, false) { }
        public WritableFont(FontName fn, int ps, BoldStyle bs, bool it) : this(fn, ps, bs, it, UnderlineStyle.NO_UNDERLINE) { }
        public WritableFont(FontName fn, int ps, BoldStyle bs, bool it, UnderlineStyle us)
        {
            ap_Font = fn; ap_PointSize = ps; ap_Bold = bs; ap_Italic = it; ap_Underline = us;
        }
    }
}
