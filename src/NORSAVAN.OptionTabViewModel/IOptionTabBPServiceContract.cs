namespace NORSAVAN.OptionTabViewModel.ServiceProxy {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceProxy.IOptionTabBPServiceContract")]
    public interface IOptionTabBPServiceContract {
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "Fetch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "DeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "SoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "RestoreSoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "Select", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "ProcessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "am_GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "am_GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionTabEntity/" +
            "am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
