using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Represents a order by clause in OBMERA
    /// </summary>
    [Serializable, DataContract]
    public class AB_QueryOrderBy
    {
        /// <summary>
        /// The name of the field in the database.
        /// </summary>
        [DataMember]
        public string Field { get; set; }

        /// <summary>
        /// The Sequence to order the field by
        /// </summary>
        [DataMember]
        public Sequence Order { get; set; }

        /// <summary>
        /// Whether null values are treated as blank when ordering
        /// </summary>
        [DataMember]
        public bool ap_TreatNullasBlank { get; set; }

        /// <summary>
        /// Creates a new instance of the field.
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="Order"></param>
        public AB_QueryOrderBy(string Field, Sequence Order)
        {
            this.Field = Field;
            this.Order = Order;
        }

        /// <summary>
        /// Create a new Instance
        /// </summary>
        public AB_QueryOrderBy()
        {
        }
    }
}
