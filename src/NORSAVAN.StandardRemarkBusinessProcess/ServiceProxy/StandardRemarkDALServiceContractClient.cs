using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkDataAccessLayer;

namespace NORSAVAN.StandardRemarkBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of StandardRemarkDAL.svc; StandardRemarkBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class StandardRemarkDALServiceContractClient : ClientBase<IStandardRemarkDALServiceContract>, IStandardRemarkDALServiceContract
    {
        public StandardRemarkDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<StandardRemarkEntity> am_FetchService(AB_FetchInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<StandardRemarkEntity> am_InsertService(AB_InsertInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<StandardRemarkEntity> am_BatchInsertService(AB_BatchInsertInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<StandardRemarkEntity> am_SelectService(AB_SelectInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<StandardRemarkEntity> am_UpdateService(AB_UpdateInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<StandardRemarkEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<StandardRemarkEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<StandardRemarkEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<StandardRemarkEntity> InputArgs)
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

        public ObservableCollection<StandardRemarkEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
