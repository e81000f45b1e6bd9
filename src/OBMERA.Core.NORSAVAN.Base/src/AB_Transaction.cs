using System;
using System.Data;
using System.Data.Common;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Provides support for transaction management on Dbconnection at application level.
    /// </summary>
    public class AB_Transaction : IDisposable
    {
        [Obsolete("This connection may not use proper user credentials. Use am_Connect Method instead")]
        public DbConnection ap_Connection
        {
            get;
            set;
        }

        public DbTransaction ap_Transaction
        {
            get;
            set;
        }

        /// <summary>
        /// Used when connection is not opened and transaction to begin at later point 
        /// </summary>
        public AB_Transaction()
        {

        }
        /// <summary>
        /// Used when connection is opened and transaction is started.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transaction"></param>
        public AB_Transaction(DbConnection connection, DbTransaction transaction)
        {
            ap_Connection = connection;
            ap_Transaction = transaction;
        }

        /// <summary>
        /// Used when connection is opened and transaction is started.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="startTransaction"></param>
        /// <param name="isolationLevel"></param>
        public AB_Transaction(DbConnection connection, bool startTransaction, IsolationLevel? isolationLevel = null)
        {
            ap_Connection = connection;
            if (startTransaction)
            {
                if (ap_Connection.State != ConnectionState.Open)
                    ap_Connection.Open();
                if (isolationLevel != null)
                    ap_Transaction = ap_Connection.BeginTransaction(isolationLevel.Value);
                else
                    ap_Transaction = ap_Connection.BeginTransaction();
            }
        }

        public void am_Rollback()
        {
            if (ap_Connection != null && ap_Connection.State == ConnectionState.Open)
            {
                if (ap_Transaction != null)
                    ap_Transaction.Rollback();
                ap_Connection.Close();
            }
        }

        public void am_Commit()
        {
            if (ap_Connection != null && ap_Connection.State == ConnectionState.Open)
            {
                if (ap_Transaction != null)
                    ap_Transaction.Commit();
                ap_Connection.Close();
            }
        }

        public void Dispose()
        {
            am_Rollback();
            ap_Connection = null;
            ap_Transaction = null;
        }
    }
}
