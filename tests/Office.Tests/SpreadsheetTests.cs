using System;
using System.IO;
using OBMERA.Core.NORSAVAN.Office;
using Xunit;

namespace Office.Tests
{
    public class SpreadsheetTests
    {
        [Fact]
        public void OpenXml_spreadsheet_is_saved_to_its_file_and_read_back_from_a_stream()
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx"));
            try
            {
                using (var package = AB_Spreadsheet.am_CreateOpenXmlSpreadsheet(file))
                {
                    var sheet = package.Workbook.Worksheets.Add("Orders");
                    sheet.Cells[1, 1].Value = "Order";
                    sheet.Cells[2, 1].Value = 42.5;
                    package.Save();
                }

                using (var stream = File.OpenRead(file.FullName))
                using (var package = AB_Spreadsheet.am_CreateOpenXmlSpreadsheet(stream))
                {
                    var sheet = package.Workbook.Worksheets["Orders"];
                    Assert.Equal("Order", sheet.Cells[1, 1].Value);
                    Assert.Equal(42.5, sheet.Cells[2, 1].Value);
                }
            }
            finally
            {
                file.Delete();
            }
        }
    }
}
