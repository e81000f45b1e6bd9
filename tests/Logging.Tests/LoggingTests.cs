using System;
using System.IO;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using Xunit;

namespace Logging.Tests
{
    public class NLogLoggerTests
    {
        private static string[] _WriteAndRead(Action<AB_ILogger> write)
        {
            var logger = AB_LoggerFactory.am_GetLogger();
            var marker = Guid.NewGuid().ToString("N");
            write(logger);
            logger.am_WriteLog("Marker", AB_LogLevel.Fatal, "end", marker);
            NLog.LogManager.Flush();
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            var lines = File.ReadAllLines(file);
            var end = Array.FindLastIndex(lines, l => l.EndsWith(marker));
            var start = Array.FindLastIndex(lines, end - 1, l => l.Contains("\tMarker\t")) + 1;
            return lines.Skip(start).Take(end - start).ToArray();
        }

        [Fact]
        public void Factory_loads_the_NLog_logger_which_writes_one_line_per_entry_from_the_minimum_level_up()
        {
            Assert.Equal("OBMERA.Core.NORSAVAN.Logging.AB_NLogLogger", AB_LoggerFactory.am_GetLogger().GetType().FullName);

            var lines = _WriteAndRead(log =>
            {
                log.am_WriteLog("Orders", AB_LogLevel.Error, "OrderBP.am_Save", "first" + Environment.NewLine + "second");
                log.am_WriteLog("Orders", AB_LogLevel.Debug, "OrderBP.am_Save", "not written below Info");
            });

            var line = Assert.Single(lines);
            Assert.EndsWith("\tOrders\tOrderBP.am_Save\tError\tfirst second", line);
        }

        [Fact]
        public void Parameter_values_are_listed_by_name_and_a_count_mismatch_is_reported()
        {
            var method = typeof(NLogLoggerTests).GetMethod(nameof(Sample));
            var lines = _WriteAndRead(log =>
            {
                log.am_WriteLog("Orders", AB_LogLevel.Warn, "saving", method, 7, "abc");
                log.am_WriteLog("Orders", AB_LogLevel.Warn, "saving", method, 7);
            });

            Assert.Equal(2, lines.Length);
            Assert.EndsWith("\tLogging.Tests.NLogLoggerTests.Sample()\tWarn\tParamater List - count: 7 | name: abc || saving", lines[0]);
            Assert.EndsWith("\tWarn\tThe parameter list and the values list provided did not contain the same number of elements. saving", lines[1]);
        }

        public static void Sample(int count, string name) { }
    }
}
