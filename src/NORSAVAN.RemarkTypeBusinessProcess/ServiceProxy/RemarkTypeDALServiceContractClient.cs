using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.RemarkTypeDataAccessLayer;

namespace NORSAVAN.RemarkTypeBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of RemarkTypeDAL.svc; RemarkTypeBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class RemarkTypeDALServiceContractClient : ClientBase<IRemarkTypeDALServiceContract>, IRemarkTypeDALServiceContract
    {
        public RemarkTypeDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<RemarkTypeEntity> am_FetchService(AB_FetchInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<RemarkTypeEntity> am_InsertService(AB_InsertInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<RemarkTypeEntity> am_BatchInsertService(AB_BatchInsertInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<RemarkTypeEntity> am_SelectService(AB_SelectInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<RemarkTypeEntity> am_UpdateService(AB_UpdateInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<RemarkTypeEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<RemarkTypeEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<RemarkTypeEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<RemarkTypeEntity> InputArgs)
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

        public ObservableCollection<RemarkTypeEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
