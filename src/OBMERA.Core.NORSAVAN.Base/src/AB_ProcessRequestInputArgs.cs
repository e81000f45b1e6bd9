using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Input Args for Execute process.
    /// current supported ap_CommandID
    /// AB_CommandConstants.ProcessDeepLoadOperation
    /// AB_CommandConstants.ProcessSecurityRequest
    /// AB_CommandConstants.ProcessDataTransfer
    /// AB_CommandConstants.ProcessUpdateChildFKReferences
    /// AB_CommandConstants.ProcessMutlipleSaveCommand (Refer AB_MutlipleSaveArgs for more details)
    /// AB_CommandConstants.ProcessStoredProcedureWithInput
    /// AB_CommandConstants.ProcessStoredProcedureWithInputOutput
    /// </summary>
    [DataContractAttribute()]
    public class AB_ProcessRequestInputArgs : AB_InputArgsBase
    {
        /// <summary>
        /// Method to create Generic ProcessRequest based on the BOE Type
        /// </summary>
        /// <param name="CommandID"></param>
        /// <param name="EntityToProcess"></param>
        /// <param name="ProcessChildCollection"></param>
        /// <param name="FetchRecordFirst"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        /// <param name="EntityType"></param>
        /// <returns></returns>
        public static AB_ProcessRequestInputArgs am_CreateGenericProcessInputRequestArgs(string CommandID, AB_BusinessObjectEntityBase EntityToProcess, bool ProcessChildCollection, bool FetchRecordFirst, int ModuleNumber, int ApplicationNumber, Type EntityType)
        {
            Type GenericType = typeof(AB_ProcessRequestInputArgs<>).MakeGenericType(EntityType);
            return Activator.CreateInstance(GenericType, new object[] { CommandID, EntityToProcess, ProcessChildCollection, FetchRecordFirst, ModuleNumber, ApplicationNumber }) as AB_ProcessRequestInputArgs;
        }

        internal AB_ProcessRequestInputArgs(string CommandID, bool ProcessChildCollection, bool FetchRecordFirst, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
            this.ap_CommandID = CommandID;
            this.ap_ProcessChildCollection = ProcessChildCollection;
            this.ap_FetchRecordFirst = FetchRecordFirst;
        }

        /// <summary>
        /// public constructor
        /// </summary>
        public AB_ProcessRequestInputArgs(string CommandID, bool ProcessChildCollection, bool FetchRecordFirst, int ModuleNumber, int ApplicationNumber)
            : this(CommandID, ProcessChildCollection, FetchRecordFirst, ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Public constructor
        /// </summary>
        public AB_ProcessRequestInputArgs()
        {
        }

        /// <summary>
        /// Command requested for process. The command determines during the server side execution made. Refer AB_CommandConstants for all available commands
        /// </summary>
        [DataMember()]
        public string ap_CommandID { get; set; }

        /// <summary>
        /// For some process (ProcessDeepLoadOperation), this need to be used to determine whether child collection has to be processed as well
        /// </summary>
        [DataMember()]
        public bool ap_ProcessChildCollection { get; set; }

        /// <summary>
        /// For some process (ProcessDeepLoadOperation), this need to be used to determine whether record has to be fetch from database first
        /// </summary>
        [DataMember()]
        public bool ap_FetchRecordFirst { get; set; }

        /// <summary>
        /// DEPRECATED.
        /// This is used to ProcessStoredProcedureWithInput and ProcessStoredProcedureWithInputOutput commands.
        /// This entity will be serialized to Transfer to the server. By default this will read all public properties. It can define Serializable Attribute to its properties to skip some properties.
        /// The process will create an SP using the name of the BOE and it needs to have the required parameters
        /// </summary>
        [Obsolete("No longer supported DALTAVO/WAMS")]
        [DataMember()]
        public string ap_InputXML { get; set; }

        /// <summary>
        /// Used by ProcessMutlipleSaveCommand to provide a list of objects to be executed together
        /// </summary>
        public IList ap_InputEntityCollection { get; set; }

        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public AB_ProcessRequestInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_ProcessRequestInputArgs>(InputArgs);
        }
    }

    /// <summary>
    /// Input Args for Execute process.
    /// current supported ap_CommandID
    /// AB_CommandConstants.ProcessDeepLoadOperation
    /// AB_CommandConstants.ProcessSecurityRequest
    /// AB_CommandConstants.ProcessDataTransfer
    /// AB_CommandConstants.ProcessUpdateChildFKReferences
    /// AB_CommandConstants.ProcessMutlipleSaveCommand (Refer AB_MutlipleSaveArgs for more details)
    /// AB_CommandConstants.ProcessStoredProcedureWithInput
    /// AB_CommandConstants.ProcessStoredProcedureWithInputOutput
    /// </summary>
    [DataContractAttribute()]
    public class AB_ProcessRequestInputArgs<T> : AB_ProcessRequestInputArgs
        where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// internal constructor
        /// </summary>
        internal AB_ProcessRequestInputArgs(string CommandID, T EntityToProcess, bool ProcessChildCollection, bool FetchRecordFirst, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : base(CommandID, ProcessChildCollection, FetchRecordFirst, ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
        {
            this.EntityToProcess = EntityToProcess;
        }

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="CommandID"></param>
        /// <param name="EntityToProcess"></param>
        /// <param name="ProcessChildCollection"></param>
        /// <param name="FetchRecordFirst"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="ApplicationNumber"></param>
        public AB_ProcessRequestInputArgs(string CommandID, T EntityToProcess, bool ProcessChildCollection, bool FetchRecordFirst, int ModuleNumber = 0, int ApplicationNumber = 0)
            : this(CommandID, EntityToProcess, ProcessChildCollection, FetchRecordFirst, ModuleNumber, ApplicationNumber, "", "", "") { }

        /// <summary>
        /// Public constructor with WCF
        /// </summary>
        public AB_ProcessRequestInputArgs(string CommandID, T EntityToProcess, string UserID = "", string Password = "", string SecurityToken = "", string UserState = "")
            : this(CommandID, EntityToProcess, false, false, 0, 0, UserID, SecurityToken, Password)
        {
            this.ap_UserState = UserState;
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public AB_ProcessRequestInputArgs()
        {
        }

        /// <summary>
        /// Used by ProcessDeepLoadOperation, ProcessStoredProcedureWithInput and ProcessStoredProcedureWithInputOutput to provide main entity that needs to be processed.
        /// </summary>
        [DataMember()]
        public T EntityToProcess
        {
            get
            {
                return ap_InputEntity as T;
            }
            set { this.ap_InputEntity = value; }
        }

        /// <summary>
        /// Used by ProcessMutlipleSaveCommand to provide a list of objects to be executed together
        /// </summary>
        [DataMember()]
        public List<T> CollectionToProcess
        {
            get
            {
                return ap_InputEntityCollection as List<T>;
            }
            set { this.ap_InputEntityCollection = value; }
        }

        /// <summary>
        /// copies data from orig to this.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public new AB_ProcessRequestInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
        {
            return am_InitializeWith<AB_ProcessRequestInputArgs<T>>(InputArgs);
        }

    }
}
