using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NORSAVAN.JobsDataAccessLayer;
using NORSAVAN.JobsDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using SqlServerStandIn;
using Xunit;

namespace DataAccess.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema, and the ConnectionParms.config that
    /// AB_DataPropertyController reads beside its assembly pointing at it. The stand-in's trace (each batch it receives)
    /// is collected to show the SQL the DAL base built.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        private readonly StringBuilder _Trace = new StringBuilder();
        public TdsServer Server { get; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "DataAccessTests-" + Guid.NewGuid().ToString("N") + ".db"), "sa", "x");
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));

            File.WriteAllText(Path.Combine(binDirectory, "ConnectionParms.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <sqlSettings>\n    <serverSelect idref=\"Accelerator\" />\n" +
                "    <server id=\"Accelerator\">\n      <add key=\"DataBaseType\" value=\"MSSQL\" />\n" +
                "      <add key=\"DataSource\" value=\"127.0.0.1," + Server.Port + "\" />\n      <add key=\"Collection\" value=\"Accelerator\" />\n" +
                "      <add key=\"UserID\" value=\"sa\" />\n      <add key=\"Password\" value=\"x\" />\n    </server>\n  </sqlSettings>\n</configuration>\n");

            typeof(TdsServer).Assembly.GetType("SqlServerStandIn.SqliteEngine").GetField("Trace").SetValue(null, true);
            Console.SetOut(new StringWriter(_Trace));
        }

        /// <summary>The batches the server received since the last call.</summary>
        public string TakeTrace()
        {
            lock (Console.Out)
            {
                string trace = _Trace.ToString();
                _Trace.Clear();
                return trace;
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition(nameof(SqlServerFixture))]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    [Collection(nameof(SqlServerFixture))] // the stand-in and its ConnectionParms.config are ready before any DAL of these tests reads them
    public class JobsDataAccessTests
    {
        private readonly SqlServerFixture _Fixture;
        private readonly string _Group = "T" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();

        public JobsDataAccessTests(SqlServerFixture fixture)
        {
            _Fixture = fixture;
        }

        private JobsEntity _Insert(string name, string status)
        {
            var job = new JobsEntity
            {
                MonitorID = 1, Name = name, Status = status, JobGroup = _Group, AssemblyURI = "file:///Jobs.dll",
                AssemblyClass = "Jobs.Job", AssemblyCulture = "neutral", AssemblyVersion = "1.0.0.0"
            };
            AB_InsertReturnArgs result = new JobsDALForSQL().am_Insert(new AB_InsertInputArgs<JobsEntity>(job, "tester"));
            Assert.Equal("OK", result.ap_ReturnCode);
            return (JobsEntity)result.ap_OutputEntity;
        }

        private AB_SelectReturnArgs<JobsEntity> _Select(AB_Query query, AB_SearchMethods method, int maxCount, JobsEntity position = null)
        {
            var args = new AB_SelectInputArgs<JobsEntity>("FWJM", method, position ?? new JobsEntity(), query, maxCount, false);
            return (AB_SelectReturnArgs<JobsEntity>)new JobsDALForSQL().am_Select(args);
        }

        private AB_Query _GroupQuery(string status = null)
        {
            var query = new AB_Query().am_AddWhereClause(JobsEntity.JobGroupProperty.ap_PropertyName, "=", _Group);
            if (status != null) query.am_AddWhereClause(JobsEntity.StatusProperty.ap_PropertyName, "=", status);
            return query.am_AddOrderBy(JobsEntity.NameProperty.ap_PropertyName, Sequence.Descending);
        }

        [Fact]
        public void Insert_gives_the_job_its_identity_and_fetch_reads_it_back_with_the_joined_monitor()
        {
            _Fixture.TakeTrace();
            JobsEntity job = _Insert("insert-me", "Waiting");
            string sql = _Fixture.TakeTrace();

            Assert.True(job.JobID > 0);
            Assert.Contains("INSERT INTO FWJM (MonitorID, Name, Status, JobGroup, AssemblyURI, AssemblyClass, AssemblyCulture, AssemblyVersion, CreateDate, CreateUser, LastChangedDate, LastChangedUser) VALUES (@MonitorID, @Name, @Status", sql);
            Assert.Contains("SELECT CONVERT(int,SCOPE_IDENTITY())", sql);

            var fetched = (AB_FetchReturnArgs<JobsEntity>)new JobsDALForSQL().am_Fetch(new AB_FetchInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }));
            sql = _Fixture.TakeTrace();

            Assert.Equal("OK", fetched.ap_ReturnCode);
            Assert.Equal("insert-me", fetched.ap_FetchedEntity.Name);
            Assert.Equal("tester", fetched.ap_FetchedEntity.CreateUser);
            Assert.Equal("LOCAL", fetched.ap_FetchedEntity.MonitorName);
            Assert.False(fetched.ap_FetchedEntity.ap_IsModified);
            Assert.Contains("FROM FWJM LEFT OUTER JOIN FWJC ON FWJM.MonitorID = FWJC.MonitorID", sql);
            Assert.Contains("WHERE FWJM.JobID = @JobID_0000", sql);
        }

        [Fact]
        public void Select_filters_orders_and_pages()
        {
            _Insert("job-a", "Waiting");
            _Insert("job-b", "Waiting");
            _Insert("job-c", "Waiting");
            _Insert("job-d", "Finished");
            _Fixture.TakeTrace();

            AB_SelectReturnArgs<JobsEntity> first = _Select(_GroupQuery("Waiting"), AB_SearchMethods.InitialSearch, 2);
            string sql = _Fixture.TakeTrace();

            Assert.Equal("OK", first.ap_ReturnCode);
            Assert.Equal(new[] { "job-c", "job-b" }, first.ap_RecordSet.Select(j => j.Name));
            Assert.True(first.ap_MoreRecords);
            Assert.False(first.ap_PreviousRecord);
            Assert.Contains("SELECT  TOP 3 FWJM.JobID as \"JobID\"", sql);
            Assert.Contains("WHERE UPPER(FWJM.JobGroup) = @JobGroup_0000 AND UPPER(FWJM.Status) = @Status_0001 ORDER BY UPPER(FWJM.Name) DESC", sql);

            // the next set continues after the last job shown, in the same order
            AB_SelectReturnArgs<JobsEntity> next = _Select(_GroupQuery("Waiting"), AB_SearchMethods.NextSet, 2, first.ap_RecordSet.Last());
            Assert.Equal(new[] { "job-a" }, next.ap_RecordSet.Select(j => j.Name));
            Assert.False(next.ap_MoreRecords);
            Assert.True(next.ap_PreviousRecord);

            // and the previous set of it goes back to the jobs before it
            AB_SelectReturnArgs<JobsEntity> previous = _Select(_GroupQuery("Waiting"), AB_SearchMethods.PreviousSet, 2, next.ap_RecordSet.First());
            Assert.Equal(new[] { "job-c", "job-b" }, previous.ap_RecordSet.Select(j => j.Name));
            Assert.False(previous.ap_PreviousRecord);

            // paging by record offset
            AB_SelectReturnArgs<JobsEntity> offset = _Select(_GroupQuery().am_RecordOffset(1), AB_SearchMethods.InitialSearch, 2);
            sql = _Fixture.TakeTrace();
            Assert.Equal(new[] { "job-c", "job-b" }, offset.ap_RecordSet.Select(j => j.Name));
            Assert.True(offset.ap_PreviousRecord);
            Assert.True(offset.ap_MoreRecords);
            Assert.Contains("ROW_NUMBER() OVER (ORDER BY UPPER(FWJM.Name) DESC) AS ROWNUM", sql);
            Assert.Contains("WHERE abquery.ROWNUM > 1 AND abquery.ROWNUM <= 4", sql);
        }

        [Fact]
        public void Update_writes_only_the_changed_fields()
        {
            JobsEntity job = _Insert("update-me", "Waiting");
            _Fixture.TakeTrace();

            job.Status = "Running";
            AB_UpdateReturnArgs result = new JobsDALForSQL().am_Update(new AB_UpdateInputArgs<JobsEntity>(job, "updater"));
            string sql = _Fixture.TakeTrace();

            Assert.Equal("OK", result.ap_ReturnCode);
            Assert.Contains("UPDATE FWJM SET Status=@Status_0000, LastChangedDate=@LastChangedDate_0001, LastChangedUser=@LastChangedUser_0002 WHERE FWJM.JobID = @JobID_0003", sql);

            JobsEntity fetched = ((AB_FetchReturnArgs<JobsEntity>)new JobsDALForSQL().am_Fetch(new AB_FetchInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }))).ap_FetchedEntity;
            Assert.Equal("Running", fetched.Status);
            Assert.Equal("update-me", fetched.Name);
            Assert.Equal("updater", fetched.LastChangedUser);
        }

        [Fact]
        public void Update_of_an_entity_that_recorded_no_change_writes_all_its_fields()
        {
            JobsEntity job = _Insert("from-a-service", "Waiting");
            var received = new JobsEntity { ap_IsModifiedTrackingFlag = false };
            received.JobID = job.JobID;
            received.MonitorID = 1;
            received.Name = "renamed";
            received.Status = "Waiting";
            received.ap_IsModifiedTrackingFlag = true;
            _Fixture.TakeTrace();

            AB_UpdateReturnArgs result = new JobsDALForSQL().am_Update(new AB_UpdateInputArgs<JobsEntity>(received, "updater"));
            string sql = _Fixture.TakeTrace();

            Assert.Equal("OK", result.ap_ReturnCode);
            Assert.Contains("UPDATE FWJM SET MonitorID=@MonitorID_0000, Name=@Name_0001, Description=@Description_0002, Status=@Status_0003", sql);
            JobsEntity fetched = ((AB_FetchReturnArgs<JobsEntity>)new JobsDALForSQL().am_Fetch(new AB_FetchInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }))).ap_FetchedEntity;
            Assert.Equal("renamed", fetched.Name);
            Assert.Null(fetched.JobGroup);
        }

        [Fact]
        public void Delete_removes_the_job()
        {
            JobsEntity job = _Insert("delete-me", "Finished");
            _Fixture.TakeTrace();

            AB_PermDeleteReturnArgs result = new JobsDALForSQL().am_PermDeleteEntity(new AB_PermDeleteInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }));
            string sql = _Fixture.TakeTrace();

            Assert.Equal("OK", result.ap_ReturnCode);
            Assert.Contains("DELETE FROM FWJM  WHERE FWJM.JobID = @JobID_0000", sql);
            Assert.Null(((AB_FetchReturnArgs<JobsEntity>)new JobsDALForSQL().am_Fetch(new AB_FetchInputArgs<JobsEntity>(new JobsEntity { JobID = job.JobID }))).ap_FetchedEntity);
        }

        // A DAL that reads through its query handler, as SystemAppModDALForSQL does
        private class JobsDALWithQueryHandler : JobsDALForSQL
        {
            public AB_QueryReturnArgs am_Run(AB_Query query)
            {
                am_TranslateQueryPropertiesToDbValues(query);
                IAB_QueryHandler handler = am_GetQueryHandler();
                // the handler of a DAL of the same entity on another database, as the import/export utility holds one for each side
                new AB_QueryHandlerForMSSQL<JobsEntity>("Data Source=127.0.0.1,1;Initial Catalog=Other;User ID=sa;Password=x;Connect Timeout=1");
                return handler.am_ExecuteQuery(query, ap_DataMaps, typeof(JobsEntity));
            }
        }

        [Fact]
        public void Query_handler_selects_by_a_number_and_a_date()
        {
            JobsEntity job = _Insert("query-me", "Waiting");

            var query = new AB_Query("FWJM", SqlOpperation.Select)
                .am_AddWhereClause(JobsEntity.JobIDProperty.ap_PropertyName, "=", job.JobID)
                .am_AddWhereClause(JobsEntity.CreateDateProperty.ap_PropertyName, ">", DateTime.Today.AddDays(-1));
            AB_QueryReturnArgs result = new JobsDALWithQueryHandler().am_Run(query);

            Assert.True(result.ap_ReturnStatus, result.ap_Messages?.FirstOrDefault()?.Text);
            Assert.Equal("query-me", Assert.Single(result.ap_ResultSet.Cast<JobsEntity>()).Name);
        }

        [Fact]
        public void Connection_parms_are_made_from_the_settings_keys()
        {
            AB_ConnectionParms parms = AB_BusinessObjectDALBaseForSQL<JobsEntity>.am_CreateConnectionParams(new List<AB_ConnectionParam>
            {
                new AB_ConnectionParam("DataBaseType", "MSSQL"), new AB_ConnectionParam("DataSource", "127.0.0.1,1433"),
                new AB_ConnectionParam("collection", "Accelerator"), new AB_ConnectionParam("UserID", "sa"),
                new AB_ConnectionParam("Password", "x"), new AB_ConnectionParam("Connect Timeout", "5")
            });

            Assert.Equal(ServerType.MSSQL, parms.DataBaseType);
            Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=Accelerator;User Id=sa;Password=x;Connect Timeout=5;", parms.am_GetConnectionString());
        }

        [Fact]
        public void A_database_that_cannot_be_reached_gives_an_error_return_not_an_exception()
        {
            var dal = new JobsDALForSQL();
            dal.am_ConnectionParmsManualOverride(new AB_ConnectionParms(ServerType.MSSQL, "127.0.0.1,1", "", "sa", "x", "Accelerator"), true);

            AB_SelectReturnArgs result = dal.am_Select(new AB_SelectInputArgs<JobsEntity>("FWJM", AB_SearchMethods.InitialSearch, new JobsEntity(), _GroupQuery(), 10, false));

            Assert.Equal("ER", result.ap_ReturnCode);
            Assert.NotEmpty(result.ap_Messages);
            Assert.True(dal.ap_ConnectionParmsOverridden);
        }
    }
}
