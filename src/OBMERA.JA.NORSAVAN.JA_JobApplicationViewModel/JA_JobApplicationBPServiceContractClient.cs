using System.ServiceModel;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel.ServiceProxy
{
    /// <summary>
    /// WCF client of JA_JobApplicationBP.svc; JA_JobApplicationVM names it in ap_RemoteBPTypeFullName and builds it with a binding and an address.
    /// </summary>
    public class JA_JobApplicationBPServiceContractClient : ClientBase<IJA_JobApplicationBPServiceContract>, IJA_JobApplicationBPServiceContract
    {
        public JA_JobApplicationBPServiceContractClient()
        {
        }

        public JA_JobApplicationBPServiceContractClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public JA_JobApplicationBPServiceContractClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }

        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.JA_JobApplicationEntity> InputArgs)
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
