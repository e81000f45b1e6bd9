// The WCF client of AssemblyExtensionBP.svc that AssemblyExtensionVM names in ap_RemoteBPTypeFullName (in the form of MExtBPServiceContractClient).
namespace NORSAVAN.AssemblyExtensionViewModel.ServiceProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AssemblyExtensionBPServiceContractClient : System.ServiceModel.ClientBase<IAssemblyExtensionBPServiceContract>, IAssemblyExtensionBPServiceContract {
        
        public AssemblyExtensionBPServiceContractClient() {
        }
        
        public AssemblyExtensionBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AssemblyExtensionBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AssemblyExtensionBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AssemblyExtensionBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity> InputArgs) {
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
}
