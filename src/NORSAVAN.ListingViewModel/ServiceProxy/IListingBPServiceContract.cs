namespace NORSAVAN.ListingViewModel.ServiceProxy {
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <summary>
    ///  AB_IBusinessObjectProcessBaseServiceContract&lt;NORSAVAN.ListingDataEntity.ListingEntity&gt;
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceProxy.IListingBPServiceContract")]
    public interface IListingBPServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Insert" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Inse" +
            "rtResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Insert" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Inse" +
            "rtResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/BatchIn" +
            "sert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEnti" +
            "ty/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/BatchIn" +
            "sert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEnti" +
            "ty/BatchInsertResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Fetch" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Fetc" +
            "hResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Fetch" +
            "", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Fetc" +
            "hResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Dele" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntit" +
            "y/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Dele" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntit" +
            "y/DeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Listing" +
            "Entity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Listing" +
            "Entity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Soft" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Listing" +
            "Entity/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Soft" +
            "Delete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Listing" +
            "Entity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Li" +
            "stingEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Li" +
            "stingEntity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Rest" +
            "oreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_" +
            "ListingEntity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Rest" +
            "oreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_" +
            "ListingEntity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContract" +
            "Of_ListingEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hRestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContract" +
            "Of_ListingEntity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Sele" +
            "ct", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntit" +
            "y/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Sele" +
            "ct", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntit" +
            "y/SelectResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Upda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntit" +
            "y/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Upda" +
            "te", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntit" +
            "y/UpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Listing" +
            "Entity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Batc" +
            "hUpdate", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Listing" +
            "Entity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Proc" +
            "essRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Lis" +
            "tingEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/Proc" +
            "essRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_Lis" +
            "tingEntity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.ListingDataEntity.ListingEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/am_G" +
            "etTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_" +
            "ListingEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/am_G" +
            "etTitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_" +
            "ListingEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/am_G" +
            "etMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServ" +
            "iceContractOf_ListingEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ListingEntity/am_G" +
            "etMessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServ" +
            "iceContractOf_ListingEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
