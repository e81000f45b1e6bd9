using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefDataAccessLayer;

namespace NORSAVAN.AssignmentRefBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of AssignmentRefDAL.svc; AssignmentRefBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class AssignmentRefDALServiceContractClient : ClientBase<IAssignmentRefDALServiceContract>, IAssignmentRefDALServiceContract
    {
        public AssignmentRefDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<AssignmentRefEntity> am_FetchService(AB_FetchInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<AssignmentRefEntity> am_InsertService(AB_InsertInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<AssignmentRefEntity> am_BatchInsertService(AB_BatchInsertInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<AssignmentRefEntity> am_SelectService(AB_SelectInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<AssignmentRefEntity> am_UpdateService(AB_UpdateInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<AssignmentRefEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<AssignmentRefEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AssignmentRefEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<AssignmentRefEntity> InputArgs)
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

        public ObservableCollection<AssignmentRefEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
