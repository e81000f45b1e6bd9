namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel.ServiceProxy {
    
    
    // NOTE: Generated code may require at least .NET Framework 4.5 or .NET Core/Standard 2.0.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IWF_WorkflowInstanceBPServiceContract")]
    public interface IWF_WorkflowInstanceBPServiceContract {
        
        // CODEGEN: Parameter 'InputArgs' of operation 'Insert' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/Ins" +
            "ertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'Insert' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/Ins" +
            "ertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'BatchInsert' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntit" +
            "y/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'BatchInsert' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntit" +
            "y/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'Fetch' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/Fet" +
            "chResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'Fetch' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/Fet" +
            "chResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'Delete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/Del" +
            "eteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'Delete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/Del" +
            "eteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'BatchDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEnti" +
            "ty/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'BatchDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEnti" +
            "ty/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'SoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntit" +
            "y/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'SoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntit" +
            "y/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'BatchSoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceE" +
            "ntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'BatchSoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceE" +
            "ntity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'RestoreSoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanc" +
            "eEntity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'RestoreSoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanc" +
            "eEntity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'BatchRestoreSoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowIn" +
            "stanceEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'BatchRestoreSoftDelete' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowIn" +
            "stanceEntity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'Select' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/S" +
            "electResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'Select' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/S" +
            "electResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'Update' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/U" +
            "pdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'Update' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEntity/U" +
            "pdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'BatchUpdate' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEnti" +
            "ty/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'BatchUpdate' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstanceEnti" +
            "ty/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'ProcessRequest' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'ProcessRequest' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'am_GetTitleService' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInsta" +
            "nceEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'am_GetTitleService' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInsta" +
            "nceEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        // CODEGEN: Parameter 'InputArgs' of operation 'am_GetMessageTextForRecordService' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF" +
            "_WorkflowInstanceEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);

        // CODEGEN: Parameter 'InputArgs' of operation 'am_GetMessageTextForRecordService' is unwrapped, but is not a message contract type.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF_WorkflowInstance" +
            "Entity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_WF" +
            "_WorkflowInstanceEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
