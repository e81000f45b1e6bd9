using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OBMERA.Core.NORSAVAN.ActiveDirectory;
using OBMERA.Core.NORSAVAN.Caching;
using OBMERA.Core.NORSAVAN.NPOI.Excel;
using OBMERA.Core.NORSAVAN.TwitterAPI;
using Xunit;

namespace Integration.Tests
{
    public class OtherJobTests
    {
        [Fact]
        public void ExcelWorkbookIsWrittenAndReadBack()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            var excel = new AB_NPOIExcel();
            excel.am_CreateSheet("Orders");
            excel.am_CreateRow(0); excel.am_CreateCell(0); excel.am_SetCellValue("Widget");
            excel.am_CreateCell(1); excel.am_SetCellValue(3);
            excel.am_CreateCell(2); excel.am_SetCellFormula("B1*2");
            excel.am_Save(path);

            var read = new AB_NPOIExcel();
            read.am_OpenWorkbook(path);
            read.am_GetRow(0);
            File.Delete(path);

            Assert.Equal("Orders", read.ap_CurrentSheet.SheetName);
            Assert.Equal("Widget", read.am_GetCellValue(read.am_GetCell(0)));
            Assert.Equal(3.0, read.am_GetCellValue(read.am_GetCell(1)));
            Assert.Equal("B1*2", read.am_GetCellValue(read.am_GetCell(2)));
        }

        [Fact]
        public void CacheKeepsRegionsApartAndExpiresUnusedEntries()
        {
            var caches = new AB_ConfiguredCacheCollection { ap_DefaultSlidingExpiration = new TimeSpan(0, 0, 1) };
            var cache = caches["TestCache"];
            cache.Set("Views", "user1 views", cache.am_GetPolicy(), "user1");
            cache.Set("Views", "user2 views", cache.am_GetPolicy(), "user2");

            Assert.Same(cache, caches["TestCache"]);
            Assert.Equal("user1 views", cache.Get("Views", "user1"));
            Assert.Equal("user2 views", cache.Get("Views", "user2"));
            Assert.Null(cache.Get("Views"));

            cache.Remove("Views", "user2");
            Assert.Null(cache.Get("Views", "user2"));

            // an added entry is read back by its region, and counted with its region
            Assert.True(cache.Add("Groups", "user1 groups", cache.am_GetPolicy(), "user1"));
            Assert.Equal("user1 groups", cache.Get("Groups", "user1"));
            Assert.Equal(2, cache.GetCount("user1"));
            // a cache without a policy factory stores without a policy
            var plain = new AB_Cache();
            plain.Set("Views", "user1 views", plain.am_GetPolicy(), "user1");
            Assert.Equal("user1 views", plain.Get("Views", "user1"));

            Thread.Sleep(3000);
            Assert.Null(cache.Get("Views", "user1"));
        }

        [Fact]
        public void TwitterAuthorizationStartsWithRequestTokenAndFinishNeedsOne()
        {
            var twitter = new AB_Twitter("consumerKey", "consumerSecret");

            Assert.Throws<InvalidOperationException>(() => twitter.am_Authorization_Finish("verifier"));

            var uri = twitter.am_Authorization_Start();
            Assert.Contains("oauth_token=", uri.Query);
            Assert.False(twitter.IsAuthorized);
        }

        [Fact]
        public void DirectoryThatCannotBeReachedIsReportedByTheConstructor()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var ex = Assert.Throws<ArgumentException>(() =>
                new AB_ActiveDirectory("LDAP://127.0.0.1:" + port + "/dc=accelerator,dc=local", "cn=admin,dc=accelerator,dc=local", "pw"));
            Assert.StartsWith("Could not open connection to AD", ex.Message);
        }
    }
}
