using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.EnvironmentSettingsDataEntity;
using NORSAVAN.EnvironmentSettingsDataAccessLayer;

namespace NORSAVAN.EnvironmentSettingsBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of EnvironmentSettingsDAL.svc; EnvironmentSettingsBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class EnvironmentSettingsDALServiceContractClient : ClientBase<IEnvironmentSettingsDALServiceContract>, IEnvironmentSettingsDALServiceContract
    {
        public EnvironmentSettingsDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<EnvironmentSettingsEntity> am_FetchService(AB_FetchInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<EnvironmentSettingsEntity> am_InsertService(AB_InsertInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<EnvironmentSettingsEntity> am_BatchInsertService(AB_BatchInsertInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<EnvironmentSettingsEntity> am_SelectService(AB_SelectInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<EnvironmentSettingsEntity> am_UpdateService(AB_UpdateInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<EnvironmentSettingsEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<EnvironmentSettingsEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<EnvironmentSettingsEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<EnvironmentSettingsEntity> InputArgs)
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

        public ObservableCollection<EnvironmentSettingsEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
