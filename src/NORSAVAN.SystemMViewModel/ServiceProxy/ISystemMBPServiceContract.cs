using System;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.SystemMViewModel.ServiceProxy
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "ServiceProxy.ISystemMBPServiceContract")]
    public interface ISystemMBPServiceContract
    {

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/InsertResponse")]
        AB_InsertReturnArgs<AB_SystemEntity> Insert(
              AB_InsertInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchInsertResponse")]
        AB_BatchInsertReturnArgs<AB_SystemEntity> BatchInsert(
            AB_BatchInsertInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/FetchResponse")]
        AB_FetchReturnArgs<AB_SystemEntity> Fetch(
              AB_FetchInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/DeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchPermDeleteReturnArgs))]
        AB_PermDeleteReturnArgs Delete(
             AB_PermDeleteInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(
               AB_BatchPermDeleteInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/SoftDeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchSoftDeleteReturnArgs))]
        AB_SoftDeleteReturnArgs SoftDelete(
                AB_SoftDeleteInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(
              AB_BatchSoftDeleteInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/RestoreSoftDeleteResponse")]
        [ServiceKnownType(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(
                AB_RestoreSoftDeleteInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(
               AB_BatchRestoreSoftDeleteInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/SelectResponse")]
        AB_SelectReturnArgs<AB_SystemEntity> Select(
               AB_SelectInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/UpdateResponse")]
        AB_UpdateReturnArgs<AB_SystemEntity> Update(
               AB_UpdateInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/BatchUpdateResponse")]
        AB_BatchUpdateReturnArgs<AB_SystemEntity> BatchUpdate(
               AB_BatchUpdateInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/ProcessRequestResponse")]
        AB_ProcessRequestReturnArgs<AB_SystemEntity> ProcessRequest(
               AB_ProcessRequestInputArgs<AB_SystemEntity> InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/am_GetTitleServiceResponse")]
        AB_GetTitleReturnArgs am_GetTitleService(
                AB_GetTitleInputArgs InputArgs);

        [OperationContract(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SystemEntity/am_GetMessageTextForRecordServiceResponse")]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
