using System.IO;
using OBMERA.CF.DaltavoAutomator.Base;
using Xunit;

namespace DaltavoTools.Tests
{
    /// <summary>
    /// OBMERA.CF.DaltavoAutomator.Base: the report every Daltavo tool appends its results to.
    /// </summary>
    public class DaltavoAutomatorTests
    {
        [Fact]
        public void ReportLinesAreAppended()
        {
            string report = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var automator = new AB_DaltavoAutomator();

            automator.am_WriteReport("PCTWHWS1 Successfully Modified", report);
            automator.am_WriteReport("PGMASWS1 Successfully Modified", report);

            Assert.Equal(new[] { "PCTWHWS1 Successfully Modified", "PGMASWS1 Successfully Modified" }, File.ReadAllLines(report));
            File.Delete(report);
        }
    }
}
