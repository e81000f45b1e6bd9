using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// A represenataion of a type cast to occur in a where ocndition
    /// </summary>
    [Serializable, DataContract]
    public class AB_QueryWhereClauseCast
    {
        /// <summary>
        /// Gets or sets the DataType
        /// </summary>
        [DataMember]
        public AB_QueryWhereClauseCastType ap_DataType { get; set; }

        /// <summary>
        /// Gets or sets the Length
        /// </summary>
        [DataMember]
        public int ap_Length { get; set; }


        /// <summary>
        /// Intializes a new instance of AB_QueryWhereClauseCast
        /// </summary>
        /// <param name="type"></param>
        /// <param name="length"></param>
        public AB_QueryWhereClauseCast(AB_QueryWhereClauseCastType type, int length = 0)
        {
            ap_DataType = type;
            ap_Length = length;
        }
    }
}
