using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsDataAccessLayer;

namespace NORSAVAN.JobsBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of JobsDAL.svc; JobsBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class JobsDALServiceContractClient : ClientBase<IJobsDALServiceContract>, IJobsDALServiceContract
    {
        public JobsDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<JobsEntity> am_FetchService(AB_FetchInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<JobsEntity> am_InsertService(AB_InsertInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<JobsEntity> am_BatchInsertService(AB_BatchInsertInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<JobsEntity> am_SelectService(AB_SelectInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<JobsEntity> am_UpdateService(AB_UpdateInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<JobsEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<JobsEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<JobsEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<JobsEntity> InputArgs)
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

        public ObservableCollection<JobsEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
