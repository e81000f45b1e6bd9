namespace OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel.ServiceProxy
{
    using System;
    using System.Threading.Tasks;
    using System.ServiceModel;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IJA_JobCategoryBPServiceContract")]
    public interface IJA_JobCategoryBPServiceContract
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/InsertResp" +
            "onse")]
        AB_InsertReturnArgs<JA_JobCategoryEntity> Insert(AB_InsertInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/InsertResp" +
            "onse")]
        System.Threading.Tasks.Task<AB_InsertReturnArgs<JA_JobCategoryEntity>> InsertAsync(AB_InsertInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/BatchI" +
            "nsertResponse")]
        AB_BatchInsertReturnArgs<JA_JobCategoryEntity> BatchInsert(AB_BatchInsertInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/BatchI" +
            "nsertResponse")]
        System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<JA_JobCategoryEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/FetchRespo" +
            "nse")]
        AB_FetchReturnArgs<JA_JobCategoryEntity> Fetch(AB_FetchInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/FetchRespo" +
            "nse")]
        System.Threading.Tasks.Task<AB_FetchReturnArgs<JA_JobCategoryEntity>> FetchAsync(AB_FetchInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/DeleteRes" +
            "ponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/DeleteRes" +
            "ponse")]
        System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/Batc" +
            "hDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/Batc" +
            "hDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/SoftD" +
            "eleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/SoftD" +
            "eleteResponse")]
        System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/" +
            "BatchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/" +
            "BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntit" +
            "y/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntit" +
            "y/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/SelectRes" +
            "ponse")]
        AB_SelectReturnArgs<JA_JobCategoryEntity> Select(AB_SelectInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/SelectRes" +
            "ponse")]
        System.Threading.Tasks.Task<AB_SelectReturnArgs<JA_JobCategoryEntity>> SelectAsync(AB_SelectInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/UpdateRes" +
            "ponse")]
        AB_UpdateReturnArgs<JA_JobCategoryEntity> Update(AB_UpdateInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/UpdateRes" +
            "ponse")]
        System.Threading.Tasks.Task<AB_UpdateReturnArgs<JA_JobCategoryEntity>> UpdateAsync(AB_UpdateInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/Batc" +
            "hUpdateResponse")]
        AB_BatchUpdateReturnArgs<JA_JobCategoryEntity> BatchUpdate(AB_BatchUpdateInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/Batc" +
            "hUpdateResponse")]
        System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<JA_JobCategoryEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/" +
            "ProcessRequestResponse")]
        AB_ProcessRequestReturnArgs<JA_JobCategoryEntity> ProcessRequest(AB_ProcessRequestInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity/" +
            "ProcessRequestResponse")]
        System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<JA_JobCategoryEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<JA_JobCategoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity" +
            "/am_GetTitleServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategoryEntity" +
            "/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_J" +
            "obCategoryEntity/am_GetMessageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_JobCategory" +
            "Entity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_J" +
            "obCategoryEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
