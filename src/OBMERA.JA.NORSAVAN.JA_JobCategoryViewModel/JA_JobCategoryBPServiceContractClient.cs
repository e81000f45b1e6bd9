using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using System.Threading.Tasks;
using System;
using System.ServiceModel;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel.ServiceProxy
{
    /// <summary>
    /// WCF client of JA_JobCategoryBP.svc; JA_JobCategoryVM names it in ap_RemoteBPTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class JA_JobCategoryBPServiceContractClient : ClientBase<IJA_JobCategoryBPServiceContract>, IJA_JobCategoryBPServiceContract
    {
        public JA_JobCategoryBPServiceContractClient()
        {
        }

        public JA_JobCategoryBPServiceContractClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public JA_JobCategoryBPServiceContractClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_InsertReturnArgs<JA_JobCategoryEntity> Insert(AB_InsertInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_InsertReturnArgs<JA_JobCategoryEntity>> InsertAsync(AB_InsertInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }

        public AB_BatchInsertReturnArgs<JA_JobCategoryEntity> BatchInsert(AB_BatchInsertInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<JA_JobCategoryEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }

        public AB_FetchReturnArgs<JA_JobCategoryEntity> Fetch(AB_FetchInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_FetchReturnArgs<JA_JobCategoryEntity>> FetchAsync(AB_FetchInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }

        public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }

        public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }

        public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }

        public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }

        public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }

        public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }

        public AB_SelectReturnArgs<JA_JobCategoryEntity> Select(AB_SelectInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_SelectReturnArgs<JA_JobCategoryEntity>> SelectAsync(AB_SelectInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }

        public AB_UpdateReturnArgs<JA_JobCategoryEntity> Update(AB_UpdateInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_UpdateReturnArgs<JA_JobCategoryEntity>> UpdateAsync(AB_UpdateInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<JA_JobCategoryEntity> BatchUpdate(AB_BatchUpdateInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<JA_JobCategoryEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<JA_JobCategoryEntity> ProcessRequest(AB_ProcessRequestInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<JA_JobCategoryEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<JA_JobCategoryEntity> InputArgs)
        {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }

        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }

        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
}
