// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Workbook (the jxl port, not to be had): as in jxl, createWorkbook binds a
// new writable workbook to its output at once (a file is created, a stream is written to as given).
using OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write;
using System.IO;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl
{
    public abstract class Workbook
    {
        public static WritableWorkbook createWorkbook(FileInfo file, WorkbookSettings ws)
        {
            return new WritableWorkbook(new FileStream(file.FullName, FileMode.Create, FileAccess.Write), true, ws);
        }

        public static WritableWorkbook createWorkbook(Stream os, WorkbookSettings ws)
        {
            return new WritableWorkbook(os, false, ws);
        }
    }
}
