using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Represents a field used to query in OBMERA.
    /// </summary>
    [Serializable, DataContract]
    public class AB_QueryField
    {
        /// <summary>
        /// The qualifier that should be applied to the field name, such as in a join or alias.
        /// </summary>
        [DataMember]
        public string ap_Qualifier { get; set; }

        /// <summary>
        /// Name of the field.
        /// </summary>
        [DataMember]
        public string ap_FieldName { get; set; }

        /// <summary>
        /// AB_EntityFieldType indicating the data type
        /// </summary>
        [DataMember]
        public AB_EntityFieldType ap_EntityFieldType { get; set; }

        /// <summary>
        /// Gets a fully qualified field, which combines the qualifier with the field name, according to OBMERA rules.
        /// </summary>
        public string ap_QualifiedField
        {
            get
            {
                if (!string.IsNullOrEmpty(this.ap_Qualifier))
                {
                    return this.ap_Qualifier + "." + this.ap_FieldName;
                }
                else
                {
                    return this.ap_FieldName;
                }
            }
        }

        /// <summary>
        /// The value that exists in the field.
        /// </summary>
        [DataMember]
        public object ap_Value { get; set; }

        /// <summary>
        /// Boolean value for the field.
        /// </summary>
        public bool? ap_IsKey { get; set; }

        /// <summary>
        /// Creates a new instance of AB_QueryField by providing the fieldName.
        /// </summary>
        /// <param name="fieldName">Name of the field in the database.</param>
        public AB_QueryField(string fieldName)
        {
            this.ap_FieldName = fieldName;
        }

        /// <summary>
        /// Creates a new instance of AB_QueryField by providing the qualifier and fieldName.
        /// </summary>
        /// <param name="qualifier">Qualifier applied to the field name.</param>
        /// <param name="fieldName">Name of the field in the database.</param>
        public AB_QueryField(string qualifier, string fieldName)
        {
            this.ap_Qualifier = qualifier;
            this.ap_FieldName = fieldName;
        }
    }
}
