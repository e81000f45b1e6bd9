using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.NextIDNumberDataEntity;
using NORSAVAN.NextIDNumberDataAccessLayer;

namespace NORSAVAN.NextIDNumberBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of NextIDNumberDAL.svc; NextIDNumberBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class NextIDNumberDALServiceContractClient : ClientBase<INextIDNumberDALServiceContract>, INextIDNumberDALServiceContract
    {
        public NextIDNumberDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<NextIDNumberEntity> am_FetchService(AB_FetchInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<NextIDNumberEntity> am_InsertService(AB_InsertInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<NextIDNumberEntity> am_BatchInsertService(AB_BatchInsertInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<NextIDNumberEntity> am_SelectService(AB_SelectInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<NextIDNumberEntity> am_UpdateService(AB_UpdateInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<NextIDNumberEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<NextIDNumberEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<NextIDNumberEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<NextIDNumberEntity> InputArgs)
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

        public ObservableCollection<NextIDNumberEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
