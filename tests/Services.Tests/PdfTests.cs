using System.IO;
using System.Text;
using OBMERA.Core.NORSAVAN.PDFGenerator;
using Xunit;

namespace Services.Tests
{
    public class PdfTests
    {
        [Fact]
        public void TextIsWrittenAsAPdfDocument()
        {
            using (var stream = new AB_PDFCreator().am_CreateFromText("SPOOL LINE 1\r\nSPOOL LINE 2", "Courier New", 9, AB_PDFOrientation.Landscape, new AB_PDFMargin(0.5)))
            {
                var bytes = new MemoryStream();
                stream.CopyTo(bytes);

                Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(bytes.ToArray(), 0, 5));
                Assert.True(bytes.Length > 1000);
            }
        }
    }
}
