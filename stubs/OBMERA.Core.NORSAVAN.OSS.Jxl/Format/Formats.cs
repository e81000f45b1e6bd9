// Stand-in for the cell format constants of OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Format (the jxl port, not to be had),
// each carrying the NPOI value it stands for.
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Format
{
    public sealed class Colour
    {
        internal readonly short ap_Index;
        private Colour(short index) { ap_Index = index; }
        public static readonly Colour WHITE = new Colour(HSSFColor.White.Index);
        public static readonly Colour BLACK = new Colour(HSSFColor.Black.Index);
        public static readonly Colour GREY_25_PERCENT = new Colour(HSSFColor.Grey25Percent.Index);
        public static readonly Colour LIGHT_TURQUOISE = new Colour(HSSFColor.LightTurquoise.Index);
    }

    public sealed class Pattern
    {
        internal readonly FillPattern ap_Value;
        private Pattern(FillPattern value) { ap_Value = value; }
        public static readonly Pattern NONE = new Pattern(FillPattern.NoFill);
        public static readonly Pattern SOLID = new Pattern(FillPattern.SolidForeground);
    }

    public sealed class Border
    {
        private Border() { }
        public static readonly Border NONE = new Border();
        public static readonly Border ALL = new Border();
        public static readonly Border TOP = new Border();
        public static readonly Border BOTTOM = new Border();
        public static readonly Border LEFT = new Border();
        public static readonly Border RIGHT = new Border();
    }

    public sealed class BorderLineStyle
    {
        internal readonly BorderStyle ap_Value;
        private BorderLineStyle(BorderStyle value) { ap_Value = value; }
        public static readonly BorderLineStyle NONE = new BorderLineStyle(BorderStyle.None);
        public static readonly BorderLineStyle THIN = new BorderLineStyle(BorderStyle.Thin);
        public static readonly BorderLineStyle MEDIUM = new BorderLineStyle(BorderStyle.Medium);
        public static readonly BorderLineStyle THICK = new BorderLineStyle(BorderStyle.Thick);
    }

    public sealed class UnderlineStyle
    {
        internal readonly FontUnderlineType ap_Value;
        private UnderlineStyle(FontUnderlineType value) { ap_Value = value; }
        public static readonly UnderlineStyle NO_UNDERLINE = new UnderlineStyle(FontUnderlineType.None);
        public static readonly UnderlineStyle SINGLE = new UnderlineStyle(FontUnderlineType.Single);
        public static readonly UnderlineStyle DOUBLE = new UnderlineStyle(FontUnderlineType.Double);
    }
}
