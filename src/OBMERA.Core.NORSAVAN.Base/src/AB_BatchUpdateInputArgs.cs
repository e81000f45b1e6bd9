using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This Args should be used for bulk update operations of BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_BatchUpdateInputArgs : AB_UpdateInputArgs
    {
        public AB_BatchUpdateInputArgs()
        {
        }

        internal AB_BatchUpdateInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
        }

        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public AB_BatchUpdateInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_BatchUpdateInputArgs>(InputArgs);
        }
    }

    /// <summary>
    /// This Args should be used for bulk Update operations on BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_BatchUpdateInputArgs<T> : AB_BatchUpdateInputArgs
        where T : AB_BusinessObjectEntityBase
    {
        internal AB_BatchUpdateInputArgs(ObservableCollection<T> EntitiesToUpdate, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
            this.EntitiesToUpdate = EntitiesToUpdate;
        }

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="EntitiesToUpdate"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        public AB_BatchUpdateInputArgs(ObservableCollection<T> EntitiesToUpdate, int ModuleNumber, int ApplicationNumber)
            : this(EntitiesToUpdate, ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="EntitiesToUpdate"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="SecurityToken"></param>
        public AB_BatchUpdateInputArgs(ObservableCollection<T> EntitiesToUpdate, string UserID = "", string Password = "", string SecurityToken = "")
            : this(EntitiesToUpdate, 0, 0, UserID, SecurityToken, Password) { }

        /// <summary>
        /// Public Constructor
        /// </summary>
        public AB_BatchUpdateInputArgs()
        {
        }

        /// <summary>
        /// Entities to be updated
        /// </summary>
        [DataMember()]
        public ObservableCollection<T> EntitiesToUpdate
        {
            get
            {
                return ap_InputCollection as ObservableCollection<T>;
            }
            set { this.ap_InputCollection = value; }
        }

        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public new AB_BatchUpdateInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_BatchUpdateInputArgs<T>>(InputArgs);
        }
    }
}
