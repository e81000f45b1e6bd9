namespace NORSAVAN.OptionViewModel.ServiceProxy {
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="AB_MessageType", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    public enum AB_MessageType : int {
        
        [EnumMemberAttribute()]
        Validation = 0,
        
        [EnumMemberAttribute()]
        Informational = 1,
        
        [EnumMemberAttribute()]
        Error = 2,
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceProxy.IOptionBPServiceContract")]
    public interface IOptionBPServiceContract {
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Ins" +
            "ert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/In" +
            "sertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Bat" +
            "chInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Ba" +
            "tchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Fet" +
            "ch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Fet" +
            "chResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Del" +
            "ete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Del" +
            "eteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Bat" +
            "chDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Ba" +
            "tchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Sof" +
            "tDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Sof" +
            "tDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Bat" +
            "chSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Ba" +
            "tchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Res" +
            "toreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Res" +
            "toreSoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Bat" +
            "chRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Ba" +
            "tchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Sel" +
            "ect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Sel" +
            "ectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Upd" +
            "ate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Upd" +
            "ateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Bat" +
            "chUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Ba" +
            "tchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Pro" +
            "cessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/Pro" +
            "cessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/am_" +
            "GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/am_" +
            "GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/am_" +
            "GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_OptionEntity/am_" +
            "GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
