namespace NORSAVAN.UserRecordLockBusinessProcess.ServiceProxy
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UserRecordLockDALServiceContractClient : System.ServiceModel.ClientBase<IUserRecordLockDALServiceContract>, IUserRecordLockDALServiceContract {
        
        public UserRecordLockDALServiceContractClient() {
        }
        
        public UserRecordLockDALServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserRecordLockDALServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserRecordLockDALServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserRecordLockDALServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_FetchServiceResponse IUserRecordLockDALServiceContract.am_FetchService(am_FetchServiceRequest request) {
            return base.Channel.am_FetchService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_FetchService(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_FetchServiceRequest inValue = new am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            am_FetchServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_InsertServiceResponse IUserRecordLockDALServiceContract.am_InsertService(am_InsertServiceRequest request) {
            return base.Channel.am_InsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_InsertService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_InsertServiceRequest inValue = new am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_InsertServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PermDeleteEntityServiceResponse IUserRecordLockDALServiceContract.am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request) {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_PermDeleteEntityServiceRequest inValue = new am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_PermDeleteEntityServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SelectServiceResponse IUserRecordLockDALServiceContract.am_SelectService(am_SelectServiceRequest request) {
            return base.Channel.am_SelectService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_SelectService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_SelectServiceRequest inValue = new am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SelectServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SoftDeleteEntityServiceResponse IUserRecordLockDALServiceContract.am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request) {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_SoftDeleteEntityServiceRequest inValue = new am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SoftDeleteEntityServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_UpdateServiceResponse IUserRecordLockDALServiceContract.am_UpdateService(am_UpdateServiceRequest request) {
            return base.Channel.am_UpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs am_UpdateService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_UpdateServiceRequest inValue = new am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_UpdateServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_ProcessRequestServiceResponse IUserRecordLockDALServiceContract.am_ProcessRequestService(am_ProcessRequestServiceRequest request) {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_ProcessRequestService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs) {
            am_ProcessRequestServiceRequest inValue = new am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            am_ProcessRequestServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse IUserRecordLockDALServiceContract.am_SelectViewColumnsWithTranslatedFieldNamesService(am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest request) {
            return base.Channel.am_SelectViewColumnsWithTranslatedFieldNamesService(request);
        }
        
        public object[] am_SelectViewColumnsWithTranslatedFieldNamesService(string ViewName, string AllowAutoSort, string AllowAutoArrange, string UserID, string SecurityToken) {
            am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest inValue = new am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest();
            inValue.ViewName = ViewName;
            inValue.AllowAutoSort = AllowAutoSort;
            inValue.AllowAutoArrange = AllowAutoArrange;
            inValue.UserID = UserID;
            inValue.SecurityToken = SecurityToken;
            am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_SelectViewColumnsWithTranslatedFieldNamesService(inValue);
            return retVal.am_SelectViewColumnsWithTranslatedFieldNamesServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetTitleServiceResponse IUserRecordLockDALServiceContract.am_GetTitleService(am_GetTitleServiceRequest request) {
            return base.Channel.am_GetTitleService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            am_GetTitleServiceRequest inValue = new am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetTitleServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetMessageTextForRecordServiceResponse IUserRecordLockDALServiceContract.am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request) {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            am_GetMessageTextForRecordServiceRequest inValue = new am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetMessageTextForRecordServiceResponse retVal = ((IUserRecordLockDALServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
    }
}
