using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ModuleMViewModel.ServiceProxy
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="AB_Message", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    [Serializable]
    public class AB_Message : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string CompleteUniqueKeyField;
        [OptionalField]
        private string MessageIDField;
        [OptionalField]
        private AB_MessageType MessageTypeField;
        [OptionalField]
        private string ReturnCodeField;
        [OptionalField]
        private string TextField;
        [OptionalField]
        private string UniqueKeyField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember]
        public string CompleteUniqueKey
        {
            get { return this.CompleteUniqueKeyField; }
            set
            {
                if ((object.ReferenceEquals(this.CompleteUniqueKeyField, value) != true))
                {
                    this.CompleteUniqueKeyField = value;
                    this.RaisePropertyChanged("CompleteUniqueKey");
                }
            }
        }

        [DataMember]
        public string MessageID
        {
            get { return this.MessageIDField; }
            set
            {
                if ((object.ReferenceEquals(this.MessageIDField, value) != true))
                {
                    this.MessageIDField = value;
                    this.RaisePropertyChanged("MessageID");
                }
            }
        }

        [DataMember]
        public AB_MessageType MessageType
        {
            get { return this.MessageTypeField; }
            set
            {
                if ((this.MessageTypeField.Equals(value) != true))
                {
                    this.MessageTypeField = value;
                    this.RaisePropertyChanged("MessageType");
                }
            }
        }

        [DataMember]
        public string ReturnCode
        {
            get { return this.ReturnCodeField; }
            set
            {
                if ((object.ReferenceEquals(this.ReturnCodeField, value) != true))
                {
                    this.ReturnCodeField = value;
                    this.RaisePropertyChanged("ReturnCode");
                }
            }
        }

        [DataMember]
        public string Text
        {
            get { return this.TextField; }
            set
            {
                if ((object.ReferenceEquals(this.TextField, value) != true))
                {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }

        [DataMember]
        public string UniqueKey
        {
            get { return this.UniqueKeyField; }
            set
            {
                if ((object.ReferenceEquals(this.UniqueKeyField, value) != true))
                {
                    this.UniqueKeyField = value;
                    this.RaisePropertyChanged("UniqueKey");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ModuleMBPServiceContractClient : ClientBase<IModuleMBPServiceContract>, IModuleMBPServiceContract
    {
        public ModuleMBPServiceContractClient()
        {
        }

        public ModuleMBPServiceContractClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
        {
        }

        public ModuleMBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ModuleMBPServiceContractClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public ModuleMBPServiceContractClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
        {
        }

        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
    }
}

namespace NORSAVAN.ModuleMViewModel.ServiceProxy
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="AB_MessageType", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public enum AB_MessageType
    {
        [EnumMember()]
        Validation,
        [EnumMember()]
        Informational,
        [EnumMember()]
        Error,
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName="ServiceProxy.IModuleMBPServiceContract")]
    public interface IModuleMBPServiceContract
    {
        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/InsertR" +
            "esponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/BatchInsertRe" +
            "sponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/FetchRes" +
            "ponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/DeleteRe" +
            "sponse")]
        [ServiceKnownType(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/BatchDelete" +
            "Response")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/SoftDele" +
            "teResponse")]
        [ServiceKnownType(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Batc" +
            "hSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_Modul" +
            "eEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Rest" +
            "oreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_Modul" +
            "eEntity/RestoreSoftDeleteResponse")]
        [ServiceKnownType(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Batc" +
            "hRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_Modul" +
            "eEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Sele" +
            "ct", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity" +
            "/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Upda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity" +
            "/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Batc" +
            "hUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/" +
            "BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/Proc" +
            "essRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_Modu" +
            "leEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity> InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/am_Get" +
            "TitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_Modu" +
            "leEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_ModuleEntity/am_Get" +
            "MessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_Modu" +
            "leEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
