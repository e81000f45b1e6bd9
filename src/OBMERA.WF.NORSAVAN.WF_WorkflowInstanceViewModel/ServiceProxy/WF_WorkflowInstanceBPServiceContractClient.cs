#pragma warning disable 1591

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel.ServiceProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WF_WorkflowInstanceBPServiceContractClient : System.ServiceModel.ClientBase<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel.ServiceProxy.IWF_WorkflowInstanceBPServiceContract>, OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel.ServiceProxy.IWF_WorkflowInstanceBPServiceContract {
        
        public WF_WorkflowInstanceBPServiceContractClient() {
        }
        
        public WF_WorkflowInstanceBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WF_WorkflowInstanceBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WF_WorkflowInstanceBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WF_WorkflowInstanceBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity> InputArgs) {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
#pragma warning restore 1591
}
