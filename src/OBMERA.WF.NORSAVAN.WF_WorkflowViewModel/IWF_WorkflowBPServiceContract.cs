namespace OBMERA.WF.NORSAVAN.WF_WorkflowViewModel.ServiceProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ServiceProxy.IWF_WorkflowBPServiceContract")]
    public interface IWF_WorkflowBPServiceContract
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/InsertRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/InsertRespo" +
            "nse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchInse" +
            "rt", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchInse" +
            "rtResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchInse" +
            "rt", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchInse" +
            "rtResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/FetchRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/FetchRespo" +
            "nse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/DeleteRespo" +
            "nse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/DeleteRespo" +
            "nse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchDele" +
            "te", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchDele" +
            "teResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchDele" +
            "te", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchDele" +
            "teResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/SoftDele" +
            "te", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/SoftDele" +
            "teResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/SoftDele" +
            "te", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/SoftDele" +
            "teResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchSoft" +
            "Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchSoft" +
            "DeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchSoft" +
            "Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchSoft" +
            "DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Restore" +
            "SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Restore" +
            "SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Restore" +
            "SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Restore" +
            "SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchResto" +
            "reSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchResto" +
            "reSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchResto" +
            "reSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchResto" +
            "reSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/SelectRes" +
            "ponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/SelectRes" +
            "ponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/UpdateRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/UpdateRespo" +
            "nse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchUpda" +
            "te", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchUpda" +
            "teResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchUpda" +
            "te", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/BatchUpda" +
            "teResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Proces" +
            "sRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Proces" +
            "sRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Proces" +
            "sRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/Proces" +
            "sRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity.WF_WorkflowEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetT" +
            "itleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetT" +
            "itleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetT" +
            "itleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetT" +
            "itleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetM" +
            "essageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetM" +
            "essageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetM" +
            "essageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowEntity/am_GetM" +
            "essageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
