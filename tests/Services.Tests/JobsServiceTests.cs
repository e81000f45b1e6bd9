using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Modules.Tests;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using NORSAVAN.QueryResultsViewModel;
using NORSAVAN.QueryViewModel;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// The services site (services/Site) served by the host program as README starts it (mono ServiceHost.exe Site address),
    /// on a free port, over the SQL Server stand-in; Services.config beside the assemblies says "Service" for every BP and DAL,
    /// so the view models reach the BP .svc files, and the BPs reach the DAL .svc files.
    /// </summary>
    public class ServicesSiteFixture : SqlServerFixture, IDisposable // the stand-in and ConnectionParms.config as Modules.Tests has them
    {
        public Process Host { get; }

        public ServicesSiteFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string services = Path.Combine(binDirectory, "Services.config");
            File.WriteAllText(services, Regex.Replace(File.ReadAllText(services), @"127\.0\.0\.1:\d+", "127.0.0.1:" + port));

            var start = new ProcessStartInfo("mono", "ServiceHost.exe Site http://127.0.0.1:" + port + "/")
            {
                WorkingDirectory = binDirectory, UseShellExecute = false, RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Host = Process.Start(start);
            Host.StandardOutput.ReadLine(); // the host writes its services once all are open
        }

        public new void Dispose()
        {
            Host.Kill();
            base.Dispose();
        }
    }

    public class JobsServiceTests : IClassFixture<ServicesSiteFixture>
    {
        private readonly ServicesSiteFixture _Fixture;

        public JobsServiceTests(ServicesSiteFixture fixture)
        {
            _Fixture = fixture;
        }

        public static IEnumerable<object[]> Modules => ModulesTests.ModulesAToF.Concat(ModulesTests.ModulesGToO).Concat(ModulesTests.ModulesPToV);

        [Theory, MemberData(nameof(Modules))]
        public void ModuleRecordRoundTripsThroughTheServices(Type viewModel) => ModulesTests._RoundTrip(viewModel);

        [Fact]
        public void UserCopyGetsTheGroupsThroughTheServices() => new ModulesTests(null).User_inserted_as_a_copy_gets_the_groups_of_the_user_it_copies();

        [Fact]
        public void UserWithoutASecurityQuestionIsFetchedThroughTheServices() => new ModulesTests(null).User_without_a_security_question_is_fetched();

        [Fact]
        public void SavedQueryRunsThroughTheServices()
        {
            // in the host, QueryResultsDAL reads the query through the view model FWAS names (QueryBP.svc, QueryDAL.svc): calls nested in calls
            int users = AB_FrameworkModules.Users;
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + _Fixture.Server.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            {
                connection.Open();
                foreach (var row in new[] { (AB_DataPropertyController.ap_AdvancedQueryModuleNumber, "NORSAVAN.VM", typeof(QueryVM)), (users, "NORSAVAN.ENTITY", typeof(UsersEntity)), (users, "NORSAVAN.DATAMAPS", typeof(UsersMaps)) })
                {
                    var command = new SqlCommand("INSERT INTO FWAS (FWASRFID, FWASRFTYP, FWASTAG, FWASNM, FWASVSN, FWASNMSPC, FWASPKTN, FWASCLTR) VALUES (@p0, 'MODULE', @p1, @p2, '1.0.0.0', @p3, 'null', 'neutral')", connection);
                    command.Parameters.AddWithValue("@p0", row.Item1);
                    command.Parameters.AddWithValue("@p1", row.Item2);
                    command.Parameters.AddWithValue("@p2", row.Item3.Assembly.GetName().Name);
                    command.Parameters.AddWithValue("@p3", row.Item3.FullName);
                    command.ExecuteNonQuery();
                }
            }
            var query = new AB_QueryEntity
            {
                QueryID = 9001, Name = "Admin", SystemNumber = 1, ModuleNumber = users,
                QueryConditions = new ObservableCollection<AB_QueryConditionEntity>
                {
                    new AB_QueryConditionEntity { QueryConditionID = 9001, Sequence = 1, Conjunction = AB_AdvancedQueryConjunctions.And, FieldName = "FWUSUS",
                        Operator = AB_AdvancedQueryConditionOperators.EQUAL, Value = "ADMIN", ModuleNumber = users, ModuleChain = users.ToString(), QueryGroups = new ObservableCollection<AB_QueryGroupEntity>() }
                },
                ViewFields = new ObservableCollection<AB_QueryViewFieldEntity>
                {
                    new AB_QueryViewFieldEntity { QueryFieldID = 9001, DisplaySequence = 1, FieldName = "FWUSUS", ModuleNumber = users, ModuleChain = users.ToString(), SortPosition = 1, SortDirection = "ASCENDING" }
                }
            };
            var inserted = new QueryVM().am_Insert(new AB_InsertInputArgs<AB_QueryEntity>(query, "ADMIN", "", ""));
            Assert.True(inserted.ap_IsSuccess, string.Join("\n", inserted.ap_Messages.Select(m => m.Text)));

            var results = new QueryResultsVM().am_Select(new AB_SelectInputArgs<AB_QueryResultsEntity>(null, AB_SearchMethods.InitialSearch,
                new AB_QueryResultsEntity { QueryID = 9001 }, new AB_Query(), 100) { ap_UserID = "ADMIN" });
            Assert.True(results.ap_IsSuccess, string.Join("\n", results.ap_Messages.Select(m => m.Text)));
            Assert.Equal("ADMIN", ((UsersEntity)Assert.Single(results.ap_OutputRecords.Cast<AB_QueryResultsEntity>()).ResultEntities[users]).UserID);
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

        [Fact]
        public void FrameworkViewModelLogsOnThroughTheServices()
        {
            var result = new AB_FrameworkViewModel().am_ValidateUserAndGetSysEntity(new AB_ValidateUserInputArgs(1, "ADMIN", "admin"));

            Assert.True(result.ap_ReturnCode == "OK", string.Join("\n", result.ap_Messages.Select(m => m.Text)));
            Assert.Equal("ADMIN", result.ap_UserEntity.UserID);
            Assert.Equal(1, result.ap_SystemEntity.SystemNumber);
        }
    }
}
