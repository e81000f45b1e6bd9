#pragma warning disable 1591

namespace NORSAVAN.MExtViewModel.ServiceProxy {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IMExtBPServiceContract")]
    public interface IMExtBPServiceContract {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Insert" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Insert" +
            "Response")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Insert" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Insert" +
            "Response")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "InsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Fetch" +
            "Response")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Fetch" +
            "Response")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Delete" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Delete" +
            "Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Delete" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Delete" +
            "Response")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "DeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/SoftD" +
            "elete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/SoftD" +
            "eleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/SoftD" +
            "elete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/SoftD" +
            "eleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/BatchS" +
            "oftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/BatchS" +
            "oftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/BatchS" +
            "oftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/BatchS" +
            "oftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Restor" +
            "eSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Restor" +
            "eSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Restor" +
            "eSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Restor" +
            "eSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "RestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Select" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Select" +
            "Response")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Select" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Select" +
            "Response")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Update" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Update" +
            "Response")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Update" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Update" +
            "Response")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Batch" +
            "UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Proces" +
            "sRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Proces" +
            "sRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Proces" +
            "sRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/Proces" +
            "sRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "TitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "TitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "TitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "TitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "MessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "MessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "MessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MExtEntity/am_Get" +
            "MessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}

#pragma warning restore 1591
