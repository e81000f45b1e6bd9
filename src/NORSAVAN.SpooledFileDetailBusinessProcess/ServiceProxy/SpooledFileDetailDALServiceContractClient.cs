using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SpooledFileDetailDataEntity;
using NORSAVAN.SpooledFileDetailDataAccessLayer;

namespace NORSAVAN.SpooledFileDetailBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of SpooledFileDetailDAL.svc; SpooledFileDetailBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class SpooledFileDetailDALServiceContractClient : ClientBase<ISpooledFileDetailDALServiceContract>, ISpooledFileDetailDALServiceContract
    {
        public SpooledFileDetailDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<SpooledFileDetailEntity> am_FetchService(AB_FetchInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<SpooledFileDetailEntity> am_InsertService(AB_InsertInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<SpooledFileDetailEntity> am_BatchInsertService(AB_BatchInsertInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<SpooledFileDetailEntity> am_SelectService(AB_SelectInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<SpooledFileDetailEntity> am_UpdateService(AB_UpdateInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<SpooledFileDetailEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<SpooledFileDetailEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<SpooledFileDetailEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<SpooledFileDetailEntity> InputArgs)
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

        public ObservableCollection<SpooledFileDetailEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
