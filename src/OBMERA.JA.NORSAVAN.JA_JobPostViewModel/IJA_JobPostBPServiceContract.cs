namespace OBMERA.JA.NORSAVAN.JA_JobPostViewModel.ServiceProxy
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IJA_JobPostBPServiceContract")]
    public interface IJA_JobPostBPServiceContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Ins" +
            "ert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Ins" +
            "ertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Ins" +
            "ert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Ins" +
            "ertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Fet" +
            "ch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Fet" +
            "chResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Fet" +
            "ch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Fet" +
            "chResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Del" +
            "ete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Del" +
            "eteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Del" +
            "ete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Del" +
            "eteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sof" +
            "tDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sof" +
            "tDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sof" +
            "tDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sof" +
            "tDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Res" +
            "toreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Res" +
            "toreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Res" +
            "toreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Res" +
            "toreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sel" +
            "ect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sel" +
            "ectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sel" +
            "ect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Sel" +
            "ectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Upd" +
            "ate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Upd" +
            "ateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Upd" +
            "ate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Upd" +
            "ateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Bat" +
            "chUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Pro" +
            "cessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Pro" +
            "cessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Pro" +
            "cessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/Pro" +
            "cessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_JobPostDataEntity.JA_JobPostEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobPostEntity/am_" +
            "GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
