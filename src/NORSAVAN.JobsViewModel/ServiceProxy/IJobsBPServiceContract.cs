using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Threading.Tasks;

namespace NORSAVAN.JobsViewModel.ServiceProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ServiceProxy.IJobsBPServiceContract")]
    public interface IJobsBPServiceContract
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/InsertResponse")]
        AB_InsertReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> Insert(AB_InsertInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/InsertResponse")]
        System.Threading.Tasks.Task<AB_InsertReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> InsertAsync(AB_InsertInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchInsertResponse")]
        AB_BatchInsertReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> BatchInsert(AB_BatchInsertInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchInsertResponse")]
        System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/FetchResponse")]
        AB_FetchReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> Fetch(AB_FetchInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/FetchResponse")]
        System.Threading.Tasks.Task<AB_FetchReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> FetchAsync(AB_FetchInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/DeleteResponse")]
        System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/SelectResponse")]
        AB_SelectReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> Select(AB_SelectInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/SelectResponse")]
        System.Threading.Tasks.Task<AB_SelectReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> SelectAsync(AB_SelectInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/UpdateResponse")]
        AB_UpdateReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> Update(AB_UpdateInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/UpdateResponse")]
        System.Threading.Tasks.Task<AB_UpdateReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> UpdateAsync(AB_UpdateInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchUpdateResponse")]
        AB_BatchUpdateReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> BatchUpdate(AB_BatchUpdateInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/ProcessRequestResponse")]
        AB_ProcessRequestReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity> ProcessRequest(AB_ProcessRequestInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<NORSAVAN.JobsDataEntity.JobsEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<NORSAVAN.JobsDataEntity.JobsEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetTitleServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetMessageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JobsEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
