namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Base;
    using DataController;

    /// <summary>
    ///     Provides the ability to interact with a Microsoft SQL Server database.
    /// </summary>
    public class AB_InterpreterForMSSQL : AB_InterpreterBase, IAB_Interpreter
    {
        // ReSharper disable once InconsistentNaming
        private static readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        private static readonly Random _Random = new Random();

        private SqlConnection _Connection;

        private string _ConnectionString;

        /// <summary>
        ///     Is this interpreter included in a batch operation
        /// </summary>
        public bool ap_IsRunningBatchOperation
        {
            get;
            set;
        }

        /// <summary>
        ///     Has the ap_ConnectionParms property been used to override the standard connection string
        /// </summary>
        public bool ap_ConnectionParmsOverridden
        {
            get;
            set;
        }

        /// <summary>
        ///     The initial settings for the connection that is created
        /// </summary>
        public AB_ConnectionParms ap_InitialConnectionParms
        {
            get;
            set;
        }

        /// <summary>
        ///     The connection to be used between the machine and the database
        /// </summary>
        public DbConnection ap_Connection
        {
            get { return _Connection; }
            set { _Connection = (SqlConnection) value; }
        }

        /// <summary>
        ///     A transaction that represents the whole database operation.
        /// </summary>
        public DbTransaction ap_Transaction
        {
            get;
            set;
        }

        /// <summary>
        ///     Indicates whether this Interpreter is part of a database transaction.
        /// </summary>
        public bool ap_IsPartOfTransaction
        {
            get { return ap_Transaction != null; }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="AB_InterpreterForMSSQL" /> class.
        /// </summary>
        public AB_InterpreterForMSSQL()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="AB_InterpreterForMSSQL" /> class.
        /// </summary>
        /// <param name="connectionString">The connection string to be used for database communication.</param>
        public AB_InterpreterForMSSQL(string connectionString)
        {
            _ConnectionString = connectionString;

            try
            {
                _Connection = new SqlConnection(connectionString);
            }
            catch (Exception)
            {
                if (Debugger.IsAttached) throw;
            }
        }

        /// <summary>
        ///     Sometimes a connection string can contain information that you want to override, ConnectionParms are a collection
        ///     of individual
        ///     parameters of a connection string that can be used to override the default connection string.  Each individual
        ///     connection
        ///     parameter overrides individual items in the default connection string.
        /// </summary>
        public AB_ConnectionParms ap_ConnectionParms { get; set; }

        /// <summary>
        ///     Opens a connection to the MS SQL server database using the connection string stored in the Interpreter object.
        /// </summary>
        /// <param name="username">
        ///     For a secure connection string this is the username
        /// </param>
        /// <param name="password">
        ///     For a secure connection string this is the password
        /// </param>
        /// <returns>The Open Connection to the MS SQL Server database</returns>
        public System.Data.Common.DbConnection am_Connect(string username, string password)
        {            
            if (_Connection.State != ConnectionState.Open)
            {
                _Connection.Open();
            }
            return _Connection;
        }

        /// <summary>
        ///     Closes the connection to the MS SQL Server database.
        /// </summary>
        public void am_Disconnect()
        {
            if (!ap_IsPartOfTransaction && !ap_IsRunningBatchOperation && ap_Connection.State != ConnectionState.Closed)
            {
                ap_Connection.Close();
            }
        }

        /// <summary>
        ///     Gets the current date and time from the database you are connected to
        /// </summary>
        /// <returns>DateTime object that represents the current date and time in the database you are connected to</returns>
        public DateTime am_GetCurrentDbDateAndTime()
        {
            bool disconnect = false;

            if (_Connection.State != ConnectionState.Open)
            {
                _Connection.Open();
                disconnect = true;
            }

            SqlCommand sqlCmd = new SqlCommand("select getdate()", _Connection);
            try
            {
                DateTime result = (DateTime) sqlCmd.ExecuteScalar();
                return result;
            }
            catch (Exception e)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.ToString());
                throw;
            }
            finally
            {
                if (disconnect && _Connection.State != ConnectionState.Closed) _Connection.Close();
            }
        }

        /// <summary>
        ///     Executes the query provided.
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="dataMaps">The Dictionary object used to map Fields and Maintained Properties</param>
        /// <param name="typeOfEntity">The type of BusinessObjectBase object the data will be converted into.</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeOfEntity, string username = null, string password = null)
        {
            return am_ExecuteQuery(Query, DataMaps, TypeOfEntity, null, username, password);
        }

        /// <summary>
        ///     Executes the query provided.
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="dataMaps">The Dictionary object used to map Fields and Maintained Properties</param>
        /// <param name="typeOfEntity">The type of BusinessObjectBase object the data will be converted into.</param>
        /// <param name="childRelationships">The relationships information for this query and its children</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeOfEntity,
            List<AB_SqlChildRelationshipInfo> ChildRelationships, string username = null, string password = null)
        {
            ap_DataMaps = DataMaps;

            switch (Query.ap_Operation)
            {
                case SqlOpperation.Delete:
                    return am_ExecuteDelete(Query, username, password);
                case SqlOpperation.Update:
                {
                    break;
                }
                case SqlOpperation.Select:
                    return am_ExecuteSelect(Query, TypeOfEntity, ChildRelationships, username, password);
                case SqlOpperation.SelectCount:
                    return am_ExecuteSelectCount(Query, TypeOfEntity, ChildRelationships, username, password);
                case SqlOpperation.Insert:
                {
                    break;
                }
                default:
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        ///     Adds an additional options string to an execute as call, to be used where the connection username differs from the
        ///     MSSQL username being used
        /// </summary>
        /// <param name="queryString">String of the SQL statement being constructed</param>
        private string PrependExecuteAsStatementToSQL(string queryString)
        {
            if (ap_ConnectionParms != null && !string.IsNullOrWhiteSpace(ap_ConnectionParms.MSSQLDBUser))
            {
                return queryString.Insert(0, $"EXECUTE AS USER = '{ap_ConnectionParms.MSSQLDBUser}'; ");
            }
            return queryString;
        }

        /// <summary>
        ///     Executes the Select Query provided.
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="typeOfEntity">The type of BusinessObjectBase object the data will be converted into.</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeOfEntity, string username = null, string password = null)
        {
            return am_ExecuteSelect(Query, TypeOfEntity, null, username, password);
        }

        /// <summary>
        ///     Executes the Select Query provided.
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="typeOfEntity">The type of BusinessObjectBase object the data will be converted into.</param>
        /// <param name="childRelationships">The relationships information for this query and its children</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships, string username = null, string password = null)
        {
            AB_QueryReturnArgs retVal = new AB_QueryReturnArgs();
            retVal.ap_Messages = new List<AB_Message>();
            List<DbParameter> queryParameters;
            string statement = _BuildSelectString(Query, out queryParameters);
            statement = PrependExecuteAsStatementToSQL(statement);

            SqlCommand command = null;
            SqlDataReader DataReader = null;
            IList retVals = null;

            lock (this)
            {
                try
                {
                    am_Connect(username, password);
                    command = new SqlCommand(statement, _Connection);
                    SetCommandProperties(command, Query);

                    if (ap_IsPartOfTransaction)
                        command.Transaction = ap_Transaction as SqlTransaction;

                    if (queryParameters != null)
                    {
                        foreach (DbParameter dbParameter in queryParameters)
                        {
                            command.Parameters.Add(dbParameter);
                        }
                    }

                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteSelect", AB_LogLevel.Debug, null);
                    DataReader = command.ExecuteReader();

                    retVals = _ConvertToEntities(DataReader, Query.ap_BaseTable, Query, TypeOfEntity, ChildRelationships);
                }
                catch (Exception e)
                {
                    AB_Message ABError = new AB_Message(e.Message);
                    retVal.ap_Messages.Add(ABError);
                    retVal.ap_ReturnStatus = false;
                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteSelect", AB_LogLevel.Error, e);

                    return retVal;
                }
                finally
                {
                    try
                    {
                        if (DataReader != null)
                            DataReader.Close();
                    }
                    catch (Exception)
                    {
                    }
                    am_Disconnect();
                }
                retVal.ap_ResultSet = retVals;
                retVal.ap_ReturnStatus = true;
            }
            return retVal;
        }

        /// <summary>
        ///     Executes the Select With Count Query for both Select and Count Operations provided.
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="typeOfEntity">The type of BusinessObjectBase object the data will be converted into.</param>
        /// <param name="childRelationships">The relationships information for this query and its children</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteSelectCount(AB_Query Query, Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships, string username = null,
            string password = null)
        {
            AB_QueryReturnArgs retVal = new AB_QueryReturnArgs();
            retVal.ap_Messages = new List<AB_Message>();
            List<DbParameter> queryParameters;
            string statement = "";
            statement = _BuildSelectString(Query, out queryParameters);
            statement = PrependExecuteAsStatementToSQL(statement);

            SqlCommand command = null;
            SqlDataReader DataReader = null;
            lock (this)
            {
                try
                {
                    am_Connect(username, password);
                    command = new SqlCommand(statement, _Connection);
                    SetCommandProperties(command, Query);

                    if (ap_IsPartOfTransaction)
                        command.Transaction = ap_Transaction as SqlTransaction;

                    if (queryParameters != null)
                    {
                        foreach (DbParameter dbParameter in queryParameters)
                        {
                            command.Parameters.Add(dbParameter);
                        }
                    }

                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteSelectCount", AB_LogLevel.Debug, null);
                    DataReader = command.ExecuteReader();

                    retVal.ap_RecordCount = _GetRecordCount(DataReader);
                }
                catch (Exception e)
                {
                    AB_Message ABError = new AB_Message(e.Message);
                    retVal.ap_Messages.Add(ABError);
                    retVal.ap_ReturnStatus = false;
                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteSelectCount", AB_LogLevel.Error, e);

                    return retVal;
                }
                finally
                {
                    try
                    {
                        DataReader.Close();
                    }
                    catch (Exception)
                    {
                    }
                    am_Disconnect();
                }
                retVal.ap_ReturnStatus = true;
            }
            return retVal;
        }

        /// <summary>
        ///     Indicates whether the query table has an identity field
        /// </summary>
        private bool IsIdentityTable()
        {
            foreach (var f in ap_DataMaps.Values)
            {
                if (f.ap_IsIdentityField)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     Executes the Insert Query provided.  Uses stored procedure sql
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <param name="transaction">The database transaction that this insert is a part of, null if it is not part of a transaction</param>
        /// <returns>A Dictionary of the fields that are marked as ap_IsKey and the value of that field on insert</returns>
        public Dictionary<string, object> am_ExecuteInsert(AB_Query query, string username = "", string password = "", DbTransaction transaction = null)
        {
            SqlCommand command = null;
            Dictionary<string, object> keys = new Dictionary<string, object>();
            string tableName = query.ap_BaseTable;

            string safeTableName = query.ap_BaseTable.am_StripInvalidChars(new[] {'[', ']', '.'}).Replace(" ", "");
            string tempTableName = safeTableName + _Random.Next(1000000, 9999999);
            bool isIdentityTable = IsIdentityTable();
            string fieldList = string.Join(", ", query.ap_Fields.Where(w => w.ap_Value != null).Select(s => s.ap_FieldName));
            string valueList = string.Join(", ", query.ap_Fields.Where(w => w.ap_Value != null).Select(s => "@" + s.ap_FieldName));
            string keyList = string.Join(", ", query.ap_Fields.Where(w => w.ap_IsKey == true).Select(s => s.ap_FieldName));
            IEnumerable<string> keyListTrimmed = query.ap_Fields.Where(w => w.ap_IsKey == true).Select(s => s.ap_FieldName);
            // an identity value given (a copied system) goes in as it is
            bool identityGiven = isIdentityTable && ap_DataMaps.Values.Any(m => m.ap_IsIdentityField && query.ap_Fields.Any(f => f.ap_FieldName == m.ap_DbName && f.ap_Value != null));

            SqlDataReader dataReader;

            StringBuilder sb = new StringBuilder();
            if (identityGiven)
                sb.Append("SET IDENTITY_INSERT ").Append(tableName).Append(" ON;");
            if (!isIdentityTable)
                sb.Append("SELECT * INTO #").Append(tempTableName).Append(" FROM ").Append(tableName)
                    .Append(" WHERE 0=1 UNION ALL")
                    .Append(" SELECT * FROM ").Append(tableName).Append(" WHERE 0=1;");

            sb.Append("INSERT INTO ").Append(tableName).Append(" (").Append(fieldList).Append(")");
            if (!isIdentityTable)
            {
                sb.Append(" OUTPUT inserted.* INTO #").Append(tempTableName);
            }
            sb.Append(" VALUES (").Append(valueList).Append(");");
            if (identityGiven)
                sb.Append("SET IDENTITY_INSERT ").Append(tableName).Append(" OFF;");
            if (!isIdentityTable)
                sb.Append("SELECT ").Append(keyList).Append(" FROM  #").Append(tempTableName);

            string statement = PrependExecuteAsStatementToSQL(sb.ToString());

            try
            {                              
                am_Connect(username, password);
                command = new SqlCommand(statement, _Connection);
                SetCommandProperties(command, query);

                // This will set the values for the updates
                foreach (AB_QueryField field in query.ap_Fields.Where(f => fieldList.Contains(f.ap_FieldName)))
                {
                    command.Parameters.AddWithValue(field.ap_FieldName, field.ap_Value ?? DBNull.Value);
                }

                if (ap_IsPartOfTransaction)
                {
                    command.Transaction = ap_Transaction as SqlTransaction;
                }


                if (!IsIdentityTable())
                {
                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteDelete", AB_LogLevel.Debug, null);
                    dataReader = command.ExecuteReader();
                }
                else
                {
                    command.CommandText = command.CommandText + " SELECT CONVERT(int,SCOPE_IDENTITY())";
                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteInsert", AB_LogLevel.Debug, null);
                    dataReader = command.ExecuteReader();
                }
                dataReader.Read();

                if (dataReader.HasRows)
                {
                    int i = 0;
                    foreach (string key in keyListTrimmed)
                    {
                        object value = dataReader.GetValue(i);
                        if (value == DBNull.Value) value = null;
                        keys.Add(key, value);
                        i++;
                    }
                }
                dataReader.Dispose();
            }
            catch (Exception f)
            {
                am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteInsert", AB_LogLevel.Error, f);
                throw;
            }
            finally
            {
                am_Disconnect();
            }

            return keys;
        }

        /// <summary>
        ///     Executes the Insert Query provided with the specified fields and values.
        /// </summary>
        /// <param name="fields">The comma seperated list of database fields that are to be included on the insert</param>
        /// <param name="values">The comma seperated list of values that correspond to the field list provided</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>A data reader holding the key values of the inserted record</returns>
        public IDataReader am_ExecuteInsertCommandReader(string primaryTable, string fields, string values, string primaryKeys,
            string username = null, string password = null)
        {
            string safeTableName = primaryTable.am_StripInvalidChars(new[] {'[', ']', '.'}).Replace(" ", "");
            string tempTableName = safeTableName + _Random.Next(1000000, 9999999);
            bool isIdentityTable = IsIdentityTable();
            SqlDataReader DataReader;

            StringBuilder sb = new StringBuilder();
            if (!isIdentityTable)
                sb.Append("SELECT * INTO #").Append(tempTableName).Append(" FROM ").Append(primaryTable)
                    .Append(" WHERE 0=1 UNION ALL")
                    .Append(" SELECT * FROM ").Append(primaryTable).Append(" WHERE 0=1;");

            sb.Append("INSERT INTO ").Append(primaryTable).Append(" (").Append(fields).Append(")");
            if (!isIdentityTable)
            {
                sb.Append(" OUTPUT inserted.* INTO #").Append(tempTableName);
            }
            sb.Append(" VALUES (").Append(values).Append(");");
            if (!isIdentityTable)
                sb.Append("SELECT ").Append(primaryKeys).Append(" FROM  #").Append(tempTableName);

            string statement = PrependExecuteAsStatementToSQL(sb.ToString());

            try
            {
                am_Connect(username, password);
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "AB_InterpreterForMSSQL.am_ExecuteInsertCommandReader",
                    $"SQL Statement: {statement}");
                SqlCommand command = new SqlCommand(statement, _Connection);
                SetCommandProperties(command, null);

                if (ap_IsPartOfTransaction)
                    command.Transaction = ap_Transaction as SqlTransaction;

                if (!IsIdentityTable())
                {
                    DataReader = command.ExecuteReader();
                }
                else
                {
                    int i = command.ExecuteNonQuery();
                    if (i != 1)
                    {
                        throw new Exception(
                            "Insert failed, result not equal to 1 for ExecuteNonQuery in am_ExecuteInsertCommandReader");
                    }
                    command.CommandText = "SELECT SCOPE_IDENTITY()";
                    DataReader = command.ExecuteReader();
                }
            }
            catch (Exception b)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForMSSQL.am_ExecuteInsertCommandReader",
                    $"Error : {b} SQL Statement: {statement}");

                am_Disconnect();
                throw;
            }
            return DataReader;
        }

        public void am_ExecuteMultiInsertCommand(string primaryTable, string fields, string values, string primaryKeys,
            string username = null, string password = null)
        {
            string statement =
                $"INSERT INTO {primaryTable} ({fields}) VALUES {values}";
            try
            {
                am_Connect(username, password);
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "AB_InterpreterForMSSQL.am_ExecuteMultiInsertCommand",
                    $"SQL Statement: {statement}");
                SqlCommand command = new SqlCommand(statement, _Connection);
                SetCommandProperties(command, null);

                if (ap_IsPartOfTransaction)
                    command.Transaction = ap_Transaction as SqlTransaction;

                object result = command.ExecuteScalar();
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForMSSQL.am_ExecuteInsertCommandReader",
                    $"Error : {e} SQL Statement: {statement}");

                throw e;
            }
            finally
            {
                am_Disconnect();
            }
        }

        public int am_ExecuteNonQueryUpdateCommand(string primaryTable, string updateSet, string sqlQuery,
            string username = null, string password = null)
        {
            string statement = "UPDATE " + primaryTable + " SET " + updateSet + " WHERE " + sqlQuery;
            statement = PrependExecuteAsStatementToSQL(statement);

            try
            {
                am_Connect(username, password);
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "AB_InterpreterForMSSQL.am_ExecuteNonQueryUpdateCommand",
                    $"SQL Statement: {statement}");
                SqlCommand command = new SqlCommand(statement, _Connection);
                SetCommandProperties(command, null);

                if (ap_IsPartOfTransaction)
                    command.Transaction = ap_Transaction as SqlTransaction;

                int ret = command.ExecuteNonQuery();
                return ret;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForMSSQL.am_ExecuteNonQueryUpdateCommand",
                    $"Error : {e} SQL Statement: {statement}");
                throw;
            }
            finally
            {
                am_Disconnect();
            }
        }

        /// <summary>
        ///     Executes the Delete Query provided.
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteDelete(AB_Query Query, string username = null, string password = null)
        {
            AB_QueryReturnArgs retVal = new AB_QueryReturnArgs();
            List<DbParameter> queryParameters = new List<DbParameter>();
            string statement = _BuildDeleteString(Query, out queryParameters);
            statement = PrependExecuteAsStatementToSQL(statement);
            SqlCommand command = null;
            SqlDataReader DataReader = null;

            try
            {
                am_Connect(username, password);
                command = new SqlCommand(statement, _Connection);
                SetCommandProperties(command, Query);

                if (queryParameters != null)
                {
                    foreach (DbParameter dbParameter in queryParameters)
                    {
                        command.Parameters.Add(dbParameter);
                    }
                }

                if (ap_IsPartOfTransaction)
                {
                    command.Transaction = ap_Transaction as SqlTransaction;
                }

                am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteDelete", AB_LogLevel.Debug, null);
                DataReader = command.ExecuteReader();
                DataReader.Dispose();
            }
            catch (Exception e)
            {
                AB_Message ABError;
                if (e is SqlException)
                {
                    ABError = _ParseSQLMessage((SqlException) e);

                    if (ABError == null)
                    {
                        ABError = new AB_Message(e.Message);
                    }
                }
                else
                {
                    ABError = new AB_Message(e.Message);
                }

                am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteDelete", AB_LogLevel.Error, e);
                retVal.ap_Messages = new List<AB_Message>();
                retVal.ap_Messages.Add(ABError);
                retVal.ap_ReturnStatus = false;

                return retVal;
            }
            finally
            {
                am_Disconnect();
            }
            retVal.ap_ResultSet = null;
            retVal.ap_ReturnStatus = true;

            return retVal;
        }

        /// <summary>
        ///     Use this method to execute a stored query/block of sql or ProcMon view/block of sql and convert results into an
        ///     ObservableCollection of type TypeOfEntity
        /// </summary>
        /// <param name="DataReader">The Dataset that was returned from execution of the query or stored procedure</param>
        /// <param name="baseView">The view that is being used a base table in this query</param>
        /// <param name="query">The original calling ABQueryObject if one exists</param>
        /// <param name="TypeOfEntity">The Type of object this result set must be converted to</param>
        /// <returns>System.Collections.IList</returns>
        public virtual IList am_ConvertToEntities(DbDataReader DataReader, string baseView, AB_Query Query,
            Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships)
        {
            return _ConvertToEntities(DataReader, baseView, Query, TypeOfEntity, ChildRelationships);
        }

        /// <summary>
        ///     Runs a select statement and converts its rows into an ObservableCollection of type TypeOfEntity,
        ///     the columns being read in the order of the field maps
        /// </summary>
        /// <param name="Query">The select statement to run</param>
        /// <param name="TypeOfEntity">The Type of object this result set must be converted to</param>
        /// <param name="BaseTableName">The table the statement selects from</param>
        /// <param name="FieldMaps">The field maps of the selected columns</param>
        /// <returns>System.Collections.IList</returns>
        public IList am_ExecuteQueryAndParseResultsIntoEntities(string Query, Type TypeOfEntity, string BaseTableName,
            Dictionary<string, AB_DataSourcePropertyReference> FieldMaps, string username = null, string password = null, int? commandTimeout = null)
        {
            SqlCommand command = null;
            SqlDataReader DataReader = null;
            AB_Query query = new AB_Query {ap_BaseTable = BaseTableName, ap_FieldMaps = FieldMaps, ap_CommandTimeout = commandTimeout};

            lock (this)
            {
                try
                {
                    am_Connect(username, password);
                    command = new SqlCommand(PrependExecuteAsStatementToSQL(Query), _Connection);
                    SetCommandProperties(command, query);

                    if (ap_IsPartOfTransaction)
                        command.Transaction = ap_Transaction as SqlTransaction;

                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteQueryAndParseResultsIntoEntities", AB_LogLevel.Debug, null);
                    DataReader = command.ExecuteReader();

                    return _ConvertToEntities(DataReader, BaseTableName, query, TypeOfEntity, null);
                }
                catch (Exception e)
                {
                    am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteQueryAndParseResultsIntoEntities", AB_LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (DataReader != null)
                        DataReader.Close();
                    am_Disconnect();
                }
            }
        }

        /// <summary>
        ///     Parses the message of a SqlException that was raised as a warning
        /// </summary>
        /// <param name="sqlException"></param>
        /// <returns></returns>
        private AB_Message _ParseSQLMessage(SqlException sqlException)
        {
            AB_Message returnMessage = null;

            if (sqlException.ErrorCode == 9000)
            {
                //assume we have a warning
                string cleanedMessage = string.Empty;
                string sqlMessage = sqlException.Message;

                if (sqlMessage.Contains("<MultilingualMessage>") && sqlMessage.Contains("</MultilingualMessage>"))
                {
                    try
                    {
                        cleanedMessage = sqlMessage.Substring(sqlMessage.IndexOf("<MultilingualMessage>"), sqlMessage.IndexOf("</MultilingualMessage>") - sqlMessage.IndexOf("<MultilingualMessage>"));
                        cleanedMessage = cleanedMessage.Remove(0, "<MultilingualMessage>".Length);
                    }
                    catch (Exception)
                    {
                        cleanedMessage = sqlMessage;
                    }
                }
            }

            return returnMessage;
        }

        /// <summary>
        ///     Executes the Update Query provided
        /// </summary>
        /// <param name="query">The query to execute</param>
        /// <param name="username">For a secure connection string this is a database user name</param>
        /// <param name="password">For a secure connection string this is the password for the user name above</param>
        /// <param name="transaction">The database transaction that this insert is a part of, null if it is not part of a transaction</param>
        /// <returns>AB_QueryReturnArgs - Object that will contain the return information from the query</returns>
        public AB_QueryReturnArgs am_ExecuteUpdate(AB_Query Query, string username = null, string password = null, DbTransaction transaction = null)
        {
            SqlCommand command = null;
            List<DbParameter> queryParameters;
            string statement = _BuildUpdateString(Query, out queryParameters);

            try
            {
                am_Connect(username, password);
                command = new SqlCommand(statement, _Connection);
                SetCommandProperties(command, Query);

                foreach (DbParameter dbParameter in queryParameters)
                {
                    command.Parameters.Add(dbParameter);
                }

                if (ap_IsPartOfTransaction)
                {
                    command.Transaction = ap_Transaction as SqlTransaction;
                }

                am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteUpdate", AB_LogLevel.Debug, null);
                int rowsUpdated = command.ExecuteNonQuery();

                if (rowsUpdated == 0)
                {
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Warning, MethodBase.GetCurrentMethod().Name,
                        $"Warning: No records updated for query {statement}");
                }
            }
            catch (Exception e)
            {
                am_LogQuery(command, "AB_InterpreterForMSSQL.am_ExecuteUpdate", AB_LogLevel.Error, e);
                throw;
            }
            finally
            {
                am_Disconnect();
            }
            return new AB_QueryReturnArgs {ap_ReturnStatus = true};
        }

        /// <summary>
        /// Builds a SQL error string with the SQL and parameters (meant for sourcing the SP to check in a DB IDE)
        /// </summary>
        public string _BuildSQLErrorString(string sql, List<DbParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(sql);
            sb.Append(" Parms: ");
            sb.Append(string.Join(", ", parameters.Select(s => $"{s.ParameterName} = '{s.Value ?? "NULL"}'")));
            return sb.ToString();
        }

        public override DbParameter am_BuildDbParameter(string parameterName, object parameterValue)
        {
            return new SqlParameter(parameterName, parameterValue);
        }

        public static SqlParameter am_CreateSQLParameter(string parameterName, SqlDbType DBType, int size,
            ParameterDirection direction, object value)
        {
            return new SqlParameter(parameterName, DBType, size) {Size = size, Direction = direction, Value = value ?? DBNull.Value};
        }

        public AB_StoredProcedureQueryReturnArgs am_CallStoredProcedure(AB_CallStoredProcedureInputArgs InputArgs,
            string username = null,
            string password = null,
            int? commandTimeout = null)
        {
            var returnArgs = new AB_StoredProcedureQueryReturnArgs();

            am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);

            var command = new SqlCommand(InputArgs.ap_StoredProcedureName, _Connection);
            SetCommandProperties(command, new AB_Query {ap_CommandTimeout = commandTimeout ?? InputArgs.ap_CommandTimeout});
            command.CommandType = CommandType.StoredProcedure;

            command.Parameters.AddRange(InputArgs.ap_Parameters.ToArray());

            if (ap_IsPartOfTransaction)
                command.Transaction = ap_Transaction as SqlTransaction;

            try
            {
                switch (InputArgs.ap_StoredProcedureExecutionMode)
                {
                    case AB_StoredProcedureExecutionMode.Scalar:
                        object scalarResult = command.ExecuteScalar();
                        returnArgs.ap_ScalarResult = scalarResult;
                        break;
                    case AB_StoredProcedureExecutionMode.NonQuery:
                        int nonQueryResult = command.ExecuteNonQuery();
                        returnArgs.ap_NonQueryResult = nonQueryResult;
                        break;
                    case AB_StoredProcedureExecutionMode.Reader:                        
                        SqlDataReader DataReader = command.ExecuteReader();
                        IList result = _ConvertToEntities(DataReader, InputArgs.ap_BaseView, new AB_Query() {ap_FieldMaps = InputArgs.ap_FieldMaps}, InputArgs.ap_TypeOfEntity, InputArgs.ap_ChildRelationships);
                        returnArgs.ap_ResultSet = result;
                        DataReader.Close();
                        DataReader.Dispose();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                foreach (SqlParameter parameter in command.Parameters)
                {
                    returnArgs.ap_ReturnParameters.Add(parameter);
                }
            }
            catch (Exception e)
            {
                AB_Message ABError = e is SqlException ? _ParseSQLMessage((SqlException)e) ?? new AB_Message(e.Message) : new AB_Message(e.Message);
                List<string> sqlErrorParameterStrings = new List<string>();
                foreach (SqlParameter item in command.Parameters)
                {
                    string valueString = item.Value == null ? null : item.Value.ToString();
                    sqlErrorParameterStrings.Add($"{item.Direction.ToString()} {item.ParameterName}={(valueString == null ? item.Value : valueString.TrimEnd())} as {item.DbType}");
                }
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForMSSQL.am_CallStoredProcedure", $"Error : {e} Stored Procedure name is: {InputArgs.ap_StoredProcedureName}, Params: {string.Join(", ", sqlErrorParameterStrings)}");
                returnArgs.ap_Messages = new List<AB_Message> {ABError};
                returnArgs.ap_ReturnStatus = false;
                return returnArgs;
            }
            finally
            {
                command.Dispose();
                am_Disconnect();
            }

            returnArgs.ap_ReturnStatus = true;

            return returnArgs;
        }
        public AB_AdHocQueryReturnArgs am_AdHocQuery(AB_AdHocQueryInputArgs InputArgs,
            string username = null,
            string password = null,
            int? commandTimeout = null)
        {
            var returnArgs = new AB_AdHocQueryReturnArgs();

            am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);

            var command = new SqlCommand(InputArgs.ap_SQL, _Connection);
            SetCommandProperties(command, new AB_Query {ap_CommandTimeout = commandTimeout ?? InputArgs.ap_CommandTimeout});
            command.CommandType = CommandType.Text;

            if (InputArgs.ap_Parameters != null)
                command.Parameters.AddRange(InputArgs.ap_Parameters.ToArray());

            try
            {
                switch (InputArgs.ap_AdHocExecutionMode)
                {
                    case AB_AdHocExecutionMode.Scalar:
                        object scalarResult = command.ExecuteScalar();
                        returnArgs.ap_ScalarResult = scalarResult;
                        break;
                    case AB_AdHocExecutionMode.Reader:
                        var adapter = new SqlDataAdapter(command);
                        var result = new DataTable();
                        adapter.FillSchema(result, SchemaType.Source);
                        adapter.Fill(result);
                        returnArgs.ap_ReaderResult = result;
                        break;
                    case AB_AdHocExecutionMode.None:
                        command.ExecuteNonQuery();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception e)
            {
                AB_Message ABError = e is SqlException ? _ParseSQLMessage((SqlException)e) ?? new AB_Message(e.Message) : new AB_Message(e.Message);
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForMSSQL.am_AdHocQuery", $"Error : {e} SQL is: {InputArgs.ap_SQL}");
                returnArgs.ap_Messages = new List<AB_Message> {ABError};
                returnArgs.ap_ReturnStatus = false;
                return returnArgs;
            }
            finally
            {
                command.Dispose();
                am_Disconnect();
            }

            returnArgs.ap_ReturnStatus = true;

            return returnArgs;
        }

        /// <summary>
        ///     Executes an arbitrary sql statement that doesn't map to an entity
        /// </summary>
        /// <param name="sql">the sql statement to execute</param>
        /// <param name="username">database username</param>
        /// <param name="password">database password</param>
        /// <param name="commandTimeout">command timeout in seconds</param>
        /// <returns>true when every batch of the statement was executed, false when an error occurred</returns>
        public bool am_ExecuteSql(string sql,
            string username, string password,
            int? commandTimeout = null)
        {
            try
            {
                am_Connect(username, password);
                var sqlCommands =
                    sql.Split(new[]{"GO\r\n", "GO ", "GO\t"}, StringSplitOptions.RemoveEmptyEntries)
                        .Select(c =>
                            new SqlCommand(c, _Connection)
                            {
                                CommandType = CommandType.Text
                            });
                foreach (var command in sqlCommands)
                {
                    SetCommandProperties(command, new AB_Query {ap_CommandTimeout = commandTimeout});
                    command.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForMSSQL.am_ExecuteSql", $"Error: {e} statement is: {sql}");
                return false;
            }
            finally
            {
                am_Disconnect();
            }
        }
    }
}
