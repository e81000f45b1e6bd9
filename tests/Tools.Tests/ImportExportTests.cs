using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.ImportExportUtility.BP;
using NORSAVAN.PropCodeTableDataEntity;
using SqlServerStandIn;
using Xunit;

namespace Tools.Tests
{
    public class ImportExportTests
    {
        private static TdsServer _database(string name)
        {
            var server = new TdsServer(0, Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N") + ".db"));
            server.Start(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ImportExportTests).Assembly.CodeBase).LocalPath), "Accelerator.sql"));
            return server;
        }

        private static AB_ConnectionParms _parms(TdsServer server)
        {
            return new AB_ConnectionParms(ServerType.MSSQL, "127.0.0.1," + server.Port, "Accelerator", "sa", "x", "Accelerator");
        }

        private static object _scalar(TdsServer server, string sql)
        {
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + server.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            using (var command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@no", 1);
                command.Parameters.AddWithValue("@ds", "Copied by import/export");
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void TransferSystem_CopiesTheSystemFromTheExportToTheImportDatabase()
        {
            using (TdsServer source = _database("export"))
            using (TdsServer target = _database("import"))
            {
                _scalar(source, "UPDATE FWSY SET FWSYDS = @ds WHERE FWSYNO = @no");
                _scalar(source, "UPDATE FWSM SET FWSMDPSQ = 7 WHERE FWSMSYNO = @no");
                AB_DataController.ap_ExportConnectionParms = _parms(source);
                AB_DataController.ap_ImportConnectionParms = _parms(target);

                // As the window does it: test the source, list its systems, copy the selected one.
                var handler = new AB_DataHandler();
                Assert.Equal("OK", handler.am_TestConnection(AB_DatabaseRole.Source).ap_ReturnCode);
                AB_SystemEntity system = handler.am_SelectSystemsForSummary(true).ap_RecordSet.Single(s => s.SystemNumber == 1);
                foreach (var application in system.Applications) // checking the system in the window checks its applications and modules
                {
                    application.IsSelected = true;
                    application.Modules.ToList().ForEach(module => module.IsSelected = true);
                }
                handler.am_TransferSystemCollection(new ObservableCollection<AB_SystemEntity> { system });

                Assert.Equal("Copied by import/export", _scalar(target, "SELECT FWSYDS FROM FWSY WHERE FWSYNO = @no"));
                Assert.NotEqual(DBNull.Value, _scalar(target, "SELECT FWSYCRDT FROM FWSY WHERE FWSYNO = @no"));
                Assert.Equal(7, Convert.ToInt32(_scalar(target, "SELECT FWSMDPSQ FROM FWSM WHERE FWSMSYNO = @no"))); // the system's module link came too
            }
        }

        [Fact]
        public void TransferPropCode_CopiesTheTableWithItsValuesAndReportsAValueThatIsNotWritten()
        {
            using (TdsServer source = _database("export"))
            using (TdsServer target = _database("import"))
            {
                _scalar(source, "INSERT INTO FWOJ (FWOJID) VALUES (@no)");
                _scalar(source, "INSERT INTO FWPT (FWPTID, FWPTNM) VALUES (@no, 'Text')");
                _scalar(source, "INSERT INTO FWPB (FWPBID, FWPBNM, FWPBOJID, FWPBPTID) VALUES (@no, 'Colours', @no, @no)");
                _scalar(source, "INSERT INTO FWPV (FWPVID, FWPVPBID, FWPVNM) VALUES (1, @no, 'Red')");
                _scalar(source, "INSERT INTO FWPV (FWPVID, FWPVPBID, FWPVNM) VALUES (2, @no, @ds)");
                _scalar(target, "INSERT INTO FWPT (FWPTID, FWPTNM) VALUES (@no, 'Text')"); // the type of another table there
                AB_DataController.ap_ExportConnectionParms = _parms(source);
                AB_DataController.ap_ImportConnectionParms = _parms(target);

                var handler = new AB_DataHandler();
                var tables = new ObservableCollection<PropCodeTableEntity>(handler.am_SelectPropertyCodes(true).Where(table => table.PropertyCodeTableID == 1));
                handler.am_TransferPropCodeCollection(tables);
                Assert.Equal(2, Convert.ToInt32(_scalar(target, "SELECT COUNT(*) FROM FWPV WHERE FWPVPBID = @no")));

                // a value of the same number under another table at the target: the copy fails and says so
                _scalar(target, "UPDATE FWPV SET FWPVPBID = 9 WHERE FWPVID = 2");
                Assert.Throws<Exception>(() => handler.am_TransferPropCodeCollection(tables));
            }
        }
    }
}
