// Stand-in for IBM.Data.DB2.iSeries.iDB2DataReader (the IBM i Access .NET provider is not served by NuGet).
// Readers come only from commands on an open IBM i connection, which cannot be had here; the members are DbDataReader's.
using System.Data.Common;

namespace IBM.Data.DB2.iSeries
{
    public abstract class iDB2DataReader : DbDataReader
    {
    }
}
