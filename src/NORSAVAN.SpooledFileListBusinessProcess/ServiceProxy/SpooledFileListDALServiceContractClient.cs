using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SpooledFileListDataEntity;
using NORSAVAN.SpooledFileListDataAccessLayer;

namespace NORSAVAN.SpooledFileListBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of SpooledFileListDAL.svc; SpooledFileListBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class SpooledFileListDALServiceContractClient : ClientBase<ISpooledFileListDALServiceContract>, ISpooledFileListDALServiceContract
    {
        public SpooledFileListDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<SpooledFileListEntity> am_FetchService(AB_FetchInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<SpooledFileListEntity> am_InsertService(AB_InsertInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<SpooledFileListEntity> am_BatchInsertService(AB_BatchInsertInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<SpooledFileListEntity> am_SelectService(AB_SelectInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<SpooledFileListEntity> am_UpdateService(AB_UpdateInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<SpooledFileListEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<SpooledFileListEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<SpooledFileListEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<SpooledFileListEntity> InputArgs)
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

        public ObservableCollection<SpooledFileListEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
