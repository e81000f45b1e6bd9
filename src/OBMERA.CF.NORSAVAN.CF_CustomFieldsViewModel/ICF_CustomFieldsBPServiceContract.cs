using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel.ServiceProxy
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "ServiceProxy.ICF_CustomFieldsBPServiceContract")]
    public interface ICF_CustomFieldsBPServiceContract
    {

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/InsertResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchInsertResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/FetchResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/DeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/DeleteResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchDeleteResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/SoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/SoftDeleteResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchSoftDeleteResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/RestoreSoftDeleteResponse")]
        [ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/RestoreSoftDeleteResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchRestoreSoftDeleteResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/SelectResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/UpdateResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/BatchUpdateResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/ProcessRequestResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.CF_CustomFieldsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetTitleServiceResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_CF_CustomFieldsEntity/am_GetMessageTextForRecordServiceResponse")]
        Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
