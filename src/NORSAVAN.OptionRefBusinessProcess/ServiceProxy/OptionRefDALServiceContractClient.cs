using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionRefDataAccessLayer;

namespace NORSAVAN.OptionRefBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of OptionRefDAL.svc; OptionRefBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class OptionRefDALServiceContractClient : ClientBase<IOptionRefDALServiceContract>, IOptionRefDALServiceContract
    {
        public OptionRefDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<AB_OptionRefEntity> am_FetchService(AB_FetchInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_OptionRefEntity> am_InsertService(AB_InsertInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<AB_OptionRefEntity> am_BatchInsertService(AB_BatchInsertInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<AB_OptionRefEntity> am_SelectService(AB_SelectInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_OptionRefEntity> am_UpdateService(AB_UpdateInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<AB_OptionRefEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<AB_OptionRefEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_OptionRefEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<AB_OptionRefEntity> InputArgs)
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

        public ObservableCollection<AB_OptionRefEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
