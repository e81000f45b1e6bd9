namespace NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Defines the Message Class
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_Message", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class AB_Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompleteUniqueKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy.AB_MessageType MessageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReturnCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueKeyField;
        
        /// <summary>
        /// Gets or sets the ExtensionData
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the CompleteUniqueKey
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompleteUniqueKey {
            get {
                return this.CompleteUniqueKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompleteUniqueKeyField, value) != true)) {
                    this.CompleteUniqueKeyField = value;
                    this.RaisePropertyChanged("CompleteUniqueKey");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the MessageID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageID {
            get {
                return this.MessageIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageIDField, value) != true)) {
                    this.MessageIDField = value;
                    this.RaisePropertyChanged("MessageID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the MessageType
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy.AB_MessageType MessageType {
            get {
                return this.MessageTypeField;
            }
            set {
                if ((this.MessageTypeField.Equals(value) != true)) {
                    this.MessageTypeField = value;
                    this.RaisePropertyChanged("MessageType");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the ReturnCode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReturnCode {
            get {
                return this.ReturnCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReturnCodeField, value) != true)) {
                    this.ReturnCodeField = value;
                    this.RaisePropertyChanged("ReturnCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the Text
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the UniqueKey
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueKey {
            get {
                return this.UniqueKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueKeyField, value) != true)) {
                    this.UniqueKeyField = value;
                    this.RaisePropertyChanged("UniqueKey");
                }
            }
        }
        
        /// <summary>
        /// Required event for property changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises a property changed when set
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Defines the Message Type
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_MessageType", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public enum AB_MessageType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Informational = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
    }
    
    /// <summary>
    /// Client class for service use
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class StandardRemarkNotesBPServiceContractClient : System.ServiceModel.ClientBase<NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy.IStandardRemarkNotesBPServiceContract>, NORSAVAN.StandardRemarkNotesViewModel.ServiceProxy.IStandardRemarkNotesBPServiceContract {

        public StandardRemarkNotesBPServiceContractClient() {
        }

        public StandardRemarkNotesBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public StandardRemarkNotesBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public StandardRemarkNotesBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public StandardRemarkNotesBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Insert operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the entity, whether to override the soft delete etc.
        /// Output: DC_InsertReturnArgs - Contains the results from performing the Insert
        /// Return: AB_InsertReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Insert. Contracts as follows
        ///     ap_InsertedEntity; The new Entity being inserted
        ///     ap_IsError; Indicates errors on the insert
        ///     ap_ErrorList; Errors on Insert
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        /// <summary>
        /// Insert operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the entity, whether to override the soft delete etc.
        /// Output: DC_InsertReturnArgs - Contains the results from performing the Insert
        /// Return: AB_InsertReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Insert. Contracts as follows
        ///     ap_InsertedEntity; The new Entity being inserted
        ///     ap_IsError; Indicates errors on the insert
        ///     ap_ErrorList; Errors on Insert
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        /// <summary>
        /// Batch Insert operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the entity, whether to override the soft delete etc.
        /// Output: DC_BatchInsertReturnArgs - Contains the results from performing the Insert
        /// Return: AB_BatchInsertReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Insert. Contracts as follows
        ///     ap_InsertedEntities; The new Entities being inserted
        ///     ap_IsError; Indicates errors on the insert
        ///     ap_ErrorList; Errors on Insert
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        /// <summary>
        /// Batch Insert operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the entity, whether to override the soft delete etc.
        /// Output: DC_BatchInsertReturnArgs - Contains the results from performing the Insert
        /// Return: AB_BatchInsertReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Insert. Contracts as follows
        ///     ap_InsertedEntities; The new Entities being inserted
        ///     ap_IsError; Indicates errors on the insert
        ///     ap_ErrorList; Errors on Insert
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        /// <summary>
        /// Fetch operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity, whether to override the soft delete etc.
        /// Output: DC_FetchReturnArgs - Contains the results from performing the Fetch
        /// Return: AB_FetchReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Fetch. Contracts as follows
        ///     ap_ResultEntity; The entity fetched
        ///     ap_IsError; Indicates errors on the fetch
        ///     ap_ErrorList; Errors on Fetch
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        /// <summary>
        /// Fetch operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity, whether to override the soft delete etc.
        /// Output: DC_FetchReturnArgs - Contains the results from performing the Fetch
        /// Return: AB_FetchReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Fetch. Contracts as follows
        ///     ap_ResultEntity; The entity fetched
        ///     ap_IsError; Indicates errors on the fetch
        ///     ap_ErrorList; Errors on Fetch
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        /// <summary>
        /// Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_DeleteReturnArgs - Contains the results from performing the Delete
        /// Return: AB_DeleteReturnArgs- Contains the results from performing the Delete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Delete
        ///     ap_ErrorList; Errors on Delete
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        /// <summary>
        /// Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_DeleteReturnArgs - Contains the results from performing the Delete
        /// Return: AB_DeleteReturnArgs- Contains the results from performing the Delete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Delete
        ///     ap_ErrorList; Errors on Delete
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Batch Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_BatchDeleteReturnArgs - Contains the results from performing the BatchDelete
        /// Return: AB_BatchDeleteReturnArgs- Contains the results from performing the BatchDelete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Delete
        ///     ap_ErrorList; Errors on Delete
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        /// <summary>
        /// Batch Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_BatchDeleteReturnArgs - Contains the results from performing the BatchDelete
        /// Return: AB_BatchDeleteReturnArgs- Contains the results from performing the BatchDelete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Delete
        ///     ap_ErrorList; Errors on Delete
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity, whether to override any DO constraints.
        /// Output: AB_SoftDeleteReturnArgs - Contains the results from performing the SoftDelete
        /// Return:AB_SoftDeleteReturnArgs - Contains the results from performing the SoftDelete. Contracts as follows
        ///         ap_IsError; Indicates errors on the Delete
        ///         ap_ErrorList; Errors on Delete
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        /// <summary>
        /// Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity, whether to override any DO constraints.
        /// Output: AB_SoftDeleteReturnArgs - Contains the results from performing the SoftDelete
        /// Return:AB_SoftDeleteReturnArgs - Contains the results from performing the SoftDelete. Contracts as follows
        ///         ap_IsError; Indicates errors on the Delete
        ///         ap_ErrorList; Errors on Delete
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Batch Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_BatchSoftDeleteReturnArgs - Contains the results from performing the BatchSoftDelete
        /// Return: AB_BatchSoftDeleteReturnArgs- Contains the results from performing the BatchSoftDelete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Delete
        ///     ap_ErrorList; Errors on Delete
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        /// <summary>
        /// Batch Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_BatchSoftDeleteReturnArgs - Contains the results from performing the BatchSoftDelete
        /// Return: AB_BatchSoftDeleteReturnArgs- Contains the results from performing the BatchSoftDelete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Delete
        ///     ap_ErrorList; Errors on Delete
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Restore Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity, whether to override any DO constraints.
        /// Output: AB_RestoreSoftDeleteReturnArgs - Contains the results from performing the RestoreSoftDelete
        /// Return:AB_RestoreSoftDeleteReturnArgs - Contains the results from performing the RestoreSoftDelete. Contracts as follows
        ///         ap_IsError; Indicates errors on the Restore
        ///         ap_ErrorList; Errors on Restore
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        /// <summary>
        /// Restore Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity, whether to override any DO constraints.
        /// Output: AB_RestoreSoftDeleteReturnArgs - Contains the results from performing the RestoreSoftDelete
        /// Return:AB_RestoreSoftDeleteReturnArgs - Contains the results from performing the RestoreSoftDelete. Contracts as follows
        ///         ap_IsError; Indicates errors on the Restore
        ///         ap_ErrorList; Errors on Restore
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Batch Restore Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_BatchRestoreSoftDeleteReturnArgs - Contains the results from performing the BatchRestoreSoftDelete
        /// Return: AB_BatchRestoreSoftDeleteReturnArgs- Contains the results from performing the BatchRestoreSoftDelete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Restore
        ///     ap_ErrorList; Errors on Restore
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        /// <summary>
        /// Batch Restore Soft Delete operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity
        /// Output: AB_BatchRestoreSoftDeleteReturnArgs - Contains the results from performing the BatchRestoreSoftDelete
        /// Return: AB_BatchRestoreSoftDeleteReturnArgs- Contains the results from performing the BatchRestoreSoftDelete. Contracts as follows
        ///     ap_IsError; Indicates errors on the Restore
        ///     ap_ErrorList; Errors on Restore
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Select operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the search arguments etc
        /// Output: DC_SelectReturnArgs - Contains the results from performing the Select
        /// Return: AB_SelectReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Select. Contracts as follows
        ///     ap_ResultList; Contains the entities meeting search results
        ///     ap_IsError; Indicates errors on the select
        ///     ap_ErrorList; Errors during select
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        /// <summary>
        /// Select operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the search arguments etc
        /// Output: DC_SelectReturnArgs - Contains the results from performing the Select
        /// Return: AB_SelectReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Select. Contracts as follows
        ///     ap_ResultList; Contains the entities meeting search results
        ///     ap_IsError; Indicates errors on the select
        ///     ap_ErrorList; Errors during select
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        /// <summary>
        /// Update operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity to be updated, whether to override the soft delete etc.
        /// Output: AB_UpdateReturnArgs - Contains the results from performing the Update
        /// Return: AB_UpdateReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Update. Contracts as follows
        ///     ap_UpdatedEntity; The updated Entity
        ///     ap_IsError; Indicates errors on the Update
        ///     ap_ErrorList; Errors on Update
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        /// <summary>
        /// Update operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity to be updated, whether to override the soft delete etc.
        /// Output: AB_UpdateReturnArgs - Contains the results from performing the Update
        /// Return: AB_UpdateReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Update. Contracts as follows
        ///     ap_UpdatedEntity; The updated Entity
        ///     ap_IsError; Indicates errors on the Update
        ///     ap_ErrorList; Errors on Update
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        /// <summary>
        /// Batch Update operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity to be updated, whether to override the soft delete etc.
        /// Output: DC_BatchUpdateReturnArgs - Contains the results from performing the BatchUpdate
        /// Return: AB_BatchUpdateReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Update. Contracts as follows
        ///     ap_UpdatedEntity; The updated Entity
        ///     ap_IsError; Indicates errors on the Update
        ///     ap_ErrorList; Errors on Update
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        /// <summary>
        /// Batch Update operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing the unique key for fetching the entity to be updated, whether to override the soft delete etc.
        /// Output: DC_BatchUpdateReturnArgs - Contains the results from performing the BatchUpdate
        /// Return: AB_BatchUpdateReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the Update. Contracts as follows
        ///     ap_UpdatedEntity; The updated Entity
        ///     ap_IsError; Indicates errors on the Update
        ///     ap_ErrorList; Errors on Update
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        /// <summary>
        /// ProcessRequest operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing required data for addtional methods we wish to define
        /// Output: AB_ProcessRequestReturnArgs - Contains the results from performing the ProcessRequest
        /// Return: AB_ProcessRequestReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the ProcessRequest. Contracts as follows
        ///     ap_ReturnEntity; The return Entity if any
        ///     ap_IsError; Indicates errors on the ProcessRequest
        ///     ap_ErrorList; Errors on any actions in the hook method
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        /// <summary>
        /// ProcessRequest operation for StandardRemarkNotesEntity
        /// Refer to AB_BusinessProcess class
        /// Input: InputArgs - Input args containing required data for addtional methods we wish to define
        /// Output: AB_ProcessRequestReturnArgs - Contains the results from performing the ProcessRequest
        /// Return: AB_ProcessRequestReturnArgs<StandardRemarkNotesEntity>- Contains the results from performing the ProcessRequest. Contracts as follows
        ///     ap_ReturnEntity; The return Entity if any
        ///     ap_IsError; Indicates errors on the ProcessRequest
        ///     ap_ErrorList; Errors on any actions in the hook method
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.StandardRemarkNotesDataEntity.StandardRemarkNotesEntity> InputArgs) {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }
        
        /// <summary>
        /// Returns Title for the given entity value.
        /// Refer to the AB_BusinessProcess class
        /// Input: InputArgs - The entity value
        /// Output: AB_GetTitleReturnArgs - Contains the results
        /// Return: AB_GetTitleReturnArgs - Contains the results. Contracts as follows:
        /// ap_ResultEntityLogicalName - Name of the entity in logical sense  
        /// ap_ResultEntityTitle - The title extracted
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        /// <summary>
        /// Returns Title for the given entity value.
        /// Refer to the AB_BusinessProcess class
        /// Input: InputArgs - The entity value
        /// Output: AB_GetTitleReturnArgs - Contains the results
        /// Return: AB_GetTitleReturnArgs - Contains the results. Contracts as follows:
        /// ap_ResultEntityLogicalName - Name of the entity in logical sense  
        /// ap_ResultEntityTitle - The title extracted
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }
        
        /// <summary>
        /// Returns Message for a given Message Code and BO entity
        /// Refer to the AB_BusinessProcess class
        /// Input: InputArgs - Contains the Code and entity value
        /// Output: AB_GetMessageForRecordReturnArgs - Contains the results
        /// Return:AB_GetMessageForRecordReturnArgs - Contains the results. Contracts as follows:
        ///     ap_ResultMessage; the Message text in qualifier format
        ///     ap_IsError; error on executing the service
        ///     ap_ErrorList; Error list during execution
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
        
        /// <summary>
        /// Returns Message for a given Message Code and BO entity
        /// Refer to the AB_BusinessProcess class
        /// Input: InputArgs - Contains the Code and entity value
        /// Output: AB_GetMessageForRecordReturnArgs - Contains the results
        /// Return:AB_GetMessageForRecordReturnArgs - Contains the results. Contracts as follows:
        ///     ap_ResultMessage; the Message text in qualifier format
        ///     ap_IsError; error on executing the service
        ///     ap_ErrorList; Error list during execution
        /// </summary>
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
}
