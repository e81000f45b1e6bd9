namespace NORSAVAN.EnvironmentSettingsViewModel.ServiceProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IEnvironmentSettingsBPServiceContract")]
    public interface IEnvironmentSettingsBPServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/InsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/FetchResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/SelectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environ" +
            "mentSettingsEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Environm" +
            "entSettingsEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
