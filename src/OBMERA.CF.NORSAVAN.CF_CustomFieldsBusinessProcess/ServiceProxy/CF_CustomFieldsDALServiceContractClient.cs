using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataAccessLayer;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of CF_CustomFieldsDAL.svc; CF_CustomFieldsBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class CF_CustomFieldsDALServiceContractClient : ClientBase<ICF_CustomFieldsDALServiceContract>, ICF_CustomFieldsDALServiceContract
    {
        public CF_CustomFieldsDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<CF_CustomFieldsEntity> am_FetchService(AB_FetchInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<CF_CustomFieldsEntity> am_InsertService(AB_InsertInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<CF_CustomFieldsEntity> am_BatchInsertService(AB_BatchInsertInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<CF_CustomFieldsEntity> am_SelectService(AB_SelectInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<CF_CustomFieldsEntity> am_UpdateService(AB_UpdateInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<CF_CustomFieldsEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<CF_CustomFieldsEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<CF_CustomFieldsEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<CF_CustomFieldsEntity> InputArgs)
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

        public ObservableCollection<CF_CustomFieldsEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
