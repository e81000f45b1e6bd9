namespace NORSAVAN.QueryViewModel.ServiceProxy
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System.ServiceModel;
    using System.Threading.Tasks;
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IQueryBPServiceContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IQueryBPServiceContract
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ins" +
            "ert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/In" +
            "sertResponse")]
        AB_InsertReturnArgs<AB_QueryEntity> Insert(AB_InsertInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ins" +
            "ert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/In" +
            "sertResponse")]
        System.Threading.Tasks.Task<AB_InsertReturnArgs<AB_QueryEntity>> InsertAsync(AB_InsertInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchInsertResponse")]
        AB_BatchInsertReturnArgs<AB_QueryEntity> BatchInsert(AB_BatchInsertInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chInsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchInsertResponse")]
        System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<AB_QueryEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Fet" +
            "ch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Fe" +
            "tchResponse")]
        AB_FetchReturnArgs<AB_QueryEntity> Fetch(AB_FetchInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Fet" +
            "ch", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Fe" +
            "tchResponse")]
        System.Threading.Tasks.Task<AB_FetchReturnArgs<AB_QueryEntity>> FetchAsync(AB_FetchInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Del" +
            "ete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/De" +
            "leteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Del" +
            "ete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/De" +
            "leteResponse")]
        System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Sof" +
            "tDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/So" +
            "ftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Sof" +
            "tDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/So" +
            "ftDeleteResponse")]
        System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Res" +
            "toreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Re" +
            "storeSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Res" +
            "toreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Re" +
            "storeSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Sel" +
            "ect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Se" +
            "lectResponse")]
        AB_SelectReturnArgs<AB_QueryEntity> Select(AB_SelectInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Sel" +
            "ect", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Se" +
            "lectResponse")]
        System.Threading.Tasks.Task<AB_SelectReturnArgs<AB_QueryEntity>> SelectAsync(AB_SelectInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Upd" +
            "ate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Up" +
            "dateResponse")]
        AB_UpdateReturnArgs<AB_QueryEntity> Update(AB_UpdateInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Upd" +
            "ate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Up" +
            "dateResponse")]
        System.Threading.Tasks.Task<AB_UpdateReturnArgs<AB_QueryEntity>> UpdateAsync(AB_UpdateInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchUpdateResponse")]
        AB_BatchUpdateReturnArgs<AB_QueryEntity> BatchUpdate(AB_BatchUpdateInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Bat" +
            "chUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Ba" +
            "tchUpdateResponse")]
        System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<AB_QueryEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Pro" +
            "cessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Pr" +
            "ocessRequestResponse")]
        AB_ProcessRequestReturnArgs<AB_QueryEntity> ProcessRequest(AB_ProcessRequestInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Pro" +
            "cessRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/Pr" +
            "ocessRequestResponse")]
        System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<AB_QueryEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<AB_QueryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetTitleServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetTitleServiceResponse")]
        System.Threading.Tasks.Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetMessageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryEntity/am_" +
            "GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
