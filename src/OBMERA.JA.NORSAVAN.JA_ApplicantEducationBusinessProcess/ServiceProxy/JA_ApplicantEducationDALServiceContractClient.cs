using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataAccessLayer;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of JA_ApplicantEducationDAL.svc; JA_ApplicantEducationBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class JA_ApplicantEducationDALServiceContractClient : ClientBase<IJA_ApplicantEducationDALServiceContract>, IJA_ApplicantEducationDALServiceContract
    {
        public JA_ApplicantEducationDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<JA_ApplicantEducationEntity> am_FetchService(AB_FetchInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<JA_ApplicantEducationEntity> am_InsertService(AB_InsertInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<JA_ApplicantEducationEntity> am_BatchInsertService(AB_BatchInsertInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<JA_ApplicantEducationEntity> am_SelectService(AB_SelectInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<JA_ApplicantEducationEntity> am_UpdateService(AB_UpdateInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<JA_ApplicantEducationEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<JA_ApplicantEducationEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<JA_ApplicantEducationEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<JA_ApplicantEducationEntity> InputArgs)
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

        public ObservableCollection<JA_ApplicantEducationEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
