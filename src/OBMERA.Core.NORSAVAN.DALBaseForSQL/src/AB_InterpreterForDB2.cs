namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using Base;
    using DataController;
    using IBM.Data.DB2.iSeries;

    /// <summary>
    ///     Provides the ability to interact with an IBM i (DB2 for i) database; the statements are built as for SQL Server
    ///     (AB_InterpreterBase) in the DB2 for i dialect.
    /// </summary>
    public class AB_InterpreterForDB2 : AB_InterpreterBase, IAB_Interpreter
    {
        private static readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        private iDB2Connection _Connection;

        private string _ConnectionString;

        protected override ServerType ap_Dialect => ServerType.DB2;

        /// <summary>
        ///     Is this interpreter included in a batch operation
        /// </summary>
        public bool ap_IsRunningBatchOperation { get; set; }

        /// <summary>
        ///     Has the ap_ConnectionParms property been used to override the standard connection string
        /// </summary>
        public bool ap_ConnectionParmsOverridden { get; set; }

        /// <summary>
        ///     The initial settings for the connection that is created
        /// </summary>
        public AB_ConnectionParms ap_InitialConnectionParms { get; set; }

        /// <summary>
        ///     The connection to be used between the machine and the database
        /// </summary>
        public DbConnection ap_Connection
        {
            get { return _Connection; }
            set { _Connection = (iDB2Connection) value; }
        }

        /// <summary>
        ///     A transaction that represents the whole database operation.
        /// </summary>
        public DbTransaction ap_Transaction { get; set; }

        /// <summary>
        ///     Indicates whether this Interpreter is part of a database transaction.
        /// </summary>
        public bool ap_IsPartOfTransaction
        {
            get { return ap_Transaction != null; }
        }

        /// <summary>
        ///     The individual connection parameters that override the default connection string
        /// </summary>
        public AB_ConnectionParms ap_ConnectionParms { get; set; }

        public AB_InterpreterForDB2()
        {
        }

        /// <param name="connectionString">The connection string to be used for database communication.</param>
        public AB_InterpreterForDB2(string connectionString)
        {
            _ConnectionString = connectionString;

            try
            {
                _Connection = new iDB2Connection(connectionString);
            }
            catch (Exception)
            {
                if (Debugger.IsAttached) throw;
            }
        }

        /// <summary>
        /// True when a connection with the given connection string (the user's own ID and password) opens.
        /// </summary>
        public static bool am_CheckConnection(string ConnectionString)
        {
            try
            {
                using (iDB2Connection connection = new iDB2Connection(ConnectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public DbConnection am_Connect(string username, string password)
        {
            if (_Connection.State != ConnectionState.Open)
            {
                _Connection.Open();
            }
            return _Connection;
        }

        public void am_Disconnect()
        {
            if (!ap_IsPartOfTransaction && !ap_IsRunningBatchOperation && ap_Connection.State != ConnectionState.Closed)
            {
                ap_Connection.Close();
            }
        }

        public DateTime am_GetCurrentDbDateAndTime()
        {
            bool disconnect = false;

            if (_Connection.State != ConnectionState.Open)
            {
                _Connection.Open();
                disconnect = true;
            }

            iDB2Command command = new iDB2Command("SELECT CURRENT TIMESTAMP FROM SYSIBM.SYSDUMMY1", _Connection);
            try
            {
                return (DateTime) command.ExecuteScalar();
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.ToString());
                throw;
            }
            finally
            {
                if (disconnect && _Connection.State != ConnectionState.Closed) _Connection.Close();
            }
        }

        public AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeOfEntity, string username = null, string password = null)
        {
            return am_ExecuteQuery(Query, DataMaps, TypeOfEntity, null, username, password);
        }

        public AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeOfEntity,
            List<AB_SqlChildRelationshipInfo> ChildRelationships, string username = null, string password = null)
        {
            ap_DataMaps = DataMaps;

            switch (Query.ap_Operation)
            {
                case SqlOpperation.Delete:
                    return am_ExecuteDelete(Query, username, password);
                case SqlOpperation.Select:
                    return am_ExecuteSelect(Query, TypeOfEntity, ChildRelationships, username, password);
                case SqlOpperation.SelectCount:
                    return am_ExecuteSelectCount(Query, TypeOfEntity, ChildRelationships, username, password);
                default:
                    return null;
            }
        }

        public AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeOfEntity, string username = null, string password = null)
        {
            return am_ExecuteSelect(Query, TypeOfEntity, null, username, password);
        }

        public AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships, string username = null, string password = null)
        {
            return _ExecuteSelect(Query, username, password, "am_ExecuteSelect",
                (dr, retVal) => retVal.ap_ResultSet = _ConvertToEntities(dr, Query.ap_BaseTable, Query, TypeOfEntity, ChildRelationships));
        }

        public AB_QueryReturnArgs am_ExecuteSelectCount(AB_Query Query, Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships, string username = null,
            string password = null)
        {
            return _ExecuteSelect(Query, username, password, "am_ExecuteSelectCount",
                (dr, retVal) => retVal.ap_RecordCount = _GetRecordCount(dr));
        }

        private AB_QueryReturnArgs _ExecuteSelect(AB_Query Query, string username, string password,
            string location, Action<iDB2DataReader, AB_QueryReturnArgs> read)
        {
            AB_QueryReturnArgs retVal = new AB_QueryReturnArgs();
            retVal.ap_Messages = new List<AB_Message>();
            List<DbParameter> queryParameters;
            string statement = _BuildSelectString(Query, out queryParameters);

            iDB2Command command = null;
            iDB2DataReader DataReader = null;

            lock (this)
            {
                try
                {
                    am_Connect(username, password);
                    command = _NewCommand(statement, Query, queryParameters);
                    am_LogQuery(command, "AB_InterpreterForDB2." + location, AB_LogLevel.Debug, null);
                    DataReader = command.ExecuteReader();

                    read(DataReader, retVal);
                }
                catch (Exception e)
                {
                    retVal.ap_Messages.Add(new AB_Message(e.Message));
                    retVal.ap_ReturnStatus = false;
                    am_LogQuery(command, "AB_InterpreterForDB2." + location, AB_LogLevel.Error, e);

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
                retVal.ap_ReturnStatus = true;
            }
            return retVal;
        }

        /// <summary>
        ///     A command on the connection, in the transaction if there is one, with the given parameters
        /// </summary>
        private iDB2Command _NewCommand(string statement, AB_Query query, IEnumerable<DbParameter> parameters = null)
        {
            iDB2Command command = new iDB2Command(statement, _Connection);
            SetCommandProperties(command, query);

            if (ap_IsPartOfTransaction)
                command.Transaction = ap_Transaction;

            if (parameters != null)
            {
                foreach (DbParameter dbParameter in parameters)
                {
                    command.Parameters.Add(dbParameter);
                }
            }
            return command;
        }

        private bool IsIdentityTable()
        {
            return ap_DataMaps.Values.Any(f => f.ap_IsIdentityField);
        }

        /// <summary>
        ///     Executes the Insert Query provided; the keys come back from the inserted row (FINAL TABLE) or, for an identity
        ///     table, from IDENTITY_VAL_LOCAL()
        /// </summary>
        /// <returns>A Dictionary of the fields that are marked as ap_IsKey and the value of that field on insert</returns>
        public Dictionary<string, object> am_ExecuteInsert(AB_Query query, string username = "", string password = "", DbTransaction transaction = null)
        {
            iDB2Command command = null;
            Dictionary<string, object> keys = new Dictionary<string, object>();
            bool isIdentityTable = IsIdentityTable();
            string fieldList = string.Join(", ", query.ap_Fields.Where(w => w.ap_Value != null).Select(s => s.ap_FieldName));
            string valueList = string.Join(", ", query.ap_Fields.Where(w => w.ap_Value != null).Select(s => "@" + s.ap_FieldName));
            string keyList = string.Join(", ", query.ap_Fields.Where(w => w.ap_IsKey == true).Select(s => s.ap_FieldName));
            IEnumerable<string> keyListTrimmed = query.ap_Fields.Where(w => w.ap_IsKey == true).Select(s => s.ap_FieldName);

            string statement = _BuildInsertString(query.ap_BaseTable, fieldList, valueList, keyList, isIdentityTable);

            try
            {
                am_Connect(username, password);
                command = _NewCommand(statement, query);

                foreach (AB_QueryField field in query.ap_Fields.Where(f => fieldList.Contains(f.ap_FieldName)))
                {
                    command.Parameters.AddWithValue(field.ap_FieldName, field.ap_Value ?? DBNull.Value);
                }

                am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteInsert", AB_LogLevel.Debug, null);
                iDB2DataReader dataReader = _ExecuteInsertReader(command, isIdentityTable);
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
                am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteInsert", AB_LogLevel.Error, f);
                throw;
            }
            finally
            {
                am_Disconnect();
            }

            return keys;
        }

        private string _BuildInsertString(string table, string fields, string values, string keys, bool isIdentityTable)
        {
            string insert = $"INSERT INTO {table} ({fields}) VALUES ({values})";
            return isIdentityTable ? insert : $"SELECT {keys} FROM FINAL TABLE ({insert})";
        }

        /// <summary>
        ///     Runs the insert; for an identity table the reader holds the identity value that the insert gave
        /// </summary>
        private iDB2DataReader _ExecuteInsertReader(iDB2Command command, bool isIdentityTable)
        {
            if (!isIdentityTable)
            {
                return command.ExecuteReader();
            }

            int i = command.ExecuteNonQuery();
            if (i != 1)
            {
                throw new Exception("Insert failed, result not equal to 1 for ExecuteNonQuery");
            }
            command.Parameters.Clear();
            command.CommandText = "SELECT INT(IDENTITY_VAL_LOCAL()) FROM SYSIBM.SYSDUMMY1";
            return command.ExecuteReader();
        }

        public IDataReader am_ExecuteInsertCommandReader(string primaryTable, string fields, string values, string primaryKeys,
            string username = null, string password = null)
        {
            string statement = _BuildInsertString(primaryTable, fields, values, primaryKeys, IsIdentityTable());

            try
            {
                am_Connect(username, password);
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "AB_InterpreterForDB2.am_ExecuteInsertCommandReader", $"SQL Statement: {statement}");
                return _ExecuteInsertReader(_NewCommand(statement, null), IsIdentityTable());
            }
            catch (Exception b)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForDB2.am_ExecuteInsertCommandReader", $"Error : {b} SQL Statement: {statement}");

                am_Disconnect();
                throw;
            }
        }

        public void am_ExecuteMultiInsertCommand(string primaryTable, string fields, string values, string primaryKeys,
            string username = null, string password = null)
        {
            _ExecuteNonQuery($"INSERT INTO {primaryTable} ({fields}) VALUES {values}", username, password, "am_ExecuteMultiInsertCommand");
        }

        public int am_ExecuteNonQueryUpdateCommand(string primaryTable, string updateSet, string sqlQuery,
            string username = null, string password = null)
        {
            return _ExecuteNonQuery("UPDATE " + primaryTable + " SET " + updateSet + " WHERE " + sqlQuery, username, password, "am_ExecuteNonQueryUpdateCommand");
        }

        private int _ExecuteNonQuery(string statement, string username, string password, string location)
        {
            try
            {
                am_Connect(username, password);
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "AB_InterpreterForDB2." + location, $"SQL Statement: {statement}");
                return _NewCommand(statement, null).ExecuteNonQuery();
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForDB2." + location, $"Error : {e} SQL Statement: {statement}");
                throw;
            }
            finally
            {
                am_Disconnect();
            }
        }

        public AB_QueryReturnArgs am_ExecuteDelete(AB_Query Query, string username = null, string password = null)
        {
            AB_QueryReturnArgs retVal = new AB_QueryReturnArgs();
            List<DbParameter> queryParameters;
            string statement = _BuildDeleteString(Query, out queryParameters);
            iDB2Command command = null;

            try
            {
                am_Connect(username, password);
                command = _NewCommand(statement, Query, queryParameters);
                am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteDelete", AB_LogLevel.Debug, null);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteDelete", AB_LogLevel.Error, e);
                retVal.ap_Messages = new List<AB_Message> {new AB_Message(e.Message)};
                retVal.ap_ReturnStatus = false;

                return retVal;
            }
            finally
            {
                am_Disconnect();
            }
            retVal.ap_ReturnStatus = true;

            return retVal;
        }

        public AB_QueryReturnArgs am_ExecuteUpdate(AB_Query Query, string username = null, string password = null, DbTransaction transaction = null)
        {
            iDB2Command command = null;
            List<DbParameter> queryParameters;
            string statement = _BuildUpdateString(Query, out queryParameters);

            try
            {
                am_Connect(username, password);
                command = _NewCommand(statement, Query, queryParameters);
                am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteUpdate", AB_LogLevel.Debug, null);

                if (command.ExecuteNonQuery() == 0)
                {
                    _Logger.am_WriteLog(GetType().Name, AB_LogLevel.Warning, MethodBase.GetCurrentMethod().Name, $"Warning: No records updated for query {statement}");
                }
            }
            catch (Exception e)
            {
                am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteUpdate", AB_LogLevel.Error, e);
                throw;
            }
            finally
            {
                am_Disconnect();
            }
            return new AB_QueryReturnArgs {ap_ReturnStatus = true};
        }

        public IList am_ExecuteQueryAndParseResultsIntoEntities(string Query, Type TypeOfEntity, string BaseTableName,
            Dictionary<string, AB_DataSourcePropertyReference> FieldMaps, string username = null, string password = null, int? commandTimeout = null)
        {
            iDB2Command command = null;
            iDB2DataReader DataReader = null;
            AB_Query query = new AB_Query {ap_BaseTable = BaseTableName, ap_FieldMaps = FieldMaps, ap_CommandTimeout = commandTimeout};

            lock (this)
            {
                try
                {
                    am_Connect(username, password);
                    command = _NewCommand(Query, query);
                    am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteQueryAndParseResultsIntoEntities", AB_LogLevel.Debug, null);
                    DataReader = command.ExecuteReader();

                    return _ConvertToEntities(DataReader, BaseTableName, query, TypeOfEntity, null);
                }
                catch (Exception e)
                {
                    am_LogQuery(command, "AB_InterpreterForDB2.am_ExecuteQueryAndParseResultsIntoEntities", AB_LogLevel.Error, e);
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
        ///     Converts a DataReader into an IList (ObservableCollection) of type TypeOfEntity
        /// </summary>
        protected virtual IList _ConvertToEntities(iDB2DataReader dr, string baseView, AB_Query Query, Type TypeOfEntity,
            List<AB_SqlChildRelationshipInfo> ChildRelationships)
        {
            return base._ConvertToEntities(dr, baseView, Query, TypeOfEntity, ChildRelationships);
        }

        public override DbParameter am_BuildDbParameter(string parameterName, object parameterValue)
        {
            return new iDB2Parameter {ParameterName = parameterName, Value = parameterValue};
        }

        public AB_StoredProcedureQueryReturnArgs am_CallStoredProcedure(AB_CallStoredProcedureInputArgs InputArgs,
            string username = null,
            string password = null,
            int? commandTimeout = null)
        {
            var returnArgs = new AB_StoredProcedureQueryReturnArgs();

            am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);

            var command = _NewCommand(InputArgs.ap_StoredProcedureName, new AB_Query {ap_CommandTimeout = commandTimeout ?? InputArgs.ap_CommandTimeout}, InputArgs.ap_Parameters);
            command.CommandType = CommandType.StoredProcedure;

            try
            {
                switch (InputArgs.ap_StoredProcedureExecutionMode)
                {
                    case AB_StoredProcedureExecutionMode.Scalar:
                        returnArgs.ap_ScalarResult = command.ExecuteScalar();
                        break;
                    case AB_StoredProcedureExecutionMode.NonQuery:
                        returnArgs.ap_NonQueryResult = command.ExecuteNonQuery();
                        break;
                    case AB_StoredProcedureExecutionMode.Reader:
                        iDB2DataReader DataReader = command.ExecuteReader();
                        returnArgs.ap_ResultSet = _ConvertToEntities(DataReader, InputArgs.ap_BaseView, new AB_Query() {ap_FieldMaps = InputArgs.ap_FieldMaps}, InputArgs.ap_TypeOfEntity, InputArgs.ap_ChildRelationships);
                        DataReader.Close();
                        DataReader.Dispose();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                foreach (DbParameter parameter in command.Parameters)
                {
                    returnArgs.ap_ReturnParameters.Add(parameter);
                }
            }
            catch (Exception e)
            {
                List<string> sqlErrorParameterStrings = new List<string>();
                foreach (DbParameter item in command.Parameters)
                {
                    string valueString = item.Value == null ? null : item.Value.ToString();
                    sqlErrorParameterStrings.Add($"{item.Direction.ToString()} {item.ParameterName}={(valueString == null ? item.Value : valueString.TrimEnd())} as {item.DbType}");
                }
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForDB2.am_CallStoredProcedure", $"Error : {e} Stored Procedure name is: {InputArgs.ap_StoredProcedureName}, Params: {string.Join(", ", sqlErrorParameterStrings)}");
                returnArgs.ap_Messages = new List<AB_Message> {new AB_Message(e.Message)};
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

            var command = _NewCommand(InputArgs.ap_SQL, new AB_Query {ap_CommandTimeout = commandTimeout ?? InputArgs.ap_CommandTimeout}, InputArgs.ap_Parameters);
            command.CommandType = CommandType.Text;

            try
            {
                switch (InputArgs.ap_AdHocExecutionMode)
                {
                    case AB_AdHocExecutionMode.Scalar:
                        returnArgs.ap_ScalarResult = command.ExecuteScalar();
                        break;
                    case AB_AdHocExecutionMode.Reader:
                        var result = new DataTable();
                        using (iDB2DataReader reader = command.ExecuteReader())
                        {
                            result.Load(reader);
                        }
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
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForDB2.am_AdHocQuery", $"Error : {e} SQL is: {InputArgs.ap_SQL}");
                returnArgs.ap_Messages = new List<AB_Message> {new AB_Message(e.Message)};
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
        /// <returns>true when every batch of the statement was executed, false when an error occurred</returns>
        public bool am_ExecuteSql(string sql,
            string username, string password,
            int? commandTimeout = null)
        {
            try
            {
                am_Connect(username, password);
                foreach (string batch in sql.Split(new[] {"GO\r\n", "GO ", "GO\t"}, StringSplitOptions.RemoveEmptyEntries))
                {
                    _NewCommand(batch, new AB_Query {ap_CommandTimeout = commandTimeout}).ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_InterpreterForDB2.am_ExecuteSql", $"Error: {e} statement is: {sql}");
                return false;
            }
            finally
            {
                am_Disconnect();
            }
        }
    }
}
