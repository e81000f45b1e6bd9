// Stand-in for IBM.Data.DB2.iSeries.iDB2Command (the IBM i Access .NET provider is not served by NuGet).
// A command runs only on an open iDB2Connection, which cannot be had here.
using System;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2.iSeries
{
    public sealed class iDB2Command : DbCommand
    {
        public iDB2Command()
        {
        }

        public iDB2Command(string commandText)
        {
            CommandText = commandText;
        }

        public iDB2Command(string commandText, iDB2Connection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public iDB2Command(string commandText, IDbConnection connection) : this(commandText, (iDB2Connection)connection)
        {
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        private readonly iDB2ParameterCollection _Parameters = new iDB2ParameterCollection();

        public new iDB2ParameterCollection Parameters
        {
            get { return _Parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _Parameters; }
        }

        public new iDB2DataReader ExecuteReader()
        {
            return (iDB2DataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            _CheckOpen();
            return null;
        }

        public override int ExecuteNonQuery()
        {
            _CheckOpen();
            return 0;
        }

        public override object ExecuteScalar()
        {
            _CheckOpen();
            return null;
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new iDB2Parameter();
        }

        private void _CheckOpen()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
        }
    }
}
