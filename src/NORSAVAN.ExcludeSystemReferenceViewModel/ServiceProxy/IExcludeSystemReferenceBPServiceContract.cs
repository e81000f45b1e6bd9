namespace NORSAVAN.ExcludeSystemReferenceViewModel.ServiceProxy {
    using System.ServiceModel;
    using System.Threading.Tasks;
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.ExcludeSystemReferenceDataEntity;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceProxy.IExcludeSystemReferenceBPServiceContract")]
    public interface IExcludeSystemReferenceBPServiceContract {
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/InsertResponse")]
        AB_InsertReturnArgs<ExcludeSystemReferenceEntity> Insert(AB_InsertInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/InsertResponse")]
        Task<AB_InsertReturnArgs<ExcludeSystemReferenceEntity>> InsertAsync(AB_InsertInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchInsertResponse")]
        AB_BatchInsertReturnArgs<ExcludeSystemReferenceEntity> BatchInsert(AB_BatchInsertInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchInsertResponse")]
        Task<AB_BatchInsertReturnArgs<ExcludeSystemReferenceEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/FetchResponse")]
        AB_FetchReturnArgs<ExcludeSystemReferenceEntity> Fetch(AB_FetchInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/FetchResponse")]
        Task<AB_FetchReturnArgs<ExcludeSystemReferenceEntity>> FetchAsync(AB_FetchInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/DeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/DeleteResponse")]
        Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchDeleteResponse")]
        Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/SoftDeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/SoftDeleteResponse")]
        Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);

        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchSoftDeleteResponse")]
        Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/RestoreSoftDeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/RestoreSoftDeleteResponse")]
        Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchRestoreSoftDeleteResponse")]
        Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/SelectResponse")]
        AB_SelectReturnArgs<ExcludeSystemReferenceEntity> Select(AB_SelectInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/SelectResponse")]
        Task<AB_SelectReturnArgs<ExcludeSystemReferenceEntity>> SelectAsync(AB_SelectInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/UpdateResponse")]
        AB_UpdateReturnArgs<ExcludeSystemReferenceEntity> Update(AB_UpdateInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/UpdateResponse")]
        Task<AB_UpdateReturnArgs<ExcludeSystemReferenceEntity>> UpdateAsync(AB_UpdateInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchUpdateResponse")]
        AB_BatchUpdateReturnArgs<ExcludeSystemReferenceEntity> BatchUpdate(AB_BatchUpdateInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/BatchUpdateResponse")]
        Task<AB_BatchUpdateReturnArgs<ExcludeSystemReferenceEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/ProcessRequestResponse")]
        AB_ProcessRequestReturnArgs<ExcludeSystemReferenceEntity> ProcessRequest(AB_ProcessRequestInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/ProcessRequestResponse")]
        Task<AB_ProcessRequestReturnArgs<ExcludeSystemReferenceEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<ExcludeSystemReferenceEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetTitleServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetTitleServiceResponse")]
        Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetMessageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ExcludeSyste" +
            "mReferenceEntity/am_GetMessageTextForRecordServiceResponse")]
        Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
