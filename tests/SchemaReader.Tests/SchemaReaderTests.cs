using System;
using System.IO;
using System.Linq;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.SchemaReaderForMSSQL;
using OBMERA.CF.SchemaReaderForXHarvest;
using OBMERA.Core.NORSAVAN.Base;
using Xunit;

namespace SchemaReader.Tests
{
    /// <summary>The SQL Server stand-in on a free port of 127.0.0.1, holding the project's schema (database/Accelerator.sql).</summary>
    public class StandInFixture : IDisposable
    {
        public SqlServerStandIn.TdsServer Server { get; }

        public StandInFixture()
        {
            string dbPath = Path.Combine(Path.GetTempPath(), "SchemaReaderTests-" + Guid.NewGuid().ToString("N") + ".db");
            Server = new SqlServerStandIn.TdsServer(0, dbPath, null, null);
            Server.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Accelerator.sql"));
        }

        public string ConnectionString => "Data Source=127.0.0.1," + Server.Port + ";Initial Catalog=Accelerator;User Id=sa;Password=x;";

        public void Dispose()
        {
            Server.Dispose();
            foreach (string file in new[] { "", "-wal", "-shm" }) File.Delete(Server.DatabasePath + file);
        }
    }

    public class SchemaReaderTests : IClassFixture<StandInFixture>
    {
        private static readonly string XHarvestFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "XHarvestSample.xml");
        private readonly StandInFixture _standIn;

        public SchemaReaderTests(StandInFixture standIn)
        {
            _standIn = standIn;
            AB_SchemaDataController.ServerType = AB_ServerTypes.MSSQL;
            AB_SchemaDataController.DataSource = "127.0.0.1," + standIn.Server.Port;
            AB_SchemaDataController.Collection = "Accelerator";
            AB_SchemaDataController.UserID = "sa";
            AB_SchemaDataController.Password = "x";
        }

        [Fact]
        public void MSSQLReader_ReadsTablesAndColumnsFromTheCatalogue()
        {
            var reader = new AB_MSSQLSchemaReader();

            var tables = reader.am_GetTables("dbo", TableType.All, "fwa", SearchTypes.Exact, SearchTypes.StartsWith);
            Assert.Contains(tables, t => t.TableName == "FWAT" && t.TableSchema == "dbo");
            Assert.All(tables, t => Assert.StartsWith("FWA", t.TableName));
            Assert.Equal("FWAT", reader.am_GetTable("FWAT", "dbo").TableName);
            Assert.Equal("FWAT", reader.am_GetTable("fwat", "DBO").TableName);

            var columns = reader.am_GetColumns("FWAT", "dbo");
            var id = columns.Single(c => c.ColumnName == "FWATID");
            Assert.True(id.IsPrimaryKey && id.IsIdentity && !id.IsNullable);
            Assert.Equal("int", id.DataType);
            var fileName = columns.Single(c => c.ColumnName == "FWATFLNM");
            Assert.Equal("nvarchar", fileName.DataType);
            Assert.Equal(60, fileName.Length);
            Assert.True(fileName.IsNullable && !fileName.IsPrimaryKey && !fileName.IsIdentity);
        }

        [Fact]
        public void MSSQLReader_ConnectsWithTheConnectionStringItIsGiven()
        {
            AB_SchemaDataController.DataSource = "127.0.0.1,1"; // nothing listens there
            var reader = new AB_MSSQLSchemaReader();

            Assert.False(reader.am_Connect());
            Assert.NotEmpty(reader.ap_Messages);
            Assert.True(reader.am_Connect(_standIn.ConnectionString));
            reader.am_Disconnect(true);
        }

        [Fact]
        public void SchemaReaderBP_MSSQL_GivesTheGeneratorItsColumnsAndKeys()
        {
            var bp = AB_SchemaReaderBP.ap_CurrentInstance;
            Assert.True(bp.am_TestConnect());

            var columns = bp.am_GetColumns("[dbo].[FWAT]", "dbo");
            var id = columns.Single(c => c.ViewField == "FWATID");
            Assert.True(id.IsKey && id.IsIdentity && id.IsRequiredField);
            Assert.Equal("int(10)", id.Type);
            Assert.Equal("nvarchar(60)", columns.Single(c => c.ViewField == "FWATFLNM").Type);
            Assert.Equal("Relative File Path", columns.Single(c => c.ViewField == "RelativeFilePath").ColumnDescription);

            var view = bp.am_GetViews("[dbo].[FWAT]", "dbo").Single();
            Assert.True(view.DefaultView);
            Assert.Equal(new[] { "FWATID" }, view.GenerationViewColumns.Select(c => c.ViewField));
        }

