using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;

namespace NORSAVAN.StandardRemarkNotesBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of StandardRemarkNotesDAL.svc; StandardRemarkNotesBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class StandardRemarkNotesDALServiceContractClient : ClientBase<IStandardRemarkNotesDALServiceContract>, IStandardRemarkNotesDALServiceContract
    {
        public StandardRemarkNotesDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<StandardRemarkNotesEntity> am_FetchService(AB_FetchInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<StandardRemarkNotesEntity> am_InsertService(AB_InsertInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<StandardRemarkNotesEntity> am_BatchInsertService(AB_BatchInsertInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<StandardRemarkNotesEntity> am_SelectService(AB_SelectInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<StandardRemarkNotesEntity> am_UpdateService(AB_UpdateInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<StandardRemarkNotesEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<StandardRemarkNotesEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<StandardRemarkNotesEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<StandardRemarkNotesEntity> InputArgs)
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

        public ObservableCollection<StandardRemarkNotesEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
