using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropCodeValueDataAccessLayer;

namespace NORSAVAN.PropCodeValueBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of PropCodeValueDAL.svc; PropCodeValueBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class PropCodeValueDALServiceContractClient : ClientBase<IPropCodeValueDALServiceContract>, IPropCodeValueDALServiceContract
    {
        public PropCodeValueDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<PropCodeValueEntity> am_FetchService(AB_FetchInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<PropCodeValueEntity> am_InsertService(AB_InsertInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<PropCodeValueEntity> am_BatchInsertService(AB_BatchInsertInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<PropCodeValueEntity> am_SelectService(AB_SelectInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<PropCodeValueEntity> am_UpdateService(AB_UpdateInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<PropCodeValueEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<PropCodeValueEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<PropCodeValueEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<PropCodeValueEntity> InputArgs)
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

        public ObservableCollection<PropCodeValueEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
