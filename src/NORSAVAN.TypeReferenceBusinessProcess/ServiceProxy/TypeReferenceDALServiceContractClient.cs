using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceDataAccessLayer;

namespace NORSAVAN.TypeReferenceBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of TypeReferenceDAL.svc; TypeReferenceBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class TypeReferenceDALServiceContractClient : ClientBase<ITypeReferenceDALServiceContract>, ITypeReferenceDALServiceContract
    {
        public TypeReferenceDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<TypeReferenceEntity> am_FetchService(AB_FetchInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<TypeReferenceEntity> am_InsertService(AB_InsertInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<TypeReferenceEntity> am_BatchInsertService(AB_BatchInsertInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<TypeReferenceEntity> am_SelectService(AB_SelectInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<TypeReferenceEntity> am_UpdateService(AB_UpdateInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<TypeReferenceEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<TypeReferenceEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<TypeReferenceEntity> InputArgs)
        {
            return Channel.am_ProcessRequestService(InputArgs);
        }

        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            return Channel.am_GetTitleService(InputArgs);
        }

        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return Channel.am_GetMessageTextForRecordService(InputArgs);
        }

        public ObservableCollection<TypeReferenceEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
