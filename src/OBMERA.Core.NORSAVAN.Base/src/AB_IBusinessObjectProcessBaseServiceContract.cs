/*
 * Declares a WCF service contract for business process operations, generic over a business object
 * entity type. Each operation takes one input-args object and returns a result type. Most
 * operations set an explicit wire name such as Insert or Select, while the title and message
 * lookups keep their method names.
 */
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// No Namespace is set here, so WCF uses its default contract namespace; the DAL contract sets
    /// one explicitly.
    /// </summary>
    [ServiceContract]
    public interface AB_IBusinessObjectProcessBaseServiceContract<T> where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// The Name set here is the operation name clients see: renaming the C# method leaves the
        /// wire contract unchanged, but changing Name breaks existing clients.
        /// </summary>
        [OperationContract(Name = "Insert")]
        AB_InsertReturnArgs<T> am_InsertService(AB_InsertInputArgs<T> InputArgs);

        [OperationContract(Name = "BatchInsert")]
        AB_BatchInsertReturnArgs<T> am_BatchInsertService(AB_BatchInsertInputArgs<T> InputArgs);

        [OperationContract(Name = "Fetch")]
        AB_FetchReturnArgs<T> am_FetchService(AB_FetchInputArgs<T> InputArgs);

        /// <summary>
        /// Delete takes the same permanent delete input type as the DAL contract's
        /// am_PermDeleteEntityService.
        /// </summary>
        [OperationContract(Name = "Delete")]
        AB_PermDeleteReturnArgs am_DeleteService(AB_PermDeleteInputArgs<T> InputArgs);

        /// <summary>
        /// The batch delete has its own AB_BatchPermDeleteReturnArgs result type, whereas the DAL
        /// contract returns the single-delete type.
        /// </summary>
        [OperationContract(Name = "BatchDelete")]
        AB_BatchPermDeleteReturnArgs am_BatchDeleteService(AB_BatchPermDeleteInputArgs<T> InputArgs);

        [OperationContract(Name = "SoftDelete")]
        AB_SoftDeleteReturnArgs am_SoftDeleteService(AB_SoftDeleteInputArgs<T> InputArgs);

        [OperationContract(Name = "BatchSoftDelete")]
        AB_BatchSoftDeleteReturnArgs am_BatchSoftDeleteService(AB_BatchSoftDeleteInputArgs<T> InputArgs);

        /// <summary>
        /// The restore operations, single and batch, are declared in this contract but not in the
        /// DAL contract.
        /// </summary>
        [OperationContract(Name = "RestoreSoftDelete")]
        AB_RestoreSoftDeleteReturnArgs am_RestoreSoftDeleteService(AB_RestoreSoftDeleteInputArgs<T> InputArgs);

        [OperationContract(Name = "BatchRestoreSoftDelete")]
        AB_BatchRestoreSoftDeleteReturnArgs am_BatchRestoreSoftDeleteService(AB_BatchRestoreSoftDeleteInputArgs<T> InputArgs);

        [OperationContract(Name = "Select")]
        AB_SelectReturnArgs<T> am_SelectService(AB_SelectInputArgs<T> InputArgs);

        [OperationContract(Name = "Update")]
        AB_UpdateReturnArgs<T> am_UpdateService(AB_UpdateInputArgs<T> InputArgs);

        [OperationContract(Name = "BatchUpdate")]
        AB_BatchUpdateReturnArgs<T> am_BatchUpdateService(AB_BatchUpdateInputArgs<T> InputArgs);

        [OperationContract(Name = "ProcessRequest")]
        AB_ProcessRequestReturnArgs<T> am_ProcessRequestService(AB_ProcessRequestInputArgs<T> InputArgs);

        /// <summary>
        /// With no Name set, this operation and the next are exposed as am_GetTitleService and
        /// am_GetMessageTextForRecordService.
        /// </summary>
        [OperationContract]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);

        [OperationContract]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
    }
}
