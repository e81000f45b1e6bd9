using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This Args should be used for restore soft deleted operation on BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_RestoreSoftDeleteInputArgs<T> : AB_RestoreSoftDeleteInputArgs
        where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="EntityToRestore"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        /// <param name="UserID"></param>
        /// <param name="SecurityToken"></param>
        /// <param name="Password"></param>
        internal AB_RestoreSoftDeleteInputArgs(T EntityToRestore, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
            this.EntityToRestore = EntityToRestore;
        }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="EntityToRestore"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        public AB_RestoreSoftDeleteInputArgs(T EntityToRestore, int ModuleNumber, int ApplicationNumber)
            : this(EntityToRestore, ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="EntityToRestore"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="SecurityToken"></param>
        public AB_RestoreSoftDeleteInputArgs(T EntityToRestore, string UserID = "", string Password = "", string SecurityToken = "")
            : this(EntityToRestore, 0, 0, UserID, SecurityToken, Password) { }

        /// <summary>
        /// Public constructor
        /// </summary>
        public AB_RestoreSoftDeleteInputArgs()
        {
        }

        /// <summary>
        /// Entity to be restored
        /// </summary>
        [DataMember()]
        public T EntityToRestore
        {
            get
            {
                return ap_InputEntity as T;
            }
            set { this.ap_InputEntity = value; }
        }



        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public new AB_RestoreSoftDeleteInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_RestoreSoftDeleteInputArgs<T>>(InputArgs);
        }
    }


}
