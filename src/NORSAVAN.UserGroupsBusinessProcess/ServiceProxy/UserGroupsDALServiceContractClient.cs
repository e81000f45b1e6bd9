using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsDataAccessLayer;

namespace NORSAVAN.UserGroupsBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of UserGroupsDAL.svc; UserGroupsBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class UserGroupsDALServiceContractClient : ClientBase<IUserGroupsDALServiceContract>, IUserGroupsDALServiceContract
    {
        public UserGroupsDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<UserGroupsEntity> am_FetchService(AB_FetchInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<UserGroupsEntity> am_InsertService(AB_InsertInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<UserGroupsEntity> am_BatchInsertService(AB_BatchInsertInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<UserGroupsEntity> am_SelectService(AB_SelectInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<UserGroupsEntity> am_UpdateService(AB_UpdateInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<UserGroupsEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<UserGroupsEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<UserGroupsEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<UserGroupsEntity> InputArgs)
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

        public ObservableCollection<UserGroupsEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
