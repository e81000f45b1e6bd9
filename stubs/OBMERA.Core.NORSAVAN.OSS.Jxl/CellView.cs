// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.CellView (the jxl port, not to be had): how a column is shown.
namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl
{
    public class CellView
    {
        private bool _Autosize;
        public void setAutosize(bool a) { _Autosize = a; }
        public bool getAutosize() { return _Autosize; }
    }
}
