using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;

using System;
using System.Threading.Tasks;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel.ServiceProxy
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ServiceProxy.IJA_ApplicantExperienceBPServiceContract")]
    public interface IJA_ApplicantExperienceBPServiceContract
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "InsertResponse")]
        AB_InsertReturnArgs<JA_ApplicantExperienceEntity> Insert(AB_InsertInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "InsertResponse")]
        Task<AB_InsertReturnArgs<JA_ApplicantExperienceEntity>> InsertAsync(AB_InsertInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchInsertResponse")]
        AB_BatchInsertReturnArgs<JA_ApplicantExperienceEntity> BatchInsert(AB_BatchInsertInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchInsertResponse")]
        Task<AB_BatchInsertReturnArgs<JA_ApplicantExperienceEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "FetchResponse")]
        AB_FetchReturnArgs<JA_ApplicantExperienceEntity> Fetch(AB_FetchInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "FetchResponse")]
        Task<AB_FetchReturnArgs<JA_ApplicantExperienceEntity>> FetchAsync(AB_FetchInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "DeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "DeleteResponse")]
        Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchDeleteResponse")]
        Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "SoftDeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "SoftDeleteResponse")]
        Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchSoftDeleteResponse")]
        Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "RestoreSoftDeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "RestoreSoftDeleteResponse")]
        Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchRestoreSoftDeleteResponse")]
        Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "SelectResponse")]
        AB_SelectReturnArgs<JA_ApplicantExperienceEntity> Select(AB_SelectInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "SelectResponse")]
        Task<AB_SelectReturnArgs<JA_ApplicantExperienceEntity>> SelectAsync(AB_SelectInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "UpdateResponse")]
        AB_UpdateReturnArgs<JA_ApplicantExperienceEntity> Update(AB_UpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "UpdateResponse")]
        Task<AB_UpdateReturnArgs<JA_ApplicantExperienceEntity>> UpdateAsync(AB_UpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchUpdateResponse")]
        AB_BatchUpdateReturnArgs<JA_ApplicantExperienceEntity> BatchUpdate(AB_BatchUpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "BatchUpdateResponse")]
        Task<AB_BatchUpdateReturnArgs<JA_ApplicantExperienceEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "ProcessRequestResponse")]
        AB_ProcessRequestReturnArgs<JA_ApplicantExperienceEntity> ProcessRequest(AB_ProcessRequestInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "ProcessRequestResponse")]
        Task<AB_ProcessRequestReturnArgs<JA_ApplicantExperienceEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<JA_ApplicantExperienceEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_JA_ApplicantExperienceEntity/" +
            "am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
