using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.RemarkNotesDataEntity;
using NORSAVAN.RemarkNotesDataAccessLayer;

namespace NORSAVAN.RemarkNotesBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of RemarkNotesDAL.svc; RemarkNotesBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class RemarkNotesDALServiceContractClient : ClientBase<IRemarkNotesDALServiceContract>, IRemarkNotesDALServiceContract
    {
        public RemarkNotesDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<RemarkNotesEntity> am_FetchService(AB_FetchInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<RemarkNotesEntity> am_InsertService(AB_InsertInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<RemarkNotesEntity> am_BatchInsertService(AB_BatchInsertInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<RemarkNotesEntity> am_SelectService(AB_SelectInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<RemarkNotesEntity> am_UpdateService(AB_UpdateInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<RemarkNotesEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<RemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<RemarkNotesEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<RemarkNotesEntity> InputArgs)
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

        public ObservableCollection<RemarkNotesEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
