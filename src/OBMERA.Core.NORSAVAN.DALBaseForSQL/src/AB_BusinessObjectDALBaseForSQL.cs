namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel.Activation;
    using System.Xml.Linq;
    using Base;
    using DataController;

    /// <summary>
    ///     The base class of the data access layers of SQL Server (and IBM i) databases. The SQL itself is written by the
    ///     interpreter (AB_InterpreterForMSSQL); this class turns the input args of the framework into AB_Query objects
    ///     with the data maps of the DAL, and the interpreter's results into return args.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_BusinessObjectDALBaseForSQL<T> : AB_BusinessObjectDALBase, AB_IBusinessObjectDALBaseServiceContract<T> where T : AB_BusinessObjectEntityBase
    {
        private static readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        private AB_ConnectionParms _ConnectionParms;

        private IAB_Interpreter _SQLHandler;

        #region Constructors

        public AB_BusinessObjectDALBaseForSQL() : this(null)
        {
        }

        /// <summary>
        ///     The connection parms are read as soon as the DAL exists (am_SetDatabaseParms), so that ap_DataSourceIdentifier
        ///     and ap_DataAccessLayerType are known; when the settings cannot be read here they are read again at first use.
        /// </summary>
        public AB_BusinessObjectDALBaseForSQL(object InitializationInfo) : base(InitializationInfo)
        {
            ap_DataAccessLayerType = AB_DalType.MsSql;

            try
            {
                ap_ConnectionParms = am_SetDatabaseParms();
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL()", e.Message);
            }
        }

        #endregion

        #region Types

        protected override void am_SetEntityTypes()
        {
            ap_TypeOfEntity = typeof(T);
            ap_TypeOfEntityCollection = typeof(ObservableCollection<T>);
        }

        #endregion

        #region Connection

        /// <summary>
        ///     The server id of the sqlSettings section of ConnectionParms.config to connect to (null: the serverSelect one)
        /// </summary>
        protected string ap_DataSourceIdentifier { get; set; }

        /// <summary>
        ///     The connection parms of this DAL (from am_SetDatabaseParms unless overridden)
        /// </summary>
        public AB_ConnectionParms ap_ConnectionParms
        {
            get
            {
                if (_ConnectionParms == null)
                {
                    ap_ConnectionParms = am_SetDatabaseParms();
                }
                return _ConnectionParms;
            }
            protected set
            {
                _ConnectionParms = value;
                _SQLHandler = null;
                if (value != null)
                {
                    ap_DataAccessLayerType = value.DataBaseType == ServerType.MSSQL ? AB_DalType.MsSql
                        : value.DataBaseType == ServerType.Mainframe ? AB_DalType.Mainframe : AB_DalType.DB2;
                }
            }
        }

        /// <summary>
        ///     True when the connection parms were given by am_ConnectionParmsManualOverride
        /// </summary>
        public bool ap_ConnectionParmsOverridden { get; protected set; }

        /// <summary>
        ///     True: every command gets a new interpreter (and connection) built from the current ap_ConnectionParms
        /// </summary>
        public bool ap_RecreateConnnectionOnEveryCommand { get; set; }

        /// <summary>
        ///     The interpreter that runs the SQL of this DAL
        /// </summary>
        protected IAB_Interpreter ap_SQLHandler
        {
            get
            {
                if (_SQLHandler == null || ap_RecreateConnnectionOnEveryCommand)
                {
                    _SQLHandler = _GetInterpreter();
                }
                return _SQLHandler;
            }
            set
            {
                _SQLHandler = value;
            }
        }

        /// <summary>
        ///     Reads the connection parms of ap_DataSourceIdentifier from the sqlSettings of ConnectionParms.config
        /// </summary>
        protected virtual AB_ConnectionParms am_SetDatabaseParms()
        {
            return am_CreateConnectionParams(AB_DataPropertyController.am_GetSqlConnectionParams(ap_DataSourceIdentifier));
        }

        /// <summary>
        ///     Builds connection parms from the key/value pairs of a server of ConnectionParms.config. The keys are the property
        ///     names of AB_ConnectionParms (DataBaseType, DataSource, Database, UserID, Password, Collection, UseSSL, LibraryList,
        ///     Naming, CustomConfiguration, MSSQLDBUser); any other key is added to the CustomConfiguration as key=value;
        /// </summary>
        public static AB_ConnectionParms am_CreateConnectionParams(List<AB_ConnectionParam> ConnectionParams)
        {
            AB_ConnectionParms connectionParms = new AB_ConnectionParms();

            foreach (AB_ConnectionParam param in ConnectionParams)
            {
                PropertyInfo property = typeof(AB_ConnectionParms).GetProperty(param.ap_ParameterName.Trim(),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                if (property == null || !property.CanWrite || property.Name == "CustomConfiguration")
                {
                    connectionParms.CustomConfiguration += property == null ? $"{param.ap_ParameterName.Trim()}={param.ap_Value};" : param.ap_Value;
                }
                else if (property.PropertyType == typeof(ServerType))
                {
                    property.SetValue(connectionParms, Enum.Parse(typeof(ServerType), param.ap_Value, true), null);
                }
                else if (property.PropertyType == typeof(bool?))
                {
                    property.SetValue(connectionParms, string.IsNullOrWhiteSpace(param.ap_Value) ? (bool?)null : bool.Parse(param.ap_Value), null);
                }
                else
                {
                    property.SetValue(connectionParms, param.ap_Value, null);
                }
            }

            return connectionParms;
        }

        /// <summary>
        ///     Makes this DAL use the given connection parms (for example those of the DAL that calls it)
        /// </summary>
        /// <param name="ConnectionParms">The connection parms to use</param>
        /// <param name="CopyConnectionParms">True: this DAL gets its own copy, so that later changes of the given parms (or its transaction) do not reach it</param>
        public void am_ConnectionParmsManualOverride(AB_ConnectionParms ConnectionParms, bool CopyConnectionParms = false)
        {
            if (CopyConnectionParms && ConnectionParms != null)
            {
                ConnectionParms = new AB_ConnectionParms(ConnectionParms.DataBaseType, ConnectionParms.DataSource, ConnectionParms.Database,
                    ConnectionParms.UserID, ConnectionParms.Password, ConnectionParms.Collection)
                {
                    UseSSL = ConnectionParms.UseSSL,
                    LibraryList = ConnectionParms.LibraryList,
                    Naming = ConnectionParms.Naming,
                    CustomConfiguration = ConnectionParms.CustomConfiguration,
                    MSSQLDBUser = ConnectionParms.MSSQLDBUser
                };
            }

            ap_ConnectionParms = ConnectionParms;
            ap_ConnectionParmsOverridden = true;
        }

        /// <summary>
        ///     Creates the interpreter for the database type of the connection parms
        /// </summary>
        public virtual IAB_Interpreter _GetInterpreter()
        {
            switch (ap_ConnectionParms.DataBaseType)
            {
                case ServerType.MSSQL:
                    return new AB_InterpreterForMSSQL(ap_ConnectionParms.am_GetConnectionString())
                    {
                        ap_ConnectionParmsOverridden = ap_ConnectionParmsOverridden,
                        ap_InitialConnectionParms = ap_ConnectionParms,
                        ap_ConnectionParms = ap_ConnectionParms,
                        ap_DataMaps = ap_DataMaps
                    };
                case ServerType.DB2:
                    return new AB_InterpreterForDB2(ap_ConnectionParms.am_GetConnectionString())
                    {
                        ap_ConnectionParmsOverridden = ap_ConnectionParmsOverridden,
                        ap_InitialConnectionParms = ap_ConnectionParms,
                        ap_ConnectionParms = ap_ConnectionParms,
                        ap_DataMaps = ap_DataMaps
                    };
                default:
                    throw new NotImplementedException(ap_ConnectionParms.DataBaseType + " interpreter not implemented.");
            }
        }

        /// <summary>
        ///     The interpreter for an operation: one bound to the transaction of the input args, else ap_SQLHandler
        /// </summary>
        protected IAB_Interpreter am_GetInterpreter(AB_InputArgsBase InputArgs)
        {
            IAB_Interpreter interpreter;

            if (InputArgs != null && InputArgs.ap_TransactionObject != null)
            {
                interpreter = _GetInterpreter();
                interpreter.ap_Connection = InputArgs.ap_TransactionObject.ap_Connection;
                interpreter.ap_Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
            }
            else
            {
                interpreter = ap_SQLHandler;
            }

            interpreter.ap_DataMaps = ap_DataMaps;
            return interpreter;
        }

        /// <summary>
        ///     The query handler (AB_QueryHandlerForMSSQL / AB_QueryHandlerForDB2) for the database type of the connection parms
        /// </summary>
        protected IAB_QueryHandler am_GetQueryHandler()
        {
            if (ap_ConnectionParms.DataBaseType == ServerType.MSSQL)
            {
                return new AB_QueryHandlerForMSSQL<T>(ap_ConnectionParms.am_GetConnectionString()) { ap_DataMaps = ap_DataMaps };
            }
            return new AB_QueryHandlerForDB2<T>(ap_ConnectionParms.am_GetConnectionString()) { ap_DataMaps = ap_DataMaps };
        }

        /// <summary>
        ///     Opens a connection and begins a transaction on it; pass it on in the ap_TransactionObject of the input args
        /// </summary>
        public AB_Transaction am_BeginTransaction(IsolationLevel? isolationLevel = null)
        {
            return new AB_Transaction(_GetInterpreter().ap_Connection, true, isolationLevel);
        }

        public override DateTime am_GetCurrentDbDateAndTime()
        {
            return ap_SQLHandler.am_GetCurrentDbDateAndTime();
        }

        #endregion

        #region Queries

        /// <summary>
        ///     Lets a DAL change the query of a select for its views (order bys, where clauses) before it runs
        /// </summary>
        protected virtual AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            return inputArgs;
        }

        /// <summary>
        ///     Turns the entity property names of the where clauses, order bys and group bys of the query into the qualified
        ///     database field names of the data maps, and their values into database values; the query gets the data maps and
        ///     the primary table when it has none.
        /// </summary>
        protected void am_TranslateQueryPropertiesToDbValues(AB_Query Query)
        {
            if (Query.ap_FieldMaps == null)
            {
                Query.ap_FieldMaps = ap_DataMaps;
            }
            if (string.IsNullOrEmpty(Query.ap_BaseTable))
            {
                Query.ap_BaseTable = ap_PrimaryTable;
            }

            _TranslateWhereClauses(Query.ap_WhereClauses);

            foreach (AB_QueryOrderBy orderBy in Query.ap_OrderBys)
            {
                orderBy.Field = _GetDataMap(orderBy.Field)?.ap_QualifiedDBName ?? orderBy.Field;
            }

            if (Query.ap_GroupByFields != null)
            {
                Query.ap_GroupByFields = Query.ap_GroupByFields.Select(f => _GetDataMap(f)?.ap_QualifiedDBName ?? f).ToList();
            }
        }

        private IEnumerable<string> _WhereClauseTables(List<AB_QueryWhereClause> WhereClauses)
        {
            return WhereClauses.SelectMany(w => w.ap_WhereList != null && w.ap_WhereList.Count > 0 ? _WhereClauseTables(w.ap_WhereList) : new[] { _GetDataMap(w.ap_Field)?.ap_TargetFile });
        }

        private void _TranslateWhereClauses(List<AB_QueryWhereClause> WhereClauses)
        {
            foreach (AB_QueryWhereClause whereClause in WhereClauses)
            {
                if (whereClause.ap_WhereList != null && whereClause.ap_WhereList.Count > 0)
                {
                    _TranslateWhereClauses(whereClause.ap_WhereList);
                    continue;
                }

                AB_DataSourcePropertyReference dataMap = _GetDataMap(whereClause.ap_Field);
                if (dataMap == null)
                {
                    continue;
                }

                whereClause.ap_Field = dataMap.ap_QualifiedDBName;
                if (dataMap.ap_ConvertToDBValueMethod != null && whereClause.ap_Value != null && !(whereClause.ap_Value is IList))
                {
                    whereClause.ap_Value = dataMap.ap_ConvertToDBValueMethod(whereClause.ap_Value);
                }
            }
        }

        /// <summary>
        ///     The data map of an entity property name, or of a (qualified) database field name
        /// </summary>
        private AB_DataSourcePropertyReference _GetDataMap(string Field)
        {
            if (string.IsNullOrEmpty(Field) || ap_DataMaps == null)
            {
                return null;
            }

            AB_DataSourcePropertyReference dataMap = ap_DataMaps.Values.FirstOrDefault(m => m.ap_EntityPropertyName == Field);
            if (dataMap == null)
            {
                ap_DataMaps.TryGetValue(Field, out dataMap);
            }
            return dataMap;
        }

        /// <summary>
        ///     Gives a query the primary table, the data maps, the joins of the relationship maps and the database names
        /// </summary>
        private AB_Query _PrepareQuery(AB_Query Query, string View, SqlOpperation Operation, string Category = "*ALL")
        {
            if (string.IsNullOrEmpty(Query.ap_View))
            {
                Query.ap_View = View;
            }
            if (string.IsNullOrEmpty(Query.ap_BaseTable) || Query.ap_BaseTable == Query.ap_View)
            {
                Query.ap_BaseTable = ap_PrimaryTable;
            }
            if (Query.ap_FieldMaps == null)
            {
                // the fields of the data category of the request; a virtual field (no table) is no column of the tables
                Query.ap_FieldMaps = ap_DataMaps.Where(m => (m.Value.ap_DataCategories == null || m.Value.ap_DataCategories.Contains(Category ?? "*ALL"))
                    && (!string.IsNullOrEmpty(m.Value.ap_TargetFile) || !string.IsNullOrEmpty(m.Value.ap_FunctionExpression) || m.Value.ap_DbName.Contains(".")))
                    .ToDictionary(m => m.Key, m => m.Value);
            }
            if (Operation != SqlOpperation.Update && Operation != SqlOpperation.Delete && ap_RelationshipMaps != null)
            {
                List<string> usedTables = Query.ap_FieldMaps.Values.Select(m => m.ap_TargetFile).Concat(_WhereClauseTables(Query.ap_WhereClauses))
                    .Concat(Query.ap_OrderBys.Select(o => _GetDataMap(o.Field)?.ap_TargetFile)).ToList();
                List<AB_Join> callersJoins = Query.ap_Joins?.ToList();
                foreach (AB_RelationshipMap relationshipMap in ap_RelationshipMaps.Values)
                {
                    // the table (or its alias) of fields of other data categories only, neither selected nor filtered or sorted on;
                    // beside the caller's own joins, only the tables the query uses that the caller has not joined
                    string joinedTable = string.IsNullOrEmpty(relationshipMap.ap_JoinedFileAlias) ? relationshipMap.ap_JoinedFile : relationshipMap.ap_JoinedFileAlias;
                    if ((ap_DataMaps.Values.Any(m => m.ap_TargetFile == joinedTable) || callersJoins != null) && !usedTables.Contains(joinedTable)
                        || callersJoins != null && callersJoins.Any(j => j.ap_JoinFile == relationshipMap.ap_JoinedFile))
                        continue;
                    string joinType = relationshipMap.ap_JoinType == JoinType.Inner ? "INNER" : relationshipMap.ap_JoinType == JoinType.LeftOuter ? "LEFT OUTER" : "RIGHT OUTER";
                    Query.am_AddJoin(relationshipMap.ap_JoinedFile, joinType, relationshipMap.ap_JoinConditions);
                }
            }

            am_TranslateQueryPropertiesToDbValues(Query);
            Query.ap_Operation = Operation == SqlOpperation.Select && Query.ap_Count ? SqlOpperation.SelectCount : Operation;
            return Query;
        }

        /// <summary>
        ///     A copy of the query of the caller, which the DAL changes (database names, joins, paging) without touching it
        /// </summary>
        private static AB_Query _CopyQuery(AB_Query Query)
        {
            AB_Query copy = Query.am_Copy();
            copy.ap_FieldMaps = Query.ap_FieldMaps;
            return copy;
        }

        /// <summary>
        ///     A query with a where clause for each key property of the entity
        /// </summary>
        private static AB_Query _BuildKeyQuery(AB_BusinessObjectEntityBase Entity)
        {
            AB_Query query = new AB_Query();
            foreach (AB_PropertyInfoHolder key in Entity.am_GetPrimaryKeys())
            {
                query.am_AddWhereClause(key.ap_PropertyInfo.Name, "=", key.ap_PropertyInfo.GetValue(Entity, null));
            }
            return query;
        }

        /// <summary>
        ///     Adds to the query the position of the entity in the order of the query (its order bys, then its keys): the rows
        ///     after it (forward) or before it, and the entity itself when WithCurrent.
        /// </summary>
        private void _AddPositionWhereClause(AB_Query Query, AB_BusinessObjectEntityBase Entity, bool Forward, bool WithCurrent)
        {
            foreach (AB_PropertyInfoHolder key in Entity.am_GetPrimaryKeys())
            {
                string field = _GetDataMap(key.ap_PropertyInfo.Name)?.ap_QualifiedDBName ?? key.ap_PropertyInfo.Name;
                if (!Query.ap_OrderBys.Any(o => o.Field == field))
                {
                    Query.ap_OrderBys.Add(new AB_QueryOrderBy(field, Sequence.Ascending));
                }
            }

            List<AB_QueryWhereClause> positions = new List<AB_QueryWhereClause>();
            for (int i = 0; i < Query.ap_OrderBys.Count; i++)
            {
                List<AB_QueryWhereClause> position = new List<AB_QueryWhereClause>();
                for (int j = 0; j <= i; j++)
                {
                    AB_QueryOrderBy orderBy = Query.ap_OrderBys[j];
                    string sqlOperator = "=";
                    if (j == i)
                    {
                        sqlOperator = (orderBy.Order == Sequence.Descending) == Forward ? "<" : ">";
                        if (WithCurrent && i == Query.ap_OrderBys.Count - 1)
                        {
                            sqlOperator += "=";
                        }
                    }

                    AB_DataSourcePropertyReference dataMap = ap_DataMaps.Values.FirstOrDefault(m => m.ap_QualifiedDBName == orderBy.Field) ?? _GetDataMap(orderBy.Field);
                    PropertyInfo property;
                    object value = dataMap != null && Entity.ap_EntityInfo.ap_AllProperties.TryGetValue(dataMap.ap_EntityPropertyName, out property) ? property.GetValue(Entity, null) : null;
                    position.Add(new AB_QueryWhereClause(orderBy.Field, sqlOperator, value));
                }
                positions.Add(new AB_QueryWhereClause(position, "AND"));
            }

            Query.ap_WhereClauses.Add(new AB_QueryWhereClause(positions, "OR"));
        }

        /// <summary>
        ///     The insert or update fields of the primary table for the entity: on insert every field (keys flagged), on update
        ///     the non-key fields changed (here or on the client), or all of them
        /// </summary>
        private List<AB_QueryField> _BuildQueryFields(AB_BusinessObjectEntityBase Entity, bool ForInsert, bool AllFields = true)
        {
            List<AB_QueryField> fields = new List<AB_QueryField>();
            List<string> keys = Entity.am_GetPrimaryKeys().Select(k => k.ap_PropertyInfo.Name).ToList();
            bool hasIdentity = ap_DataMaps.Values.Any(m => m.ap_IsIdentityField);

            foreach (AB_DataSourcePropertyReference dataMap in ap_DataMaps.Values)
            {
                PropertyInfo property;
                if (dataMap.ap_TargetFile != ap_PrimaryTable || !string.IsNullOrEmpty(dataMap.ap_FunctionExpression) ||
                    !Entity.ap_EntityInfo.ap_AllProperties.TryGetValue(dataMap.ap_EntityPropertyName, out property))
                {
                    continue;
                }

                bool isKey = keys.Contains(property.Name);
                if (ForInsert)
                {
                    if (dataMap.ap_IsComputedColumn && !dataMap.ap_IsIdentityField)
                    {
                        continue;
                    }
                    object value = property.GetValue(Entity, null);
                    fields.Add(new AB_QueryField(dataMap.ap_DbName)
                    {
                        // an identity left at its default is the database's to give; one given (a copied system) is written as it is
                        ap_Value = dataMap.ap_IsIdentityField && (value == null || value.Equals(0)) ? null : _ConvertToDbValue(dataMap, value),
                        ap_IsKey = hasIdentity ? dataMap.ap_IsIdentityField : isKey,
                        ap_EntityFieldType = dataMap.ap_EntityDataType
                    });
                }
                else if (!isKey && !dataMap.ap_IsIdentityField && !dataMap.ap_IsComputedColumn &&
                         (AllFields || Entity.ap_ChangedProperties.ContainsKey(property.Name) || Entity.ap_PropertyNamesChangedOnClient.ContainsKey(property.Name)))
                {
                    fields.Add(new AB_QueryField(dataMap.ap_DbName)
                    {
                        ap_Value = _ConvertToDbValue(dataMap, property.GetValue(Entity, null)),
                        ap_EntityFieldType = dataMap.ap_EntityDataType
                    });
                }
            }
            return fields;
        }

        private static object _ConvertToDbValue(AB_DataSourcePropertyReference DataMap, object Value)
        {
            if (DataMap.ap_ConvertToDBValueMethod != null)
            {
                return DataMap.ap_ConvertToDBValueMethod(Value);
            }
            if (Value is bool && !string.IsNullOrEmpty(DataMap.ap_DbTrueEquivalent))
            {
                return (bool)Value ? DataMap.ap_DbTrueEquivalent : DataMap.ap_DbFalseEquivalent;
            }
            return Value;
        }

        /// <summary>
        ///     Sets the values of the key fields the database returned on the entity
        /// </summary>
        private void _SetKeyValues(AB_BusinessObjectEntityBase Entity, Dictionary<string, object> Keys)
        {
            foreach (KeyValuePair<string, object> key in Keys)
            {
                AB_DataSourcePropertyReference dataMap;
                PropertyInfo property;
                if (key.Value == null || !ap_DataMaps.TryGetValue(key.Key, out dataMap) ||
                    !Entity.ap_EntityInfo.ap_AllProperties.TryGetValue(dataMap.ap_EntityPropertyName, out property))
                {
                    continue;
                }

                object value = dataMap.ap_ConvertFromDBValueMethod != null ? dataMap.ap_ConvertFromDBValueMethod(key.Value)
                    : Convert.ChangeType(key.Value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                property.SetValue(Entity, value, null);
            }
        }

        private static List<AB_Message> _ErrorMessages(Exception e)
        {
            return new List<AB_Message> { new AB_Message(e.Message) };
        }

        #endregion

        #region Select

        /// <summary>
        ///     Selects the records of the query of the input args (or of the entity's default query), at most ap_MaxCount of
        ///     them; paging: ap_RecordOffset of the query, or the position of the input entity for the Next/Previous/Last sets.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_Query callersQuery = InputArgs.ap_Query;
            try
            {
                InputArgs.ap_Query = callersQuery != null ? _CopyQuery(callersQuery)
                    : InputArgs.ap_InputEntity != null ? InputArgs.ap_InputEntity.am_BuildDefaultQuery() : new AB_Query();

                InputArgs = am_OverRideView(InputArgs);
                AB_Query query = _PrepareQuery(InputArgs.ap_Query, InputArgs.ap_View, SqlOpperation.Select, InputArgs.ap_Category);

                AB_SearchMethods method = InputArgs.ap_Method;
                bool forward = method == AB_SearchMethods.NextSet || method == AB_SearchMethods.NextSetWithCurrent;
                bool backward = method == AB_SearchMethods.PreviousSet || method == AB_SearchMethods.PreviousSetWithCurrent || method == AB_SearchMethods.LastSet;
                if ((forward || backward) && query.ap_RecordOffset == null && !query.ap_Count)
                {
                    if (InputArgs.ap_InputEntity != null && method != AB_SearchMethods.LastSet)
                    {
                        _AddPositionWhereClause(query, InputArgs.ap_InputEntity, forward,
                            method == AB_SearchMethods.NextSetWithCurrent || method == AB_SearchMethods.PreviousSetWithCurrent);
                    }
                    if (backward)
                    {
                        query.ap_OrderBys.ForEach(o => o.Order = o.Order == Sequence.Descending ? Sequence.Ascending : Sequence.Descending);
                    }
                }
                else
                {
                    forward = backward = false;
                }

                int maxCount = InputArgs.ap_MaxCount;
                bool limited = !query.ap_Count && query.ap_RecordLimt == 0 && maxCount > 0 && maxCount < int.MaxValue;
                if (limited)
                {
                    query.ap_RecordLimt = maxCount + 1;
                }

                AB_QueryReturnArgs result = am_GetInterpreter(InputArgs).am_ExecuteQuery(query, ap_DataMaps, typeof(T),
                    ap_DataMapContainer?.ap_ChildRelationships, InputArgs.ap_UserID, InputArgs.ap_Password);

                if (!result.ap_ReturnStatus)
                {
                    return am_SetCommonReturnArgsProperties(AB_SelectReturnArgs<T>.am_CreateErrorReturnArgs(result.ap_Messages ?? new List<AB_Message>())) as AB_SelectReturnArgs;
                }

                List<T> records = result.ap_ResultSet == null ? new List<T>() : result.ap_ResultSet.Cast<T>().ToList();
                bool extraRecord = limited && records.Count > maxCount;
                if (extraRecord)
                {
                    records.RemoveAt(records.Count - 1);
                }
                if (backward)
                {
                    records.Reverse();
                }

                ObservableCollection<T> recordSet = new ObservableCollection<T>(records);
                AB_BaseHelperMethods.am_ResetEntityIsModifiedFlag(recordSet);

                AB_SelectReturnArgs<T> returnArgs = new AB_SelectReturnArgs<T>(query.ap_Count ? result.ap_RecordCount : recordSet.Count, AB_ReturnCodes.OK.ToString(),
                    backward ? extraRecord : forward || (query.ap_RecordOffset ?? 0) > 0,
                    backward ? method != AB_SearchMethods.LastSet : extraRecord,
                    string.Empty, recordSet)
                {
                    ap_UserState = InputArgs.ap_UserState,
                    ap_TransactionObject = InputArgs.ap_TransactionObject
                };

                return am_SetCommonReturnArgsProperties(returnArgs) as AB_SelectReturnArgs;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_Select", e.ToString());
                return am_SetCommonReturnArgsProperties(AB_SelectReturnArgs<T>.am_CreateErrorReturnArgs(_ErrorMessages(e))) as AB_SelectReturnArgs;
            }
            finally
            {
                InputArgs.ap_Query = callersQuery;
            }
        }

        #endregion

        #region Fetch

        /// <summary>
        ///     Fetches the record of the keys of the input entity (or the first record of the query of the input args)
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            try
            {
                AB_Query query = _PrepareQuery(InputArgs.ap_Query != null ? _CopyQuery(InputArgs.ap_Query) : _BuildKeyQuery(InputArgs.ap_InputEntity), ap_PrimaryTable, SqlOpperation.Select, InputArgs.ap_Category);
                query.ap_RecordLimt = 1;

                AB_QueryReturnArgs result = am_GetInterpreter(InputArgs).am_ExecuteQuery(query, ap_DataMaps, typeof(T),
                    ap_DataMapContainer?.ap_ChildRelationships, InputArgs.ap_UserID, InputArgs.ap_Password);

                if (!result.ap_ReturnStatus)
                {
                    return am_SetCommonReturnArgsProperties(AB_FetchReturnArgs<T>.am_CreateErrorReturnArgs(result.ap_Messages ?? new List<AB_Message>())) as AB_FetchReturnArgs;
                }

                T entity = result.ap_ResultSet != null && result.ap_ResultSet.Count > 0 ? (T)result.ap_ResultSet[0] : null;
                if (entity == null)
                {
                    return am_SetCommonReturnArgsProperties(AB_FetchReturnArgs<T>.am_CreateErrorReturnArgs(new List<AB_Message> { new AB_Message(string.Format(Base.Properties.DescriptionResource.RECORDNOTFOUND, ap_PrimaryTable)) })) as AB_FetchReturnArgs;
                }
                entity.am_AcceptChanges();

                AB_FetchReturnArgs<T> returnArgs = new AB_FetchReturnArgs<T>(AB_ReturnCodes.OK.ToString(), new List<AB_Message>(), entity)
                {
                    ap_UserState = InputArgs.ap_UserState,
                    ap_TransactionObject = InputArgs.ap_TransactionObject
                };
                return am_SetCommonReturnArgsProperties(returnArgs) as AB_FetchReturnArgs;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_Fetch", e.ToString());
                return am_SetCommonReturnArgsProperties(AB_FetchReturnArgs<T>.am_CreateErrorReturnArgs(_ErrorMessages(e))) as AB_FetchReturnArgs;
            }
        }

        #endregion

        #region Insert

        /// <summary>
        ///     Inserts the input entity into the primary table; the keys the database gives (identity) are set on it
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            try
            {
                T entity = (T)InputArgs.ap_InputEntity;
                entity.am_SetAuditStampProperties(InputArgs.ap_UserID, true, false, false, true);

                AB_Query query = new AB_Query(ap_PrimaryTable, SqlOpperation.Insert) { ap_Fields = _BuildQueryFields(entity, true) };

                Dictionary<string, object> keys = am_GetInterpreter(InputArgs).am_ExecuteInsert(query, InputArgs.ap_UserID, InputArgs.ap_Password,
                    InputArgs.ap_TransactionObject?.ap_Transaction);

                _SetKeyValues(entity, keys);
                entity.am_AcceptChanges();
                entity.ap_IsFromDB = true;

                AB_InsertReturnArgs<T> returnArgs = new AB_InsertReturnArgs<T>(AB_ReturnCodes.OK.ToString(), new List<AB_Message>(), entity)
                {
                    ap_UserState = InputArgs.ap_UserState,
                    ap_TransactionObject = InputArgs.ap_TransactionObject
                };
                return am_SetCommonReturnArgsProperties(returnArgs) as AB_InsertReturnArgs;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_Insert", e.ToString());
                return am_SetCommonReturnArgsProperties(AB_InsertReturnArgs<T>.am_CreateErrorReturnArgs(_ErrorMessages(e))) as AB_InsertReturnArgs;
            }
        }

        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            return am_InsertEach<T>(InputArgs);
        }

        #endregion

        #region Update

        /// <summary>
        ///     Updates the changed fields of the input entity in the record of its keys (or in the records of the query of the
        ///     input args)
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            try
            {
                T entity = (T)InputArgs.ap_InputEntity;
                bool allFields = entity.ap_ChangedProperties.Count == 0 && entity.ap_PropertyNamesChangedOnClient.Count == 0;
                entity.am_SetAuditStampProperties(InputArgs.ap_UserID, false, true, false, true);

                AB_Query query = _PrepareQuery(InputArgs.ap_Query != null ? _CopyQuery(InputArgs.ap_Query) : _BuildKeyQuery(entity), ap_PrimaryTable, SqlOpperation.Update);
                query.ap_Fields = _BuildQueryFields(entity, false, allFields);

                if (query.ap_Fields.Count > 0)
                {
                    am_GetInterpreter(InputArgs).am_ExecuteUpdate(query, InputArgs.ap_UserID, InputArgs.ap_Password, InputArgs.ap_TransactionObject?.ap_Transaction);
                }
                entity.am_AcceptChanges();

                if (InputArgs.ap_FetchUpdatedRecord)
                {
                    entity = am_Fetch(new AB_FetchInputArgs<T>(entity).am_InitializeWith(InputArgs)).ap_OutputEntity as T ?? entity;
                }

                AB_UpdateReturnArgs<T> returnArgs = new AB_UpdateReturnArgs<T>(AB_ReturnCodes.OK.ToString(), new List<AB_Message>(), entity)
                {
                    ap_UserState = InputArgs.ap_UserState,
                    ap_TransactionObject = InputArgs.ap_TransactionObject
                };
                return am_SetCommonReturnArgsProperties(returnArgs) as AB_UpdateReturnArgs;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_Update", e.ToString());
                return am_SetCommonReturnArgsProperties(AB_UpdateReturnArgs<T>.am_CreateErrorReturnArgs(_ErrorMessages(e))) as AB_UpdateReturnArgs;
            }
        }

        public override AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            return am_UpdateEach<T>(InputArgs);
        }

        #endregion

        #region Delete

        /// <summary>
        ///     Deletes the record of the keys of the input entity (or the records of the query of the input args)
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            try
            {
                AB_Query query = _PrepareQuery(InputArgs.ap_Query != null ? _CopyQuery(InputArgs.ap_Query) : _BuildKeyQuery(InputArgs.ap_InputEntity), ap_PrimaryTable, SqlOpperation.Delete);

                AB_QueryReturnArgs result = am_GetInterpreter(InputArgs).am_ExecuteDelete(query, InputArgs.ap_UserID, InputArgs.ap_Password);

                AB_PermDeleteReturnArgs returnArgs = new AB_PermDeleteReturnArgs(result.ap_ReturnStatus ? AB_ReturnCodes.OK.ToString() : AB_ReturnCodes.ER.ToString(),
                    result.ap_Messages ?? new List<AB_Message>())
                {
                    ap_UserState = InputArgs.ap_UserState,
                    ap_TransactionObject = InputArgs.ap_TransactionObject
                };
                return am_SetCommonReturnArgsProperties(returnArgs) as AB_PermDeleteReturnArgs;
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_PermDeleteEntity", e.ToString());
                return am_SetCommonReturnArgsProperties(AB_PermDeleteReturnArgs.am_CreateErrorReturnArgs(_ErrorMessages(e))) as AB_PermDeleteReturnArgs;
            }
        }

        public override AB_BatchPermDeleteReturnArgs am_BatchPermDeleteEntity(AB_BatchPermDeleteInputArgs InputArgs)
        {
            return am_PermDeleteEach<T>(InputArgs);
        }

        /// <summary>
        ///     Marks the record of the input entity as deleted: the AB_DeleteFlag property gets its deleted value and the deleted
        ///     audit stamps are set, then the entity is updated
        /// </summary>
        public override AB_SoftDeleteReturnArgs am_SoftDeleteEntity(AB_SoftDeleteInputArgs InputArgs)
        {
            AB_BusinessObjectEntityBase entity = InputArgs.ap_InputEntity;
            AB_AuditStampProperties auditStamps = entity.ap_EntityInfo.ap_AuditStamps;

            if (auditStamps == null || auditStamps.ap_DeletedFlag == null)
            {
                return am_SetCommonReturnArgsProperties(AB_SoftDeleteReturnArgs.am_CreateErrorReturnArgs("Error: AB_DeleteFlag Attribute does not exist in Entity. Need to add Attribute to the entity.")) as AB_SoftDeleteReturnArgs;
            }

            entity.am_SetAuditStampProperties(InputArgs.ap_UserID, false, false, true, true);
            auditStamps.ap_DeletedFlag.SetValue(entity, auditStamps.ap_DeletedValue, null);

            AB_UpdateReturnArgs result = am_Update(new AB_UpdateInputArgs<T>((T)entity).am_InitializeWith(InputArgs));

            return am_SetCommonReturnArgsProperties(new AB_SoftDeleteReturnArgs(result.ap_ReturnCode, result.ap_Messages) { ap_UserState = InputArgs.ap_UserState }) as AB_SoftDeleteReturnArgs;
        }

        public override AB_BatchSoftDeleteReturnArgs am_BatchSoftDeleteEntity(AB_BatchSoftDeleteInputArgs InputArgs)
        {
            return am_SoftDeleteEach<T>(InputArgs);
        }

        #endregion

        #region Process Request, Title, Message, Stored Procedures

        /// <summary>
        ///     The DALs handle their own commands and pass the others here: the base knows none
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            return am_SetCommonReturnArgsProperties(new AB_ProcessRequestReturnArgs<T>(AB_ReturnCodes.ER.ToString(),
                new List<AB_Message> { new AB_Message($"Command {InputArgs.ap_CommandID} is not supported by {GetType().Name}.") })) as AB_ProcessRequestReturnArgs;
        }

        public override AB_GetTitleReturnArgs am_GetTitle(AB_GetTitleInputArgs InputArgs)
        {
            try
            {
                T entity = _FetchByUniqueKey(InputArgs.ap_UniqueKey, InputArgs);
                AB_TitleMode titleMode;
                Enum.TryParse(InputArgs.ap_GetTitleMode.ToString(), true, out titleMode);
                return new AB_GetTitleReturnArgs(entity == null ? "" : entity.am_GetTitle(titleMode, InputArgs.ap_ModuleDescription));
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_GetTitle", e.ToString());
                return new AB_GetTitleReturnArgs("");
            }
        }

        public override AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecord(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            try
            {
                T entity = _FetchByUniqueKey(InputArgs.ap_UniqueKey, InputArgs);
                return new AB_GetMessageForRecordReturnArgs(entity == null ? "" : entity.am_GetMessage(InputArgs.ap_ModuleDescription));
            }
            catch (Exception e)
            {
                _Logger.am_WriteLog(InputArgs.ap_ModuleName ?? GetType().Name, AB_LogLevel.Error, "AB_BusinessObjectDALBaseForSQL.am_GetMessageTextForRecord", e.ToString());
                return new AB_GetMessageForRecordReturnArgs("");
            }
        }

        private T _FetchByUniqueKey(string UniqueKey, AB_InputArgsBase InputArgs)
        {
            T keyEntity = (T)Activator.CreateInstance(typeof(T));
            keyEntity.ap_UniqueKey = UniqueKey;
            keyEntity.am_ParseUniqueKeyIntoProperties();
            return am_Fetch(new AB_FetchInputArgs<T>(keyEntity).am_InitializeWith(InputArgs)).ap_OutputEntity as T;
        }

        /// <summary>
        ///     Calls a stored procedure; a reader's rows become entities of the DAL (or of the type the input args name)
        /// </summary>
        protected AB_CallStoredProcedureReturnArgs<T> am_CallStoredProcedure(AB_CallStoredProcedureInputArgs InputArgs)
        {
            InputArgs.ap_FieldMaps = InputArgs.ap_FieldMaps ?? ap_DataMaps;
            InputArgs.ap_TypeOfEntity = InputArgs.ap_TypeOfEntity ?? typeof(T);
            InputArgs.ap_BaseView = InputArgs.ap_BaseView ?? ap_PrimaryTable;
            InputArgs.ap_ChildRelationships = InputArgs.ap_ChildRelationships ?? ap_DataMapContainer?.ap_ChildRelationships;

            AB_StoredProcedureQueryReturnArgs result = am_GetInterpreter(InputArgs).am_CallStoredProcedure(InputArgs, InputArgs.ap_UserID, InputArgs.ap_Password, InputArgs.ap_CommandTimeout);

            AB_CallStoredProcedureReturnArgs<T> returnArgs = new AB_CallStoredProcedureReturnArgs<T>(
                result.ap_ReturnStatus ? AB_ReturnCodes.OK.ToString() : AB_ReturnCodes.ER.ToString(), result.ap_Messages ?? new List<AB_Message>())
            {
                ap_RecordSet = result.ap_ResultSet as ObservableCollection<T>,
                ap_NonQueryResult = result.ap_NonQueryResult,
                ap_ScalarResult = result.ap_ScalarResult,
                ap_ReturnParameters = new Dictionary<string, System.Data.Common.DbParameter>(),
                ap_UserState = InputArgs.ap_UserState,
                ap_TransactionObject = InputArgs.ap_TransactionObject
            };
            foreach (System.Data.Common.DbParameter parameter in result.ap_ReturnParameters)
            {
                returnArgs.ap_ReturnParameters[parameter.ParameterName] = parameter;
            }

            return am_SetCommonReturnArgsProperties(returnArgs) as AB_CallStoredProcedureReturnArgs<T>;
        }

        #endregion

        #region XML

        /// <summary>
        ///     Builds entities from XML: one per element, its attributes named by the database fields or the entity properties
        /// </summary>
        public ObservableCollection<T> am_PopulateEntityFromXML(XElement XML)
        {
            ObservableCollection<T> entities = new ObservableCollection<T>();

            foreach (XElement element in XML.Elements())
            {
                T entity = (T)Activator.CreateInstance(typeof(T));
                foreach (XAttribute attribute in element.Attributes())
                {
                    AB_DataSourcePropertyReference dataMap = _GetDataMap(attribute.Name.LocalName);
                    PropertyInfo property;
                    if (dataMap != null && entity.ap_EntityInfo.ap_AllProperties.TryGetValue(dataMap.ap_EntityPropertyName, out property) && property.CanWrite)
                    {
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(entity, string.IsNullOrEmpty(attribute.Value) && type != typeof(string) ? null
                            : Convert.ChangeType(attribute.Value, type, System.Globalization.CultureInfo.InvariantCulture), null);
                    }
                }
                entity.am_AcceptChanges();
                entities.Add(entity);
            }

            return entities;
        }

        #endregion

        #region Service Hosting Seam Methods

        public virtual AB_FetchReturnArgs<T> am_FetchService(AB_FetchInputArgs<T> InputArgs)
        {
            return am_Fetch(InputArgs) as AB_FetchReturnArgs<T>;
        }

        public virtual AB_InsertReturnArgs<T> am_InsertService(AB_InsertInputArgs<T> InputArgs)
        {
            return am_Insert(InputArgs) as AB_InsertReturnArgs<T>;
        }

        public virtual AB_BatchInsertReturnArgs<T> am_BatchInsertService(AB_BatchInsertInputArgs<T> InputArgs)
        {
            return am_BatchInsert(InputArgs) as AB_BatchInsertReturnArgs<T>;
        }

        public virtual AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<T> InputArgs)
        {
            return am_PermDeleteEntity(InputArgs);
        }

        public virtual AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<T> InputArgs)
        {
            return am_BatchPermDeleteEntity(InputArgs);
        }

        public virtual AB_SelectReturnArgs<T> am_SelectService(AB_SelectInputArgs<T> InputArgs)
        {
            return am_Select(InputArgs) as AB_SelectReturnArgs<T>;
        }

        public virtual AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<T> InputArgs)
        {
            return am_SoftDeleteEntity(InputArgs);
        }

        public virtual AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<T> InputArgs)
        {
            return am_BatchSoftDeleteEntity(InputArgs);
        }

        public virtual AB_UpdateReturnArgs<T> am_UpdateService(AB_UpdateInputArgs<T> InputArgs)
        {
            return am_Update(InputArgs) as AB_UpdateReturnArgs<T>;
        }

        public virtual AB_BatchUpdateReturnArgs<T> am_BatchUpdateService(AB_BatchUpdateInputArgs<T> InputArgs)
        {
            return am_BatchUpdate(InputArgs) as AB_BatchUpdateReturnArgs<T>;
        }

        public virtual AB_ProcessRequestReturnArgs<T> am_ProcessRequestService(AB_ProcessRequestInputArgs<T> InputArgs)
        {
            return am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<T>;
        }

        public virtual AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            return am_GetTitle(InputArgs);
        }

        public virtual AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return am_GetMessageTextForRecord(InputArgs);
        }

        public ObservableCollection<T> am_PopulateEntityFromXMLService(XElement XML)
        {
            return am_PopulateEntityFromXML(XML);
        }

        #endregion
    }
}
