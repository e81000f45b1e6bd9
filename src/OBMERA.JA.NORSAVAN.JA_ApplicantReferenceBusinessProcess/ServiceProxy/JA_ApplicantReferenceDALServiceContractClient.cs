using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataAccessLayer;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceBusinessProcess.ServiceProxy
{
    /// <summary>
    /// WCF client of JA_ApplicantReferenceDAL.svc; JA_ApplicantReferenceBP names it in ap_ServiceDalTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class JA_ApplicantReferenceDALServiceContractClient : ClientBase<IJA_ApplicantReferenceDALServiceContract>, IJA_ApplicantReferenceDALServiceContract
    {
        public JA_ApplicantReferenceDALServiceContractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_FetchReturnArgs<JA_ApplicantReferenceEntity> am_FetchService(AB_FetchInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_FetchService(InputArgs);
        }

        public AB_InsertReturnArgs<JA_ApplicantReferenceEntity> am_InsertService(AB_InsertInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_InsertService(InputArgs);
        }

        public AB_BatchInsertReturnArgs<JA_ApplicantReferenceEntity> am_BatchInsertService(AB_BatchInsertInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_BatchInsertService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_PermDeleteEntityService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(AB_BatchPermDeleteInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_BatchPermDeleteEntityService(InputArgs);
        }

        public AB_SelectReturnArgs<JA_ApplicantReferenceEntity> am_SelectService(AB_SelectInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_SelectService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_SoftDeleteEntityService(InputArgs);
        }

        public AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(AB_BatchSoftDeleteInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_BatchSoftDeleteEntityService(InputArgs);
        }

        public AB_UpdateReturnArgs<JA_ApplicantReferenceEntity> am_UpdateService(AB_UpdateInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_UpdateService(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<JA_ApplicantReferenceEntity> am_BatchUpdateService(AB_BatchUpdateInputArgs<JA_ApplicantReferenceEntity> InputArgs)
        {
            return Channel.am_BatchUpdateService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<JA_ApplicantReferenceEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<JA_ApplicantReferenceEntity> InputArgs)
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

        public ObservableCollection<JA_ApplicantReferenceEntity> am_PopulateEntityFromXMLService(XElement XML)
        {
            return Channel.am_PopulateEntityFromXMLService(XML);
        }
    }
}
