using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableDataAccessLayer;

namespace NORSAVAN.PropCodeTableBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of PropCodeTableDAL.svc; PropCodeTableBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class PropCodeTableDALServiceContractClient : ClientBase<IPropCodeTableDALServiceContract>, IPropCodeTableDALServiceContract
    {
        public PropCodeTableDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<PropCodeTableEntity> am_FetchService(AB_FetchInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<PropCodeTableEntity> am_InsertService(AB_InsertInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<PropCodeTableEntity> am_BatchInsertService(AB_BatchInsertInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<PropCodeTableEntity> am_SelectService(AB_SelectInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<PropCodeTableEntity> am_UpdateService(AB_UpdateInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<PropCodeTableEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<PropCodeTableEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<PropCodeTableEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<PropCodeTableEntity> InputArgs)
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

        public ObservableCollection<PropCodeTableEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
