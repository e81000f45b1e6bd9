using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using NORSAVAN.QueryResultsViewModel;
using NORSAVAN.QueryViewModel;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Xunit;

namespace Modules.Tests
{
    /// <summary>
    /// A query saved through the Query module (with its view fields and conditions) is run by QueryResults:
    /// QueryResultsVM -> QueryResultsBP -> QueryResultsDALForSQL, which reads the query through the Query view model
    /// and the module's entity and maps through AB_IOC (the FWAS rows below, which the seed has not).
    /// </summary>
    [Collection(nameof(SqlServerFixture))]
    public class QueryResultsTests
    {
        public QueryResultsTests(SqlServerFixture fixture)
        {
        }

        [Fact]
        public void Saved_query_shows_its_rows_through_QueryResultsVM()
        {
            int users = AB_FrameworkModules.Users;
            _Assembly(AB_DataPropertyController.ap_AdvancedQueryModuleNumber, "NORSAVAN.VM", typeof(QueryVM));
            _Assembly(users, "NORSAVAN.ENTITY", typeof(UsersEntity));
            _Assembly(users, "NORSAVAN.DATAMAPS", typeof(UsersMaps));

            // the keys are given, as the schema has no identity on them
            var query = new AB_QueryEntity
            {
                QueryID = 9001, Name = "Admin", Description = "The ADMIN user", SystemNumber = 1, ModuleNumber = users,
                QueryConditions = new ObservableCollection<AB_QueryConditionEntity>
                {
                    new AB_QueryConditionEntity { QueryConditionID = 9001, Sequence = 1, Conjunction = AB_AdvancedQueryConjunctions.And, FieldName = "FWUSUS",
                        Operator = AB_AdvancedQueryConditionOperators.EQUAL, Value = "ADMIN", ModuleNumber = users, ModuleChain = users.ToString(),
                        QueryGroups = new ObservableCollection<AB_QueryGroupEntity>() }
                },
                ViewFields = new ObservableCollection<AB_QueryViewFieldEntity>
                {
                    new AB_QueryViewFieldEntity { QueryFieldID = 9001, DisplaySequence = 1, FieldName = "FWUSUS", ModuleNumber = users, ModuleChain = users.ToString(), SortPosition = 1, SortDirection = "ASCENDING" },
                    new AB_QueryViewFieldEntity { QueryFieldID = 9002, DisplaySequence = 2, FieldName = "FWUSDS", ModuleNumber = users, ModuleChain = users.ToString() }
                }
            };
            AB_InsertReturnArgs inserted = new QueryVM().am_Insert(new AB_InsertInputArgs<AB_QueryEntity>(query, "ADMIN", "", ""));
            Assert.True(inserted.ap_IsSuccess, string.Join(Environment.NewLine, inserted.ap_Messages.Select(m => m.Text)));

            var search = new AB_QueryResultsEntity { QueryID = ((AB_QueryEntity)inserted.ap_OutputEntity).QueryID };
            AB_SelectReturnArgs results = new QueryResultsVM().am_Select(
                new AB_SelectInputArgs<AB_QueryResultsEntity>(null, AB_SearchMethods.InitialSearch, search, new AB_Query(), 100) { ap_UserID = "ADMIN" });

            Assert.True(results.ap_IsSuccess, string.Join(Environment.NewLine, results.ap_Messages.Select(m => m.Text)));
            var row = (UsersEntity)Assert.Single(results.ap_OutputRecords.Cast<AB_QueryResultsEntity>()).ResultEntities[users];
            Assert.Equal("ADMIN", row.UserID);
            Assert.Equal("Administrator", row.Description);

            // deleting the query deletes its conditions with it, in one transaction
            AB_PermDeleteReturnArgs deleted = new QueryVM().am_Delete(new AB_PermDeleteInputArgs<AB_QueryEntity>((AB_QueryEntity)inserted.ap_OutputEntity, "ADMIN", "", ""));
            Assert.True(deleted.ap_IsSuccess, deleted.ap_ReturnCode + " " + string.Join(Environment.NewLine, deleted.ap_Messages.Select(m => m.Text)));
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + SqlServerFixture.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            using (var command = new SqlCommand("SELECT (SELECT COUNT(*) FROM FWQY WHERE FWQYID = 9001) + (SELECT COUNT(*) FROM FWQC WHERE FWQCQYID = 9001)", connection))
            {
                connection.Open();
                Assert.Equal(0, Convert.ToInt32(command.ExecuteScalar()));
            }
        }

        private static void _Assembly(int module, string tag, Type type)
        {
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + SqlServerFixture.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            using (var command = new SqlCommand("INSERT INTO FWAS (FWASRFID, FWASRFTYP, FWASTAG, FWASNM, FWASVSN, FWASNMSPC, FWASPKTN, FWASCLTR) VALUES (@p0, 'MODULE', @p1, @p2, @p3, @p4, 'null', 'neutral')", connection))
            {
                command.Parameters.AddWithValue("@p0", module);
                command.Parameters.AddWithValue("@p1", tag);
                command.Parameters.AddWithValue("@p2", type.Assembly.GetName().Name);
                command.Parameters.AddWithValue("@p3", type.Assembly.GetName().Version.ToString());
                command.Parameters.AddWithValue("@p4", type.FullName);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>The test classes here share one SqlServerFixture.</summary>
    [CollectionDefinition(nameof(SqlServerFixture))]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
