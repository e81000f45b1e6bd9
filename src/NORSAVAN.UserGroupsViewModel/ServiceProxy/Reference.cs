namespace NORSAVAN.UserGroupsViewModel.ServiceProxy {
    using System.Runtime.Serialization;
    using System;
    
    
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
    /// AB_Message
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_Message", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    [System.SerializableAttribute()]
    public partial class AB_Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompleteUniqueKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NORSAVAN.UserGroupsViewModel.ServiceProxy.AB_MessageType MessageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReturnCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UniqueKeyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NORSAVAN.UserGroupsViewModel.ServiceProxy.AB_MessageType MessageType {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace NORSAVAN.UserGroupsViewModel.ServiceProxy {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IUserGroupsBPServiceContract")]
    public interface IUserGroupsBPServiceContract {
        
        // CODEGEN: Generating message contract since the wrapper name (AB_InsertInputArgs`1) of message AB_InsertInputArgs`1 does not match the default value (Insert)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Insert" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/InsertR" +
            "esponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_BatchInsertInputArgs`1) of message AB_BatchInsertInputArgs`1 does not match the default value (BatchInsert)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_FetchInputArgs`1) of message AB_FetchInputArgs`1 does not match the default value (Fetch)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Fetc" +
            "h", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Fetc" +
            "hResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_PermDeleteInputArgs`1) of message AB_PermDeleteInputArgs`1 does not match the default value (Delete)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Dele" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Dele" +
            "teResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_BatchPermDeleteInputArgs`1) of message AB_BatchPermDeleteInputArgs`1 does not match the default value (BatchDelete)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_SoftDeleteInputArgs`1) of message AB_SoftDeleteInputArgs`1 does not match the default value (SoftDelete)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Soft" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Soft" +
            "DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_BatchSoftDeleteInputArgs`1) of message AB_BatchSoftDeleteInputArgs`1 does not match the default value (BatchSoftDelete)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_RestoreSoftDeleteInputArgs`1) of message AB_RestoreSoftDeleteInputArgs`1 does not match the default value (RestoreSoftDelete)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Rest" +
            "oreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Rest" +
            "oreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_BatchRestoreSoftDeleteInputArgs`1) of message AB_BatchRestoreSoftDeleteInputArgs`1 does not match the default value (BatchRestoreSoftDelete)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_SelectInputArgs`1) of message AB_SelectInputArgs`1 does not match the default value (Select)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Sele" +
            "ct", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Sele" +
            "ctResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_UpdateInputArgs`1) of message AB_UpdateInputArgs`1 does not match the default value (Update)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Upda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Upda" +
            "teResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_BatchUpdateInputArgs`1) of message AB_BatchUpdateInputArgs`1 does not match the default value (BatchUpdate)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Batc" +
            "hUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_ProcessRequestInputArgs`1) of message AB_ProcessRequestInputArgs`1 does not match the default value (ProcessRequest)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Proc" +
            "essRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/Proc" +
            "essRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_GetTitleInputArgs) of message AB_GetTitleInputArgs does not match the default value (am_GetTitleService)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/am_G" +
            "etTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/am_G" +
            "etTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        // CODEGEN: Generating message contract since the wrapper name (AB_GetMessageTextForRecordInputArgs) of message AB_GetMessageTextForRecordInputArgs does not match the default value (am_GetMessageTextForRecordService)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/am_G" +
            "etMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_UserGroupsEntity/am_G" +
            "etMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UserGroupsBPServiceContractClient : System.ServiceModel.ClientBase<NORSAVAN.UserGroupsViewModel.ServiceProxy.IUserGroupsBPServiceContract>, NORSAVAN.UserGroupsViewModel.ServiceProxy.IUserGroupsBPServiceContract {
        
        public UserGroupsBPServiceContractClient() {
        }
        
        public UserGroupsBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public UserGroupsBPServiceContractClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public UserGroupsBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public UserGroupsBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.UserGroupsDataEntity.UserGroupsEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }

    }
}
