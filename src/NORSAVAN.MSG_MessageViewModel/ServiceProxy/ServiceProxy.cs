namespace NORSAVAN.MSG_MessageViewModel.ServiceProxy {
    using System;
    using System.ServiceModel;
    using OBMERA.Core.NORSAVAN.Base;

    using NORSAVAN.MSG_MessageDataEntity;
    using NORSAVAN.MSG_MessageRecipientDataEntity;
    using NORSAVAN.MSG_AcceleratorMessagesShared;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IMessageBPServiceContract")]
    public interface IMessageBPServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/InsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/FetchResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/SelectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs);
		
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MSG_MessageEn" +
            "tity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);        
    }        
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MessageBPServiceContractClient : System.ServiceModel.ClientBase<IMessageBPServiceContract>, IMessageBPServiceContract
    {       
        public MessageBPServiceContractClient()
        {
        }
        
        public MessageBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public MessageBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MessageBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MessageBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
}
