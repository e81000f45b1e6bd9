// WCF client of QueryResultsBP.svc over the client contract copy beside it (IQueryResultsBPServiceContract.cs):
// the view model names it in ap_RemoteBPTypeFullName and builds it with a binding and an address.
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel;
using System.Threading.Tasks;

namespace NORSAVAN.QueryResultsViewModel.ServiceProxy
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class QueryResultsBPServiceContractClient : System.ServiceModel.ClientBase<IQueryResultsBPServiceContract>, IQueryResultsBPServiceContract
    {
        public QueryResultsBPServiceContractClient()
        {
        }

        public QueryResultsBPServiceContractClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public QueryResultsBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public AB_InsertReturnArgs<AB_QueryResultsEntity> Insert(AB_InsertInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_InsertReturnArgs<AB_QueryResultsEntity>> InsertAsync(AB_InsertInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }

        public AB_BatchInsertReturnArgs<AB_QueryResultsEntity> BatchInsert(AB_BatchInsertInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<AB_QueryResultsEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }

        public AB_FetchReturnArgs<AB_QueryResultsEntity> Fetch(AB_FetchInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_FetchReturnArgs<AB_QueryResultsEntity>> FetchAsync(AB_FetchInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }

        public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }

        public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }

        public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }

        public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }

        public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }

        public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }

        public AB_SelectReturnArgs<AB_QueryResultsEntity> Select(AB_SelectInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_SelectReturnArgs<AB_QueryResultsEntity>> SelectAsync(AB_SelectInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_QueryResultsEntity> Update(AB_UpdateInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_UpdateReturnArgs<AB_QueryResultsEntity>> UpdateAsync(AB_UpdateInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<AB_QueryResultsEntity> BatchUpdate(AB_BatchUpdateInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<AB_QueryResultsEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_QueryResultsEntity> ProcessRequest(AB_ProcessRequestInputArgs<AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<AB_QueryResultsEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<AB_QueryResultsEntity> InputArgs)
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
