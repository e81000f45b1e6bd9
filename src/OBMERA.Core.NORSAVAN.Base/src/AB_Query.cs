using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Serializable Crud Query, used for initiating a data source transaction.
    /// </summary>
    [Serializable, DataContract]
    public class AB_Query
    {
        /// <summary>
        /// Initializes a new instance of the AB_Query
        /// </summary>
        public AB_Query()
        {
        }

        /// <summary>
        /// Intializes a new instance of AB_QUery
        /// </summary>
        /// <param name="view"></param>
        /// <param name="operation"></param>
        public AB_Query(string view, SqlOpperation operation = SqlOpperation.Select)
        {
            ap_View = view;

            if (string.IsNullOrEmpty(ap_BaseTable))
                ap_BaseTable = ap_View;

            ap_Operation = operation;
        }

        #region Public Accessors
        /// <summary>
        /// Get or set UseDistinctJoins, if null the query and controller config are used, otherwise the spedific setting is used in genreation.
        /// </summary>
        [DataMember]
        public bool? ap_UseDistinctJoins
        {
            get
            {
                return this._UseDistinctJoins;
            }
            set
            {
                this._UseDistinctJoins = value;
            }
        }
        private bool? _UseDistinctJoins;

        /// <summary>
        /// Gets or sets the base table for the query (definition file)
        /// </summary>
        [DataMember]
        public string ap_BaseTable { get; set; }

        /// <summary>
        /// Gets or sets the base table alias for the query (Alias in the stored procedure, not all stored procedures wll have an alias).  
        /// When set and whereclauses are set on "file.table" this.ex_BaseTableAlias = table everything will work.
        /// </summary>
        [DataMember]
        public string ap_BaseTableAlias { get; set; }
        
        /// <summary>
        /// Gets or sets the view to query for a read operation
        /// </summary>
        [DataMember]
        public string ap_View { get; set; }

        /// <summary>
        /// Determines if the query will only return values from the view, or use the joins of the base table to ensure the correct value.
        /// </summary>
        [DataMember]
        public bool ap_SelectfromView { get; set; }
       
        /// <summary>
        /// Gets or sets the crud operation to perform
        /// </summary>
        [DataMember]
        public SqlOpperation ap_Operation { get; set; }

        /// <summary>
        /// Gets or Sets the CommandTimeout instance.
        /// </summary>
        [DataMember]
        public int? ap_CommandTimeout { get; set; }

        /// <summary>
        /// Gets or sets the where clause for this query.
        /// </summary>
        [DataMember]
        public List<AB_QueryWhereClause> ap_WhereClauses
        {
            get
            {
                if (this._WhereClauses == null)
                    this._WhereClauses = new List<AB_QueryWhereClause>();

                // return the where clauses
                return _WhereClauses;
            }
            set
            {
                this._WhereClauses = value;
            }
        }
        private List<AB_QueryWhereClause> _WhereClauses;

        /// <summary>
        /// Gets or sets the orderby list of the query
        /// </summary>
        [DataMember]
        public List<AB_QueryOrderBy> ap_OrderBys
        {
            get
            {
                if (_OrderBys == null)
                    _OrderBys = new List<AB_QueryOrderBy>();
                return _OrderBys;
            }
            set
            {
                this._OrderBys = value;
            }
        }
        private List<AB_QueryOrderBy> _OrderBys;

        /// <summary>
        /// Get or sets the sql where string, this is mututally exclusive to the where clauses list, and is intended to be entered by the programmer
        /// </summary>
        [DataMember]
        public string ap_SqlWhereString { get; set; }

        /// <summary>
        /// Gets or sets the number of records to limit a search too
        /// </summary>
        [DataMember]
        public int ap_RecordLimt { get; set; }

        /// <summary>
        /// Optionally provide an offset when an limit is specified
        /// </summary>
        public int? ap_RecordOffset { get; set; }

        /// <summary>
        /// Gets or sets the whether to use distinct in the read statment.
        /// </summary>
        [DataMember]
        public bool ap_Distinct
        {
            get
            {
                return _Distinct;
            }
            set
            {
                _Distinct = value;
            }
        }
        private bool _Distinct;

        /// <summary>
        /// Gets or sets the counted elements of the query
        /// </summary>
        [DataMember]
        public bool ap_Count { get; set; }

        /// <summary>
        /// Determines if the Distinct Setting should also be applied to the count expression
        /// </summary>
        [DataMember]
        public bool ap_ApplyDistinctSettingToCount { get; set; }

        /// <summary>
        /// Gets or sets a custom count expression to use
        /// </summary>
        [DataMember]
        public string ap_CountExpression { get; set; }

        /// <summary>
        /// Gets or sets whether or not a conversion failure should threw an excpetion.
        /// </summary>
        [DataMember]
        public bool? ap_GenerateErrorOnDatabaseToEntityConversionFailure { get; set; }

        /// <summary>
        /// Gets or sets the joins for the query, defaults to the same configuration as the base table
        /// </summary>
        [DataMember]
        public List<AB_Join> ap_Joins { get; set; }

        /// <summary>
        /// Gets or sets the fieldmaps for the query
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_FieldMaps
        {
            get
            {
                return _FieldMaps;
            }
            set
            {
                this._FieldMaps = value;
            }
        }
        [NonSerialized]
        private Dictionary<string, AB_DataSourcePropertyReference> _FieldMaps;
       
        /// <summary>
        /// Gets or sets the custom group by list for a query
        /// </summary>
        [DataMember]
        public List<string> ap_GroupByFields { get; set; }

        /// <summary>
        /// Gets or sets a list of fields (qualified and unqualified) on which the query should aggregate on.  By default, the same fields are queried as are used for entity generation, but if this is populated, the query will select these fields for the query.
        /// </summary>
        [DataMember]
        public List<AB_QueryField> ap_Fields { get; set; }

        #endregion

        #region Query Helper Methods

        /// <summary>
        /// Adds a parameterized where clause to the AB_Query instance.
        /// </summary>
        /// <param name="whereClause">The AB_QueryWhereClause to add.</param>
        /// <param name="replaceExisting">When true, existing clauses matching the filed and sqlOperator will be removed from the query.</param>
        /// <returns></returns>
        public AB_Query am_AddWhereClause(AB_QueryWhereClause whereClause, bool replaceExisting = true)
        {
            if (replaceExisting)
            {
                List<AB_QueryWhereClause> wheresToRemove = this.ap_WhereClauses.Where(x => x.ap_Field == whereClause.ap_Field && x.ap_Operator == whereClause.ap_Operator).ToList();

                foreach (AB_QueryWhereClause w in wheresToRemove)
                {
                    this.ap_WhereClauses.Remove(w);
                }
            }

            this.ap_WhereClauses.Add(whereClause);

            return this;
        }


        /// <summary>
        /// Adds a parameterized where clause to the AB_Query instance.
        /// </summary>
        /// <param name="propertyMetaData">Entity property metadata.</param>
        /// <param name="sqlOperator">Single sql string operator</param>
        /// <param name="value">Value to check against</param>
        /// <returns></returns>
        public AB_Query am_AddInClause(AB_IPropertyMetadata propertyMetaData, string sqlOperator = "IN",
            System.Collections.IEnumerable values = null, bool valideWhereClause = true)
        {
            if (values != null)
            {
                var valueList = values.Cast<object>().ToList();
                am_AddWhereClause(propertyMetaData.ap_PropertyName, sqlOperator, valueList, valideWhereClause);
            }
            else
            {
                am_AddWhereClause(propertyMetaData.ap_PropertyName, sqlOperator, null, valideWhereClause);
            }

            return this;
        }

        /// <summary>
        /// Adds a parameterized where clause to the AB_Query instance.
        /// </summary>
        /// <param name="propertyMetaData">Entity property metadata.</param>
        /// <param name="sqlOperator">Single sql string operator</param>
        /// <param name="value">Value to check against</param>
        /// <returns></returns>
        public AB_Query am_AddWhereClause(AB_IPropertyMetadata propertyMetaData, string sqlOperator = "=", object value = null, bool valideWhereClause = true)
        {
            this.am_AddWhereClause(propertyMetaData.ap_PropertyName, sqlOperator, value, valideWhereClause);
            return this;
        }

        /// <summary>
        /// Adds a parameterized where clause to the AB_Query instance.
        /// </summary>
        /// <param name="field">Key value to Add
        /// <param name="Operator">Single sql string operator</param>
        /// <param name="value">Value to check against</param>
        /// <returns></returns>
        public AB_Query am_AddWhereClause(string field, string Operator, object value, bool validateWhereClause)
        {
            return this.am_AddWhereClause(new AB_QueryWhereClause(field, Operator, value) { ap_ValidateWhereClause = validateWhereClause }, true);
        }

        /// <summary>
        /// Adds a parameterized where clause to the AB_Query instance.
        /// </summary>
        /// <param name="field">Key value to Add
        /// <param name="Operator">Single sql string operator</param>
        /// <param name="value">Value to check against</param>
        /// <returns></returns>
        public AB_Query am_AddWhereClause(string field, string Operator, object value)
        {
            return this.am_AddWhereClause(field, Operator, value, true);
        }

        /// <summary>
        /// Replaces wheres clause of a given field with the new where clause.
        /// </summary>
        /// <param name="field">Key value of the where cluase to replace.</param>
        /// <param name="Operator">New single sql string Operator.</param>
        /// <param name="value">New value to check against</param>
        /// <returns></returns>
        public AB_Query am_OverrideWhereClause(string field, string Operator, object value)
        {
            bool whereFound = false;

            if (this.ap_WhereClauses == null)
            {
                this.ap_WhereClauses = new List<AB_QueryWhereClause>();
            }

            foreach (AB_QueryWhereClause wc in this.ap_WhereClauses)
            {
                if (wc.ap_Field == field)
                {
                    wc.ap_Operator = Operator;
                    wc.ap_Value = value;
                    whereFound = true;
                }
            }

            if (!whereFound)
            {
                //not found add to the list.
                this.ap_WhereClauses.Add(new AB_QueryWhereClause(field, Operator, value));
            }

            return this;
        }

        /// <summary>
        /// Replaces wheres clause of a given field with the new where clause.
        /// </summary>
        /// <param name="propertyMetaData">Property Metadata</param>
        /// <param name="sqlOperator">New single sql string Operator.</param>
        /// <param name="value">New value to check against</param>
        /// <returns></returns>
        public AB_Query am_OverrideWhereClause(AB_IPropertyMetadata propertyMetaData, string sqlOperator, object value)
        {
            this.am_OverrideWhereClause(propertyMetaData.ap_PropertyName, sqlOperator, value);
            return this;
        }

        /// <summary>
        /// Adds new grouped where clause to the AB_Query instance
        /// </summary>
        /// <param name="Operator">Conjunction to apply if more than one where clause.</param>
        /// <param name="whereClauses">List of where clauses to apply to query</param>
        /// <returns></returns>
        public AB_Query am_AddWhereClause(string Operator, List<AB_QueryWhereClause> whereClauses)
        {
            if (this.ap_WhereClauses == null)
            {
                this.ap_WhereClauses = new List<AB_QueryWhereClause>();
            }

            AB_QueryWhereClause toAdd = new AB_QueryWhereClause(whereClauses, Operator);
            this.ap_WhereClauses.Add(toAdd);
            return this;
        }

        /// <summary>
        /// Append a where clause to the AB_Query instance. The where clause will check one field against another field instead of a value.
        /// </summary>
        /// <param name="field">Left field for comparison.</param>
        /// <param name="Operator">Single sql string operator</param>
        /// <param name="fieldToCompare">Right field for comparison.</param>
        /// <returns></returns>
        public AB_Query am_AddWhereComparison(string field, string sqlOperator, string fieldToCompare)
        {
            if (this.ap_WhereClauses == null)
                this.ap_WhereClauses = new List<AB_QueryWhereClause>();
            
            AB_QueryWhereClause toAdd = new AB_QueryWhereClause(field, sqlOperator, null) { ap_FieldToCompare = fieldToCompare };
            this.ap_WhereClauses.Add(toAdd);

            return this;
        }

        /// <summary>
        /// Append a where clause to the AB_Query instance. The where clause will check one field against another field instead of a value.
        /// </summary>
        /// <param name="propertyMetadata">Left hand side for comparison.</param>
        /// <param name="Operator">Single sql string operator</param>
        /// <param name="fieldToCompare">Right hand side for comparison.</param>
        /// <returns></returns>
        public AB_Query am_AddWhereComparison(AB_IPropertyMetadata propertyMetadata, string sqlOperator, AB_IPropertyMetadata fieldToComparePropertyMetadata)
        {
            return this.am_AddWhereComparison(propertyMetadata.ap_PropertyName, sqlOperator, fieldToComparePropertyMetadata.ap_PropertyName);
        }


        /// <summary>
        /// Appends a group of AB_QueryWhereClause instances to the WhereClauses.  All passed clauses will be joined with provided conjunction.
        /// </summary>
        /// <param name="conjunction">This will be the join operation (AND/OR) to use in the where query.</param>
        /// <param name="whereClauses">Clauses to include in this grouping</param>
        /// <returns>Current instance.</returns>
        public AB_Query am_AddWhereGroup(string conjunction, params AB_QueryWhereClause[] whereClauses)
        {
            if (string.IsNullOrEmpty(conjunction))
            {
                throw new ArgumentNullException("conjunction", "Must specify a conjunction");
            }

            if (whereClauses == null || whereClauses.Count() == 0)
            {
                throw new ArgumentNullException("whereClauseParms", "Must specify a where clause");
            }

            var groupedClauses = new List<AB_QueryWhereClause>();

            foreach (var clause in whereClauses)
            {
                groupedClauses.Add(clause);
            }

            this.am_AddWhereClause(conjunction, groupedClauses);

            return this;
        }

        /// <summary>
        /// Removes all where clauses on a given field.
        /// </summary>
        /// <param name="field">Complete field eania to remove.  This will also remove gropued clauses that comtain the field.</param>
        /// <returns></returns>
        public AB_Query am_RemoveWhereClause(string field)
        {
            if (this.ap_WhereClauses != null && this.ap_WhereClauses.Count > 0)
            {
                for (int i = 0; i < ap_WhereClauses.Count; i++)
                {
                    if (this.ap_WhereClauses[i].ap_Field == field)
                    {
                        this.ap_WhereClauses.Remove(this.ap_WhereClauses[i]);       //remove the clause
                        i--;                                                        //decrement to run the loop again
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Adds a where clause to the query to search one or more fields (the field can be seperated by comma) for a wild-carded string
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="searchType"></param>
        /// <param name="searchObject"></param>
        /// <returns></returns>
        public AB_Query am_AddSearchStringWhere(string propertyName, AB_StringSearchTypes searchType, object searchObject, string splitString = " ")
        {
            switch (searchType)
            {
                case AB_StringSearchTypes.Contains:
                    this.am_AddWhereClause(propertyName, "LIKE", string.Format("%{0}%", searchObject));
                    break;
                case AB_StringSearchTypes.Exact:
                    this.am_AddWhereClause(propertyName, "=", searchObject);
                    break;
                case AB_StringSearchTypes.StartsWith:
                    this.am_AddWhereClause(propertyName, "LIKE", string.Format("{0}%", searchObject));
                    break;
                case AB_StringSearchTypes.EndsWith:
                    this.am_AddWhereClause(propertyName, "LIKE", string.Format("%{0}", searchObject));
                    break;
                case AB_StringSearchTypes.ContainsUsingSplit:
                    if (searchObject == null)
                        return this;

                    string searchVals = searchObject.ToString();
                    string[] searchValsArray = searchVals.Split(new[] { splitString }, StringSplitOptions.None);

                    if (searchValsArray.Length == 1)
                    {
                        this.am_AddWhereClause(propertyName, "LIKE", string.Format("%{0}%", searchObject));
                    }
                    else if (searchValsArray.Length > 1)
                    {
                        List<AB_QueryWhereClause> searchWheres = searchValsArray.Select(x =>
                        {
                            if (string.IsNullOrWhiteSpace(x))
                                return null;

                            return new AB_QueryWhereClause(propertyName, "LIKE", string.Format("%{0}%", x));
                        }).Where(x => x != null).ToList();

                        this.am_AddWhereClause("AND", searchWheres);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return this;
        }


        /// <summary>
        /// Adds a where clause to the query to search one or more fields (the field can be seperated by comma) for a wild-carded string
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="searchType"></param>
        /// <param name="searchObject"></param>
        /// <returns></returns>
        public AB_Query am_AddSearchStringWhere(AB_IPropertyMetadata propertyMetadata, AB_StringSearchTypes searchType, object searchObject, string splitString = " ")
        {
            return this.am_AddSearchStringWhere(propertyMetadata.ap_PropertyName, searchType, searchObject, splitString);
        }

        /// <summary>
        /// Adds a where cluase to the query to search for values between a passed range.
        /// </summary>
        /// <param name="propertyMetadata">PropertyMetadata that identifies the field to act on.</param>
        /// <param name="startValue">Lower range value.</param>
        /// <param name="endValue">Upper range value.</param>
        /// <param name="inclusive">Boolean, true and inclusive greater than or equal to and less than or equal are used, otherwise greater and less than comparisons will be performed.</param>
        /// <returns></returns>
        public AB_Query am_AddDateRangeWhereClause(AB_IPropertyMetadata propertyMetadata, DateTime? startValue = null, DateTime? endValue = null, bool inclusive = true, bool includeTime = false)
        {
            if (startValue.HasValue)
            {
                this.am_AddWhereClause(propertyMetadata.ap_PropertyName, inclusive ? ">=" : ">", startValue);
            }

            if (endValue.HasValue)
            {
                if (!includeTime)
                {
                    if (endValue.HasValue)
                        endValue = new DateTime(endValue.Value.Year, endValue.Value.Month, endValue.Value.Day).AddDays(1);
                }

                this.am_AddWhereClause(propertyMetadata.ap_PropertyName, (inclusive && includeTime) ? "<=" : "<", endValue);
            }

            return this;
        }


        /// <summary>
        /// Adds a where cluase to the query to search for values between a passed range.
        /// </summary>
        /// <param name="propertyName">Name of the property to compare value for</param>
        /// <param name="startValue">Lower range value.</param>
        /// <param name="endValue">Upper range value.</param>
        /// <param name="inclusive">Boolean, true and inclusive greater than or equal to and less than or equal are used, otherwise greater and less than comparisons will be performed.</param>
        /// <returns></returns>
        public AB_Query am_AddRangeWhereClause(string propertyName, object startValue = null, object endValue = null, bool inclusive = true)
        {
            if (startValue != null)
            {
                this.am_AddWhereClause(propertyName, inclusive ? ">=" : ">", startValue);
            }

            if (endValue != null)
            {
                this.am_AddWhereClause(propertyName, inclusive ? "<=" : "<", endValue);
            }

            return this;
        }

        /// <summary>
        /// Adds a where cluase to the query to search for values between a passed range.
        /// </summary>
        /// <param name="propertyMetadata">PropertyMetadata that identifies the field to act on.</param>
        /// <param name="startValue">Lower range value.</param>
        /// <param name="endValue">Upper range value.</param>
        /// <param name="inclusive">Boolean, true and inclusive greater than or equal to and less than or equal are used, otherwise greater and less than comparisons will be performed.</param>
        /// <returns></returns>
        public AB_Query am_AddRangeWhereClause(AB_IPropertyMetadata propertyMetadata, object startValue = null, object endValue = null, bool inclusive = true, bool continueWhere = true) // continueWhere: the range joins the where clauses already in the query (AND), as it always does
        {
            return this.am_AddRangeWhereClause(propertyMetadata.ap_PropertyName, startValue, endValue, inclusive);
        }
  
        
        /// <summary>
        /// Add an order by property to the query
        /// </summary>
        /// <param name="field"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public AB_Query am_AddOrderBy(string field, Sequence order = Sequence.Ascending)
        {
            AB_QueryOrderBy temp = new AB_QueryOrderBy(field, order);

            AB_QueryOrderBy existing = this.ap_OrderBys.Where(x => x.Field == field).FirstOrDefault();

            if (existing != null)
            {
                existing.Order = order;
            }
            else
            {
                this.ap_OrderBys.Add(temp);
            }

            return this;
        }

        /// <summary>
        /// Add an order by property to the query
        /// </summary>
        /// <param name="field"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public AB_Query am_AddOrderBy(AB_IPropertyMetadata propertymetaData, Sequence order = Sequence.Ascending)
        {
            return this.am_AddOrderBy(propertymetaData.ap_PropertyName, order);
        }

        /// <summary>
        /// Adds a join to the current query using the base file and join type but no conditions
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <returns></returns>
        public AB_Query am_AddJoin(string file, string joinType)
        {
            if (this.ap_Joins == null)
            {
                this.ap_Joins = new List<AB_Join>();
            }

            this.ap_Joins.Add(new AB_Join(file, joinType));

            return this;
        }

        /// <summary>
        /// Adds a join to the current query using the join provided
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <returns></returns>
        public AB_Query am_AddJoin(AB_Join join)
        {
            if (this.ap_Joins == null)
            {
                this.ap_Joins = new List<AB_Join>();
            }

            this.ap_Joins.Add(join);

            return this;
        }

        /// <summary>
        /// Adds a join to the current query using the base file and join type but no conditions
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <returns></returns>
        public AB_Query am_AddJoin(string file, string joinType, List<AB_JoinCondition> joinConditions, bool isDynamic = false)
        {
            if (this.ap_Joins == null)
            {
                this.ap_Joins = new List<AB_Join>();
            }

            this.ap_Joins.Add(new AB_Join(file, joinType, joinConditions, isDynamic));

            return this;
        }

        /// <summary>
        /// Adds a join to the current query using the join type and params array of join conditions
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <returns></returns>
        public AB_Query am_AddJoin(string file, JoinType joinType, params AB_JoinCondition[] joinConditions)
        {
            string joinTypeStr = string.Empty;

            if (this.ap_Joins == null)
            {
                this.ap_Joins = new List<AB_Join>();
            }

            if (joinType == JoinType.Inner)
            {
                joinTypeStr = "INNER";
            }
            else if (joinType == JoinType.LeftOuter)
            {
                joinTypeStr = "LEFT OUTER";
            }

            AB_Join newJoin = new AB_Join(file, joinTypeStr);
            newJoin.ap_IsDynamic = true;
            newJoin.ap_Conditions = new List<AB_JoinCondition>();

            foreach(AB_JoinCondition joinCondition in joinConditions)
            {
                newJoin.ap_Conditions.Add(joinCondition);
            }
            
            this.am_AddJoin(newJoin);

            return this;
        }

        /// <summary>
        /// Adds a group by clause to a query and groups the query by a field.
        /// </summary>
        /// <param name="fieldToGroupBy">String value indicating the qualified field to group the query by.</param>
        /// <returns></returns>
        public AB_Query am_AddGroupBy(string fieldToGroupBy)
        {
            if (this.ap_GroupByFields == null)
            {
                this.ap_GroupByFields = new List<string>();
            }

            if (this.ap_GroupByFields.Contains(fieldToGroupBy))
            {
                throw new Exception(string.Format("Query already contains group by field {0}. Cannot group by the same field twice.", fieldToGroupBy));
            }

            this.ap_GroupByFields.Add(fieldToGroupBy);

            return this;
        }

        /// <summary>
        /// Adds a group by clause to a query and groups the query by a field.
        /// </summary>
        /// <param name="fieldToGroupBy">AB_PropertyMetadata providing metadata-describing information about the field to group the query by.</param>
        /// <returns></returns>
        public AB_Query am_AddGroupBy(AB_IPropertyMetadata fieldToGroupBy)
        {
            if (this.ap_GroupByFields == null)
            {
                this.ap_GroupByFields = new List<string>();
            }

            this.ap_GroupByFields.Add(fieldToGroupBy.ap_PropertyName);

            return this;
        }

        /// <summary>
        /// Adds a specific field to the set of fields that a query should aggregate on.
        /// </summary>
        /// <param name="field">String value indicating the qualified field to query.</param>
        /// <returns></returns>
        public AB_Query am_AddField(AB_QueryField field)
        {
            if (this.ap_Fields == null)
            {
                this.ap_Fields = new List<AB_QueryField>();
            }

            this.ap_Fields.Add(field);

            return this;
        }

        /// <summary>
        /// Sets whether the query selects distinct rows.
        /// </summary>
        /// <param name="isDistinct">Wether select should include distinct.</param>
        /// <returns></returns>
        public AB_Query am_Distinct(bool isDistinct = true)
        {
            this.ap_Distinct = isDistinct;
            return this;
        }

        /// <summary>
        /// Resets a query by clearing all where clauses, order bys (sorts), joins, fields, group bys, record limits, and distinct conditions.
        /// </summary>
        /// <returns></returns>
        public AB_Query am_ResetQuery()
        {
            this.ap_WhereClauses.Clear();
            this.ap_OrderBys.Clear();
            this.ap_Joins?.Clear();
            this.ap_Fields?.Clear();
            this.ap_GroupByFields?.Clear();
            this.ap_RecordLimt = 0;
            this.ap_Distinct = false;
            return this;
        }

        /// <summary>
        /// Copies the query instance by serializing and deserializing the current instance
        /// </summary>
        /// <returns></returns>
        public AB_Query am_Copy()
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bIn = 
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            MemoryStream ms = new MemoryStream();
            bIn.Serialize(ms, this);
            ms.Position = 0;

            return bIn.Deserialize(ms) as AB_Query;
        }

        /// <summary>
        /// Sets the record limit for a query.
        /// </summary>
        /// <param name="numberOfRecordsToReturn"></param>
        /// <returns></returns>
        public AB_Query am_RecordLimt(int numberOfRecordsToReturn)
        {
            this.ap_RecordLimt = numberOfRecordsToReturn;
            return this;
        }

        /// <summary>
        /// Sets the record Offset for a query.
        /// </summary>
        /// <param name="numberOfRecordsToReturn"></param>
        /// <returns></returns>
        public AB_Query am_RecordOffset(int offset)
        {
            this.ap_RecordOffset = offset;
            return this;
        }
        
        #endregion
    }
}
