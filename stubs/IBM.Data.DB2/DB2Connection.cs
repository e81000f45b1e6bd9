// Stand-in for IBM.Data.DB2's DB2Connection, DB2Command, DB2Parameter, DB2DataReader and DB2Exception
// (the IBM Data Server Provider is not served by NuGet for .NET Framework). DB2 for z/OS is an outside
// database server that cannot be had here: Open fails with a DB2Exception, as the provider does when the
// server cannot be reached, and nothing is ever read.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2
{
    public sealed class DB2Connection : IDisposable
    {
        public string ConnectionString { get; set; }

        public ConnectionState State { get; private set; } = ConnectionState.Closed;

        public void Open()
        {
            string server = null;
            foreach (string part in (ConnectionString ?? string.Empty).Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Server", StringComparison.OrdinalIgnoreCase))
                    server = pair[1].Trim();
            }
            throw new DB2Exception("SQL30081N  A communication error has been detected. Database server \"" + server +
                                   "\" cannot be reached: no DB2 server is available here (stand-in for IBM.Data.DB2).");
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class DB2Command : IDisposable
    {
        private readonly DB2Connection _Connection;

        public DB2Command(string cmdText, DB2Connection connection)
        {
            CommandText = cmdText;
            _Connection = connection;
        }

        public string CommandText { get; set; }

        public DB2ParameterCollection Parameters { get; } = new DB2ParameterCollection();

        public DB2DataReader ExecuteReader()
        {
            // the connection never opens here (see Open)
            throw new InvalidOperationException("ExecuteReader requires an open connection" + (_Connection == null ? "." : ", and this one is " + _Connection.State + "."));
        }

        public void Dispose()
        {
        }
    }

    public sealed class DB2Parameter
    {
        public object Value { get; set; }
    }

    public sealed class DB2ParameterCollection : List<DB2Parameter>
    {
    }

    /// <summary>Never made by this stand-in: no server answers a command here.</summary>
    public abstract class DB2DataReader : DbDataReader
    {
    }

    public sealed class DB2Exception : DbException
    {
        public DB2Exception(string message) : base(message)
        {
        }
    }
}
