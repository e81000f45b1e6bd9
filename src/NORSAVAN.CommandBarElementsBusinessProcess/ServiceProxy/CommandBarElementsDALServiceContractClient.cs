using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarElementsDataAccessLayer;

namespace NORSAVAN.CommandBarElementsBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of CommandBarElementsDAL.svc; CommandBarElementsBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class CommandBarElementsDALServiceContractClient : ClientBase<ICommandBarElementsDALServiceContract>, ICommandBarElementsDALServiceContract
    {
        public CommandBarElementsDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<AB_CommandBarElementEntity> am_FetchService(AB_FetchInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_CommandBarElementEntity> am_InsertService(AB_InsertInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<AB_CommandBarElementEntity> am_BatchInsertService(AB_BatchInsertInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<AB_CommandBarElementEntity> am_SelectService(AB_SelectInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_CommandBarElementEntity> am_UpdateService(AB_UpdateInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<AB_CommandBarElementEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<AB_CommandBarElementEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_CommandBarElementEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<AB_CommandBarElementEntity> InputArgs)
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

        public ObservableCollection<AB_CommandBarElementEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
