using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassDataAccessLayer;

namespace NORSAVAN.ClassBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of ClassDAL.svc; ClassBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class ClassDALServiceContractClient : ClientBase<IClassDALServiceContract>, IClassDALServiceContract
    {
        public ClassDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<ClassEntity> am_FetchService(AB_FetchInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<ClassEntity> am_InsertService(AB_InsertInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<ClassEntity> am_BatchInsertService(AB_BatchInsertInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<ClassEntity> am_SelectService(AB_SelectInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<ClassEntity> am_UpdateService(AB_UpdateInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<ClassEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<ClassEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<ClassEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<ClassEntity> InputArgs)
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

        public ObservableCollection<ClassEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
