/*
 * Turns AB_Query objects into SQL text with DbParameter lists, and turns DbDataReader rows back
 * into business entities. _BuildSelectString, _BuildDeleteString and _BuildUpdateString assemble
 * statements, and all of them send their where part through am_ParseWhere. am_ParseWhere renders
 * nested clauses recursively and appends parameters named by am_GetParameterName and created by
 * am_BuildDbParameter, which a subclass must override. ap_DataMaps must be set before selects or
 * where clauses are built, because validation, ordering and type-specific value handling all look
 * fields up in it. On the read side, _ConvertToEntities maps reader columns by position in the
 * query's field-map order, routes dotted names into child entities, then collapses repeated
 * parents and attaches child collections. ap_Dialect chooses between SQL Server TOP and DB2 FETCH
 * FIRST for record limits.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Shared SQL-building and entity-mapping logic; dialect-specific subclasses supply the
    /// parameter objects and may override the dialect and the uppercase defaults.
    /// </summary>
    public class AB_InterpreterBase
    {
        /// <summary>
        /// Used for conversion errors in _PopulateEntityProperty; the other methods ask
        /// AB_LoggerFactory for a logger on each call.
        /// </summary>
        private static readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        ///     The SQL dialect the statements are built in
        /// </summary>
        protected virtual ServerType ap_Dialect => ServerType.MSSQL;

        /// <summary>
        /// Parses the parameter name and returns a compatible (less characters usage) name for a parameter,
        /// without . / \ * . , ' " ? &lt; &gt;
        /// 
        /// This function make sure an input of name like :
        /// "Customer.Name" wold be "Name_0001", if the parameter number = 1.
        /// </summary>
        /// <param name="parameter">
        /// Name of the parameter in which the current data is located
        /// </param>
        /// <param name="parameterNumber">
        /// Order number of the parameter in the query
        /// used for query master detail for header and contians, 
        /// to differentiate the parameters with same name for different queries, 
        /// for the same source table
        /// </param>
        /// <returns> Parameter name suitable to be added to the parameter collection of
        /// the database command object invilved in the query
        /// </returns>
        protected string am_GetParameterName(string parameter, int? parameterNumber = null)
        {
            string ln_ParameterName;

            if (parameterNumber.HasValue)
            {
                // Only the text after the last dot is kept, and the number is padded to four
                // digits. "Customer.Name" with number 1 gives "Name_0001", and number 12 gives
                // "Name_0012"; values above 9999 just print with more digits.
                ln_ParameterName = $"{parameter.Split('.').Last()}_{parameterNumber.Value.ToString("0000")}";
            }
            else
            {
                ln_ParameterName = parameter.Split('.').Last();
            }

            // The result follows an "@" marker in the SQL text, so punctuation, brackets, quotes
            // and spaces are stripped to leave a bare identifier. Without a number, two fields
            // with the same last segment produce the same name.
            return ln_ParameterName.Replace(" ", "")
                                   .Replace("/", "")
                                   .Replace(@"\", "")
                                   .Replace("(", "")
                                   .Replace(")", "")
                                   .Replace("*", "")
                                   .Replace(".", "")
                                   .Replace(",", "")
                                   .Replace("+", "")
                                   .Replace("-", "")
                                   .Replace("\"", "")
                                   .Replace("'", "")
                                   .Replace(":", "")
                                   .Replace("@", "")
                                   .Replace("|", "")
                                   .Replace("=", "")
                                   .Replace("?", "")
                                   .Replace("<", "")
                                   .Replace(">", "")
                                   .Replace(";", "")
                                   .Replace("^", "")
                                   .Replace("!", "")
                            .Replace("[", "")
                            .Replace("]", "")
                            .Replace("{", "")
                            .Replace("}", "")
                            .Replace("`", "")
                            .Replace("~", "");
        }

        protected void SetCommandProperties(IDbCommand command, AB_Query query = null)
        {
            // A timeout set on the query wins. A null query or a query without a timeout falls
            // back to the global command timeout.
            if (query != null && query.ap_CommandTimeout.HasValue)
            {
                command.CommandTimeout = query.ap_CommandTimeout.Value;
            }
            else 
            {
                command.CommandTimeout = AB_DataPropertyController.ap_CommandTimeout;
            }
        }

        public virtual DbParameter am_BuildDbParameter(string parameterName, object parameterValue)
        {
            // The base class cannot create provider-specific parameters. Every path that adds
            // parameters, such as am_ParseWhere and _BuildUpdateString, needs a subclass that
            // overrides this.
            throw new NotImplementedException("am_BuildDbParameter is not implemented for this AB_Interpreter type.");
        }

        protected void am_LogQuery(DbCommand command, string location, AB_LogLevel logLevel, Exception ex = null)
        {
            try
            {
                // Returns before any string work when the logger's minimum level is above the
                // requested level.
                if (AB_LoggerFactory.am_GetLogger().ap_MinLoggerLevel > logLevel)
                    return;

                if (command != null)
                {
                    // Builds a readable copy of the statement by writing each parameter's value in
                    // place of its "@name" marker; the command itself is not changed.
                    StringBuilder ln_CommandText = new StringBuilder("Sql command: ").Append(command.CommandText);

                    foreach (DbParameter ln_Param in command.Parameters)
                    {
                        string ln_ParamValue;
                        // Both a CLR null and DBNull show as the word Null.
                        if (ln_Param.Value == null || ln_Param.Value == DBNull.Value)
                        {
                            ln_ParamValue = "Null";
                        }
                        else
                        {
                            ln_ParamValue = ln_Param.Value.ToString();
                        }

                        // Text, GUID, date and time types are wrapped in single quotes so the
                        // logged statement reads like literal SQL; numbers and other types stay
                        // unquoted.
                        if (ln_Param.DbType == DbType.String ||
                            ln_Param.DbType == DbType.StringFixedLength ||
                            ln_Param.DbType == DbType.AnsiString ||
                            ln_Param.DbType == DbType.AnsiStringFixedLength ||
                            ln_Param.DbType == DbType.Guid ||
                            ln_Param.DbType == DbType.Time ||
                            ln_Param.DbType == DbType.Date ||
                            ln_Param.DbType == DbType.DateTime ||
                            ln_Param.DbType == DbType.DateTime2 ||
                            ln_Param.DbType == DbType.DateTimeOffset
                            )
                        {
                            ln_ParamValue = $"'{ln_ParamValue}'";
                        }

                        ln_CommandText.Replace("@" + ln_Param.ParameterName, ln_ParamValue);
                    }
                    if (ex != null)
                    {
                        // The exception text is appended straight after the SQL with no separator.
                        ln_CommandText.Append(ex.ToString());
                    }

                    AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, logLevel, location, ln_CommandText.ToString());
                }
            }
            catch (Exception)
            {
                // Any failure while rendering or writing the entry is caught here and replaced by
                // a generic error entry, so the logging call does not pass that exception to the
                // query path.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, location, "Logging failed for query.");
            }
        }

        /// <summary>
        ///     A Dictionary of field reference objects with the EntityQualifier (basically the entity property name) as the key.
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps
        {
            // Keyed by entity property name. _BuildSelectString, _ParseOrderBy, am_ParseWhere and
            // _ValidateWhereClause index it without a null check, so it must be assigned first.
            get;
            set;
        }

        /// <summary>
        ///     Returns record count expected to be contained in the DataReader
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected virtual int _GetRecordCount(DbDataReader dr)
        {
            // Stays 0 when the reader is closed or has no rows.
            int recordCount = 0;

            if (!dr.IsClosed && dr.HasRows)
            {
                // Every row is read and the first column of the last row with a non-null value
                // wins; a COUNT query returning one row with 42 yields 42.
                while (dr.Read())
                {
                    if (!dr.IsDBNull(0))
                        recordCount = dr.GetInt32(0);
                }
            }
            return recordCount;
        }

        /// <summary>
        ///     Converts a DataReader into an IList (ObservableCollection) of type TypeOfEntity
        /// </summary>
        /// <param name="DataReader">The DataReader that was returned from execution of the query or stored procedure</param>
        /// <param name="baseView">The view that is being used a base table in this query</param>
        /// <param name="query">The original calling ABQueryObject if one exists</param>
        /// <param name="TypeOfEntity">The Type of object this result set must be converted to</param>
        /// <returns>System.IList</returns>
        protected virtual IList _ConvertToEntities(DbDataReader dr, string baseView, AB_Query query, Type typeOfEntity,
            List<AB_SqlChildRelationshipInfo> childRelationships)
        {
            // Each field map that is not excluded corresponds to the next reader ordinal. This
            // matches the select list, which _BuildSelectString builds from the same dictionary
            // with the same exclusions. The paging ROWNUM column and the extra distinct sort
            // columns are appended after the mapped columns, so they do not shift these positions.
            Dictionary<string, AB_DataSourcePropertyReference> fieldRefs = query.ap_FieldMaps;
            AB_BusinessObjectEntityBase entity;
            Type constrType = typeOfEntity;
            // The list is an ObservableCollection of the runtime entity type, so callers can cast
            // it to the typed collection.
            Type colType = typeof(ObservableCollection<>).MakeGenericType(constrType);
            IList list = Activator.CreateInstance(colType) as IList;

            bool hasChildRelationships = false;
            Dictionary<string, AB_SqlChildRelationshipInfo> childRelationshipDictionary = null;
            Dictionary<AB_SqlChildRelationshipInfo, Dictionary<string, IList>> childEntityLists = null;

            // The relationship tree is flattened into lookups by entity qualifier, plus one
            // dictionary per relationship that groups child lists by parent unique key.
            if (childRelationships != null && childRelationships.Count > 0)
            {
                hasChildRelationships = true;
                childRelationshipDictionary = new Dictionary<string, AB_SqlChildRelationshipInfo>();
                childEntityLists = new Dictionary<AB_SqlChildRelationshipInfo, Dictionary<string, IList>>();

                _PopulateRelationshipDictionaries(childRelationships, childRelationshipDictionary, childEntityLists);
            }

            if (!dr.IsClosed && dr.HasRows)
            {
                while (dr.Read())
                {
                    // Passing null arguments selects the public parameterless constructor, which
                    // every entity type here must have.
                    entity = Activator.CreateInstance(typeOfEntity, null) as AB_BusinessObjectEntityBase;

                    Debug.Assert(entity != null, "entity != null");

                    entity.ap_IsFromDB = true;
                    entity.ap_DalTypeThatCreatedThisEntity = AB_DalType.SQLAdvanced;

                    // Created fresh for each row, so all columns with the same qualifier in one
                    // row fill a single child instance.
                    Dictionary<string, AB_BusinessObjectEntityBase> qualifierToEntity = new Dictionary<string, AB_BusinessObjectEntityBase>();

                    PropertyInfo pi;
                    // Starts at -1 and advances only for maps that are not excluded, so it tracks
                    // the reader ordinal and not the dictionary index.
                    int recordPosition = -1;
                    foreach (KeyValuePair<string, AB_DataSourcePropertyReference> item in fieldRefs)
                    {
                        if (item.Value.ap_ExcludeFromSelectFields)
                        {
                            continue;
                        }
                        recordPosition += 1;

                        //if we have child relationships and this field is qualified with an entity qualifier then check the child relationships for that entity qualifier
                        //if it exists assume the value goes with that child relationship
                        if (item.Value.ap_EntityPropertyName.Contains('.'))
                        {
                            if (hasChildRelationships)
                            {
                                AB_BusinessObjectEntityBase qualifiedEntity = null;

                                string entityQualifier = item.Value.ap_EntityPropertyName.Substring(0,
                                    item.Value.ap_EntityPropertyName.IndexOf('.'));

                                // The first column with this qualifier in the row creates the
                                // child entity; later columns reuse it from the per-row map.
                                if (qualifierToEntity.ContainsKey(entityQualifier))
                                {
                                    qualifiedEntity = qualifierToEntity[entityQualifier];
                                }
                                else if (childRelationshipDictionary.ContainsKey(entityQualifier))
                                {
                                    AB_SqlChildRelationshipInfo childInfo = childRelationshipDictionary[entityQualifier];
                                    qualifiedEntity =
                                        Activator.CreateInstance(childInfo.ap_ChildEntityType, null) as
                                            AB_BusinessObjectEntityBase;
                                    qualifiedEntity.ap_IsFromDB = true;
                                    qualifierToEntity.Add(entityQualifier, qualifiedEntity);

                                    //if a child collection doesn't have any children the list will still be null
                                    if (childEntityLists.ContainsKey(childInfo))
                                    {
                                        Dictionary<string, IList> entityLists = childEntityLists[childInfo];

                                        AB_BusinessObjectEntityBase qualifiedParent = null;

                                        // With no parent qualifier the child belongs to the row's
                                        // root entity. Otherwise the parent child must already
                                        // have been created earlier in this row, so the parent's
                                        // columns must come before its children's in field-map
                                        // order, or this lookup throws.
                                        if (childInfo.ap_ParentDataMaps == null || (childInfo.ap_ParentDataMaps != null && string.IsNullOrEmpty(childInfo.ap_ParentDataMaps.ap_EntityQualifier)))
                                        {
                                            qualifiedParent = entity;
                                        }
                                        else
                                        {
                                            qualifiedParent = qualifierToEntity[childInfo.ap_ParentDataMaps.ap_EntityQualifier];
                                        }

                                        // The parent's ap_UniqueKey is read as soon as the child
                                        // is created, before the rest of the row's columns have
                                        // been mapped. Children of the same parent from different
                                        // rows gather under that key.
                                        if (entityLists.ContainsKey(qualifiedParent.ap_UniqueKey))
                                        {
                                            entityLists[qualifiedParent.ap_UniqueKey].Add(qualifiedEntity);
                                        }
                                        else
                                        {
                                            // The first child seen for a parent starts a typed
                                            // ObservableCollection for it.
                                            Type listType =
                                                typeof(ObservableCollection<>).MakeGenericType(childRelationshipDictionary[entityQualifier].ap_ChildEntityType);
                                            IList calculatedEntityType = Activator.CreateInstance(listType) as IList;
                                            calculatedEntityType.Add(qualifiedEntity);
                                            entityLists.Add(qualifiedParent.ap_UniqueKey, calculatedEntityType);
                                        }
                                    }
                                }

                                // Takes everything after the first dot, so "Orders.Total" gives
                                // "Total".
                                string propertyName = item.Value.ap_EntityPropertyName.Substring(
                                    item.Value.ap_EntityPropertyName.IndexOf('.') + 1);

                                // When the child has the property, the value goes only to the
                                // child and the root entity is skipped. Otherwise control falls
                                // through and the full dotted name is tried on the root entity.
                                if (qualifiedEntity != null && qualifiedEntity.ap_EntityInfo.ap_AllProperties.TryGetValue(propertyName, out pi))
                                {
                                    if (pi.CanWrite)
                                    {
                                        _PopulateEntityProperty(qualifiedEntity, dr, recordPosition, pi, item, query.ap_GenerateErrorOnDatabaseToEntityConversionFailure ?? AB_DataPropertyController.ap_GenerateErrorOnDatabaseToEntityConversionFailure);
                                    }
                                    continue;
                                }
                            }
                        }

                        // Maps with no matching property, or with a read-only property, are
                        // skipped, but their ordinal was still counted.
                        if (!entity.ap_EntityInfo.ap_AllProperties.TryGetValue(item.Value.ap_EntityPropertyName, out pi))
                        {
                            continue;
                        }
                        if (!pi.CanWrite)
                        {
                            continue;
                        }
                        // A conversion-failure flag set on the query overrides the global setting.
                        _PopulateEntityProperty(entity, dr, recordPosition, pi, item, query.ap_GenerateErrorOnDatabaseToEntityConversionFailure ?? AB_DataPropertyController.ap_GenerateErrorOnDatabaseToEntityConversionFailure);
                    }
                    if (entity != null) list.Add(entity);
                }
            }

            // A join returns one row per child, so each parent appears once per child row.
            // Duplicates are collapsed by ap_UniqueKey, keeping the first. For two orders with
            // three lines each, six rows give six root entities, which become two, each later
            // given three lines.
            if (hasChildRelationships)
            {
                List<AB_BusinessObjectEntityBase> parentList = _ConvertIListToList(list);
                parentList = parentList.GroupBy(ent => ent.ap_UniqueKey).Select(y => y.First()).ToList();

                _AssignChildCollectionsToParentProperties(parentList, childRelationships, childEntityLists);

                // From here the returned list is a List<AB_BusinessObjectEntityBase> and not the
                // typed ObservableCollection built above.
                list = parentList;
            }

            return list;
        }

        private void _PopulateRelationshipDictionaries(List<AB_SqlChildRelationshipInfo> childRelationships, Dictionary<string, AB_SqlChildRelationshipInfo> childRelationshipDictionary, Dictionary<AB_SqlChildRelationshipInfo, Dictionary<string, IList>> childEntityLists)
        {
            // Walks the relationship tree depth first, so grandchildren are registered in the same
            // flat lookups as direct children. Qualifiers must therefore be unique across the
            // whole tree.
            foreach (AB_SqlChildRelationshipInfo childInfo in childRelationships)
            {
                //if there are name conflicts because of entity qualifiers being used somewhere down the tree then exception out
                try
                {
                    // Dictionary.Add throws on a duplicate or null qualifier. Both cases are
                    // reported and rethrown as the same ArgumentException naming the qualifier.
                    childRelationshipDictionary.Add(childInfo.ap_ChildDataMaps.ap_EntityQualifier, childInfo);
                }
                catch
                {
                    AB_DataPropertyController.am_ReportError("AB_InterpreterForMSSQL", "_PopulateRelationshipDictionaries", "There was a name conflict with entity qualifiers in child relationships, it is possible that the same entity qualifier was used somewhere down the relationships tree, please check ----- " + childInfo.ap_ChildDataMaps.ap_EntityQualifier);
                    throw new ArgumentException("There was a name conflict with entity qualifiers in child relationships, it is possible that the same entity qualifier was used somewhere down the relationships tree, please check ----- " + childInfo.ap_ChildDataMaps.ap_EntityQualifier);
                }
                // Every registered relationship starts with an empty dictionary of child lists
                // keyed by parent unique key. This lets _AssignChildCollectionsToParentProperties
                // index it for any relationship in the tree.
                childEntityLists.Add(childInfo, new Dictionary<string, IList>());

                if (childInfo.ap_ChildDataMaps.ap_ChildRelationships != null && childInfo.ap_ChildDataMaps.ap_ChildRelationships.Count > 0)
                {
                    _PopulateRelationshipDictionaries(childInfo.ap_ChildDataMaps.ap_ChildRelationships, childRelationshipDictionary, childEntityLists);
                }
            }
            
        }

        /// <summary>
        /// Takes a record provided and a property to populate and populates it with the value from the record in the position provided.  This code will be much cleaner once ordinal parameters are fixed to function as dictionary items instead of relying on
        /// a position item based on sql alias order
        /// </summary>
        /// <param name="entity">The entity to create the property on</param>
        /// <param name="record">The record to pull the value from</param>
        /// <param name="index">The index to pull the value from the record</param>
        /// <param name="propertyInfo">The property that we are populating</param>
        /// <param name="dataMap">The datamap for the entity we are populating</param>
        /// <param name="displayErrorOnConversionFailures">
        /// A Flag defined in the AB_Query object
        /// </param>
        protected void _PopulateEntityProperty(
            AB_BusinessObjectEntityBase boeb, 
            DbDataReader dr, 
            int i, 
            PropertyInfo pi, 
            KeyValuePair<string, AB_DataSourcePropertyReference> item,
            bool throwExceptionOnError)
        {
            // Type dispatch below runs on the declared property type, not on the column's type;
            // the reader's typed getters throw InvalidCastException when the column does not
            // match.
            Type valueType = pi.PropertyType;
            try
            {
                // A database null leaves the property at whatever value the entity already holds.
                if (dr.IsDBNull(i))
                {
                    return;
                }
                // A custom conversion delegate on the map takes precedence over all type-based
                // handling.
                if (item.Value.ap_ConvertFromDBValueMethod != null)
                {
                    object sqlValue = dr.GetValue(i);
                    object convertedValue = item.Value.ap_ConvertFromDBValueMethod(sqlValue);
                    pi.SetValue(boeb, convertedValue, null);
                    return;
                }
                // This branch stands apart from the chain that follows, but no branch of that
                // chain matches int?, so the property is set once.
                if (valueType == typeof (int?))
                {
                    object value = dr.GetValue(i);
                    pi.SetValue(boeb, Convert.ToInt32(value), null);
                }
                if (valueType == typeof (int))
                {
                    object value = dr.GetValue(i);
                    pi.SetValue(boeb, Convert.ToInt32(value), null);
                }
                else if (valueType == typeof (long) || valueType == typeof (long?))
                {
                    // GetInt64 expects a column the provider can return as a 64-bit integer; other
                    // column types end in the cast-error handler.
                    pi.SetValue(boeb, dr.GetInt64(i), null);
                }
                else if (valueType == typeof (Guid?))
                {
                    // An empty or whitespace value becomes null, and other text must parse as a
                    // GUID.
                    string guid = dr.GetValue(i).ToString();
                    if (string.IsNullOrWhiteSpace(guid))
                        pi.SetValue(boeb, null, null);
                    else
                        pi.SetValue(boeb, new Guid(guid), null);
                }
                else if (valueType == typeof (string))
                {
                    // Only trailing spaces are removed and leading spaces are kept, so "ABC   "
                    // becomes "ABC" and "   " becomes an empty string.
                    if (!string.IsNullOrEmpty(dr.GetValue(i).ToString().Trim()))
                        pi.SetValue(boeb, dr.GetValue(i).ToString().TrimEnd(' '), null);
                    else if (dr.GetValue(i) != null)  //'" should be empty and not null
                        pi.SetValue(boeb, "", null);
                }
                else if (valueType == typeof (DateTimeOffset?) || valueType == typeof(DateTimeOffset))
                {
                    // The stored clock time is kept and paired with the database time zone's
                    // offset at that moment. With an offset of -05:00, 10:00 is read as
                    // 10:00-05:00.
                    var sourceDateTime = dr.GetDateTime(i);
                    DateTimeOffset convertedDateTime = new DateTimeOffset(sourceDateTime, AB_DataPropertyController.ap_DatabaseTimeZoneInfo.GetUtcOffset(sourceDateTime));
                    pi.SetValue(boeb, convertedDateTime, null);
                }
                else if (valueType == typeof (DateTime?) || valueType == typeof (DateTime))
                {
                    // Decimal columns hold numeric dates, and the length of their text decides the
                    // format: 14 characters mean date and time, 8 mean date only. Any other length
                    // leaves the new value null.
                    var targetType = dr.GetFieldType(i);
                    if (targetType == typeof(Decimal))
                    {
                        // The passed value is an integer.
                        DateTime? newValue = null;
                        decimal fullValue = dr.GetDecimal(i);
                        int len = fullValue.ToString().Length;
                        if (len == 14)
                        {
                            newValue = _ConvertSignedFourteenToDateTime(fullValue);
                        }
                        else if (len == 8)
                        {
                            newValue = _ConvertSignedEightToDateTime((int)fullValue);
                        }
                        pi.SetValue(boeb, newValue, null);
                    }
                    else
                    {
                        // With the UTC setting on, only the Kind is marked as Utc; the clock value
                        // is not shifted.
                        if (AB_DataPropertyController.ap_UseUTCDateTimes)
                        {
                            DateTime newVal = DateTime.SpecifyKind(dr.GetDateTime(i), DateTimeKind.Utc);
                            pi.SetValue(boeb, newVal, null);
                        }
                        else
                        {
                            DateTime newVal = dr.GetDateTime(i);
                            pi.SetValue(boeb, newVal, null);
                        }
                    }
                }
                else if (valueType == typeof (TimeSpan?) || valueType == typeof(TimeSpan))
                {
                    // The raw value is assigned as is, so the provider must return a TimeSpan for
                    // this column.
                    object value = dr.GetValue(i);
                    pi.SetValue(boeb, value, null);
                }
                else if (valueType == typeof (double?))
                {
                    pi.SetValue(boeb, dr.GetDouble(i), null);
                }
                else if (valueType == typeof (double))
                {
                    pi.SetValue(boeb, dr.GetDouble(i), null);
                }
                else if (valueType == typeof (float?))
                {
                    pi.SetValue(boeb, dr.GetFloat(i), null);
                }
                else if (valueType == typeof (float))
                {
                    pi.SetValue(boeb, dr.GetFloat(i), null);
                }
                else if (valueType == typeof(Decimal?))
                {
                    pi.SetValue(boeb, dr.GetDecimal(i), null);
                }
                else if (valueType == typeof(Decimal))
                {
                    pi.SetValue(boeb, dr.GetDecimal(i), null);
                }
                else if (valueType == typeof (float?))
                {
                    pi.SetValue(boeb, dr.GetFloat(i), null);
                }
                else if (valueType == typeof (float))
                {
                    pi.SetValue(boeb, dr.GetFloat(i), null);
                }
                else if (valueType == typeof (bool?) || valueType == typeof(bool))
                {
                    // A native bool is assigned directly; any other value is cast to string, and a
                    // value that is neither ends in the cast-error handler.
                    object value = dr.GetValue(i);
                    if (value is bool)
                    {
                        pi.SetValue(boeb, value, null);
                    }
                    else
                    {
                        // Checked in order: the field's false text, the field's true text, the
                        // global false text, the global true text, then "true" or "false" in any
                        // case. With a true text of "Y", the value "Y " trims to "Y" and gives
                        // true. Text that matches none leaves the property unchanged.
                        string sqlValue = ((string)dr.GetValue(i)).Trim();
                        if (!string.IsNullOrEmpty(item.Value.ap_DbFalseEquivalent) && sqlValue == item.Value.ap_DbFalseEquivalent)
                        {
                            pi.SetValue(boeb, false, null);
                        }
                        else if (!string.IsNullOrEmpty(item.Value.ap_DbTrueEquivalent) && sqlValue == item.Value.ap_DbTrueEquivalent)
                        {
                            pi.SetValue(boeb, true, null);
                        }
                        else if (!string.IsNullOrEmpty(AB_DataPropertyController.ap_DbFalseEquivalentDefault) && sqlValue == AB_DataPropertyController.ap_DbFalseEquivalentDefault)
                        {
                            pi.SetValue(boeb, false, null);
                        }
                        else if (!string.IsNullOrEmpty(AB_DataPropertyController.ap_DbTrueEquivalentDefault) && sqlValue == AB_DataPropertyController.ap_DbTrueEquivalentDefault)
                        {
                            pi.SetValue(boeb, true, null);
                        }
                        else if (sqlValue.ToUpper() == bool.FalseString.ToUpper() || sqlValue.ToUpper() == bool.TrueString.ToUpper())
                        {
                            pi.SetValue(boeb, Boolean.Parse(sqlValue), null);
                        }
                    }
                }
                else if (valueType == typeof (byte[]))
                {
                    // Values that are not byte arrays are ignored.
                    byte[] byteArray = dr.GetValue(i) as byte[];
                    if (byteArray != null) pi.SetValue(boeb, byteArray, null);
                }
                else if (valueType.am_IsNullableEnum())
                {
                    // Enum.Parse accepts a member name or its numeric text. A whitespace-only
                    // value leaves sqlValue null, which makes Enum.Parse throw into the general
                    // handler.
                    string sqlValue = null;
                    if (!string.IsNullOrEmpty(dr.GetValue(i).ToString().Trim()))
                        sqlValue = dr.GetValue(i).ToString().TrimEnd(' ');

                    Type underlyingType = Nullable.GetUnderlyingType(valueType);
                    object valueAsEnumType = Enum.Parse(underlyingType, sqlValue);
                    pi.SetValue(boeb, valueAsEnumType, null);
                }
                else if (valueType.IsEnum)
                {
                    string sqlValue = null;
                    if (!string.IsNullOrEmpty(dr.GetValue(i).ToString().Trim()))
                        sqlValue = dr.GetValue(i).ToString().TrimEnd(' ');

                    object valueAsEnumType = Enum.Parse(valueType, sqlValue);
                    pi.SetValue(boeb, valueAsEnumType, null);
                }
                else if (valueType == typeof (Int64) || valueType == typeof (Int64?))
                    pi.SetValue(boeb, dr.GetInt64(i), null);
                else if (valueType == typeof (byte) || valueType == typeof (byte?))
                    pi.SetValue(boeb, dr.GetByte(i), null);
            }
            catch (InvalidCastException)
            {
                var sqlConversionDataType = dr.GetFieldType(i);
                string errorMessage =
                    $"Invalid Cast Error setting property in entity: {pi.DeclaringType.Name}.{pi.Name}.  Unable to convert MSSQL Column type to provided .net data type. .net Data Type:{pi.PropertyType.Name} Suggested SQL Conversion DataType: {sqlConversionDataType.Name}";
                _Logger.am_WriteLog(GetType().Name, AB_LogLevel.Error, "_PopulateEntityProperty", errorMessage);
                if (throwExceptionOnError)
                    throw new ApplicationException(errorMessage);
            }
            catch (Exception)
            {
                // Any other failure is logged with just the property name and follows the same
                // flag.
                string errorMessage = $"Error setting property in entity: {pi.DeclaringType.Name}.{pi.Name}";
                _Logger.am_WriteLog(GetType().Name, AB_LogLevel.Error, "_PopulateEntityProperty", $"{errorMessage}");
                if (throwExceptionOnError)
                    throw new ApplicationException(errorMessage);
            }
        }

        /// <summary>
        ///     Converts a signed fourteen number to a datetime.  A signed fourteen number is filled with leading zeroes so that it
        ///     is fourteen characters long and moving
        ///     from left to right is four digits for the year + two digits for the month + two digits for the day + two digits for
        ///     the hours + two digits for the minutes +
        ///     two digits for the seconds at the end.  For example '20030215161224'
        /// </summary>
        /// <param name="numericDateAndTime"></param>
        /// <returns>A DateTime object that represents the signed fourteen provided</returns>
        private DateTime? _ConvertSignedFourteenToDateTime(decimal numericDateAndTime)
        {
            // Zero stands for no date and yields null.
            if (numericDateAndTime == 0M) return null;

            // The number is rendered without leading zeros, so only values whose year has four
            // significant digits reach 14 characters.
            string stringDateAndTime = numericDateAndTime.ToString();

            if (stringDateAndTime.Length != 14)
            {
                throw new ArgumentException("Numeric Date and Time must be 14 characters long");
            }

            // The DateTime constructor throws ArgumentOutOfRangeException for impossible parts
            // such as month 13 or hour 25.
            DateTime constructedDateTime = new DateTime(
                int.Parse(stringDateAndTime.Substring(0, 4)),
                int.Parse(stringDateAndTime.Substring(4, 2)),
                int.Parse(stringDateAndTime.Substring(6, 2)),
                int.Parse(stringDateAndTime.Substring(8, 2)),
                int.Parse(stringDateAndTime.Substring(10, 2)),
                int.Parse(stringDateAndTime.Substring(12, 2)));

            return constructedDateTime;
        }

        /// <summary>
        ///     Converts a signed eight number to a datetime.  A signed eight number is filled with leading zeroes so that it is
        ///     eight characters long and moving
        ///     from left to right is four digits for the year + two digits for the month + two digits for the day.  For example
        ///     '20030215'
        /// </summary>
        /// <param name="numericDate"></param>
        /// <returns>A DateTime object that represents the signed eight provided</returns>
        private DateTime? _ConvertSignedEightToDateTime(int numericDate)
        {
            // Zero stands for no date and yields null.
            if (numericDate == 0)
            {
                return null;
            }

            // Shorter numbers cannot be padded here, so anything that is not exactly eight digits
            // throws.
            string stringDate = numericDate.ToString();

            if (stringDate.Length != 8)
            {
                throw new ArgumentException("Numeric Date must be 8 characters long");
            }

            DateTime constructedDateTime = new DateTime(
                int.Parse(stringDate.Substring(0, 4)),
                //year
                int.Parse(stringDate.Substring(4, 2)),
                //month
                int.Parse(stringDate.Substring(6, 2)) //day
                );

            return constructedDateTime;
        }

        /// <summary>
        ///     Converts a signed six number to a timespan.  A signed six number is filled with leading zeroes so that it is six
        ///     characters long and moving
        ///     from left to right is two digits for the hour + two digits for the minutes + two digits for the seconds.  For
        ///     example '153024'
        /// </summary>
        /// <param name="numericDate"></param>
        /// <returns>A TimeSpan object that represents the signed six provided</returns>
        private TimeSpan? _ConvertSignedSixToTimeSpan(int numericTime)
        {
            // Zero stands for no time and yields null.
            if (numericTime == 0)
            {
                return null;
            }

            string stringTime = numericTime.ToString();

            if (stringTime.Length < 5) //even though it is a signed six, we are now calling this method 5 or 6 with variable lengths, to allow for variable time spans
            {
                throw new ArgumentException("Numeric Date must be at least 5 characters long");
            }

            TimeSpan constructedTimeSpan = new TimeSpan(
                int.Parse(stringTime.Substring(0, 2)),
                //hour
                int.Parse(stringTime.Substring(2, 2)),
                //min
                int.Parse(stringTime.Substring(3, 2)) //sec
                );

            return constructedTimeSpan;
        }

        private IList _ConvertListToObservable(IList list, Type entityType)
        {
            // Copies into an ObservableCollection of the given type so that it can be assigned to
            // a typed collection property. Adding an item of another type throws.
            Type constrType = entityType;
            Type colType = typeof (ObservableCollection<>).MakeGenericType(constrType);
            IList returnList = Activator.CreateInstance(colType) as IList;
            foreach (object entity in list)
            {
                returnList.Add(entity);
            }
            return returnList;
        }

        private List<AB_BusinessObjectEntityBase> _ConvertIListToList(IList iList)
        {
            // Items that are not business entities are dropped silently.
            List<AB_BusinessObjectEntityBase> returnValue = new List<AB_BusinessObjectEntityBase>();

            foreach (object item in iList)
            {
                if (item is AB_BusinessObjectEntityBase)
                {
                    returnValue.Add((AB_BusinessObjectEntityBase) item);
                }
            }

            return returnValue;
        }

        /// <summary>
        ///     This method goes through each list in the child entity lists dictionary that contains the records retrieved from
        ///     the
        ///     database (if someone managed to define more data sources inside the entity then there can be more entry in the
        ///     dictionary)
        ///     and assigns the list of child entities to the parent for which it belongs through its associated Child Relationship
        ///     Info
        ///     object.  If the child relationships are hierarchical then this procedure is called recursively.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="relationships"></param>
        /// <param name="childEntityLists"></param>
        private void _AssignChildCollectionsToParentProperties(List<AB_BusinessObjectEntityBase> recordList, List<AB_SqlChildRelationshipInfo> relationships, Dictionary<AB_SqlChildRelationshipInfo, Dictionary<string, IList>> childEntityLists)
        {
            // Repeated parents are collapsed again by unique key, because this method is also
            // called recursively with child lists.
            recordList = recordList.GroupBy(ent => ent.ap_UniqueKey).Select(y => y.First()).ToList();

            foreach (AB_BusinessObjectEntityBase entity in recordList)
            {
                foreach (AB_SqlChildRelationshipInfo info in relationships)
                {
                    // Every relationship in the tree was registered by
                    // _PopulateRelationshipDictionaries, so this lookup finds a dictionary even
                    // when it is empty.
                    Dictionary<string, IList> entityLists = childEntityLists[info];

                    // A parent with no collected children keeps its collection property unset.
                    if (entityLists.ContainsKey(entity.ap_UniqueKey))
                    {
                        List<AB_BusinessObjectEntityBase> childList = _ConvertIListToList(entityLists[entity.ap_UniqueKey]);

                        //remove any children where unique key is not populated - this happens when a query returns 
                        //no child records for a parent using a left outer join
                        //the entity shows up in the list but with no unique key
                        var listSansNullKeys = childList.Where(child => !string.IsNullOrWhiteSpace(child.ap_UniqueKey));

                        List<AB_BusinessObjectEntityBase> cleansedEntities = listSansNullKeys.ToList();

                        // A child repeated across rows of a deeper join keeps only its first
                        // instance.
                        cleansedEntities =
                            cleansedEntities.GroupBy(ent => ent.ap_UniqueKey).Select(y => y.First()).ToList();

                        // Recursion runs before assignment, so grandchildren are attached to the
                        // same child instances that end up in the parent's collection.
                        if (info.ap_ChildDataMaps.ap_ChildRelationships != null && info.ap_ChildDataMaps.ap_ChildRelationships.Count > 0 && cleansedEntities.Count > 0)
                        {
                            _AssignChildCollectionsToParentProperties(cleansedEntities, info.ap_ChildDataMaps.ap_ChildRelationships, childEntityLists);
                        }

                        IList assignableList = _ConvertListToObservable(cleansedEntities, info.ap_ChildEntityType);

                        //Since each key in the childEntityLists maps to an item in the child relationship info list we need to find the corresponding property of the target record
                        //using the collection property name specified in the relationship
                        var propertyForAssigment = entity.GetType().GetProperty(info.ap_CollectionPropertyName);
                        propertyForAssigment.SetValue(entity, assignableList, null);
                    }
                }
            }
        }

        /// <summary>
        ///     Parses the where clause collection and constructs a section of a SQL statement appropriately
        /// </summary>
        /// <param name="whereClauses">Object containing values used to contruct a SQL statement</param>
        /// <param name="operation">SQL Operator used to combine multiple where clauses</param>
        /// <param name="uppercaseStrings"></param>
        /// <param name="parameters"></param>
        protected string _BuildSelectString(AB_Query query, out List<DbParameter> parameters)
        {
            // One parameter list is shared by every clause of the statement, and the list's count
            // supplies each new name's number.
            parameters = new List<DbParameter>();
            string passedOrderByString = string.Empty;
            string selectString = "";

            selectString = "SELECT ";

            // Count mode emits only COUNT(...) with no column list and no ORDER BY. DISTINCT goes
            // inside only when both distinct flags are set, so count expression "CustId" gives
            // COUNT(DISTINCT CustId) and no expression gives COUNT(1).
            if (query.ap_Count)
            {
                bool useDistinct = query.ap_ApplyDistinctSettingToCount && query.ap_Distinct;
                string countSyntax = " COUNT({0}{1})";
                string fieldCountExpressionString = string.Format(countSyntax,
                    useDistinct ? "DISTINCT " : "",
                    !string.IsNullOrWhiteSpace(query.ap_CountExpression) ? query.ap_CountExpression : "1");

                selectString += fieldCountExpressionString;
            }
            else
            {
                // Parsed here so the ROW_NUMBER window can use it; it is parsed again after
                // duplicate sort fields are removed.
                passedOrderByString = _ParseOrderBy(query.ap_OrderBys, am_UseUppercaseSortStrings(query));

                if (query.ap_Distinct)
                {
                    selectString += " DISTINCT ";
                }

                // TOP covers offset plus limit rows because the paging wrapper drops the first
                // offset rows afterwards. Limit 10 with offset 20 gives TOP 30, and then rows 21
                // through 30 are kept.
                if (query.ap_RecordLimt > 0 && ap_Dialect == ServerType.MSSQL)
                {
                    selectString += " TOP " + (query.ap_RecordLimt + (query.ap_RecordOffset ?? 0)) + " ";
                }

                if (query.ap_FieldMaps != null)
                {
                    bool isFirst = true;
                    // Columns are listed in dictionary order and aliased with the entity property
                    // name in double quotes. _ConvertToEntities relies on this order to read
                    // values by position.
                    foreach (KeyValuePair<string, AB_DataSourcePropertyReference> item in query.ap_FieldMaps)
                    {
                        if (item.Value.ap_ExcludeFromSelectFields)
                        {
                            continue;
                        }

                        if (!isFirst)
                        {
                            selectString += ", ";
                        }

                        // A function expression is emitted as written, with no alias added.
                        if (!string.IsNullOrWhiteSpace(item.Value.ap_FunctionExpression))
                        {
                            selectString += item.Value.ap_FunctionExpression;
                        }
                        else
                        {
                            // The result is read by position in _ConvertToEntities, so this alias
                            // does not affect which property the column fills.
                            if (item.Value.ap_EntityPropertyName == "User")
                            {
                                selectString += item.Value.ap_QualifiedDBName + " as \"" + item.Value.ap_EntityPropertyName + "1\"";
                            }
                            else
                            {
                                selectString += item.Value.ap_QualifiedDBName + " as \"" + item.Value.ap_EntityPropertyName + "\"";
                            }
                            
                        }

                        isFirst = false;
                    }
                }
                else
                {
                    // Without field maps, every column of the base table, or of its alias, is
                    // selected.
                    if (string.IsNullOrEmpty(query.ap_BaseTableAlias))
                        selectString += query.ap_BaseTable + ".*";
                    else
                        selectString += query.ap_BaseTableAlias + ".*";
                }

                //Add a Row Number column so we can page through result set later
                // If this is a paging request add a special row that will let us grab records based on their row
                if (query.ap_RecordOffset != null)
                {
                    if (!string.IsNullOrEmpty(passedOrderByString))
                    {
                        selectString += $", ROW_NUMBER() OVER (ORDER BY {passedOrderByString}) AS ROWNUM";
                    }
                    else
                    {
                        selectString += ap_Dialect == ServerType.MSSQL ? ", ROW_NUMBER() OVER (ORDER BY (SELECT NULL)) AS ROWNUM" : ", ROW_NUMBER() OVER () AS ROWNUM";
                    }
                }

                //NOTE: we only do these next two sets of logic IF they are using Select Distinct
                //if someone is not using select distinct those wouldn't have any effect other than performance overhead on the query engine
                //What this is for is to make sure that when using SELECT DISTINCT the orderby columns are also included in the result set
                if (query.ap_Distinct)
                {
                    AB_DataSourcePropertyReference dsr;
                    foreach (AB_QueryOrderBy orderBy in query.ap_OrderBys)
                    {
                            // Only sort fields found in the data maps, as given or unqualified,
                            // and typed as strings are added. They are wrapped in UPPER when
                            // uppercase sorting is on, to match the ORDER BY that _ParseOrderBy
                            // writes. Non-string sort fields are not added here.
                            if ((ap_DataMaps.TryGetValue(orderBy.Field, out dsr) ||
                                ap_DataMaps.TryGetValue(_UnQualifyField(orderBy.Field), out dsr))&& dsr != null && dsr.ap_EntityDataType == AB_EntityFieldType.String)
                            {
                                if (am_UseUppercaseSortStrings(query))
                                {
                                    selectString += ", UPPER(" + orderBy.Field + ") ";
                                }
                                else
                                {
                                    selectString += ", " + orderBy.Field + " ";
                                }
                            }
                    }
                }
            }

            // The FROM part includes the base table or view, its alias and every join with its ON
            // conditions.
            selectString += " FROM " + _BuildJoinString(query) + " ";

            // Validation edits query.ap_WhereClauses in place and removes validated clauses whose
            // field is unknown or has no target file. It runs before the count check, so a query
            // whose clauses are all removed gets no WHERE at all.
            _ValidateWhereClause(query.ap_WhereClauses, query.ap_BaseTable);
            if (query.ap_WhereClauses.Count > 0)
            {
                selectString += " WHERE " + am_ParseWhere(query.ap_WhereClauses, "AND", null, am_UseUppercaseWhereStrings(query), parameters);
            }

            #region "Group By"
            if (query.ap_GroupByFields != null)
            {
                // Fields are joined as given, with no lookup in the data maps.
                selectString += $" GROUP BY {string.Join(", ", query.ap_GroupByFields)} ";
            }

            #endregion

            //Remove duplicate orderBys
            var _AB_QueryOrderByEqualityComparer = new AB_QueryOrderByEqualityComparer();

            if (!query.ap_Count)
            {
                if (query.ap_OrderBys.Count > 0)
                {
                    List<AB_QueryOrderBy> toRemove = new List<AB_QueryOrderBy>();
                    // Marks later copies of a sort field for removal and keeps the first. [A asc,
                    // B, A desc] becomes [A asc, B]. The query's own list is changed.
                    for (int i = 0; i != query.ap_OrderBys.Count; i++)
                    {
                        for (int j = 0; j != query.ap_OrderBys.Count; j++)
                        {
                            if (query.ap_OrderBys[i].Field == query.ap_OrderBys[j].Field)
                            {
                                if (i != j)
                                {
                                    if (!toRemove.Contains(query.ap_OrderBys[j], _AB_QueryOrderByEqualityComparer))
                                    {
                                        toRemove.Add(query.ap_OrderBys[j]);
                                    }
                                }
                            }
                        }
                    }

                    foreach (AB_QueryOrderBy o in toRemove)
                    {
                        query.ap_OrderBys.Remove(o);
                    }

                    // Rebuilt after removal; the ROW_NUMBER window above still uses the string
                    // parsed before duplicates were removed.
                    passedOrderByString = _ParseOrderBy(query.ap_OrderBys, am_UseUppercaseSortStrings(query));

                    if (!string.IsNullOrWhiteSpace(passedOrderByString))
                    {
                        selectString += " ORDER BY " + passedOrderByString;
                    }
                }

                // The DB2 dialect limits rows with FETCH FIRST after ORDER BY instead of TOP,
                // again covering offset plus limit.
                if (query.ap_RecordLimt > 0 && ap_Dialect == ServerType.DB2)
                {
                    selectString += " FETCH FIRST " + (query.ap_RecordLimt + (query.ap_RecordOffset ?? 0)) + " ROWS ONLY";
                }
            }

            // Bottom up search paging
            if (query.ap_RecordOffset != null)
            {
                // The built statement becomes a derived table filtered on ROWNUM. Offset 20 with
                // limit 10 keeps ROWNUM 21 through 30; with no limit, every row after the offset
                // is kept.
                selectString = $"SELECT * FROM ({selectString}) as abquery WHERE abquery.ROWNUM > {query.ap_RecordOffset}";

                if (query.ap_RecordLimt > 0)
                {
                    selectString += $" AND abquery.ROWNUM <= {query.ap_RecordOffset + query.ap_RecordLimt}";
                }
            }

            //Join in any additional suffix for ROWID etc
            string thisOperation = query.ap_RecordLimt == 1 ? "FETCH" : "SELECT";

            if (AB_DataPropertyController.ap_AdditionalQuerySuffixOperations.Any(o => string.Equals(o.ToUpper(), thisOperation)))
            {
                bool needsSpace = !selectString.EndsWith(" ");
                // The suffix is chosen per dialect and is added only when it is not blank, with a
                // space inserted if needed.
                string additionalQuerySuffix = ap_Dialect == ServerType.DB2 ? AB_DataPropertyController.ap_AdditionalQuerySuffixForDB2 : AB_DataPropertyController.ap_AdditionalQuerySuffixForMSSQL;

                if (!string.IsNullOrWhiteSpace(additionalQuerySuffix))
                {
                    selectString += (needsSpace ? " " : string.Empty) + additionalQuerySuffix;
                }
            }

            return selectString;
        }

        private string _ParseOrderBy(List<AB_QueryOrderBy> orderBys, bool uppercaseStrings)
        {
            string finishedWork = "";
            bool isFirst = true;
            // Sort fields not found in the data maps, either as given or with the qualifier
            // removed, are dropped silently.
            foreach (AB_QueryOrderBy orderBy in orderBys)
            {
                //orderbys that aren't in the data maps are skipped
                string orderByFieldNoQualifier = orderBy.Field;

                if (!ap_DataMaps.ContainsKey(orderByFieldNoQualifier))
                {
                    orderByFieldNoQualifier = _UnQualifyField(orderByFieldNoQualifier);
                }
                if (!ap_DataMaps.ContainsKey(orderByFieldNoQualifier))
                    continue;

                if (!isFirst)
                {
                    finishedWork += ", ";
                }

                //handle entity expressions
                if (! string.IsNullOrEmpty(ap_DataMaps[orderByFieldNoQualifier].ap_FunctionExpression))
                {
                    finishedWork += ap_DataMaps[orderByFieldNoQualifier].ap_QualifiedDBName;
                    isFirst = false;
                    if (orderBy.Order == Sequence.Descending)
                    {
                        finishedWork += " DESC";
                    }
                }
                else
                {
                    //handle non-specific and string type
                    if (ap_DataMaps[orderByFieldNoQualifier].ap_EntityDataType == Base.AB_EntityFieldType.String)
                    {
                        if (uppercaseStrings)
                            finishedWork += "UPPER(" + orderBy.Field + ")";
                        else
                            finishedWork += orderBy.Field;
                    }
                    else
                    {
                        finishedWork += orderBy.Field;
                    }
                    if (orderBy.Order == Sequence.Descending)
                    {
                        finishedWork += " DESC";
                    }
                    isFirst = false;
                }
            }
            return finishedWork;
        }

        /// <summary>
        ///     Converts an array of AB_QueryWhereclauses into a string that can be used as a section of a SQL statement, optional
        ///     parameters
        ///     for uppercasing strings other than the default and providing an array of string conjuntions
        /// </summary>
        /// <param name="wc">Collection of where clauses</param>
        /// <param name="operation">Conjunction used to combine multiple where clauses</param>
        /// <param name="whereClauseConjunctions">
        ///     An array of operators used to combine multiple where clauses if different from
        ///     the overall operation coming in as a parameter.  For example ParseWhere([1=2,2=2,2=4], "and", ["or"], false) results in:
        ///     1=2 OR 2=2 AND 2=4 while ParseWhere([1=2,2=2,2=4], "and", [], false) results in: 1=2 AND 2=2 AND 2=4. If there is a null
        ///     value in the array passed in the parameter that spot will be ignored.
        /// </param>
        /// <param name="uppercaseStrings">Use default upper case comparison for string comparisons</param>
        /// <param name="parameters">
        ///     A reference to the list of parameters to append the parameterized where clause portion of
        ///     this query to
        /// </param>
        /// <returns></returns>
        public string am_ParseWhere(List<AB_QueryWhereClause> wc, string operation,
            List<string> whereClauseConjunctions = null, bool uppercaseStrings = true, List<DbParameter> parameters = null)
        {
            string naturalString = string.Empty;
            bool isFirst = true;
            string delimiter = string.Empty;
            // Counts the joins made in this call, so the second clause uses conjunction index 0.
            // Nested groups use the same list and start again from index 0, and the list needs an
            // entry for every join it is applied to.
            int whereClauseConjunctionCounter = 0;

            foreach (AB_QueryWhereClause item in wc)
            {
                if (!isFirst)
                {
                    whereClauseConjunctionCounter += 1;
                    delimiter = $" {operation} ";
                    if (whereClauseConjunctions != null &&
                        whereClauseConjunctions[whereClauseConjunctionCounter - 1] != null)
                    {
                        naturalString += $" {whereClauseConjunctions[whereClauseConjunctionCounter - 1]} ";
                    }
                    else
                    {
                        naturalString += delimiter;
                    }
                }
                // A nested group is wrapped in parentheses and joined with the group's own
                // operator as conjunction. A group with operator OR holding A = 1 and B = 2 gives
                // "(A = @A_0000 OR B = @B_0001)".
                if (item.ap_WhereList != null && item.ap_WhereList.Count > 0)
                {
                    naturalString += "(" + am_ParseWhere(item.ap_WhereList, item.ap_Operator, whereClauseConjunctions, uppercaseStrings, parameters) + ")";
                }
                else
                {
                    // IN and NOT IN make one parameter per list element. With three parameters
                    // already present, field "T.Status" and values [1, 2] give "T.Status IN
                    // (@Status_0003, @Status_0004)". A value that is not a list is written inline
                    // as text, and an empty list gives empty parentheses.
                    if (item.ap_Operator.ToUpper() == "IN" || item.ap_Operator.ToUpper() == "NOT IN")
                    {
                        var enumerable = item.ap_Value as IList;
                        if (enumerable != null)
                        {
                            var x = new StringBuilder($"{item.ap_Field} {item.ap_Operator} (");

                            bool isFirstInCondition = true;

                            foreach (var value in enumerable)
                            {
                                if (isFirstInCondition)
                                {
                                    isFirstInCondition = false;
                                }
                                else
                                {
                                    x.Append(", ");
                                }
                                
                                // The parameters list must not be null here; the default of null
                                // works only for clauses that add no parameters.
                                string nextInParameter = am_GetParameterName(item.ap_Field, parameters.Count);
                                x.Append("@" + nextInParameter);
                                parameters.Add(am_BuildDbParameter(nextInParameter, value ?? DBNull.Value));
                            }

                            x.Append($")");

                            naturalString += x.ToString();
                        }
                        else
                        {
                            naturalString += $"{item.ap_Field} {item.ap_Operator} {item.ap_Value ?? "NULL"}";
                        }
                        isFirst = false;
                        continue;
                    }

                    // Clauses flagged as unvalidated skip the data maps entirely. They are
                    // rendered as a field-to-field comparison, a plain parameter or a cast,
                    // depending on what is set.
                    if (item.ap_ValidateWhereClause == false)
                    {
                        if (!string.IsNullOrEmpty(item.ap_FieldToCompare))
                        {
                            naturalString += $"{item.ap_Field} {item.ap_Operator} {item.ap_FieldToCompare}";
                        }
                        else if (item.ap_Cast == null || item.ap_Cast.ap_DataType == AB_QueryWhereClauseCastType.None)
                        {
                            naturalString += $"{item.ap_Field} {item.ap_Operator} @{am_GetParameterName(item.ap_Field, parameters.Count)}";
                            // The name is computed a second time before the Add, with the same
                            // count, so it matches the marker written on the previous line.
                            parameters.Add(am_BuildDbParameter(am_GetParameterName(item.ap_Field, parameters.Count), item.ap_Value ?? DBNull.Value));
                        }
                        else
                        {
                            naturalString += _ParseWhereCast(item);
                        }
                        isFirst = false;
                        continue;
                    }
                    string fieldFinal = string.Empty;

                    // A field not found as given is looked up by its last dotted segment. That
                    // segment is not checked here, so an unknown qualified field throws at the
                    // next lookup unless _ValidateWhereClause removed it first, as the select path
                    // does.
                    if (!ap_DataMaps.ContainsKey(item.ap_Field))
                    {
                        if (item.ap_Field.Contains('.'))
                        {
                            fieldFinal = item.ap_Field.Substring(item.ap_Field.LastIndexOf('.') + 1);
                        }
                        else
                        {
                            // An unknown field without a qualifier produces no condition, and the
                            // conjunction just appended for it is taken back out.
                            naturalString = naturalString.Remove(naturalString.LastIndexOf(delimiter), delimiter.Length);
                            continue;
                        }
                    }
                    else
                    {
                        fieldFinal = item.ap_Field;
                    }

                    if (string.IsNullOrEmpty(ap_DataMaps[fieldFinal].ap_TargetFile))
                    {
                        continue;
                    }

                    // A null value with an operator containing IS is written as an inline NULL
                    // test, for example "C.Code IS NOT NULL".
                    if (item.ap_Operator != null && (item.ap_Operator.ToUpper()).Contains("IS") && item.ap_Value == null)
                    {
                        naturalString += $"{item.ap_Field} {item.ap_Operator} NULL";
                        isFirst = false;
                        continue;
                    }

                    AB_DataSourcePropertyReference prop = ap_DataMaps[fieldFinal];
                    string dbValue = string.Empty;

                    if (!string.IsNullOrEmpty(prop.ap_FunctionExpression))
                    {
                        // For a mapped function expression, the clause's field is overwritten with
                        // the map's qualified DB name. The change stays on the clause object and
                        // is used for both the condition and the parameter name.
                        item.ap_Field = prop.ap_QualifiedDBName;
                    }

                    if (item.ap_Cast != null && item.ap_Cast.ap_DataType != AB_QueryWhereClauseCastType.None)
                    {
                        naturalString += _ParseWhereCast(item);
                        isFirst = false;
                        continue;
                    }

                    if (!string.IsNullOrEmpty(item.ap_FieldToCompare))
                    {
                        naturalString += $"{item.ap_Field} {item.ap_Operator} {item.ap_FieldToCompare}";
                        isFirst = false;
                        continue;
                    }

                    // Numbered by the current parameter count, so names are unique within one
                    // statement: a third parameter on "C.Name" becomes "Name_0002".
                    var parameterName = am_GetParameterName(item.ap_Field, parameters.Count);

                    switch (ap_DataMaps[fieldFinal].ap_EntityDataType)
                    {
                        // A bool is used as is and any other value is parsed from text, with
                        // unparsable text counting as false. The parameter then holds the map's
                        // true or false text, defaulting to "TRUE" and "FALSE"; with a true text
                        // of "Y", the value "true" sends "Y".
                        case AB_EntityFieldType.Boolean:
                            bool boolValue;
                            if (item.ap_Value is bool)
                            {
                                boolValue = (bool)item.ap_Value;
                            }
                            else
                            {
                                bool.TryParse(item.ap_Value.ToString(), out boolValue);
                            }

                            string trueString = "TRUE";
                            string falseString = "FALSE";
                            if (!string.IsNullOrEmpty(ap_DataMaps[fieldFinal].ap_DbTrueEquivalent))
                            {
                                trueString = ap_DataMaps[fieldFinal].ap_DbTrueEquivalent;
                            }
                            if (!string.IsNullOrEmpty(ap_DataMaps[fieldFinal].ap_DbFalseEquivalent))
                            {
                                falseString = ap_DataMaps[fieldFinal].ap_DbFalseEquivalent;
                            }

                            string useBool = boolValue ? trueString : falseString;
                            naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                            parameters.Add(am_BuildDbParameter(parameterName, useBool));
                            break;
                        case AB_EntityFieldType.DateTime:
                            // LIKE becomes "=" on the clause itself. The value is cut to midnight
                            // of its date, and a value that is not a DateTime gives a null
                            // parameter value instead of DBNull.
                            if (item.ap_Operator.ToUpper() == "LIKE")
                            {
                                item.ap_Operator = "=";
                            }
                            var dateTimeValue = item.ap_Value as DateTime?;
                            if (dateTimeValue != null)
                            {
                                dateTimeValue = new DateTime(dateTimeValue.Value.Year, dateTimeValue.Value.Month, dateTimeValue.Value.Day);    
                            }

                            naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                            parameters.Add(am_BuildDbParameter(parameterName, dateTimeValue));
                            break;
                        case AB_EntityFieldType.NullableInteger:
                        case AB_EntityFieldType.NullableFile:
                            naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                            parameters.Add(am_BuildDbParameter(parameterName, item.ap_Value ?? DBNull.Value));
                            break;
                        case AB_EntityFieldType.DateTimeWithTimeZone:
                            DateTimeOffset convertedDateTime;
                            // The value is shifted to the database zone's clock time and the
                            // offset is dropped. 12:00+00:00 with a zone offset of -05:00 sends
                            // 07:00. Text that does not parse adds no condition.
                            if (DateTimeOffset.TryParse(item.ap_Value.ToString(), out convertedDateTime))
                            {
                                var sqlTimeZoneUtcOffset = AB_DataPropertyController.ap_DatabaseTimeZoneInfo.GetUtcOffset(convertedDateTime.DateTime);
                                DateTime adjustedDateTime = convertedDateTime.ToOffset(sqlTimeZoneUtcOffset).DateTime;
                                if (item.ap_Operator.ToUpper() == "LIKE")
                                    item.ap_Operator = "=";
                                naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                                parameters.Add(am_BuildDbParameter(parameterName, adjustedDateTime));
                            }
                            break;
                        // Unlike the other types, the time of day is written into the SQL as a
                        // quoted literal and not as a parameter: "14:30" becomes '14:30:00'. An
                        // empty value adds no condition.
                        case AB_EntityFieldType.Time:
                            dbValue = item.ap_Value?.ToString() ?? "";
                            if (!string.IsNullOrEmpty(dbValue))
                            {
                                DateTime dtm = DateTime.Parse(dbValue);
                                dbValue = dtm.TimeOfDay.ToString();
                                if (item.ap_Operator.ToUpper() == "LIKE")
                                    item.ap_Operator = "=";
                                naturalString = naturalString + item.ap_Field + " " + item.ap_Operator + " '" + dbValue + "'";
                            }
                            break;
                        case AB_EntityFieldType.String:
                            dbValue = item.ap_Value?.ToString() ?? "";
                            // LIKE and NOT LIKE get a % on both sides unless the value already has
                            // one. The clause's own uppercase setting overrides the method
                            // default, and the value is upper-cased with the column. "smith" with
                            // uppercase gives UPPER(field) LIKE @p and the value "%SMITH%".
                            if (item.ap_Operator.ToUpper() == "LIKE" || item.ap_Operator.ToUpper() == "NOT LIKE")
                            {
                                if (!dbValue.Contains("%"))
                                {
                                    dbValue = "%" + dbValue + "%";
                                }
                            }
                            bool uppercaseValue = item.ap_UseUppercase ?? uppercaseStrings;
                            if (uppercaseValue)
                            {
                                naturalString += $"UPPER({item.ap_Field}) {item.ap_Operator} @{parameterName}";
                                dbValue = dbValue.ToUpper();
                            }
                            else
                            {
                                naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                            }
                            parameters.Add(am_BuildDbParameter(parameterName, dbValue));
                            break;
                        // A null value is sent as an empty string, not DBNull, and no wildcards
                        // are added.
                        case AB_EntityFieldType.NullableString:
                            dbValue = item.ap_Value?.ToString() ?? "";
                            bool uppercaseValueNull = item.ap_UseUppercase ?? uppercaseStrings;
                            if (uppercaseValueNull)
                            {
                                naturalString += $"UPPER({item.ap_Field}) {item.ap_Operator} @{parameterName}";
                                dbValue = dbValue.ToUpper();
                            }
                            else
                            {
                                naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                            }
                            parameters.Add(am_BuildDbParameter(parameterName, dbValue));
                            
                            break;
                        case AB_EntityFieldType.NullableIntegerSetToEqualZeroWhenNull:
                            dbValue = item.ap_Value?.ToString() ?? "";
                            // A null value is written inline after the operator, an IN value is
                            // inlined raw, and any other value is sent as a parameter with single
                            // quotes stripped.
                            if (item.ap_Value == null)
                                naturalString = naturalString + item.ap_Field + " " + item.ap_Operator + " NULL";
                            else if (item.ap_Operator == "IN")
                                naturalString = naturalString + item.ap_Field + " " + item.ap_Operator + " " + dbValue;
                            else
                            {
                                naturalString = naturalString + item.ap_Field + " " + item.ap_Operator + " @" + parameterName;
                                parameters.Add(am_BuildDbParameter(parameterName, dbValue.Replace("'", "")));
                            }
                            break;
                        default:
                            naturalString += $"{item.ap_Field} {item.ap_Operator} @{parameterName}";
                            parameters.Add(am_BuildDbParameter(parameterName, item.ap_Value ?? DBNull.Value));
                            break;
                    }
                }

                isFirst = false;
            }

            return naturalString;
        }

        private string _ParseWhereCast(AB_QueryWhereClause item)
        {
            string returnString = "";

            string openCast = "";
            string closeCast = "";

            AB_QueryWhereClauseCastType castType = item.ap_Cast.ap_DataType;
            switch (castType)
            {
                // The Alpha cast compares the column cast to varchar of the given length against a
                // quoted literal with quotes doubled. Length 10 and value O'Neil give CAST(field
                // as varchar(10)) = 'O''Neil'.
                case AB_QueryWhereClauseCastType.Alpha:
                    openCast = $"varchar({item.ap_Cast.ap_Length})";
                    closeCast = "'" + am_RemoveSingleQuotesFromField(item.ap_Value.ToString()) + "'";
                    break;
                default:
                    // Other cast types write the value inline with no quoting or escaping.
                    returnString = $"{item.ap_Field} {item.ap_Operator} {item.ap_Value}";
                    break;
            }

            if (!string.IsNullOrEmpty(openCast))
                returnString = $"CAST({item.ap_Field} as {openCast}) {item.ap_Operator} {closeCast}";
            return returnString;
        }

        /// <summary>
        ///     Removes a single quote from string and replaces it with two single quotes so SqlServer will store it.  Useful if
        ///     you'r trying to do a straight insert
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string am_RemoveSingleQuotesFromField(string field)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. A null field throws.
            string returnString = field.Replace("'", "''");
            return returnString;
        }

        /// <summary>
        ///     Takes a possibly qualified field name as input and returns only the unqualified field portion
        /// </summary>
        /// <param name="qualifiedFieldName"></param>
        /// <returns></returns>
        private string _UnQualifyField(string qualifiedFieldName)
        {
            // Keeps only the text after the last dot: "A.B.C" gives "C".
            if (qualifiedFieldName.Contains("."))
            {
                return qualifiedFieldName.Substring(qualifiedFieldName.LastIndexOf('.') + 1);
            }
            return qualifiedFieldName;
        }

        /// <summary>
        ///     Builds the join portion of the query as expected by Microsoft SQL Server. Uses base table and joins found in the
        ///     query object.
        ///     http://msdn.microsoft.com/en-us/library/ms191472.aspx
        /// </summary>
        /// <param name="query">
        ///     The query object that contains all the parts of the query needed for SQL Server In
        ///     particular it needs access to the joins collection and the base table.
        /// </param>
        /// <returns>
        ///     A string that contains the join portion of the query as expected by Microsoft SQL Server. Example:
        ///     tableOne JOIN tableTwo ON (condition1) join tableThree as C ON (condition2) (C is the second variation to the second
        ///     form of the join clause seen at the link above.
        /// </returns>
        private string _BuildJoinString(AB_Query query)
        {
            // When selecting from a view without an alias, the base table name is added as the
            // view's alias. Column references qualified with the table name then resolve against
            // the view.
            string baseTableString = query.ap_SelectfromView ? query.ap_View : query.ap_BaseTable;
            List<AB_Join> joins = query.ap_Joins;
            string returnString = baseTableString;
            if (string.IsNullOrEmpty(query.ap_BaseTableAlias))
            {
                if (query.ap_SelectfromView) returnString += " " + query.ap_BaseTable;
            }
            else
            {
                returnString += " " + query.ap_BaseTableAlias;
            }

            if (joins != null)
            {
                foreach (AB_Join j in joins)
                {
                    bool first = true;
                    string nextRow;
                    // A subquery join builds its own join text; other joins produce text such as
                    // "LEFT JOIN Orders o".
                    if (j is AB_SubqueryJoin)
                    {
                        nextRow = (j as AB_SubqueryJoin).ConstructSubquery(true);
                    }
                    else
                    {
                        nextRow = j.ap_JoinType + " JOIN " + j.ap_JoinFile;
                    }

                    returnString += " " + nextRow;
                    // A join without conditions gets no ON clause, and its conditions are joined
                    // with "and".
                    if (j.ap_Conditions != null)
                    {
                        returnString += " ON ";
                        foreach (AB_JoinCondition jc in j.ap_Conditions)
                        {
                            if (!first) returnString += " and ";
                            // A literal value is quoted with quotes doubled, so field o.Type,
                            // operator "=" and value A give "o.Type = 'A'". For IN the value is
                            // inserted raw. Without a value, the second field is compared.
                            if (!string.IsNullOrEmpty(jc.ap_Value))
                            {
                                string passValue;
                                if (jc.ap_Operator != null &&
                                    string.Equals(jc.ap_Operator, "IN", StringComparison.OrdinalIgnoreCase))
                                {
                                    passValue = jc.ap_Value;
                                }
                                else
                                {
                                    passValue = $"'{am_RemoveSingleQuotesFromField(jc.ap_Value)}'";
                                }
                                returnString += jc.ap_FirstField + " " + jc.ap_Operator + " " + passValue;
                            }
                            else
                            {
                                returnString += jc.ap_FirstField + " " + jc.ap_Operator + " " + jc.ap_SecondField;
                            }

                            first = false;
                        }
                    }
                }
            }

            return returnString;
        }

        /// <summary>
        ///     Looks at a where clause, if its valid its returned as is, if it is in violation of the data maps the where clause
        ///     gets removed
        /// </summary>
        /// <param name="whereClause"></param>
        /// <param name="recordIndex"></param>
        /// <param name="where"></param>
        /// <returns>boolean that is true if clause is valid or false if it isnt</returns>
        private bool _ValidateWhereClause(List<AB_QueryWhereClause> wc, string baseTable)
        {
            // Works in place on the caller's list. The index is stepped back after each removal so
            // that the next item is not skipped.
            bool result;
            if (wc != null && wc.Count > 0)
            {
                for (int i = 0; i < wc.Count; i++)
                {
                    // Clauses flagged as unvalidated are kept as they are.
                    if (!wc[i].ap_ValidateWhereClause)
                    {
                        continue;
                    }

                    if (wc[i].ap_WhereList != null && wc[i].ap_WhereList.Count > 0)
                    {
                        // A nested group is removed when nothing in it survives validation.
                        if (!_ValidateWhereClause(wc[i].ap_WhereList, baseTable))
                        {
                            wc.Remove(wc[i]);
                            i--;
                        }
                    }
                    else
                    {
                        string field = wc[i].ap_Field;
                        if (string.IsNullOrEmpty(field))
                        {
                            wc.Remove(wc[i]);
                            i--;
                        }
                        else
                        {
                            if (!ap_DataMaps.ContainsKey(field))
                            {
                                field = _UnQualifyField(field);
                            }

                            // A field missing from the data maps, both as given and unqualified,
                            // is dropped and noted at debug level.
                            if (!ap_DataMaps.ContainsKey(field))
                            {
                                wc.Remove(wc[i]);
                                i--;
                                AB_LoggerFactory.am_GetLogger()
                                    .am_WriteLog(this.GetType().Name, AB_LogLevel.Debug, MethodBase.GetCurrentMethod().Name, string.Format("Datamaps for {0} do not contain Field {1}", baseTable, field));
                            }
                            else if (string.IsNullOrEmpty(ap_DataMaps[field].ap_TargetFile))
                            {
                                wc.Remove(wc[i]);
                                i--;
                            }
                        }
                    }
                }
            }

            // True when anything remains, including unvalidated clauses.
            if (wc != null && wc.Count > 0) { result = true; } else { result = false; }

            return result;
        }

        /// <summary>
        ///     Builds the delete statement for the query
        /// </summary>
        /// <returns></returns>
        protected string _BuildDeleteString(AB_Query query, out List<DbParameter> parameters)
        {

            parameters = new List<DbParameter>();
            string deleteString = "DELETE ";

            // The alias is attached with "as" after the table name.
            if (string.IsNullOrEmpty(query.ap_BaseTableAlias))
            {
                deleteString += "FROM " + query.ap_BaseTable + " ";
            }
            else
            {
                deleteString += "FROM " + query.ap_BaseTable + " as " + query.ap_BaseTableAlias + " ";
            }

            // The where clauses are not validated here. A query with no clauses produces a DELETE
            // with no WHERE, which covers every row of the table.
            if (query.ap_WhereClauses.Count > 0)
            {
                deleteString += " WHERE " + am_ParseWhere(query.ap_WhereClauses, "AND", null, am_UseUppercaseWhereStrings(query), parameters);
            }

            return deleteString;
        }

        protected string _BuildUpdateString(AB_Query query, out List<DbParameter> parameters)
        {
            parameters = new List<DbParameter>();

            StringBuilder updateString = new StringBuilder();
            updateString.Append("UPDATE ");
            updateString.Append(query.ap_BaseTable);
            updateString.Append(" SET ");

            bool isFirst = true;
            // Each field is set from its own parameter. With fields Name and Status, the text is
            // "UPDATE T SET Name=@Name_0000, Status=@Status_0001", and where parameters continue
            // from _0002.
            foreach (AB_QueryField field in query.ap_Fields)
            {
                if (!isFirst)
                {
                    updateString.Append(", ");
                    isFirst = false;
                }
                else
                {
                    isFirst = false;
                }

                string parameterName = am_GetParameterName(field.ap_FieldName, parameters.Count);
                updateString.Append($"{field.ap_FieldName}=@{parameterName}");
                parameters.Add(am_BuildDbParameter(parameterName, field.ap_Value ?? DBNull.Value));
            }


            if (query.ap_WhereClauses.Count > 0)
            {
                updateString.Append(" WHERE " + am_ParseWhere(query.ap_WhereClauses, "AND", null, am_UseUppercaseWhereStrings(query), parameters));
            }

            return updateString.ToString();
        }

        /// <summary>
        ///     Should we use default to upper case for sort strings
        /// </summary>
        /// <returns></returns>
        protected virtual bool am_UseUppercaseSortStrings(AB_Query query)
        {
            // Paged queries use a separate uppercase-sort setting, because the same order string
            // also feeds the ROW_NUMBER window.
            if (query.ap_RecordOffset != null)
            {
                return AB_DataPropertyController.ap_UseUppercaseSortStringsForRecordOffset;
            }
            return AB_DataPropertyController.ap_UseUppercaseSortStrings;
        }

        /// <summary>
        ///     Should we use default to upper case for where strings
        /// </summary>
        /// <returns></returns>
        protected virtual bool am_UseUppercaseWhereStrings(AB_Query query)
        {
            // Ignores the query and returns the global setting; subclasses may override it per
            // query.
            return AB_DataPropertyController.ap_UseUppercaseWhereStrings;
        }

        /// <summary>
        /// Treats two sort entries as equal when their Field text matches. The removal of duplicate
        /// sort fields uses this comparer to check whether a field is already marked.
        /// </summary>
        private class AB_QueryOrderByEqualityComparer : IEqualityComparer<AB_QueryOrderBy>
        {
            public bool Equals(AB_QueryOrderBy x, AB_QueryOrderBy y)
            {
                return x.Field == y.Field;
            }

            public int GetHashCode(AB_QueryOrderBy obj)
            {
                return base.GetHashCode();
            }
        }
    }
}
