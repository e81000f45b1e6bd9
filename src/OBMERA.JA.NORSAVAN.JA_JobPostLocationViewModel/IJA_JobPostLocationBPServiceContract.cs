namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationViewModel.ServiceProxy
{
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IJA_JobPostLocationBPServiceContract")]
    public interface IJA_JobPostLocationBPServiceContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/InsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/FetchResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                 "y/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                                               "y/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                 "y/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                                                    "y/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                 "y/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                                                      "y/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                 "y/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
                                                                                                           "y/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/SelectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity.JA_JobPostLocationEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostLocationEntit" +
            "y/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
