namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_AttachmentDALService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AB_IAttachmentServiceContractClient : System.ServiceModel.ClientBase<AB_IAttachmentServiceContract>, AB_IAttachmentServiceContract {
        
        public AB_IAttachmentServiceContractClient() {
        }
        
        public AB_IAttachmentServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AB_IAttachmentServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AB_IAttachmentServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AB_IAttachmentServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_FetchServiceResponse AB_IAttachmentServiceContract.am_FetchService(am_FetchServiceRequest request) {
            return base.Channel.am_FetchService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_FetchService(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_FetchServiceRequest inValue = new am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            am_FetchServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_InsertServiceResponse AB_IAttachmentServiceContract.am_InsertService(am_InsertServiceRequest request) {
            return base.Channel.am_InsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_InsertService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_InsertServiceRequest inValue = new am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_InsertServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchInsertServiceResponse AB_IAttachmentServiceContract.am_BatchInsertService(am_BatchInsertServiceRequest request) {
            return base.Channel.am_BatchInsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_BatchInsertService(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_BatchInsertServiceRequest inValue = new am_BatchInsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchInsertServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_BatchInsertService(inValue);
            return retVal.am_BatchInsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PermDeleteEntityServiceResponse AB_IAttachmentServiceContract.am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request) {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_PermDeleteEntityServiceRequest inValue = new am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_PermDeleteEntityServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchPermDeleteEntityServiceResponse AB_IAttachmentServiceContract.am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request) {
            return base.Channel.am_BatchPermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_BatchPermDeleteEntityServiceRequest inValue = new am_BatchPermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchPermDeleteEntityServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_BatchPermDeleteEntityService(inValue);
            return retVal.am_BatchPermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SelectServiceResponse AB_IAttachmentServiceContract.am_SelectService(am_SelectServiceRequest request) {
            return base.Channel.am_SelectService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_SelectService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_SelectServiceRequest inValue = new am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SelectServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SoftDeleteEntityServiceResponse AB_IAttachmentServiceContract.am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request) {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_SoftDeleteEntityServiceRequest inValue = new am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SoftDeleteEntityServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchSoftDeleteEntityServiceResponse AB_IAttachmentServiceContract.am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request) {
            return base.Channel.am_BatchSoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_BatchSoftDeleteEntityServiceRequest inValue = new am_BatchSoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchSoftDeleteEntityServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_BatchSoftDeleteEntityService(inValue);
            return retVal.am_BatchSoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_UpdateServiceResponse AB_IAttachmentServiceContract.am_UpdateService(am_UpdateServiceRequest request) {
            return base.Channel.am_UpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_UpdateService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_UpdateServiceRequest inValue = new am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_UpdateServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchUpdateServiceResponse AB_IAttachmentServiceContract.am_BatchUpdateService(am_BatchUpdateServiceRequest request) {
            return base.Channel.am_BatchUpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_BatchUpdateService(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_BatchUpdateServiceRequest inValue = new am_BatchUpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchUpdateServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_BatchUpdateService(inValue);
            return retVal.am_BatchUpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_ProcessRequestServiceResponse AB_IAttachmentServiceContract.am_ProcessRequestService(am_ProcessRequestServiceRequest request) {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_ProcessRequestService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
            am_ProcessRequestServiceRequest inValue = new am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            am_ProcessRequestServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetTitleServiceResponse AB_IAttachmentServiceContract.am_GetTitleService(am_GetTitleServiceRequest request) {
            return base.Channel.am_GetTitleService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            am_GetTitleServiceRequest inValue = new am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetTitleServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetMessageTextForRecordServiceResponse AB_IAttachmentServiceContract.am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request) {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            am_GetMessageTextForRecordServiceRequest inValue = new am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetMessageTextForRecordServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PopulateEntityFromXMLServiceResponse AB_IAttachmentServiceContract.am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request) {
            return base.Channel.am_PopulateEntityFromXMLService(request);
        }
        
        public OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity[] am_PopulateEntityFromXMLService(System.Xml.Linq.XElement XML) {
            am_PopulateEntityFromXMLServiceRequest inValue = new am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            am_PopulateEntityFromXMLServiceResponse retVal = ((AB_IAttachmentServiceContract)(this)).am_PopulateEntityFromXMLService(inValue);
            return retVal.am_PopulateEntityFromXMLServiceResult;
        }
    }
}
