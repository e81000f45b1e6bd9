using System.Collections.Generic;
using System.Runtime.Serialization;


namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Models a Join condition that can be appended to the ProcedureImplementaion for a Query in Generation.
    /// If you want to force a model to join with a table in generation this is the perferred approach.
    /// </summary>
    [System.Serializable, DataContract]
    public class AB_Join 
    {
        /// <summary>
        /// Gets or sets whether the join is dynamic.
        /// </summary>
        public bool ap_IsDynamic
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the file to join with.
        /// </summary>
        [DataMember]
        public string ap_JoinFile { get; set; }

        /// <summary>
        /// Gets or sets the join type to impose
        /// </summary>
        [DataMember]
        public string ap_JoinType { get; set; }


        /// <summary>
        /// Gets or sets the condition for the Join
        /// </summary>
        [DataMember]
        public List<AB_JoinCondition> ap_Conditions { get; set; }
     
        /// <summary>
        /// Initializes a new instace of the join model for serialzaion.
        /// </summary>
        public AB_Join()
        {
        }

        /// <summary>
        /// Initializes a new instance of a join model for use in queries.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        public AB_Join(string file, string joinType)
        {
            this.ap_JoinFile = file;
            this.ap_JoinType = joinType;
        }
        
        /// <summary>
        /// Initializes a new instace of a join model for use in queries.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <param name="conditions"></param>
        public AB_Join(string file, string joinType, List<AB_JoinCondition> conditions)
        {
            this.ap_JoinFile = file;
            this.ap_JoinType = joinType;
            this.ap_Conditions = conditions;
        }

        /// <summary>
        /// Initializes a new instace of a join model for use in queries.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="joinType"></param>
        /// <param name="conditions"></param>
        /// <param name="isDynamic"></param>
        public AB_Join(string file, string joinType, List<AB_JoinCondition> conditions, bool isDynamic)
            : this(file, joinType, conditions)
        {
            this.ap_IsDynamic = isDynamic;
        }
    }
}
