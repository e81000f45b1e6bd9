using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Models a Subquery Join, for adding a subquery to ProcedureImplementation
    /// </summary>
    [Serializable, DataContract]
    public class AB_SubqueryJoin : AB_Join
    {
        /// <summary>
        /// Gets or sets the RawSubquery to use in the The ProcedureImplementation
        /// </summary>
        [DataMember]
        public string RawSubquery { get; set; }

        /// <summary>
        /// Initializes a new instace of the subquery model for serialzaion.
        /// </summary>
        public AB_SubqueryJoin()
        {
        }

        /// <summary>
        /// Initializes a new instance of a subquery model for use in queries.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        public AB_SubqueryJoin(string file, string joinType) : base(file, joinType)
        {
        }

        /// <summary>
        /// Initializes a new instace of a subquery model for use in queries.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <param name="conditions"></param>
        public AB_SubqueryJoin(string file, string joinType, List<AB_JoinCondition> conditions) : base(file, joinType, conditions)
        {
        }

        /// <summary>
        /// Initializes a new instace of a subquery for use in queries.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <param name="conditions"></param>
        /// <param name="isDynamic"></param>
        public AB_SubqueryJoin(string file, string joinType, List<AB_JoinCondition> conditions, bool isDynamic)
            : base(file, joinType, conditions, isDynamic)
        {
        }

        /// <summary>
        /// Constructs a valid subquery join from the model
        /// </summary>
        /// <param name="includeJoinType"></param>
        /// <returns></returns>
        public string ConstructSubquery(bool includeJoinType = false)
        {
            var subquery = string.Format("{0} ({1}) {2}",
                includeJoinType ? this.ap_JoinType + " JOIN" : string.Empty, this.RawSubquery, this.ap_JoinFile).Trim();

            return subquery;
        }
    }
}
