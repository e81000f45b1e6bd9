namespace NORSAVAN.MExtViewModel.ServiceProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MExtBPServiceContractClient : System.ServiceModel.ClientBase<IMExtBPServiceContract>, IMExtBPServiceContract {
        
        public MExtBPServiceContractClient() {
        }
        
        public MExtBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MExtBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MExtBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MExtBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MExtDataEntity.MExtEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MExtDataEntity.MExtEntity> InputArgs) {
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
