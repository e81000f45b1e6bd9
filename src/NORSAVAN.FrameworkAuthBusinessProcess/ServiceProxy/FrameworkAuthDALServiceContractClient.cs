using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.FrameworkAuthDataAccessLayer;

namespace NORSAVAN.FrameworkAuthBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of FrameworkAuthDAL.svc; FrameworkAuthBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class FrameworkAuthDALServiceContractClient : ClientBase<IFrameworkAuthDALServiceContract>, IFrameworkAuthDALServiceContract
    {
        public FrameworkAuthDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<FrameworkAuthEntity> am_FetchService(AB_FetchInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<FrameworkAuthEntity> am_InsertService(AB_InsertInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<FrameworkAuthEntity> am_BatchInsertService(AB_BatchInsertInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<FrameworkAuthEntity> am_SelectService(AB_SelectInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<FrameworkAuthEntity> am_UpdateService(AB_UpdateInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<FrameworkAuthEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<FrameworkAuthEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<FrameworkAuthEntity> InputArgs)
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

        public ObservableCollection<FrameworkAuthEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
