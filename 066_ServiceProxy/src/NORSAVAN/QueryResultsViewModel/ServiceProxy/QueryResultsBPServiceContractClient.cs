// WCF client of QueryResultsBP.svc, written for this build from the client contract copy beside it (IQueryResultsBPServiceContract.cs):
// the view model names it in ap_RemoteBPTypeFullName and builds it with a binding and an address.
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System;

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

        public Base.AB_InsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Insert(Base.AB_InsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_InsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> InsertAsync(Base.AB_InsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }

        public Base.AB_BatchInsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity> BatchInsert(Base.AB_BatchInsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_BatchInsertReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> BatchInsertAsync(Base.AB_BatchInsertInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }

        public Base.AB_FetchReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Fetch(Base.AB_FetchInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_FetchReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> FetchAsync(Base.AB_FetchInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }

        public Base.AB_PermDeleteReturnArgs Delete(Base.AB_PermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_PermDeleteReturnArgs> DeleteAsync(Base.AB_PermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }

        public Base.AB_BatchPermDeleteReturnArgs BatchDelete(Base.AB_BatchPermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(Base.AB_BatchPermDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }

        public Base.AB_SoftDeleteReturnArgs SoftDelete(Base.AB_SoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(Base.AB_SoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }

        public Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(Base.AB_BatchSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(Base.AB_BatchSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }

        public Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(Base.AB_RestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(Base.AB_RestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }

        public Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(Base.AB_BatchRestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(Base.AB_BatchRestoreSoftDeleteInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }

        public Base.AB_SelectReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Select(Base.AB_SelectInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_SelectReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> SelectAsync(Base.AB_SelectInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }

        public Base.AB_UpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity> Update(Base.AB_UpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_UpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> UpdateAsync(Base.AB_UpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }

        public Base.AB_BatchUpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity> BatchUpdate(Base.AB_BatchUpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_BatchUpdateReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> BatchUpdateAsync(Base.AB_BatchUpdateInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }

        public Base.AB_ProcessRequestReturnArgs<FrameworkEntity.AB_QueryResultsEntity> ProcessRequest(Base.AB_ProcessRequestInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_ProcessRequestReturnArgs<FrameworkEntity.AB_QueryResultsEntity>> ProcessRequestAsync(Base.AB_ProcessRequestInputArgs<FrameworkEntity.AB_QueryResultsEntity> InputArgs)
        {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }

        public Base.AB_GetTitleReturnArgs am_GetTitleService(Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(Base.AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }

        public Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }

        public System.Threading.Tasks.Task<Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
}
