/*
 * Declares the contract for a SQL data access layer. It covers connection and transaction state,
 * entity queries and selects, inserts, updates and deletes, stored procedure and ad hoc calls, and
 * where-clause building with DbParameter objects. Most execute methods take an optional username
 * and password. am_Connect returns a DbConnection for given credentials, while the obsolete
 * ap_Connection property exposes a connection without them. ap_Transaction and the transaction
 * arguments on insert and update carry a DbTransaction for those calls.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    /// <summary>
    /// Numbered Scalar 0, None 1, Reader 2, which matches AB_StoredProcedureExecutionMode by value,
    /// where NonQuery is 1.
    /// </summary>
    public enum AB_AdHocExecutionMode
    {
        Scalar,
        None,
        Reader
    }

    public enum AB_StoredProcedureExecutionMode
    {
        Scalar,
        NonQuery,
        Reader,

        /// <summary>
        /// An alias holding the same value 2 as Reader, so comparisons treat both names alike and a
        /// switch cannot list both as case labels.
        /// </summary>
        ExecuteReader = Reader
    }

    public interface IAB_Interpreter
    {
        bool ap_IsRunningBatchOperation { get; set; }
        bool ap_ConnectionParmsOverridden { get; set; }
        AB_ConnectionParms ap_InitialConnectionParms { get; set; }

        /// <summary>
        /// Any use of this property produces a compiler warning with this message, while am_Connect
        /// takes the credentials explicitly.
        /// </summary>
        [Obsolete("This connection may not use proper user credentials. Use am_Connect Method instead")]
        DbConnection ap_Connection { get; set; }

        DbTransaction ap_Transaction { get; set; }

        AB_QueryReturnArgs am_ExecuteDelete(AB_Query Query, string username = null, string password = null);

        /// <summary>
        /// Here the credentials default to empty strings, while the other methods default them to
        /// null.
        /// </summary>
        Dictionary<string, object> am_ExecuteInsert(AB_Query query, string username = "", string password = "", DbTransaction transaction = null);

        IDataReader am_ExecuteInsertCommandReader(string primaryTable, string fields, string values, string primaryKeys, string username=null, string password=null);

        void am_ExecuteMultiInsertCommand(string primaryTable, string fields, string values, string primaryKeys, string username = null, string password = null);

        int am_ExecuteNonQueryUpdateCommand(string primaryTable, string updateSet, string sqlQuery, string username = null, string password = null);

        AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeOfEntity, string username=null, string password=null);

        /// <summary>
        /// Same arguments as the overload above, plus a list of child relationship entries.
        /// </summary>
        AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeOfEntity, List<AB_SqlChildRelationshipInfo> ChildRelationships, string username=null, string password=null);

        AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeOfEntity, string username=null, string password=null);

        AB_QueryReturnArgs am_ExecuteUpdate(AB_Query Query, string username = null, string password = null, DbTransaction transaction = null);

        string am_ParseWhere(List<AB_QueryWhereClause> wc, string opperation, List<String> whereClauseConjunctions, bool uppercaseStrings = true, List<DbParameter> parameters = null);

        Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps { get; set; }

        DateTime am_GetCurrentDbDateAndTime();

        void am_Disconnect();

        IList am_ExecuteQueryAndParseResultsIntoEntities(string Query, Type TypeOfEntity, string BaseTableName, Dictionary<string, AB_DataSourcePropertyReference> FieldMaps, string username = null, string password = null, int? commandTimeout = null);

        AB_ConnectionParms ap_ConnectionParms { get; set; }

        DbConnection am_Connect(string username, string password);

        AB_StoredProcedureQueryReturnArgs am_CallStoredProcedure(AB_CallStoredProcedureInputArgs InputArgs, string username = null, string password = null, int? commandTimeout = null);

        DbParameter am_BuildDbParameter(string parameterName, object parameterValue);

        /// <summary>
        /// procedure for running simple commands, mostly for internal app use
        /// </summary>
        AB_AdHocQueryReturnArgs am_AdHocQuery(AB_AdHocQueryInputArgs InputArgs, string username = null, string password = null, int? commandTimeout = null);

        bool am_ExecuteSql(string sql, string username = null, string password = null, int? commandTimeout = null);
    }
}
