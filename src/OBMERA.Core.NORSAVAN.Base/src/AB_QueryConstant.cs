using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Serializable Query Constant used for trasmitting a constant value in a join to a data service.
    /// </summary>
    [Serializable, DataContract]
    public class AB_QueryConstant
    {
        /// <summary>
        /// Gets or Sets the Value used in the query
        /// </summary>
        [DataMember]
        public string ap_Value { get; set; }

        /// <summary>
        /// Initializes a new instance with the given value
        /// </summary>
        public AB_QueryConstant(object value)
        {
            this.ap_Value = value.ToString();
        }
    }
}
