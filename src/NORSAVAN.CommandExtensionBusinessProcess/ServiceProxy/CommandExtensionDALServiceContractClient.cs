namespace NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy {
    using OBMERA.Core.NORSAVAN.Base;
    using System.Diagnostics;
    using System.ServiceModel;
    using NORSAVAN.CommandExtensionDataEntity;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CommandExtensionDALServiceContractClient : System.ServiceModel.ClientBase<NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract>, NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract {
        
        public CommandExtensionDALServiceContractClient() {
        }
        
        public CommandExtensionDALServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CommandExtensionDALServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommandExtensionDALServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommandExtensionDALServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_FetchServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_FetchService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_FetchServiceRequest request) {
            return base.Channel.am_FetchService(request);
        }
        
        public AB_FetchReturnArgs<CommandExtensionEntity> am_FetchService(AB_FetchInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_FetchServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_FetchServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_InsertServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_InsertService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_InsertServiceRequest request) {
            return base.Channel.am_InsertService(request);
        }
        
        public AB_InsertReturnArgs<CommandExtensionEntity> am_InsertService(AB_InsertInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_InsertServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_InsertServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_PermDeleteEntityService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest request) {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public AB_PermDeleteReturnArgs am_PermDeleteEntityService(AB_PermDeleteInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_PermDeleteEntityServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SelectServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_SelectService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SelectServiceRequest request) {
            return base.Channel.am_SelectService(request);
        }
        
        public AB_SelectReturnArgs<CommandExtensionEntity> am_SelectService(AB_SelectInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SelectServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SelectServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_SoftDeleteEntityService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest request) {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(AB_SoftDeleteInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_SoftDeleteEntityServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_UpdateServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_UpdateService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_UpdateServiceRequest request) {
            return base.Channel.am_UpdateService(request);
        }
        
        public AB_UpdateReturnArgs am_UpdateService(AB_UpdateInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_UpdateServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_UpdateServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_ProcessRequestServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_ProcessRequestService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest request) {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public AB_ProcessRequestReturnArgs<CommandExtensionEntity> am_ProcessRequestService(AB_ProcessRequestInputArgs<CommandExtensionEntity> InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_ProcessRequestServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetTitleServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_GetTitleService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetTitleServiceRequest request) {
            return base.Channel.am_GetTitleService(request);
        }
        
        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetTitleServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetTitleServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceResponse NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract.am_GetMessageTextForRecordService(NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest request) {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs) {
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest inValue = new NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.am_GetMessageTextForRecordServiceResponse retVal = ((NORSAVAN.CommandExtensionBusinessProcess.ServiceProxy.ICommandExtensionDALServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
    }
}
