namespace NORSAVAN.JobsViewModel.ServiceProxy {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using System.ServiceModel;
    using NORSAVAN.JobsDataEntity;
    using OBMERA.Core.NORSAVAN.Base;

#if OLD_SERVICE_ACTIONS // a repeat of IJobsBPServiceContract.cs, whose Actions are the ones the service answers
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ServiceProxy.IJobsBPServiceContract")]
    public interface IJobsBPServiceContract {
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Insert", ReplyAction="http://tempuri.org/IJobsBPServiceContract/InsertResponse")]
        AB_InsertReturnArgs<JobsEntity> Insert(AB_InsertInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Insert", ReplyAction="http://tempuri.org/IJobsBPServiceContract/InsertResponse")]
        System.Threading.Tasks.Task<AB_InsertReturnArgs<JobsEntity>> InsertAsync(AB_InsertInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchInsert", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchInsertResponse")]
        AB_BatchInsertReturnArgs<JobsEntity> BatchInsert(AB_BatchInsertInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchInsert", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchInsertResponse")]
        System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<JobsEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Fetch", ReplyAction="http://tempuri.org/IJobsBPServiceContract/FetchResponse")]
        AB_FetchReturnArgs<JobsEntity> Fetch(AB_FetchInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Fetch", ReplyAction="http://tempuri.org/IJobsBPServiceContract/FetchResponse")]
        System.Threading.Tasks.Task<AB_FetchReturnArgs<JobsEntity>> FetchAsync(AB_FetchInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Delete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/DeleteResponse")]
        AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Delete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/DeleteResponse")]
        System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchDeleteResponse")]
        AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/SoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/SoftDeleteResponse")]
        AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/SoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/SoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchSoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchSoftDeleteResponse")]
        AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchSoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/RestoreSoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/RestoreSoftDeleteResponse")]
        AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/RestoreSoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/RestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchRestoreSoftDeleteResponse")]
        AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchRestoreSoftDelete", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchRestoreSoftDeleteResponse")]
        System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Select", ReplyAction="http://tempuri.org/IJobsBPServiceContract/SelectResponse")]
        AB_SelectReturnArgs<JobsEntity> Select(AB_SelectInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Select", ReplyAction="http://tempuri.org/IJobsBPServiceContract/SelectResponse")]
        System.Threading.Tasks.Task<AB_SelectReturnArgs<JobsEntity>> SelectAsync(AB_SelectInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Update", ReplyAction="http://tempuri.org/IJobsBPServiceContract/UpdateResponse")]
        AB_UpdateReturnArgs<JobsEntity> Update(AB_UpdateInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/Update", ReplyAction="http://tempuri.org/IJobsBPServiceContract/UpdateResponse")]
        System.Threading.Tasks.Task<AB_UpdateReturnArgs<JobsEntity>> UpdateAsync(AB_UpdateInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchUpdate", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchUpdateResponse")]
        AB_BatchUpdateReturnArgs<JobsEntity> BatchUpdate(AB_BatchUpdateInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/BatchUpdate", ReplyAction="http://tempuri.org/IJobsBPServiceContract/BatchUpdateResponse")]
        System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<JobsEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/ProcessRequest", ReplyAction="http://tempuri.org/IJobsBPServiceContract/ProcessRequestResponse")]
        AB_ProcessRequestReturnArgs<JobsEntity> ProcessRequest(AB_ProcessRequestInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/ProcessRequest", ReplyAction="http://tempuri.org/IJobsBPServiceContract/ProcessRequestResponse")]
        System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<JobsEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<JobsEntity> InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/am_GetTitleService", ReplyAction="http://tempuri.org/IJobsBPServiceContract/am_GetTitleServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/am_GetTitleService", ReplyAction="http://tempuri.org/IJobsBPServiceContract/am_GetTitleServiceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/am_GetMessageTextForRecordSer" +
            "vice", ReplyAction="http://tempuri.org/IJobsBPServiceContract/am_GetMessageTextForRecordSer" +
            "viceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IJobsBPServiceContract/am_GetMessageTextForRecordSer" +
            "vice", ReplyAction="http://tempuri.org/IJobsBPServiceContract/am_GetMessageTextForRecordSer" +
            "viceResponse")]
        System.Threading.Tasks.Task<OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs);
    }
#endif

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class JobsBPServiceContractClient : System.ServiceModel.ClientBase<IJobsBPServiceContract>, IJobsBPServiceContract {
        
        public JobsBPServiceContractClient() {
        }
        
        public JobsBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public JobsBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public JobsBPServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public JobsBPServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        #region IJobsBPServiceContract Members
        public AB_InsertReturnArgs<JobsEntity> Insert(AB_InsertInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_InsertReturnArgs<JobsEntity>> InsertAsync(AB_InsertInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        public AB_BatchInsertReturnArgs<JobsEntity> BatchInsert(AB_BatchInsertInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_BatchInsertReturnArgs<JobsEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public AB_FetchReturnArgs<JobsEntity> Fetch(AB_FetchInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_FetchReturnArgs<JobsEntity>> FetchAsync(AB_FetchInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        public AB_SelectReturnArgs<JobsEntity> Select(AB_SelectInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_SelectReturnArgs<JobsEntity>> SelectAsync(AB_SelectInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        public AB_UpdateReturnArgs<JobsEntity> Update(AB_UpdateInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_UpdateReturnArgs<JobsEntity>> UpdateAsync(AB_UpdateInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public AB_BatchUpdateReturnArgs<JobsEntity> BatchUpdate(AB_BatchUpdateInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_BatchUpdateReturnArgs<JobsEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        public AB_ProcessRequestReturnArgs<JobsEntity> ProcessRequest(AB_ProcessRequestInputArgs<JobsEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public System.Threading.Tasks.Task<AB_ProcessRequestReturnArgs<JobsEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<JobsEntity> InputArgs)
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
        #endregion
    }
}
