using System;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This Args should be used for updating BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_UpdateInputArgs : AB_InputArgsBase
    {
        [DataMember()]
        public bool ap_FetchUpdatedRecord;
        /// <summary>
        /// Method to create Generic UpdateInputArgs based on the BOE Type
        /// </summary>
        public static AB_UpdateInputArgs am_CreateGenericUpdateInputArgs(AB_BusinessObjectEntityBase EntityToUpdate, int ModuleNumber = 0, int ApplicationNumber = 0)
        {
            Type GenericType = typeof(AB_UpdateInputArgs<>).MakeGenericType(EntityToUpdate.GetType());
            return Activator.CreateInstance(GenericType, new object[] { EntityToUpdate, ModuleNumber, ApplicationNumber }) as AB_UpdateInputArgs;
        }

        /// <summary>
        /// internal constructor
        /// </summary>
        internal AB_UpdateInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
        }

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        public AB_UpdateInputArgs(int ModuleNumber, int ApplicationNumber)
            : this(ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Extension point for derived classes.
        /// </summary>
        /// <param name="boeb"></param>
        public virtual void am_SetOriginalEntity(AB_BusinessObjectEntityBase boeb) { }

        /// <summary>
        /// Extension point for derived classes.
        /// </summary>
        public virtual AB_BusinessObjectEntityBase am_GetOriginalEntity() { return null; }
        /// <summary>
        /// Public constructor
        /// </summary>
        public AB_UpdateInputArgs()
        {
        }

        /// <summary>
        /// To provide Additional Key Setting to Update BOE, Ignore for Primary Key set
        /// </summary>
        [DataMember()]
        public AB_Query ap_Query { get; set; }

        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="orig"></param>
        /// <returns></returns>
        public AB_UpdateInputArgs am_InitializeWith(AB_InputArgsBase orig)
        {
            return am_InitializeWith<AB_UpdateInputArgs>(orig);
        }
    }
    /// <summary>
    /// This Args should be used for updating BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_UpdateInputArgs<T> : AB_UpdateInputArgs
        where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// internal constructor
        /// </summary>
        internal AB_UpdateInputArgs(T EntityToUpdate, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
            this.EntityToUpdate = EntityToUpdate;
        }

        /// <summary>
        /// public constructor
        /// </summary>
        public AB_UpdateInputArgs(T EntityToUpdate, int ModuleNumber, int ApplicationNumber)
            : this(EntityToUpdate, ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Public Constructor
        /// </summary>
        public AB_UpdateInputArgs(T EntityToUpdate, string UserID = "", string Password = "", string SecurityToken = "")
            : this(EntityToUpdate, 0, 0, UserID, SecurityToken, Password) { }

        /// <summary>
        /// Public constructor
        /// </summary>
        public AB_UpdateInputArgs()
        {
        }

        [DataMember()]
        public T OriginalEntity
        {
            get;
            set;
        }

        public override AB_BusinessObjectEntityBase am_GetOriginalEntity()
        {
            return (AB_BusinessObjectEntityBase)OriginalEntity;
        }
        public override void am_SetOriginalEntity(AB_BusinessObjectEntityBase boeb)
        {
            OriginalEntity = boeb as T;
        }

        /// <summary>
        /// Entity to be updated
        /// </summary>
        [DataMember()]
        public T EntityToUpdate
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
        public new AB_UpdateInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_UpdateInputArgs<T>>(InputArgs);
        }
    }
}
