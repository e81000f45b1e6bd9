using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{


    /// <summary>
    /// This datacontract class is used in AB_QueryDef object to form the where clause.
    /// Use ap_WhereList property to add this type object for creating a nested/grouped clause
    /// 
    /// Use the ap_WhereListUsingConjunction property when you want the clause conditions to use different types of "AND OR" conjunctions.  In doing so, the ap_WhereClauseConjunctions
    /// property should be set and be the same size as the ap_WhereListUsingConjunction.[For AND/OR SQL join support] coded for "WHERE" clause
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class AB_QueryWhereClause
    {
        [DataMember]
        public string ap_Field { get; set; }
        [DataMember]
        public string ap_Operator { get; set; }
        [DataMember]
        public object ap_Value { get; set; }
        [DataMember]
        public string ap_FieldToCompare { get; set; }
        [DataMember]
        public AB_QueryWhereClauseCast ap_Cast { get; set; }
        /// <summary>
        /// Setting this to TRUE treats conditions that evaluate to TRUE when the field is "NULL" as a BLANK.
        /// For example, WHERE [COLUMN] != 123 normally evaluates as true when the db value is NULL.  Turning this ON
        /// will cause the value to be treated as BLANK.  Thus, the condition will then evaluate to FALSE when the db value is NULL.
        /// </summary>
        [DataMember]
        public bool ap_TreatNullasBlank { get; set; }
        [DataMember]
        public bool ap_ValidateWhereClause
        {
            get
            {
                return _DoNotValidateWhereClause;
            }
            set
            {
                _DoNotValidateWhereClause = value;
            }
        }
        bool _DoNotValidateWhereClause = true;
        public List<string> ap_WhereClauseConjunctions
        {
            get
            {
                return _WhereClauseConjunctions;
            }
            set
            {
                _WhereClauseConjunctions = value;
            }
        }
        /// <summary>
        /// Set this to true if you need to force the values being compared to the entity properties to be in uppercase.
        /// </summary>
        [DataMember]
        public bool? ap_UseUppercase { get; set; }

        List<string> _WhereClauseConjunctions;
        [DataMember]
        public List<AB_QueryWhereClause> ap_WhereList = new List<AB_QueryWhereClause>();

        public AB_QueryWhereClause()
        {

        }

        public AB_QueryWhereClause(string Field, string Operator, object Value)
        {
            ap_Field = Field;
            ap_Operator = Operator;
            ap_Value = Value;
        }

        public AB_QueryWhereClause( List< AB_QueryWhereClause > WhereClauses, string Operator )
        {
            ap_WhereList = WhereClauses;
            ap_Operator = Operator;
        }

        public AB_QueryWhereClause( AB_IPropertyMetadata propertyMetadata, string sqlOperator, object value, bool validateWhereClause = true )
            : this( propertyMetadata.ap_PropertyName, sqlOperator, value )
        {
            ap_ValidateWhereClause = validateWhereClause;
        }
    }
}
