namespace NORSAVAN.NextIDNumberViewModel.ServiceProxy {
    using OBMERA.Core.NORSAVAN.Base;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NextIDNumberBPServiceContractClient : System.ServiceModel.ClientBase<NORSAVAN.NextIDNumberViewModel.ServiceProxy.INextIDNumberBPServiceContract>, NORSAVAN.NextIDNumberViewModel.ServiceProxy.INextIDNumberBPServiceContract {
        
        public NextIDNumberBPServiceContractClient() {
        }
        
        public NextIDNumberBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NextIDNumberBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NextIDNumberBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NextIDNumberBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.NextIDNumberDataEntity.NextIDNumberEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public  OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_Message", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public class AB_Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompleteUniqueKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NORSAVAN.NextIDNumberViewModel.ServiceProxy.AB_MessageType MessageTypeField;
        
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
        public NORSAVAN.NextIDNumberViewModel.ServiceProxy.AB_MessageType MessageType {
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
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.INextIDNumberBPServiceContract")]
    public interface INextIDNumberBPServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Inse" +
            "rt", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Inse" +
            "rtResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Fetc" +
            "h", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Fetch" +
            "Response")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Dele" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Dele" +
            "teResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Soft" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Soft" +
            "DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Rest" +
            "oreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Rest" +
            "oreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Sele" +
            "ct", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Sele" +
            "ctResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Upda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Upda" +
            "teResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Batc" +
            "hUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Proc" +
            "essRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/Proc" +
            "essRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NextIDNumberDataEntity.NextIDNumberEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NextIDNumberDataEntity.NextIDNumberEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/am_G" +
            "etTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/am_G" +
            "etTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/am_G" +
            "etMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_NextIDNumberEntity/am_G" +
            "etMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_MessageType", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public enum AB_MessageType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Informational = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
    }
}
