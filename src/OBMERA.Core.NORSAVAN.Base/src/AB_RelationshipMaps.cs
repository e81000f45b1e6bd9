using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    [DataContract]
    public class AB_RelationshipMap
    {
        public string ap_PrimaryFileWithoutAlias { get; set; }



        private string _primaryFile;

        [DataMember()]
        public string ap_PrimaryFile
        {
            get
            {
                if (string.IsNullOrEmpty(_primaryFile))
                {
                    var value = this.ap_PrimaryFileWithoutAlias;
                    if (!string.IsNullOrEmpty(this.ap_PrimaryFileAlias))
                    {
                        value = string.Format("{0} as {1}", value, this.ap_PrimaryFileAlias);
                    }

                    this._primaryFile = value;
                }

                return this._primaryFile;
            }
            set { this._primaryFile = value; }


        }

        [DataMember()]
        public string ap_PrimaryFileAlias { get; set; }

        public string ap_JoinedFileWithoutAlias { get; set; }


        private string _joinedFile;

        [DataMember()]
        public string ap_JoinedFile
        {
            get
            {
                if (string.IsNullOrEmpty(_joinedFile))
                {
                    string value = this.ap_JoinedFileWithoutAlias;
                    if (!string.IsNullOrEmpty(this.ap_JoinedFileAlias))
                    {
                        value = string.Format("{0} as {1}", this.ap_JoinedFileWithoutAlias, this.ap_JoinedFileAlias);
                    }

                    this._joinedFile = value;
                }

                return this._joinedFile;
            }
            set { this._joinedFile = value; }
        }

        [DataMember()]
        public string ap_JoinedFileAlias { get; set; }

        [DataMember()]
        public JoinType ap_JoinType { get; set; }


        private bool _UseDistinctJoins = true;

        [DataMember()]
        public bool ap_UseDistinctJoins
        {
            get { return _UseDistinctJoins; }
            set { _UseDistinctJoins = value; }
        }

        public List<AB_JoinCondition> ap_JoinConditions { get; set; }



        public AB_RelationshipMap()
        {
            this.ap_JoinConditions = new List<AB_JoinCondition>();
        }

        public AB_RelationshipMap(string PrimaryFile, string JoinedFile, JoinType Join, bool UseDistinctJoins = true)
            : this()
        {
            this.ap_PrimaryFileWithoutAlias = PrimaryFile;
            this.ap_JoinedFileWithoutAlias = JoinedFile;
            this.ap_JoinType = Join;
            this.ap_UseDistinctJoins = UseDistinctJoins;
        }

        public AB_RelationshipMap(string PrimaryFile, string JoinedFile, JoinType Join, List<AB_JoinCondition> JoinConditions, bool UseDistinctJoins = true)
            : this()
        {
            this.ap_PrimaryFileWithoutAlias = PrimaryFile;
            this.ap_JoinedFileWithoutAlias = JoinedFile;
            this.ap_JoinType = Join;
            this.ap_JoinConditions = JoinConditions;
            this.ap_UseDistinctJoins = UseDistinctJoins;
        }

        public AB_RelationshipMap(string PrimaryFile, string JoinedFile, JoinType Join, AB_JoinCondition JoinCondition, bool UseDistinctJoins = true)
            : this()
        {
            this.ap_PrimaryFileWithoutAlias = PrimaryFile;
            this.ap_JoinedFileWithoutAlias = JoinedFile;
            this.ap_JoinType = Join;
            this.ap_JoinConditions.Add(JoinCondition);
            this.ap_UseDistinctJoins = UseDistinctJoins;
        }

        public AB_RelationshipMap am_JoinWhere(AB_JoinCondition joinCondition)
        {
            this.ap_JoinConditions.Add(joinCondition);
            return this;
        }
        /// <summary>
        /// Adds a new condition matching tables' fields
        /// </summary>
        /// <param name="primaryTableField">The primary table field.</param>
        /// <param name="joinTableField">The join table field.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_JoinWhere(string primaryTableField, string joinTableField, string conditionOperator = "=")
        {
            string primaryTable = string.IsNullOrEmpty(ap_PrimaryFileAlias) ? ap_PrimaryFile : ap_PrimaryFileAlias;
            string joinTable = string.IsNullOrEmpty(ap_JoinedFileAlias) ? ap_JoinedFile : ap_JoinedFileAlias;

            var primaryField = new AB_QueryField(primaryTable, primaryTableField);
            var joinField = new AB_QueryField(joinTable, joinTableField);
            AB_JoinCondition newCondition = new AB_JoinCondition(primaryField, conditionOperator, joinField);
            this.ap_JoinConditions.Add(newCondition);
            return this;
        }
        /// <summary>
        /// Adds a new condition matching fields with same name in both tables
        /// </summary>
        /// <param name="field">Field name.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_JoinWhereSameField(string field)
        {
            string primaryTable = string.IsNullOrEmpty(ap_PrimaryFileAlias) ? ap_PrimaryFile : ap_PrimaryFileAlias;
            string joinTable = string.IsNullOrEmpty(ap_JoinedFileAlias) ? ap_JoinedFile : ap_JoinedFileAlias;

            var primaryField = new AB_QueryField(primaryTable, field);
            var joinField = new AB_QueryField(joinTable, field);
            AB_JoinCondition newCondition = new AB_JoinCondition(primaryField, "=", joinField);
            this.ap_JoinConditions.Add(newCondition);
            return this;
        }
        /// <summary>
        /// Adds a new condition matching a field of the primary table to a fixed numeric or alphabetic value
        /// </summary>
        /// <param name="tableField">Field name in the primary table.</param>
        /// <param name="constantValue">Fixed value.</param>
        /// <param name="conditionOperator">The conditionOperator to be used.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_JoinWhereConstantToPrimaryTable(string tableField, object constantValue, string conditionOperator = "=")
        {
            string joinTable = string.IsNullOrEmpty(ap_PrimaryFileAlias) ? ap_PrimaryFile : ap_PrimaryFileAlias;

            var queryField = new AB_QueryField(joinTable, tableField);
            var constValue = new AB_QueryConstant(constantValue);
            AB_JoinCondition newCondition = new AB_JoinCondition(queryField, conditionOperator, constValue);
            this.ap_JoinConditions.Add(newCondition);
            return this;
        }
        /// <summary>
        /// Adds a new condition matching a field of the join table to a fixed numeric or alphabetic value
        /// </summary>
        /// <param name="tableField">Field name in the join table.</param>
        /// <param name="constantValue">Fixed value.</param>
        /// <param name="conditionOperator">The conditionOperator to be used.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_JoinWhereConstantToJoinTable(string tableField, object constantValue, string conditionOperator = "=")
        {
            string joinTable = string.IsNullOrEmpty(ap_JoinedFileAlias) ? ap_JoinedFile : ap_JoinedFileAlias;

            var queryField = new AB_QueryField(joinTable, tableField);
            var constValue = new AB_QueryConstant(constantValue);
            AB_JoinCondition newCondition = new AB_JoinCondition(queryField, conditionOperator, constValue);
            this.ap_JoinConditions.Add(newCondition);
            return this;
        }
        /// <summary>
        /// Adds a new condition matching a field of the join table to a collection of values using 'IN' clause
        /// </summary>
        /// <param name="fieldName">Field name in the join table.</param>
        /// <param name="valueCollection">Value collection to be used in the 'IN' clause.</param>
        /// <param name="forceRawStrings">If false and the value type T is string, enclose the initial and final value with single quote.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_JoinWithInClauseToJoinTable<T>(string fieldName, IEnumerable<T> valueCollection, bool forceRawStrings = false)
        {
            string joinedInValues = _BuildInClauseValuesForJoin(fieldName, valueCollection, forceRawStrings);

            if (string.IsNullOrWhiteSpace(joinedInValues)) return this;

            return this.am_JoinWhereConstantToJoinTable(fieldName, $"({joinedInValues})", "IN");
        }
        /// <summary>
        /// Adds a new condition matching a field of the primary table to a collection of values using 'IN' clause
        /// </summary>
        /// <param name="fieldName">Field name in the primary table.</param>
        /// <param name="valueCollection">Value collection to be used in the 'IN' clause.</param>
        /// <param name="forceRawStrings">If false and the value type T is string, enclose the initial and final value with single quote.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_JoinWithInClauseToPrimaryTable<T>(string fieldName, IEnumerable<T> valueCollection, bool forceRawStrings = false)
        {
            string joinedInValues = _BuildInClauseValuesForJoin(fieldName, valueCollection, forceRawStrings);

            if (string.IsNullOrWhiteSpace(joinedInValues)) return this;

            return this.am_JoinWhereConstantToPrimaryTable(fieldName, $"({joinedInValues})", "IN");
        }

        private string _BuildInClauseValuesForJoin<T>(string fieldName, IEnumerable<T> valueCollection, bool forceRawStrings)
        {
            if (string.IsNullOrWhiteSpace(fieldName) || valueCollection == null) return null;

            var inClauseValues = valueCollection.Where(v => v != null)
                .Select(v => v is string && !forceRawStrings ? $"'{v.ToString().Replace("'", "''")}'" : v.ToString());

            var joinedInValues = string.Join(", ", inClauseValues);

            return joinedInValues;
        }
    }

    [DataContract]
    public class AB_SubqueryRelationshipMap : AB_RelationshipMap
    {
        [DataMember()]
        public string RawSubquery { get; set; }

        public AB_SubqueryRelationshipMap()
            : base()
        {

        }

        public AB_SubqueryRelationshipMap(string PrimaryFile, string JoinedFileAlias, JoinType Join, bool UseDistinctJoins = true)
            : base(PrimaryFile, JoinedFileAlias, Join, UseDistinctJoins)
        {

        }

        public AB_SubqueryRelationshipMap(string PrimaryFile, string JoinedFileAlias, JoinType Join, List<AB_JoinCondition> JoinConditions, bool UseDistinctJoins = true)
            : base(PrimaryFile, JoinedFileAlias, Join, JoinConditions, UseDistinctJoins)
        {
        }

        public AB_SubqueryRelationshipMap(string PrimaryFile, string JoinedFileAlias, JoinType Join, AB_JoinCondition JoinCondition, bool UseDistinctJoins = true)
            : base(PrimaryFile, JoinedFileAlias, Join, JoinCondition, UseDistinctJoins)
        {
        }

        public AB_SubqueryRelationshipMap am_SetSubquery(string rawSubquery)
        {
            this.RawSubquery = rawSubquery;
            return this;
        }
    }

    public class AB_RelationshipMapsDictionary : Dictionary<string, AB_RelationshipMap>
    {
        /// <summary>
        /// Gets or sets the primary table to use in relationship maps.
        /// </summary>
        /// <value>The primary table.</value>
        public string ap_PrimaryTable { get; set; }

        public AB_RelationshipMapsDictionary()
        {
            this.ap_PrimaryTable = null;
        }

        public AB_RelationshipMapsDictionary(string primaryTable)
        {
            this.ap_PrimaryTable = primaryTable;
        }

        /// <summary>
        /// Adds a relationship map, using class properties
        /// </summary>
        /// <param name="joinTable">The join table.</param>
        /// <param name="joinType">Type of the join.</param>
        /// <param name="useDistinctJoins">if set to <c>true</c> [use distinct joins].</param>
        /// <param name="primaryTable">The primary table.</param>
        /// <param name="primaryTableAlias">The primary table alias.</param>
        /// <param name="joinTableAlias">The join table alias.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_AddRelationshipMap(string joinTable, JoinType joinType = JoinType.LeftOuter, bool useDistinctJoins = true,
            string primaryTable = null, string primaryTableAlias = null, string joinTableAlias = null)
        {
            string targetPrimaryTable = primaryTable;
            if (string.IsNullOrEmpty(targetPrimaryTable)) targetPrimaryTable = this.ap_PrimaryTable;

            AB_RelationshipMap newRelation = new AB_RelationshipMap(targetPrimaryTable, joinTable, joinType, useDistinctJoins)
            {
                ap_PrimaryFileAlias = primaryTableAlias,
                ap_JoinedFileAlias = joinTableAlias
            };
            string relationIndex = newRelation.ap_JoinedFile;
            if (!string.IsNullOrEmpty(newRelation.ap_JoinedFileAlias)) relationIndex = newRelation.ap_JoinedFileAlias;
            this.Add(relationIndex, newRelation);
            return newRelation;
        }
        /// <summary>
        /// Adds a relationship map, using an existing map
        /// </summary>
        /// <param name="mapToAdd">An instantiated relationship map object to add.</param>
        /// <returns></returns>
        public AB_RelationshipMap am_AddRelationshipMap(AB_RelationshipMap mapToAdd)
        {
            string joinTable = mapToAdd.ap_JoinedFile;
            if (!string.IsNullOrEmpty(mapToAdd.ap_JoinedFileAlias)) joinTable = mapToAdd.ap_JoinedFileAlias;

            this.Add(joinTable, mapToAdd);
            return mapToAdd;
        }
        public AB_SubqueryRelationshipMap am_AddSubqueryRelationshipMap(string joinTableAlias, JoinType joinType = JoinType.LeftOuter,
            string primaryTable = null, string primaryTableAlias = null)
        {
            string targetPrimaryTable;
            if (string.IsNullOrWhiteSpace(primaryTable)) targetPrimaryTable = this.ap_PrimaryTable;
            else targetPrimaryTable = primaryTable;

            AB_SubqueryRelationshipMap newRelation = new AB_SubqueryRelationshipMap(targetPrimaryTable, joinTableAlias, joinType, UseDistinctJoins: true)
            {
                ap_PrimaryFileAlias = primaryTableAlias
            };

            this.am_AddRelationshipMap(newRelation);
            return newRelation;
        }

        public Dictionary<string, AB_RelationshipMap> am_ToDictionary()
        {
            return this;
        }
    }
}
