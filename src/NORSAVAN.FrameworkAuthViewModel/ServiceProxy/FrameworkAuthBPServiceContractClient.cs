namespace NORSAVAN.FrameworkAuthViewModel.ServiceProxy
{
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.FrameworkAuthDataEntity;
    using ServiceModel = System.ServiceModel;
    using System.Threading.Tasks;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FrameworkAuthBPServiceContractClient : ServiceModel.ClientBase<IFrameworkAuthBPServiceContract>, IFrameworkAuthBPServiceContract
    {
        public FrameworkAuthBPServiceContractClient()
        {
        }

        public FrameworkAuthBPServiceContractClient(string endpointConfigurationName)
            :
            base(endpointConfigurationName)
        {
        }

        public FrameworkAuthBPServiceContractClient(string endpointConfigurationName, string remoteAddress)
            :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public FrameworkAuthBPServiceContractClient(string endpointConfigurationName, ServiceModel.EndpointAddress remoteAddress)
            :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public FrameworkAuthBPServiceContractClient(ServiceModel.Channels.Binding binding, ServiceModel.EndpointAddress remoteAddress)
            :
            base(binding, remoteAddress)
        {
        }

        public AB_InsertReturnArgs<FrameworkAuthEntity> Insert(AB_InsertInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.Insert(InputArgs);
        }

        public Task<AB_InsertReturnArgs<FrameworkAuthEntity>> InsertAsync(AB_InsertInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.InsertAsync(InputArgs);
        }

        public AB_BatchInsertReturnArgs<FrameworkAuthEntity> BatchInsert(AB_BatchInsertInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchInsert(InputArgs);
        }

        public Task<AB_BatchInsertReturnArgs<FrameworkAuthEntity>> BatchInsertAsync(AB_BatchInsertInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchInsertAsync(InputArgs);
        }

        public AB_FetchReturnArgs<FrameworkAuthEntity> Fetch(AB_FetchInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.Fetch(InputArgs);
        }

        public Task<AB_FetchReturnArgs<FrameworkAuthEntity>> FetchAsync(AB_FetchInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.FetchAsync(InputArgs);
        }

        public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.Delete(InputArgs);
        }

        public Task<AB_PermDeleteReturnArgs> DeleteAsync(AB_PermDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.DeleteAsync(InputArgs);
        }

        public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchDelete(InputArgs);
        }

        public Task<AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(AB_BatchPermDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }

        public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.SoftDelete(InputArgs);
        }

        public Task<AB_SoftDeleteReturnArgs> SoftDeleteAsync(AB_SoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }

        public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchSoftDelete(InputArgs);
        }

        public Task<AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }

        public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }

        public Task<AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }

        public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }

        public Task<AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }

        public AB_SelectReturnArgs<FrameworkAuthEntity> Select(AB_SelectInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.Select(InputArgs);
        }

        public Task<AB_SelectReturnArgs<FrameworkAuthEntity>> SelectAsync(AB_SelectInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.SelectAsync(InputArgs);
        }

        public AB_UpdateReturnArgs<FrameworkAuthEntity> Update(AB_UpdateInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.Update(InputArgs);
        }

        public Task<AB_UpdateReturnArgs<FrameworkAuthEntity>> UpdateAsync(AB_UpdateInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.UpdateAsync(InputArgs);
        }

        public AB_BatchUpdateReturnArgs<FrameworkAuthEntity> BatchUpdate(AB_BatchUpdateInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchUpdate(InputArgs);
        }

        public Task<AB_BatchUpdateReturnArgs<FrameworkAuthEntity>> BatchUpdateAsync(AB_BatchUpdateInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<FrameworkAuthEntity> ProcessRequest(AB_ProcessRequestInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.ProcessRequest(InputArgs);
        }

        public Task<AB_ProcessRequestReturnArgs<FrameworkAuthEntity>> ProcessRequestAsync(AB_ProcessRequestInputArgs<FrameworkAuthEntity> InputArgs)
        {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }

        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleService(InputArgs);
        }

        public Task<AB_GetTitleReturnArgs> am_GetTitleServiceAsync(AB_GetTitleInputArgs InputArgs)
        {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }

        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }

        public Task<AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }

        public LoadSecurityTreeViewReturnArgs GetRecordsForSecurityTreeview(int userGroupId, int requestingSystemNumber)
        {
            return base.Channel.GetRecordsForSecurityTreeview(userGroupId, requestingSystemNumber);
        }

        public Task<LoadSecurityTreeViewReturnArgs> GetRecordsForSecurityTreeviewAsync(int userGroupId, int requestingSystemNumber)
        {
            return base.Channel.GetRecordsForSecurityTreeviewAsync(userGroupId, requestingSystemNumber);
        }

        public SaveSecurityTreeViewReturnArgs SaveSecurityTreeview(SaveSecurityTreeViewInputArgs inputArgs)
        {
            return base.Channel.SaveSecurityTreeview(inputArgs);
        }

        public Task<SaveSecurityTreeViewReturnArgs> SaveSecurityTreeviewAsync(SaveSecurityTreeViewInputArgs inputArgs)
        {
            return base.Channel.SaveSecurityTreeviewAsync(inputArgs);
        }
    }
}
