using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ClassDataEntity;
using System;
using System.ServiceModel;

namespace NORSAVAN.ClassViewModel.ServiceProxy
{
    #region service contract
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ServiceProxy.IClassBPServiceContract")]
    public interface IClassBPServiceContract
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/Insert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/InsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<ClassEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchInsert", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchInsertResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<ClassEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/Fetch", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/FetchResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<ClassEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/Delete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/DeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/SoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/SoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/RestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/RestoreSoftDeleteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs))]
        OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchRestoreSoftDelete", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchRestoreSoftDeleteResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/Select", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/SelectResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<ClassEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/Update", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/UpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<ClassEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchUpdate", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/BatchUpdateResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<ClassEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/ProcessRequest", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/ProcessRequestResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<ClassEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<ClassEntity> InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/am_GetTitleService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/am_GetMessageTextForRecordService", ReplyAction = "http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_ClassEntity/am_GetMessageTextForRecordServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
    #endregion
}
