namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel.ServiceProxy
{
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CF_CustomFieldValuesBPServiceContractClient : System.ServiceModel.ClientBase<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel.ServiceProxy.ICF_CustomFieldValuesBPServiceContract>, OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel.ServiceProxy.ICF_CustomFieldValuesBPServiceContract
    {
        
        public CF_CustomFieldValuesBPServiceContractClient()
        {
        }
        
        public CF_CustomFieldValuesBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public CF_CustomFieldValuesBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public CF_CustomFieldValuesBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public CF_CustomFieldValuesBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> InsertAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> BatchInsertAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> SelectAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> UpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> BatchUpdate(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> BatchUpdateAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity>> ProcessRequestAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity.CF_CustomFieldValuesEntity> InputArgs)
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
