namespace NORSAVAN.PropTypeViewModel.ServiceProxy {
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.PropTypeDataEntity;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_Message", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public partial class AB_Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalField()]
        private string CompleteUniqueKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MessageIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private AB_MessageType MessageTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReturnCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UniqueKeyField;
        
        [global::System.ComponentModel.Browsable(false)]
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
        public AB_MessageType MessageType {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IPropTypeBPServiceContract")]
    public interface IPropTypeBPServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Inser" +
            "t", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Inser" +
            "tResponse")]
        AB_InsertReturnArgs<PropTypeEntity> Insert(AB_InsertInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "InsertResponse")]
        AB_BatchInsertReturnArgs<PropTypeEntity> BatchInsert(AB_BatchInsertInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Fetch" +
            "Response")]
        AB_FetchReturnArgs<PropTypeEntity> Fetch(AB_FetchInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Delet" +
            "e", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Delet" +
            "eResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "DeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/SoftD" +
            "elete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/SoftD" +
            "eleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "SoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Resto" +
            "reSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Resto" +
            "reSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "RestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Selec" +
            "t", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Selec" +
            "tResponse")]
        AB_SelectReturnArgs<PropTypeEntity> Select(AB_SelectInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Updat" +
            "e", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Updat" +
            "eResponse")]
        AB_UpdateReturnArgs<PropTypeEntity> Update(AB_UpdateInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Batch" +
            "UpdateResponse")]
        AB_BatchUpdateReturnArgs<PropTypeEntity> BatchUpdate(AB_BatchUpdateInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Proce" +
            "ssRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/Proce" +
            "ssRequestResponse")]
        AB_ProcessRequestReturnArgs<PropTypeEntity> ProcessRequest(AB_ProcessRequestInputArgs<PropTypeEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/am_G" +
            "etTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/am_G" +
            "etTitleServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/am_G" +
            "etMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_PropTypeEntity/am_G" +
            "etMessageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PropTypeBPServiceContractClient : System.ServiceModel.ClientBase<IPropTypeBPServiceContract>, IPropTypeBPServiceContract {
        
        public PropTypeBPServiceContractClient() {
        }
        
        public PropTypeBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PropTypeBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PropTypeBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PropTypeBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AB_InsertReturnArgs<PropTypeEntity> Insert(AB_InsertInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        public AB_BatchInsertReturnArgs<PropTypeEntity> BatchInsert(AB_BatchInsertInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public AB_FetchReturnArgs<PropTypeEntity> Fetch(AB_FetchInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public AB_SelectReturnArgs<PropTypeEntity> Select(AB_SelectInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public AB_UpdateReturnArgs<PropTypeEntity> Update(AB_UpdateInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public AB_BatchUpdateReturnArgs<PropTypeEntity> BatchUpdate(AB_BatchUpdateInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public AB_ProcessRequestReturnArgs<PropTypeEntity> ProcessRequest(AB_ProcessRequestInputArgs<PropTypeEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
    }
}
