// Stand-in for IBM.Data.DB2.iSeries.iDB2Connection (the IBM i Access .NET provider is not served by NuGet).
// IBM i cannot be reached here: Open fails plainly, naming the server of the connection string.
using System;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2.iSeries
{
    public sealed class iDB2Connection : DbConnection
    {
        private ConnectionState _State = ConnectionState.Closed;

        public iDB2Connection()
        {
        }

        public iDB2Connection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string Database
        {
            get { return _GetSetting("Default Collection"); }
        }

        public override string DataSource
        {
            get { return _GetSetting("Data Source"); }
        }

        public override string ServerVersion
        {
            get { return string.Empty; }
        }

        public override ConnectionState State
        {
            get { return _State; }
        }

        public override void Open()
        {
            throw new InvalidOperationException("The IBM i server '" + DataSource + "' cannot be reached (IBM i is not available here).");
        }

        public override void Close()
        {
            _State = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new InvalidOperationException("The connection is not open.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new InvalidOperationException("The connection is not open.");
        }

        protected override DbCommand CreateDbCommand()
        {
            return new iDB2Command(null, this);
        }

        private string _GetSetting(string name)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? "" };
            object value;
            return builder.TryGetValue(name, out value) ? value as string : null;
        }
    }
}
