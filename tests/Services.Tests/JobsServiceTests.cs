using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text.RegularExpressions;
using AcceleratorServices;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using SqlServerStandIn;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// The services site (services/Site: JobsBP.svc, JobsDAL.svc) served by the host program's AB_ServiceSite on a free
    /// port, over the SQL Server stand-in; Services.config beside the assemblies says "Service" for every BP and DAL, so the
    /// view model reaches JobsBP.svc, and the BP reaches JobsDAL.svc.
    /// </summary>
    public class ServicesSiteFixture : IDisposable
    {
        public TdsServer Server { get; }
        public List<System.ServiceModel.ServiceHost> Hosts { get; }

        public ServicesSiteFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "ServicesTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));
            string parms = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(parms, Regex.Replace(File.ReadAllText(parms), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string services = Path.Combine(binDirectory, "Services.config");
            File.WriteAllText(services, Regex.Replace(File.ReadAllText(services), @"127\.0\.0\.1:\d+", "127.0.0.1:" + port));
            Hosts = AB_ServiceSite.am_Open(Path.Combine(binDirectory, "Site"), "http://127.0.0.1:" + port + "/");
        }

        public void Dispose()
        {
            foreach (var host in Hosts) host.Abort();
            Server.Dispose();
        }
    }

    public class JobsServiceTests : IClassFixture<ServicesSiteFixture>
    {
        public JobsServiceTests(ServicesSiteFixture fixture)
        {
        }

        [Fact]
        public void JobsViewModelInsertsAndSelectsThroughTheServices()
        {
            var job = new JobsEntity { Name = "REMOTE1", Status = "Ready", Parameters = "p", AssemblyClass = "X", AssemblyURI = "x.dll" };
            var inserted = new JobsVM().am_Insert(new AB_InsertInputArgs<JobsEntity>(job, "tester"));
            Assert.True(inserted.ap_IsSuccess, string.Join("\n", inserted.ap_Messages.Select(m => m.Text)));

            var selected = new JobsVM().am_Select(new AB_SelectInputArgs<JobsEntity>(new JobsEntity()) { ap_MaxCount = 100 });
            Assert.True(selected.ap_IsSuccess, string.Join("\n", selected.ap_Messages.Select(m => m.Text)));
            Assert.Contains(selected.ap_OutputRecords.Cast<JobsEntity>(), j => j.Name == "REMOTE1");
        }
    }
}