        [Fact]
        public void MSSQLReader_ReadsTheForeignKeysOfTheDatabaseAsRelationships()
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(_standIn.ConnectionString))
            using (var command = new System.Data.SqlClient.SqlCommand(
                "CREATE TABLE [dbo].[RelParent] ([ParentId] int IDENTITY(1,1) NOT NULL, [Name] nvarchar(30) NULL, CONSTRAINT [PK_RelParent] PRIMARY KEY ([ParentId]));" +
                "CREATE TABLE [dbo].[RelChild] ([ChildId] int IDENTITY(1,1) NOT NULL, [ParentId] int NOT NULL, CONSTRAINT [PK_RelChild] PRIMARY KEY ([ChildId]), " +
                "CONSTRAINT [FK_RelChild_RelParent] FOREIGN KEY ([ParentId]) REFERENCES [dbo].[RelParent] ([ParentId]));" +
                "CREATE TABLE [dbo].[RelProfile] ([ProfileId] int NOT NULL PRIMARY KEY, [ParentId] int NOT NULL UNIQUE REFERENCES [dbo].[RelParent] ([ParentId]))", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }

            var relationships = AB_SchemaReaderBP.ap_CurrentInstance.am_GetDatabaseRelationships();

            var child = relationships.Single(r => r.ForeignTable == "[dbo].[RelChild]");
            Assert.Equal("[dbo].[RelParent]", child.PrimaryTable);
            Assert.Equal("ParentId", child.PrimaryKeyColumn);
            Assert.Equal("ParentId", child.ForeignKeyColumn);
            Assert.Equal(SchemaRelationshipType.SINGLE_TO_MULTIPLE, child.RelationshipType);
            // a unique foreign key: one to one
            Assert.Equal(SchemaRelationshipType.SINGLE_TO_SINGLE, relationships.Single(r => r.ForeignTable == "[dbo].[RelProfile]").RelationshipType);
        }

        [Fact]
        public void XHarvestReader_ReadsKeysNullabilityAndTablesAsTheExportHoldsThem()
        {
            var reader = new AB_SchemaReaderForXHarvest();
            Assert.True(reader.am_Connect(XHarvestFile));

            // keys asked for before the columns: CUNAME has blank decimals
            Assert.Equal(new[] { "CUNAME", "CUCUST" }, reader.am_GetKeys("CUSTMAST", "ACCLIB", "CUSTMASL1").Select(k => k.KeyFieldName));
            // CUCUST does not allow blanks, CUNAME does
            var columns = reader.am_GetColumns("CUSTMAST", "ACCLIB");
            Assert.False(columns[0].IsNullable);
            Assert.True(columns[1].IsNullable);
            // the table asked for in another case, and without a library
            Assert.Equal("CUSTMAST", reader.am_GetTable("custmast", "acclib").TableName);
            Assert.Equal("CUSTMAST", reader.am_GetTable("CUSTMAST", null).TableName);
            // a library that does not hold the file gives no columns
            Assert.Empty(reader.am_GetColumns("CUSTMAST", "OTHERLIB"));
        }

        [Fact]
        public void XHarvestReader_ReadsFilesFieldsKeysAndRelationshipsOfTheExport()
        {
            var reader = new AB_SchemaReaderForXHarvest();
            Assert.True(reader.am_Connect(XHarvestFile));

            var tables = reader.am_GetTables("acclib", TableType.All, "CUST");
            Assert.Equal("CUSTMAST", tables.Single().TableName);
            Assert.Equal(4, tables[0].ColumnCount);

            var columns = reader.am_GetColumns("CUSTMAST", "ACCLIB");
            Assert.Equal(new[] { "CUCUST", "CUNAME", "CUSTDT", "CUACTV" }, columns.Select(c => c.ColumnName));
            Assert.True(columns[2].IsDateType);
            Assert.Equal(0, columns[1].NumericPrecision);

            // no key field is marked: the keys come from the unique access path of the file
            Assert.Equal(new[] { "CUCUST" }, reader.am_GetKeys("CUSTMAST", "ACCLIB").Select(k => k.KeyFieldName));
            Assert.Equal(new[] { "CUNAME", "CUCUST" }, reader.am_GetKeys("CUSTMAST", "ACCLIB", "CUSTMASL1").Select(k => k.KeyFieldName));
            Assert.Equal("CUSTMASL1", reader.am_GetViews("CUSTMAST", "ACCLIB").Single().LogicalFile);

            var relationship = reader.am_GetDatabaseRelationships().Single();
            Assert.Equal("CUSTMAST", relationship.PrimaryTable);
            Assert.Equal("OHCUST", relationship.ForeignKeyColumn);
        }

        [Fact]
        public void SchemaReaderBP_XHarvest_ReadsTheExportThatTheDataSourceNames()
        {
            try
            {
                AB_SchemaDataController.ServerType = AB_ServerTypes.XHARVEST;
                AB_SchemaDataController.DataSource = XHarvestFile;
                var bp = AB_SchemaReaderBP.ap_CurrentInstance;

                Assert.True(bp.am_TestConnect());
                Assert.Equal("CUSTMAST", bp.am_GetFiles("ACCLIB", "CUST").Single().TableName);
                Assert.Equal(new[] { "CUCUST", "CUNAME", "CUSTDT", "CUACTV" }, bp.am_GetColumns("CUSTMAST", "ACCLIB").Select(c => c.ViewField));
            }
            finally
            {
                AB_SchemaDataController.ServerType = AB_ServerTypes.MSSQL;
            }
        }

        [Fact]
        public void SchemaReaderBP_DB2_ReportsThatTheServerCannotBeReached()
        {
            try
            {
                AB_SchemaDataController.DataSource = "127.0.0.1:50000";
                foreach (var serverType in new[] { AB_ServerTypes.ZOSDB2, AB_ServerTypes.DB2 })
                {
                    AB_SchemaDataController.ServerType = serverType;
                    Assert.False(AB_SchemaReaderBP.ap_CurrentInstance.am_TestConnect());
                    Assert.Empty(AB_SchemaReaderBP.ap_CurrentInstance.am_GetFiles("ACCLIB", "CUST"));
                }
            }
            finally
            {
                AB_SchemaDataController.ServerType = AB_ServerTypes.MSSQL;
            }
        }
    }
}
