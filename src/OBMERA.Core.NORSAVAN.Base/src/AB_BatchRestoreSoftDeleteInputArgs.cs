using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This Args should be used for bulk retore soft deleted operations of BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_BatchRestoreSoftDeleteInputArgs : AB_RestoreSoftDeleteInputArgs
    {
        /// <summary>
        /// Method to create Generic RestoreSoftDeleteArgs based on the BOE Type
        /// </summary>
        /// <param name="EntityToRestore"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        /// <returns></returns>
        public static AB_BatchRestoreSoftDeleteInputArgs am_CreateGenericRestoreSoftDeleteInputArgs(Type EntityToRestore, int ModuleNumber, int ApplicationNumber)
        {
            Type GenericType = typeof(AB_BatchRestoreSoftDeleteInputArgs<>).MakeGenericType(EntityToRestore);
            object EntitiesToRestore = Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(EntityToRestore));
            return Activator.CreateInstance(GenericType, new object[] { EntitiesToRestore, ModuleNumber, ApplicationNumber }) as AB_BatchRestoreSoftDeleteInputArgs;
        }

        public AB_BatchRestoreSoftDeleteInputArgs()
        {
        }

        internal AB_BatchRestoreSoftDeleteInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
        }

        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public AB_BatchRestoreSoftDeleteInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_BatchRestoreSoftDeleteInputArgs>(InputArgs);
        }
    }

    /// <summary>
    /// This Args should be used for bulk restore of soft deleted BOE
    /// </summary>
    [DataContractAttribute()]
    public class AB_BatchRestoreSoftDeleteInputArgs<T> : AB_BatchRestoreSoftDeleteInputArgs
        where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="EntitiesToRestore"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        /// <param name="UserID"></param>
        /// <param name="SecurityToken"></param>
        /// <param name="Password"></param>
        internal AB_BatchRestoreSoftDeleteInputArgs(ObservableCollection<T> EntitiesToRestore, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
            this.EntitiesToRestore = EntitiesToRestore;
        }

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="EntitiesToRestore"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        public AB_BatchRestoreSoftDeleteInputArgs(ObservableCollection<T> EntitiesToRestore, int ModuleNumber, int ApplicationNumber)
            : this(EntitiesToRestore, ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="EntitiesToRestore"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="SecurityToken"></param>
        public AB_BatchRestoreSoftDeleteInputArgs(ObservableCollection<T> EntitiesToRestore, string UserID = "", string Password = "", string SecurityToken = "")
            : this(EntitiesToRestore, 0, 0, UserID, SecurityToken, Password) { }

        /// <summary>
        /// Public Constructor
        /// </summary>
        public AB_BatchRestoreSoftDeleteInputArgs()
        {
        }

        /// <summary>
        /// Entities to be restored.
        /// </summary>
        [DataMember()]
        public ObservableCollection<T> EntitiesToRestore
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
        public new AB_BatchRestoreSoftDeleteInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_BatchRestoreSoftDeleteInputArgs<T>>(InputArgs);
        }
    }
}
