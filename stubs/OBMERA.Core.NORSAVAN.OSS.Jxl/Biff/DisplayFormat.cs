// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Biff.DisplayFormat (the jxl port, not to be had).
namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Biff
{
    public interface DisplayFormat
    {
        string getFormatString();
    }
}
