using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using SqlServerStandIn;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema and seed rows; the shipped
    /// ConnectionParms.config beside the assemblies is pointed at that port.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public TdsServer Server { get; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "FrameworkTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));

            string config = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class FrameworkTests : IClassFixture<SqlServerFixture>
    {
        public FrameworkTests(SqlServerFixture fixture)
        {
        }

        [Fact]
        public void Logon_with_the_seeded_user_returns_the_system()
        {
            AB_ValidateUserReturnArgs result = new AB_FrameworkDataBP().am_ValidateUserAndGetSysEntityService(new AB_ValidateUserInputArgs(1, "admin", "admin"));

            Assert.Equal("OK", result.ap_ReturnCode);
            Assert.Equal(1, result.ap_SystemEntity.SystemNumber);
            Assert.Equal("ADMIN", result.ap_UserEntity.UserID);
            Assert.Equal(1, result.ap_UserIDID);
            Assert.Contains(90000000, result.ap_EnrolledUserGroups);
        }

        [Fact]
        public void Logon_with_a_wrong_password_is_refused()
        {
            AB_ValidateUserReturnArgs result = new AB_FrameworkDataBP().am_ValidateUserAndGetSysEntityService(new AB_ValidateUserInputArgs(1, "ADMIN", "wrong"));

            Assert.Equal("ER", result.ap_ReturnCode);
            Assert.Null(result.ap_SystemEntity);
            Assert.Equal(MessageResource.InvalidUsernameOrPassword, result.ap_Messages[0].Text);
        }

        [Fact]
        public void Applications_and_modules_of_the_system_are_read()
        {
            AB_SelectAppsAndModsReturnArgs result = new AB_FrameworkDataBP().am_SelectApplicationAndModulesforNavService(new AB_SelectAppsAndModsInputArgs(1) { ap_UserID = "ADMIN" });

            Assert.Equal("OK", result.ap_ReturnCode);
            var application = Assert.Single(result.ap_RecordSet);
            Assert.Equal(1, application.ApplicationNumber);
            var module = Assert.Single(application.Modules);
            Assert.Equal(1, module.ModuleNumber);
            Assert.Equal("Jobs", module.ModuleName);
        }
    }
}
