namespace NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MessageDALServiceContractClient : System.ServiceModel.ClientBase<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract>, NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract
    {
        
        public MessageDALServiceContractClient()
        {
        }
        
        public MessageDALServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public MessageDALServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MessageDALServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MessageDALServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_FetchService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceRequest request)
        {
            return base.Channel.am_FetchService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_FetchService(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_FetchServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceRequest request)
        {
            return base.Channel.am_FetchServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceResponse> am_FetchServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_FetchServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_InsertService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceRequest request)
        {
            return base.Channel.am_InsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_InsertService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_InsertServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceRequest request)
        {
            return base.Channel.am_InsertServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceResponse> am_InsertServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_InsertServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchInsertService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceRequest request)
        {
            return base.Channel.am_BatchInsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_BatchInsertService(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchInsertService(inValue);
            return retVal.am_BatchInsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchInsertServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceRequest request)
        {
            return base.Channel.am_BatchInsertServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceResponse> am_BatchInsertServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchInsertServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchInsertServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_PermDeleteEntityService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest request)
        {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_PermDeleteEntityServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest request)
        {
            return base.Channel.am_PermDeleteEntityServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceResponse> am_PermDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_PermDeleteEntityServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchPermDeleteEntityService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceRequest request)
        {
            return base.Channel.am_BatchPermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchPermDeleteEntityService(inValue);
            return retVal.am_BatchPermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchPermDeleteEntityServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceRequest request)
        {
            return base.Channel.am_BatchPermDeleteEntityServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceResponse> am_BatchPermDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchPermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchPermDeleteEntityServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_SelectService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceRequest request)
        {
            return base.Channel.am_SelectService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_SelectService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_SelectServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceRequest request)
        {
            return base.Channel.am_SelectServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceResponse> am_SelectServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_SelectServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_SoftDeleteEntityService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest request)
        {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_SoftDeleteEntityServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest request)
        {
            return base.Channel.am_SoftDeleteEntityServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceResponse> am_SoftDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_SoftDeleteEntityServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchSoftDeleteEntityService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceRequest request)
        {
            return base.Channel.am_BatchSoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchSoftDeleteEntityService(inValue);
            return retVal.am_BatchSoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchSoftDeleteEntityServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceRequest request)
        {
            return base.Channel.am_BatchSoftDeleteEntityServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceResponse> am_BatchSoftDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchSoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchSoftDeleteEntityServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_UpdateService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceRequest request)
        {
            return base.Channel.am_UpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_UpdateService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_UpdateServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceRequest request)
        {
            return base.Channel.am_UpdateServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceResponse> am_UpdateServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_UpdateServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchUpdateService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceRequest request)
        {
            return base.Channel.am_BatchUpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_BatchUpdateService(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchUpdateService(inValue);
            return retVal.am_BatchUpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_BatchUpdateServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceRequest request)
        {
            return base.Channel.am_BatchUpdateServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceResponse> am_BatchUpdateServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_BatchUpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_BatchUpdateServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_ProcessRequestService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest request)
        {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> am_ProcessRequestService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_ProcessRequestServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest request)
        {
            return base.Channel.am_ProcessRequestServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceResponse> am_ProcessRequestServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity> InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_ProcessRequestServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_GetTitleService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceRequest request)
        {
            return base.Channel.am_GetTitleService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_GetTitleServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceRequest request)
        {
            return base.Channel.am_GetTitleServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceResponse> am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_GetTitleServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_GetMessageTextForRecordService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest request)
        {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_GetMessageTextForRecordServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest request)
        {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceResponse> am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_GetMessageTextForRecordServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceResponse NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_PopulateEntityFromXMLService(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceRequest request)
        {
            return base.Channel.am_PopulateEntityFromXMLService(request);
        }
        
        public NORSAVAN.MSG_MessageDataEntity.MSG_MessageEntity[] am_PopulateEntityFromXMLService(System.Xml.Linq.XElement XML)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceResponse retVal = ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_PopulateEntityFromXMLService(inValue);
            return retVal.am_PopulateEntityFromXMLServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceResponse> NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract.am_PopulateEntityFromXMLServiceAsync(NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceRequest request)
        {
            return base.Channel.am_PopulateEntityFromXMLServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceResponse> am_PopulateEntityFromXMLServiceAsync(System.Xml.Linq.XElement XML)
        {
            NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceRequest inValue = new NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            return ((NORSAVAN.MSG_MessageBusinessProcess.ServiceProxy.IMessageDALServiceContract)(this)).am_PopulateEntityFromXMLServiceAsync(inValue);
        }
    }
}
