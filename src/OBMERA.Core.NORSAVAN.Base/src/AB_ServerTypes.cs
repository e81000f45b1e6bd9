/*
 * Server types: four base members take 0 to 3 and carry Description display texts, many names
 * alias them, and further types take explicit values 4 to 13. Conversions go through
 * AB_EnumToDescriptionTypeConverter.
 */
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_ServerTypes
    {
        [Description("IBM i")]
        ISeries,
        [Description("SQL Server")]
        SQLServer,
        [Description("IBM z/OS")]
        Mainframe,
        [Description("XHarvest XML")]
        XHarvest,

        /// <summary>
        /// Aliases add no values: AS400, DB2, IBMi and iSeries all equal ISeries (0).
        /// </summary>
        AB_SQLServer = SQLServer,
        AS400 = ISeries,
        DB2 = ISeries,
        DB2zOS = Mainframe,
        Db2 = ISeries,
        IBMi = ISeries,
        MSSQL = SQLServer,
        MicrosoftSQLServer = SQLServer,
        Midrange = ISeries,
        SqlServer = SQLServer,
        XHARVEST = XHarvest,
        ZOSDB2 = Mainframe,
        iSeries = ISeries,
        AccessOleDb = 4,
        CollectionSQLDB2 = 5,
        Daltavo = 6,
        MSAzure = 7,
        /// <summary>
        /// MYSQL (8) and MySQL (9) differ only in case, but they are distinct values.
        /// </summary>
        MYSQL = 8,
        MySQL = 9,
        ODBC = 10,
        Oracle = 11,
        PostgreSQL = 12,
        WindowsNT = 13,
    }
}
