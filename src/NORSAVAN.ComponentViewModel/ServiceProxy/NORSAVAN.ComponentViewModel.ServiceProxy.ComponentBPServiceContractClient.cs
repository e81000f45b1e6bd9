namespace NORSAVAN.ComponentViewModel.ServiceProxy {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ComponentBPServiceContractClient : System.ServiceModel.ClientBase<NORSAVAN.ComponentViewModel.ServiceProxy.IComponentBPServiceContract>, NORSAVAN.ComponentViewModel.ServiceProxy.IComponentBPServiceContract {
        
        public ComponentBPServiceContractClient() {
        }
        
        public ComponentBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ComponentBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ComponentBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ComponentBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
    }
}
