using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using System.Threading.Tasks;
using System;
using System.ServiceModel;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel.ServiceProxy
{
    /// <summary>
    /// WCF client of JA_ApplicantExperienceBP.svc; JA_ApplicantExperienceVM names it in ap_RemoteBPTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class JA_ApplicantExperienceBPServiceContractClient : ClientBase<IJA_ApplicantExperienceBPServiceContract>, IJA_ApplicantExperienceBPServiceContract
    {
        public JA_ApplicantExperienceBPServiceContractClient()
        {
        }

        public JA_ApplicantExperienceBPServiceContractClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public JA_ApplicantExperienceBPServiceContractClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_InsertReturnArgs<JA_ApplicantExperienceEntity> Insert(AB_InsertInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public Task<AB_InsertReturnArgs<JA_ApplicantExperienceEntity>> InsertAsync(AB_InsertInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }

        public AB_BatchInsertReturnArgs<JA_ApplicantExperienceEntity> BatchInsert(AB_BatchInsertInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public Task<AB_BatchInsertReturnArgs<JA_ApplicantExperienceEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }

        public AB_FetchReturnArgs<JA_ApplicantExperienceEntity> Fetch(AB_FetchInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public Task<AB_FetchReturnArgs<JA_ApplicantExperienceEntity>> FetchAsync(AB_FetchInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }

        public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }

        public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }

        public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }

        public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }

        public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }

        public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }

        public AB_SelectReturnArgs<JA_ApplicantExperienceEntity> Select(AB_SelectInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public Task<AB_SelectReturnArgs<JA_ApplicantExperienceEntity>> SelectAsync(AB_SelectInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }

        public AB_UpdateReturnArgs<JA_ApplicantExperienceEntity> Update(AB_UpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public Task<AB_UpdateReturnArgs<JA_ApplicantExperienceEntity>> UpdateAsync(AB_UpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<JA_ApplicantExperienceEntity> BatchUpdate(AB_BatchUpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public Task<AB_BatchUpdateReturnArgs<JA_ApplicantExperienceEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<JA_ApplicantExperienceEntity> ProcessRequest(AB_ProcessRequestInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public Task<AB_ProcessRequestReturnArgs<JA_ApplicantExperienceEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<JA_ApplicantExperienceEntity> InputArgs)
        {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
}
