namespace NORSAVAN.AssemblyExtensionViewModel.ServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IAssemblyExtensionBPServiceContract")]
    public interface IAssemblyExtensionBPServiceContract {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/InsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/FetchResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/SelectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_AssemblyExtens" +
            "ionEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
