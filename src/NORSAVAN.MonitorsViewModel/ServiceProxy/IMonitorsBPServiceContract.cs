namespace NORSAVAN.MonitorsViewModel.ServiceProxy {
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.MonitorsDataEntity;
    

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IMonitorsBPServiceContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMonitorsBPServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/InsertResp" +
            "onse")]
        AB_InsertReturnArgs<MonitorsEntity> Insert(AB_InsertInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Insert" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/InsertResp" +
            "onse")]
        System.Threading.Tasks.Task<AB_InsertReturnArgs<MonitorsEntity>> InsertAsync(AB_InsertInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchIn" +
            "sert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchIn" +
            "sertResponse")]
        AB_BatchInsertReturnArgs<MonitorsEntity> BatchInsert(AB_BatchInsertInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchIn" +
            "sert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchIn" +
            "sertResponse")]
        System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<MonitorsEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/FetchRespo" +
            "nse")]
        AB_FetchReturnArgs<MonitorsEntity> Fetch(AB_FetchInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/FetchRespo" +
            "nse")]
        System.Threading.Tasks.Task<AB_FetchReturnArgs<MonitorsEntity>> FetchAsync(AB_FetchInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/DeleteRespon" +
            "se")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/DeleteRespon" +
            "se")]
        System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchDele" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchDele" +
            "teResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchDele" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchDele" +
            "teResponse")]
        System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/SoftDelet" +
            "e", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/SoftDelet" +
            "eResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/SoftDelet" +
            "e", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/SoftDelet" +
            "eResponse")]
        System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchSoft" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchSoft" +
            "DeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchSoft" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchSoft" +
            "DeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/RestoreSo" +
            "ftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/RestoreSo" +
            "ftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/RestoreSo" +
            "ftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/RestoreSo" +
            "ftDeleteResponse")]
        System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchResto" +
            "reSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchResto" +
            "reSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchResto" +
            "reSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchResto" +
            "reSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/SelectRespons" +
            "e")]
        AB_SelectReturnArgs<MonitorsEntity> Select(AB_SelectInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/SelectRespons" +
            "e")]
        System.Threading.Tasks.Task<AB_SelectReturnArgs<MonitorsEntity>> SelectAsync(AB_SelectInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/UpdateRespo" +
            "nse")]
        AB_UpdateReturnArgs<MonitorsEntity> Update(AB_UpdateInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/UpdateRespo" +
            "nse")]
        System.Threading.Tasks.Task<AB_UpdateReturnArgs<MonitorsEntity>> UpdateAsync(AB_UpdateInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchUpda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchUpda" +
            "teResponse")]
        AB_BatchUpdateReturnArgs<MonitorsEntity> BatchUpdate(AB_BatchUpdateInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchUpda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/BatchUpda" +
            "teResponse")]
        System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<MonitorsEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/ProcessReq" +
            "uest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/ProcessReq" +
            "uestResponse")]
        AB_ProcessRequestReturnArgs<MonitorsEntity> ProcessRequest(AB_ProcessRequestInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/ProcessReq" +
            "uest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/ProcessReq" +
            "uestResponse")]
        System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<MonitorsEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<MonitorsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetTitl" +
            "eService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetTitl" +
            "eServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetTitl" +
            "eService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetTitl" +
            "eServiceResponse")]
        System.Threading.Tasks.Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetMess" +
            "ageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetMess" +
            "ageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetMess" +
            "ageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_MonitorsEntity/am_GetMess" +
            "ageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
