namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel.ServiceProxy {
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceProxy.IJA_ApplicantReferenceBPServiceContract")]
    public interface IJA_ApplicantReferenceBPServiceContract {
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/InsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/FetchResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/DeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/SoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/RestoreSoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/SelectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnti" +
            "ty/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantReferenceEnt" +
            "ity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
