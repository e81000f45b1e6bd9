namespace NORSAVAN.QueryResultsViewModel.ServiceProxy
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using FrameworkEntity = OBMERA.Core.NORSAVAN.FrameworkEntity;
    using Base = OBMERA.Core.NORSAVAN.Base;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "ServiceProxy.IQueryResultsBPServiceContract")]
    public interface IQueryResultsBPServiceContract
    {
        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/InsertResponse")]
        Base.AB_InsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Insert(Base.AB_InsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/InsertResponse")]
        System.Threading.Tasks.Task<Base.AB_InsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> InsertAsync(Base.AB_InsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchInsertResponse")]
        Base.AB_BatchInsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity> BatchInsert(Base.AB_BatchInsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchInsertResponse")]
        System.Threading.Tasks.Task<Base.AB_BatchInsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> BatchInsertAsync(Base.AB_BatchInsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/FetchResponse")]
        Base.AB_FetchReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Fetch(Base.AB_FetchInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/FetchResponse")]
        System.Threading.Tasks.Task<Base.AB_FetchReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> FetchAsync(Base.AB_FetchInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/DeleteResponse")]
        [ServiceKnownType(typeof(Base.AB_BatchPermDeleteReturnArgs))]
        Base.AB_PermDeleteReturnArgs Delete(Base.AB_PermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/DeleteResponse")]
        System.Threading.Tasks.Task<Base.AB_PermDeleteReturnArgs> DeleteAsync(Base.AB_PermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchDeleteResponse")]
        Base.AB_BatchPermDeleteReturnArgs BatchDelete(Base.AB_BatchPermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchDeleteResponse")]
        System.Threading.Tasks.Task<Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(Base.AB_BatchPermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/SoftDeleteResponse")]
        [ServiceKnownType(typeof(Base.AB_BatchSoftDeleteReturnArgs))]
        Base.AB_SoftDeleteReturnArgs SoftDelete(Base.AB_SoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/SoftDeleteResponse")]
        System.Threading.Tasks.Task<Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(Base.AB_SoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchSoftDeleteResponse")]
        Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(Base.AB_BatchSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(Base.AB_BatchSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/RestoreSoftDeleteResponse")]
        [ServiceKnownType(typeof(Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(Base.AB_RestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(Base.AB_RestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchRestoreSoftDeleteResponse")]
        Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(Base.AB_BatchRestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(Base.AB_BatchRestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/SelectResponse")]
        Base.AB_SelectReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Select(Base.AB_SelectInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/SelectResponse")]
        System.Threading.Tasks.Task<Base.AB_SelectReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> SelectAsync(Base.AB_SelectInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/UpdateResponse")]
        Base.AB_UpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Update(Base.AB_UpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/UpdateResponse")]
        System.Threading.Tasks.Task<Base.AB_UpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> UpdateAsync(Base.AB_UpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchUpdateResponse")]
        Base.AB_BatchUpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity> BatchUpdate(Base.AB_BatchUpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/BatchUpdateResponse")]
        System.Threading.Tasks.Task<Base.AB_BatchUpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> BatchUpdateAsync(Base.AB_BatchUpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/ProcessRequestResponse")]
        Base.AB_ProcessRequestReturnArgs<FrameworkEntity.AB_QueryResultsEntity> ProcessRequest(Base.AB_ProcessRequestInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/ProcessRequestResponse")]
        System.Threading.Tasks.Task<Base.AB_ProcessRequestReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> ProcessRequestAsync(Base.AB_ProcessRequestInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetTitleServiceResponse")]
        Base.AB_GetTitleReturnArgs am_GetTitleService(Base.AB_GetTitleInputArgs InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(Base.AB_GetTitleInputArgs InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetMessageTextForRecordServiceResponse")]
        Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(Base.AB_GetMessageTextForRecordInputArgs InputArgs);

        [OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_QueryResultsEntity/am_GetMessageTextForRecordServiceResponse")]
        System.Threading.Tasks.Task<Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
