using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataAccessLayer;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of WF_WorkflowDAL.svc; WF_WorkflowBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class WF_WorkflowDALServiceContractClient : ClientBase<IWF_WorkflowDALServiceContract>, IWF_WorkflowDALServiceContract
    {
        public WF_WorkflowDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<WF_WorkflowEntity> am_FetchService(AB_FetchInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<WF_WorkflowEntity> am_InsertService(AB_InsertInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<WF_WorkflowEntity> am_BatchInsertService(AB_BatchInsertInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<WF_WorkflowEntity> am_SelectService(AB_SelectInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<WF_WorkflowEntity> am_UpdateService(AB_UpdateInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<WF_WorkflowEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<WF_WorkflowEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<WF_WorkflowEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<WF_WorkflowEntity> InputArgs)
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

        public ObservableCollection<WF_WorkflowEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
