using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ExcludeSystemReferenceDataEntity;
using NORSAVAN.ExcludeSystemReferenceDataAccessLayer;

namespace NORSAVAN.ExcludeSystemReferenceBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of ExcludeSystemReferenceDAL.svc; ExcludeSystemReferenceBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class ExcludeSystemReferenceDALServiceContractClient : ClientBase<IExcludeSystemReferenceDALServiceContract>, IExcludeSystemReferenceDALServiceContract
    {
        public ExcludeSystemReferenceDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<ExcludeSystemReferenceEntity> am_FetchService(AB_FetchInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<ExcludeSystemReferenceEntity> am_InsertService(AB_InsertInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<ExcludeSystemReferenceEntity> am_BatchInsertService(AB_BatchInsertInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<ExcludeSystemReferenceEntity> am_SelectService(AB_SelectInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<ExcludeSystemReferenceEntity> am_UpdateService(AB_UpdateInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<ExcludeSystemReferenceEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<ExcludeSystemReferenceEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<ExcludeSystemReferenceEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<ExcludeSystemReferenceEntity> InputArgs)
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

        public ObservableCollection<ExcludeSystemReferenceEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
