/*
 * Declares a WCF service contract for data access operations, generic over a business object
 * entity type. Each operation takes one input-args object and answers with a return-args object,
 * which is typed to the entity where the result carries entities. A single operation builds
 * entities straight from XML.
 */
using System.Collections.ObjectModel;

using System.ServiceModel;
using System.Xml.Linq;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// The XML namespace set here qualifies the contract's operation and message names on the wire,
    /// so changing it changes the contract that clients see.
    /// </summary>
    [ServiceContract(Namespace = "http://www.PelriTro.com/WebServices")]
    public interface AB_IBusinessObjectDALBaseServiceContract<T> where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// OperationContract sets no Name, so each operation is exposed under its C# method name.
        /// </summary>
        [OperationContract]
        AB_FetchReturnArgs<T> am_FetchService(AB_FetchInputArgs<T> InputArgs);

        [OperationContract]
        AB_InsertReturnArgs<T> am_InsertService(AB_InsertInputArgs<T> InputArgs);

        [OperationContract]
        AB_BatchInsertReturnArgs<T> am_BatchInsertService(AB_BatchInsertInputArgs<T> InputArgs);

        /// <summary>
        /// The permanent and soft delete operations return non-generic result types, unlike insert,
        /// update and select.
        /// </summary>
        [OperationContract]
        AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<T> InputArgs);

        /// <summary>
        /// The batch permanent delete reuses AB_PermDeleteReturnArgs, the same result type as the
        /// single delete.
        /// </summary>
        [OperationContract]
        AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<T> InputArgs);

        [OperationContract]
        AB_SelectReturnArgs<T> am_SelectService(AB_SelectInputArgs<T> InputArgs);

        [OperationContract]
        AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<T> InputArgs);

        /// <summary>
        /// The batch soft delete likewise reuses the single soft delete's result type.
        /// </summary>
        [OperationContract]
        AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<T> InputArgs);

        [OperationContract]
        AB_UpdateReturnArgs<T> am_UpdateService(AB_UpdateInputArgs<T> InputArgs);

        [OperationContract]
        AB_BatchUpdateReturnArgs<T> am_BatchUpdateService(AB_BatchUpdateInputArgs<T> InputArgs);

        [OperationContract]
        AB_ProcessRequestReturnArgs<T> am_ProcessRequestService(AB_ProcessRequestInputArgs<T> InputArgs);

        [OperationContract]
        AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);

        [OperationContract]
        AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);

        /// <summary>
        /// This operation takes raw XML and returns entities directly in an ObservableCollection
        /// instead of a return-args wrapper.
        /// </summary>
        [OperationContract]
        ObservableCollection<T> am_PopulateEntityFromXMLService(XElement XML);
    }
}
