// Stand-in for OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write.WritableWorkbook (the jxl port, not to be had): an NPOI HSSF
// workbook bound to the output it was created with; write() puts it out as an Excel 97-2003 (.xls, BIFF8) file and
// close() ends the output (a file it opened is closed; a caller's stream stays open, as in jxl).
using NPOI.HSSF.UserModel;
using System.IO;

namespace OBMERA.Core.NORSAVAN.OSS.Jxl.Jxl.Write
{
    public class WritableWorkbook
    {
        private readonly Stream _Output;
        private readonly bool _OwnsOutput;

        internal WritableWorkbook(Stream output, bool ownsOutput, WorkbookSettings settings)
        {
            _Output = output;
            _OwnsOutput = ownsOutput;
        }

        internal HSSFWorkbook ap_Book { get; } = new HSSFWorkbook();

        public WritableSheet createSheet(string name, int index)
        {
            var _sheet = ap_Book.CreateSheet(name);
            ap_Book.SetSheetOrder(name, System.Math.Max(0, System.Math.Min(index, ap_Book.NumberOfSheets - 1)));
            return new WritableSheet(this, _sheet);
        }

        public void write()
        {
            ap_Book.Write(_Output, true);
        }

        public void close()
        {
            _Output.Flush();
            if (_OwnsOutput)
                _Output.Dispose();
        }
    }
}
