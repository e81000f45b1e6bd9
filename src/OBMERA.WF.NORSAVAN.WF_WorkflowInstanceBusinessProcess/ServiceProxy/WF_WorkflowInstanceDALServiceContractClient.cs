using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataAccessLayer;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of WF_WorkflowInstanceDAL.svc; WF_WorkflowInstanceBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class WF_WorkflowInstanceDALServiceContractClient : ClientBase<IWF_WorkflowInstanceDALServiceContract>, IWF_WorkflowInstanceDALServiceContract
    {
        public WF_WorkflowInstanceDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<WF_WorkflowInstanceEntity> am_FetchService(AB_FetchInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<WF_WorkflowInstanceEntity> am_InsertService(AB_InsertInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<WF_WorkflowInstanceEntity> am_BatchInsertService(AB_BatchInsertInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<WF_WorkflowInstanceEntity> am_SelectService(AB_SelectInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<WF_WorkflowInstanceEntity> am_UpdateService(AB_UpdateInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<WF_WorkflowInstanceEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<WF_WorkflowInstanceEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<WF_WorkflowInstanceEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<WF_WorkflowInstanceEntity> InputArgs)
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

        public ObservableCollection<WF_WorkflowInstanceEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
