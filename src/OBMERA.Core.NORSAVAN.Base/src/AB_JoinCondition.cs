using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Models a Join condition that can be appended to the ProcedureImplementaion for a Query in Generation.
    /// If you want to force a model to join with a table in generation this is the perferred approach.
    /// </summary>
    [Serializable, DataContract]
    public class AB_JoinCondition
    {
        /// <summary>
        /// Gets or sets the first fiel
        /// </summary>
        [DataMember]
        public string ap_FirstField { get; set; }

        /// <summary>
        /// Gets or sets the opperator.
        /// </summary>
        [DataMember]
        public string ap_Operator { get; set; }

        /// <summary>
        /// Gets or sets the second field.
        /// </summary>
        [DataMember] 
        public string ap_SecondField { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string ap_Value { get; set; }
        
        /// <summary>
        /// Initializes a new instace of the join condition model for serialzaion.
        /// </summary>
        public AB_JoinCondition()
        {
        }

        /// <summary>
        /// Initializes a new instance of a join condition model for general use.
        /// </summary>
        /// <param name="firstField"></param>
        /// <param name="Operator"></param>
        /// <param name="secondField"></param>
        public AB_JoinCondition(string firstField, string Operator, string secondField)
        {
            this.ap_FirstField = firstField;
            this.ap_Operator = Operator;
            this.ap_SecondField = secondField;
        }

        public AB_JoinCondition(AB_QueryField firstField, string Operator, AB_QueryField secondField)
        {
            this.ap_FirstField = firstField.ap_QualifiedField;
            this.ap_Operator = Operator;
            this.ap_SecondField = secondField.ap_QualifiedField;
        }

        public AB_JoinCondition(AB_QueryField firstField, string Operator, AB_QueryConstant fieldValue)
        {
            this.ap_FirstField = firstField.ap_QualifiedField;
            this.ap_Operator = Operator;
            this.ap_Value = fieldValue.ap_Value;
        }
    }
}
