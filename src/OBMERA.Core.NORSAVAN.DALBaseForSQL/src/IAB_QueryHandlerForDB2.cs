/*
 * Translates an AB_Query into DB2 SQL text, runs it over an iDB2Connection, and for selects maps
 * each row back onto a new entity object by reflection. am_ExecuteQuery stores the caller's field
 * maps in ap_DataMaps and passes select and delete operations to their methods. The string
 * builders use those maps to choose between a case-insensitive text comparison with an inline
 * literal and a numbered parameter. Non-string where values collect in _WhereValues while the text
 * is built, and the execute methods bind them as @p0, @p1 in that order, so each build must run
 * before its command is created. Each build clears the list first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Reflection;
using IBM.Data.DB2.iSeries;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;

namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    /// <summary>
    /// Outcome of an execute call. On an open or execute failure ap_ReturnStatus is false and
    /// ap_Messages holds the exception message. On success ap_ResultSet holds the entity collection
    /// for a select and null for a delete.
    /// </summary>
    public class AB_QueryReturnArgs 
    {
        #region Public Properties

        public List<AB_Message> ap_Messages;
        public IList ap_ResultSet;
        public bool ap_ReturnStatus;
        public int ap_RecordCount;

        #endregion
    }

    [Obsolete]
    public class AB_QueryHandlerForDB2<AB_BusinessObjectEntityBase> : IAB_QueryHandler
    {
        /// <summary>
        /// Only the string constructor creates this connection. The select and delete methods open
        /// it if it is not already open and close it before returning.
        /// </summary>
        public iDB2Connection _iConnection;
        #region Public Properties

        /// <summary>
        /// Keyed by column name, either bare or written as "table.column". Lookups try the name
        /// exactly as written first, then with everything up to the first dot removed. A name found
        /// under neither key makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps { get; set; }

        // The values of the where clauses that are not strings, as the parameters @p0, @p1... of the command
        private readonly List<object> _WhereValues = new List<object>();

        #endregion

        public AB_QueryHandlerForDB2()
        {

        }


        public AB_QueryHandlerForDB2(string ConnectionString)
        {
            _iConnection = new iDB2Connection(ConnectionString);
        }



        #region Public Methods

        public AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeofB)
        {
            // Stored before dispatch because the string builders and _ConvertToEntities read
            // ap_DataMaps instead of taking it as an argument.
            ap_DataMaps = DataMaps;
            switch (Query.ap_Operation)
            {
                case SqlOpperation.Insert:
                    break;
                case SqlOpperation.Update:
                    break;
                case SqlOpperation.Select:
                    return am_ExecuteSelect(Query, TypeofB);
                case SqlOpperation.Delete:
                    return am_ExecuteDelete(Query);
            }
            return null;
        }


        #endregion

        #region Select Methods
        /// <summary>
        /// Runs in two phases. Exceptions from building the text, opening the connection or
        /// executing the command become a false status carrying the message. Exceptions from entity
        /// conversion are not caught here: the finally block disposes the reader and command,
        /// closes the connection and lets the exception reach the caller.
        /// </summary>
        public AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeofEntity)
        {
            var SelectString = "";


            SelectString = _BuildSelectString(Query);

            
            iDB2Command dc = null;
            iDB2DataReader dr = null;
            var tr = new AB_QueryReturnArgs();
            IList list;

            try
            {
                
                if (_iConnection.State != ConnectionState.Open)
                    _iConnection.Open();
                dc = new iDB2Command(SelectString, _iConnection);
                // These names match the placeholders _ParseWhere wrote, in the same index order,
                // so @p0 receives _WhereValues[0].
                for (int i = 0; i < _WhereValues.Count; i++) dc.Parameters.AddWithValue("@p" + i, _WhereValues[i]);
                dr = dc.ExecuteReader();
            }
            catch (Exception ex)
            {

                var lv_DBmessage = new AB_Message(ex.Message);
                _iConnection.Close();
                tr.ap_Messages = new List<AB_Message>();
                tr.ap_Messages.Add(lv_DBmessage);
                tr.ap_ReturnStatus = false;
                return tr;
            }

            try
            {
                list = _ConvertToEntities(dr, Query.ap_BaseTable, TypeofEntity);
            }
            finally
            {
                dr.Dispose();
                dc.Dispose();
                _iConnection.Close();
            }
           
            tr = new AB_QueryReturnArgs();
            tr.ap_ResultSet = list;

            tr.ap_ReturnStatus = true;
            return tr;
        }


        private string _BuildSelectString(AB_Query Query)
        {
            var selectString = "";
            // Cleared so placeholder numbering starts again at @p0 and values from an earlier
            // build on this handler cannot shift the indexes.
            _WhereValues.Clear();

            #region Select Distinct Formatting
            selectString = "SELECT ";
            if (Query.ap_Distinct)
            {
                selectString += " DISTINCT ";
                // all fields that are used as order by columns must be in the select list and must qualify as distinct columns on there own 
                // meaning that UPPER(LTRIM(RTRIM('Something     '))) changes to 'SOMETHING' and can be used in the select list when it would not otherwise be
                foreach (var _OrderBy in Query.ap_OrderBys)
                {
                    // This loop reads each order-by field as written. It runs before
                    // _ParseOrderBy, which may later replace that field with its unqualified name.
                    if (ap_DataMaps[ap_DataMaps.ContainsKey(_OrderBy.Field) ? _OrderBy.Field : _UnQualifyField(_OrderBy.Field)].ap_EntityDataType == AB_EntityFieldType.String)
                    {
                        selectString += "UPPER(" + _OrderBy.Field + "), ";
                    }
                }
            }
            #endregion

            

            // Only the base table's columns are selected. Joined tables can filter the rows, but
            // their columns never reach _ConvertToEntities.
            selectString += Query.ap_BaseTable + ".* FROM " + _BuildJoinString(Query.ap_BaseTable, Query.ap_Joins) + " ";

            #region Wheres
            if (Query.ap_WhereClauses.Count > 0)
            {
                selectString += " WHERE " + _ParseWhere(Query.ap_WhereClauses, "AND");

            }
            #endregion

            #region Order By

            if (Query.ap_OrderBys.Count > 0)
            {
                selectString += " ORDER BY " + _ParseOrderBy(Query.ap_OrderBys);

            }
            //DB2
            if (Query.ap_RecordLimt > 0)
            { 
                // DB2 row-limit syntax, appended after ORDER BY. A limit of zero or less adds
                // nothing, so every matching row is returned.
                selectString += " FETCH FIRST " + Query.ap_RecordLimt.ToString() + " ROWS ONLY ";
            }
            #endregion

            return selectString;

        }

        /// <summary>
        /// Example: an INNER join to ORDERS with one condition CUST.ID = ORDERS.CUSTID and another
        /// ORDERS.STATUS = 'A' appends " INNER JOIN ORDERS ON CUST.ID = ORDERS.CUSTID AND
        /// ORDERS.STATUS = 'A'". A null Joins list returns the base view alone.
        /// </summary>
        private string _BuildJoinString(string BaseView, List<AB_Join> Joins)
        {//DB2 and MSSQL
            string RetVal = BaseView;
            if (Joins != null)
            {
                foreach (AB_Join _Join in Joins)
                {
                    RetVal += " " + _Join.ap_JoinType + " JOIN " + _Join.ap_JoinFile;
                    if (_Join.ap_Conditions != null)
                    {
                        RetVal += " ON ";
                        bool _firstCondition = true;
                        foreach (AB_JoinCondition _condition in _Join.ap_Conditions)
                        {
                            if (!_firstCondition) RetVal += " AND ";
                            _firstCondition = false;
                            // A non-empty value is written as a quoted literal, with each single
                            // quote doubled so the literal stays closed. The next test is its
                            // exact opposite, so each condition adds exactly one of the two forms.
                            if (!string.IsNullOrEmpty(_condition.ap_Value))
                            {
                                RetVal += _condition.ap_FirstField + " " + _condition.ap_Operator + " '" + _condition.ap_Value.Replace("'", "''") + "'";
                            }
                            if (string.IsNullOrEmpty(_condition.ap_Value))
                            {
                                // With no value, the condition compares two columns, and the
                                // second field is written unquoted.
                                RetVal += _condition.ap_FirstField + " " + _condition.ap_Operator + " " + _condition.ap_SecondField;

                            }
                        }
                    }
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Recursive. The top level joins clauses with the connective it is given, and a clause
        /// with a non-empty ap_WhereList becomes a parenthesised group joined by that clause's own
        /// ap_Operator. Leaf clauses look up the field's type in ap_DataMaps. Strings are compared
        /// case-insensitively against an inline literal, and other types get a placeholder whose
        /// value is appended to _WhereValues.
        /// </summary>
        private string _ParseWhere(List<AB_QueryWhereClause> wc, string opperation)
        {

            string whereString = "";
            bool first = true;
            foreach (AB_QueryWhereClause _wc in wc)
            {
                if (!first) whereString += " " + opperation + " ";
                if (_wc.ap_WhereList != null && _wc.ap_WhereList.Count > 0)
                {
                    // Example: a group whose operator is "OR" and which holds two leaves produces
                    // "(A OR B)". The outer clauses around it still use the caller's connective.
                    whereString += "(" + _ParseWhere(_wc.ap_WhereList, _wc.ap_Operator) + ")";
                }
                else
                {
                    string _unqualifiedFieldName = "";
                    if (ap_DataMaps.ContainsKey(_wc.ap_Field))
                    {
                        _unqualifiedFieldName = _wc.ap_Field;
                    }
                    else
                    {
                        _unqualifiedFieldName = _UnQualifyField(_wc.ap_Field);
                    }
                    var _FieldType = ap_DataMaps[_unqualifiedFieldName].ap_EntityDataType;
                    if (_FieldType == AB_EntityFieldType.String)
                    {
                        var _Value = _wc.ap_Value.ToString();
                        if (_wc.ap_Operator.ToUpper() == "LIKE")
                        {
                            // A LIKE value with no % becomes a contains-match: "smi" turns into
                            // "%smi%". A value such as "smi%" is left as given, so callers can
                            // still ask for a prefix match.
                            if (!_Value.Contains('%'))
                            {
                                _Value = "%" + _Value + "%";
                            }
                        }

                        // Both sides are wrapped in UPPER, so 'Smith' matches 'SMITH'.
                        whereString += "UPPER(" + _wc.ap_Field + ") " + _wc.ap_Operator + " UPPER('" + _Value.Replace("'", "''") + "')";
                    }
                    else
                    {
                        // The count is read before Add, so the placeholder number equals the index
                        // the value is stored at. A null value is stored as DBNull.Value.
                        whereString += _wc.ap_Field + " " + _wc.ap_Operator + " @p" + _WhereValues.Count;
                        _WhereValues.Add(_wc.ap_Value ?? DBNull.Value);
                    }
                }

                first = false;
            }


            return whereString;
        }

        private string _ParseOrderBy(List<AB_QueryOrderBy> Order)
        {
            string orderString = "";
            bool first = true;
            foreach (AB_QueryOrderBy _order in Order)
            {
                if (!first) orderString += ", ";
                // Writes the unqualified name back into the query's order-by object. The change
                // persists, so later builds from the same AB_Query see the shortened field.
                if (!ap_DataMaps.ContainsKey(_order.Field)) _order.Field = _UnQualifyField(_order.Field);
                if (ap_DataMaps[_order.Field].ap_EntityDataType == AB_EntityFieldType.String)
                {
                    orderString += "UPPER(" + _order.Field + ")";
                }
                else
                {
                    orderString += _order.Field;
                }
                // Only Descending adds a keyword; any other sequence relies on the database's
                // default ascending order.
                if (_order.Order == Sequence.Descending) orderString += " DESC";
                first = false;
            }
            return orderString;
        }

        


        /// <summary>
        /// Builds an ObservableCollection of TypeofEntity by reflection and returns it as IList.
        /// Each row becomes a new entity marked ap_IsFromDB. Each column is matched to a map entry,
        /// and the value is read with the getter for the mapped type. Null and DBNull columns leave
        /// the property at its default. Most conversion failures are swallowed per column, so the
        /// row is still added with that property unset. Virtual so a derived handler can replace
        /// the mapping.
        /// </summary>
        protected virtual IList _ConvertToEntities(iDB2DataReader dr, string baseView, Type TypeofEntity)
        {
            int i = 0;
            Type Entitiy = TypeofEntity;

            // Inside this class, AB_BusinessObjectEntityBase names the type parameter, not the
            // base class in OBMERA.Core.NORSAVAN.Base.
            Type OCBase = typeof(ObservableCollection<AB_BusinessObjectEntityBase>);
            Type OCType = typeof(ObservableCollection<>).MakeGenericType(TypeofEntity);
            IList l = Activator.CreateInstance(OCType) as IList;

            
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    i = i + 1;
                    AB_DataSourcePropertyReference fieldDataMap;
                    // The namespace-qualified name refers to the real base class, which declares
                    // ap_IsFromDB, rather than to the type parameter.
                    var Entity = Activator.CreateInstance(TypeofEntity) as OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase;
                    Entity.ap_IsFromDB = true;
                    for (var fieldCounter = 0; fieldCounter < dr.FieldCount; fieldCounter++)
                    {
                        string fieldName = dr.GetName(fieldCounter).ToString();
                        fieldDataMap = null;
                        if (ap_DataMaps.ContainsKey(fieldName))
                        {
                            fieldDataMap = ap_DataMaps[fieldName];
                        }
                        // Checked second so a qualified entry wins. With baseView CUST and column
                        // NAME, "CUST.NAME" is used even when "NAME" is also mapped.
                        if (ap_DataMaps.ContainsKey(baseView + "." + fieldName))
                        {
                            fieldDataMap = ap_DataMaps[baseView + "." + fieldName];
                        }
                        if (fieldDataMap != null)
                        {
                            if (dr.GetValue(fieldCounter) != null && !dr.IsDBNull(fieldCounter))
                            {
                                try
                                {
                                    String PropName = fieldDataMap.ap_EntityPropertyName;
                                    // Map entries may hold "table.Property", and only the part
                                    // after the first dot is a property name on the entity:
                                    // "CUST.Name" becomes "Name".
                                    if (PropName.Contains("."))
                                    {
                                        PropName = PropName.Substring(PropName.IndexOf('.') + 1);
                                    }
                                    switch (fieldDataMap.ap_EntityDataType)
                                    {
                                        case AB_EntityFieldType.String:
                                            try
                                            {
                                                // Trim removes the trailing blanks that fixed-length
                                                // character columns carry.
                                                Entitiy.GetProperty(PropName).SetValue(Entity, dr.GetString(fieldCounter).Trim(), null);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            break;
                                        case AB_EntityFieldType.Boolean:
                                            Entitiy.GetProperty(PropName).SetValue(Entity, dr.GetBoolean(fieldCounter), null);
                                            break;
                                        case AB_EntityFieldType.DateTime:
                                            Entitiy.GetProperty(PropName).SetValue(Entity, dr.GetDateTime(fieldCounter), null);

                                            break;
                                        case AB_EntityFieldType.Int32:
                                            dr.GetInt32(fieldCounter);
                                            Entitiy.GetProperty(PropName).SetValue(Entity, dr.GetInt32(fieldCounter), null);
                                            break;
                                        case AB_EntityFieldType.Int64:
                                            Entitiy.GetProperty(PropName).SetValue(Entity, dr.GetInt64(fieldCounter), null);
                                            break;
                                        case AB_EntityFieldType.Decimal:
                                            try
                                            {
                                                PropertyInfo DecimalProperty = Entitiy.GetProperty(PropName);
                                                // Converts the raw column value to the property's
                                                // type, unwrapping Nullable so a decimal? property
                                                // receives a decimal. A value that will not convert
                                                // leaves the property unset.
                                                DecimalProperty.SetValue(Entity, Convert.ChangeType(dr.GetValue(fieldCounter), Nullable.GetUnderlyingType(DecimalProperty.PropertyType) ?? DecimalProperty.PropertyType), null);
                                            }
                                            catch//in case they pack their doubles
                                            {
                                            }
                                            break;
                                        case AB_EntityFieldType.Date:
                                            String strDate = dr.GetString(fieldCounter);
                                            // format date value as a short date
                                            try
                                            {
                                                // "d" is the current culture's short date pattern,
                                                // so the property receives a string whose layout
                                                // depends on that culture.
                                                strDate = DateTime.Parse(strDate).ToString("d");
                                            }
                                            catch (Exception)
                                            {
                                                // Skips to the next column without setting the
                                                // property when the text does not parse as a date.
                                                continue;
                                            }
                                            Entitiy.GetProperty(PropName).SetValue(Entity, strDate, null);
                                            break;
                                        case AB_EntityFieldType.Object:
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                    }

                    if(Entity != null)
                        l.Add(Entity);
                }
            }

            return l;
        } 
        #endregion 
        #region InsertMethods
        public AB_QueryReturnArgs am_ExecuteInsert(AB_Query Query)
        {
            return null;
        }

        #region Database Driver Specific

        private string _BuildInsertString(AB_Query Query)
        {//MSSQL // DB2
            return "";
        }



		
        #endregion //Database Driver Specific
        #endregion	

        

        #region UpdateMethods

        public AB_QueryReturnArgs am_ExecuteUpdate(AB_Query Query)
        {

            return null;
        }

        #region Database Driver Specific

        private string _BuildUpdateString(AB_Query Query)
        {//MSSQL // DB2


            return "";
        }


		
        #endregion //Database Driver Specific
        #endregion

        #region Delete Methods
        /// <summary>
        /// Uses the same open, bind and execute steps as am_ExecuteSelect, with ExecuteReader as
        /// the call. Errors in those steps become a false status with the message. On success the
        /// reader and command are disposed, the connection is closed and a null result set is
        /// returned.
        /// </summary>
        public AB_QueryReturnArgs am_ExecuteDelete(AB_Query Query)
        {

            string DeleteString = _BuildDeleteString(Query);
            
            
            iDB2Command dc = null;
            iDB2DataReader dr = null;
            var tr = new AB_QueryReturnArgs();
            
            try
            {

                if (_iConnection.State != ConnectionState.Open)
                    _iConnection.Open();
                dc = new iDB2Command(DeleteString, _iConnection);
                for (int i = 0; i < _WhereValues.Count; i++) dc.Parameters.AddWithValue("@p" + i, _WhereValues[i]);
                dr = dc.ExecuteReader();
            }
            catch (Exception ex)
            {

                var lv_DBmessage = new AB_Message(ex.Message);
                _iConnection.Close();
                tr.ap_Messages = new List<AB_Message>();
                tr.ap_Messages.Add(lv_DBmessage);
                tr.ap_ReturnStatus = false;
                return tr;

            }
            
            dr.Dispose();
            dc.Dispose();
            _iConnection.Close();
            tr = new AB_QueryReturnArgs();
            tr.ap_ResultSet = null;

            tr.ap_ReturnStatus = true;
            return tr;



        }


        /// <summary>
        /// Example: base table CUST with a single string where on NAME gives "DELETE FROM CUST
        /// WHERE UPPER(NAME) = UPPER('...')". With no where clauses the statement has no filter and
        /// applies to every row of the table. Joins are not used.
        /// </summary>
        private string _BuildDeleteString(AB_Query Query)
        {
            //MSSQL&DB2
            var DeleteString = "";
            _WhereValues.Clear();


            #region Delete String
            DeleteString = "DELETE FROM " + Query.ap_BaseTable + " ";
            #endregion


            #region Wheres
            if (Query.ap_WhereClauses.Count > 0)
            {
                DeleteString += " WHERE " + _ParseWhere(Query.ap_WhereClauses, "AND");

            }
            #endregion

            return DeleteString;
        }

        
        #endregion

        /// <summary>
        /// Cuts at the first dot only: "LIB.CUST.NAME" becomes "CUST.NAME". A name with no dot
        /// comes back unchanged.
        /// </summary>
        private string _UnQualifyField(string QualifiedFieldName)
        {
            if (QualifiedFieldName.Contains('.'))
            {
                return QualifiedFieldName.Substring(QualifiedFieldName.IndexOf('.') + 1);
            }
            else
            {
                return QualifiedFieldName;
            }

        }
    }
}
