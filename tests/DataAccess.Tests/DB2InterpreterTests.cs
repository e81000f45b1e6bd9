using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using IBM.Data.DB2.iSeries;
using NORSAVAN.JobsDataAccessLayer;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using Xunit;

namespace DataAccess.Tests
{
    [Collection(nameof(SqlServerFixture))] // its JobsDALForSQL reads the connection parms once for all the tests
    public class DB2InterpreterTests
    {
        private class DB2Interpreter : AB_InterpreterForDB2
        {
            public string Select(AB_Query query, out List<DbParameter> parameters) => _BuildSelectString(query, out parameters);
        }

        [Fact]
        public void Select_limits_rows_the_DB2_way_with_iDB2_parameters()
        {
            var interpreter = new DB2Interpreter { ap_DataMaps = new JobsDALForSQL().ap_DataMaps };
            AB_Query query = new AB_Query { ap_BaseTable = "FWJM", ap_FieldMaps = interpreter.ap_DataMaps, ap_RecordLimt = 3 }
                .am_AddWhereClause("FWJM.Status", "=", "Waiting")
                .am_AddOrderBy("FWJM.Name", Sequence.Descending);

            string sql = interpreter.Select(query, out List<DbParameter> parameters);

            Assert.DoesNotContain(" TOP ", sql);
            Assert.Contains("Status) = @Status_0000 ORDER BY UPPER(FWJM.Name) DESC FETCH FIRST 3 ROWS ONLY", sql);
            Assert.IsType<iDB2Parameter>(parameters.Single());
        }
    }
}
