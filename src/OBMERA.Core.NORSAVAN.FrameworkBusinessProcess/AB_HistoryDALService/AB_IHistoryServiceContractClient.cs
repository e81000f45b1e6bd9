namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HistoryDALService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.ServiceModel;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System.Xml.Linq;
    using System.Collections.ObjectModel;
    using OBMERA.Core.NORSAVAN.Base;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AB_IHistoryServiceContractClient : System.ServiceModel.ClientBase<AB_IHistoryServiceContract>, AB_IHistoryServiceContract {
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_FetchServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_FetchServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_FetchServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_InsertServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_InsertServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_InsertServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_BatchInsertServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_BatchInsertServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_BatchInsertServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_PermDeleteEntityServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_PermDeleteEntityServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_PermDeleteEntityServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_BatchPermDeleteEntityServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_BatchPermDeleteEntityServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_BatchPermDeleteEntityServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_SelectServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_SelectServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_SelectServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_SoftDeleteEntityServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_SoftDeleteEntityServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_SoftDeleteEntityServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_BatchSoftDeleteEntityServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_BatchSoftDeleteEntityServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_BatchSoftDeleteEntityServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_UpdateServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_UpdateServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_UpdateServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_BatchUpdateServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_BatchUpdateServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_BatchUpdateServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_ProcessRequestServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_ProcessRequestServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_ProcessRequestServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_GetTitleServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_GetTitleServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_GetTitleServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_GetMessageTextForRecordServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_GetMessageTextForRecordServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_GetMessageTextForRecordServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate onBeginam_PopulateEntityFromXMLServiceDelegate;
        
        private System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate onEndam_PopulateEntityFromXMLServiceDelegate;
        
        private System.Threading.SendOrPostCallback onam_PopulateEntityFromXMLServiceCompletedDelegate;
        
        public AB_IHistoryServiceContractClient() {
        }
        
        public AB_IHistoryServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AB_IHistoryServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AB_IHistoryServiceContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AB_IHistoryServiceContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<am_FetchServiceCompletedEventArgs> am_FetchServiceCompleted;
        
        public event System.EventHandler<am_InsertServiceCompletedEventArgs> am_InsertServiceCompleted;
        
        public event System.EventHandler<am_BatchInsertServiceCompletedEventArgs> am_BatchInsertServiceCompleted;
        
        public event System.EventHandler<am_PermDeleteEntityServiceCompletedEventArgs> am_PermDeleteEntityServiceCompleted;
        
        public event System.EventHandler<am_BatchPermDeleteEntityServiceCompletedEventArgs> am_BatchPermDeleteEntityServiceCompleted;
        
        public event System.EventHandler<am_SelectServiceCompletedEventArgs> am_SelectServiceCompleted;
        
        public event System.EventHandler<am_SoftDeleteEntityServiceCompletedEventArgs> am_SoftDeleteEntityServiceCompleted;
        
        public event System.EventHandler<am_BatchSoftDeleteEntityServiceCompletedEventArgs> am_BatchSoftDeleteEntityServiceCompleted;
        
        public event System.EventHandler<am_UpdateServiceCompletedEventArgs> am_UpdateServiceCompleted;
        
        public event System.EventHandler<am_BatchUpdateServiceCompletedEventArgs> am_BatchUpdateServiceCompleted;
        
        public event System.EventHandler<am_ProcessRequestServiceCompletedEventArgs> am_ProcessRequestServiceCompleted;
        
        public event System.EventHandler<am_GetTitleServiceCompletedEventArgs> am_GetTitleServiceCompleted;
        
        public event System.EventHandler<am_GetMessageTextForRecordServiceCompletedEventArgs> am_GetMessageTextForRecordServiceCompleted;
        
        public event System.EventHandler<am_PopulateEntityFromXMLServiceCompletedEventArgs> am_PopulateEntityFromXMLServiceCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_FetchServiceResponse AB_IHistoryServiceContract.am_FetchService(am_FetchServiceRequest request) {
            return base.Channel.am_FetchService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_FetchService(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_FetchServiceRequest inValue = new am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            am_FetchServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_FetchService(inValue);
            return retVal.am_FetchServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_FetchService(am_FetchServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_FetchService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_FetchService(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_FetchServiceRequest inValue = new am_FetchServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_FetchService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_FetchServiceResponse AB_IHistoryServiceContract.Endam_FetchService(System.IAsyncResult result) {
            return base.Channel.Endam_FetchService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_FetchService(System.IAsyncResult result) {
            am_FetchServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_FetchService(result);
            return retVal.am_FetchServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_FetchService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_FetchService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_FetchService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_FetchService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_FetchServiceCompleted(object state) {
            if ((this.am_FetchServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_FetchServiceCompleted(this, new am_FetchServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_FetchServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_FetchServiceAsync(InputArgs, null);
        }
        
        public void am_FetchServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_FetchServiceDelegate == null)) {
                this.onBeginam_FetchServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_FetchService);
            }
            if ((this.onEndam_FetchServiceDelegate == null)) {
                this.onEndam_FetchServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_FetchService);
            }
            if ((this.onam_FetchServiceCompletedDelegate == null)) {
                this.onam_FetchServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_FetchServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_FetchServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_FetchServiceDelegate, this.onam_FetchServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_InsertServiceResponse AB_IHistoryServiceContract.am_InsertService(am_InsertServiceRequest request) {
            return base.Channel.am_InsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_InsertService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_InsertServiceRequest inValue = new am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_InsertServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_InsertService(inValue);
            return retVal.am_InsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_InsertService(am_InsertServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_InsertService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_InsertService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_InsertServiceRequest inValue = new am_InsertServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_InsertService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_InsertServiceResponse AB_IHistoryServiceContract.Endam_InsertService(System.IAsyncResult result) {
            return base.Channel.Endam_InsertService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_InsertService(System.IAsyncResult result) {
            am_InsertServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_InsertService(result);
            return retVal.am_InsertServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_InsertService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_InsertService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_InsertService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_InsertService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_InsertServiceCompleted(object state) {
            if ((this.am_InsertServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_InsertServiceCompleted(this, new am_InsertServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_InsertServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_InsertServiceAsync(InputArgs, null);
        }
        
        public void am_InsertServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_InsertServiceDelegate == null)) {
                this.onBeginam_InsertServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_InsertService);
            }
            if ((this.onEndam_InsertServiceDelegate == null)) {
                this.onEndam_InsertServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_InsertService);
            }
            if ((this.onam_InsertServiceCompletedDelegate == null)) {
                this.onam_InsertServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_InsertServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_InsertServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_InsertServiceDelegate, this.onam_InsertServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchInsertServiceResponse AB_IHistoryServiceContract.am_BatchInsertService(am_BatchInsertServiceRequest request) {
            return base.Channel.am_BatchInsertService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_BatchInsertService(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_BatchInsertServiceRequest inValue = new am_BatchInsertServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchInsertServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_BatchInsertService(inValue);
            return retVal.am_BatchInsertServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_BatchInsertService(am_BatchInsertServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_BatchInsertService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_BatchInsertService(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_BatchInsertServiceRequest inValue = new am_BatchInsertServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_BatchInsertService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchInsertServiceResponse AB_IHistoryServiceContract.Endam_BatchInsertService(System.IAsyncResult result) {
            return base.Channel.Endam_BatchInsertService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_BatchInsertService(System.IAsyncResult result) {
            am_BatchInsertServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_BatchInsertService(result);
            return retVal.am_BatchInsertServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_BatchInsertService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_BatchInsertService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_BatchInsertService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_BatchInsertService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_BatchInsertServiceCompleted(object state) {
            if ((this.am_BatchInsertServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_BatchInsertServiceCompleted(this, new am_BatchInsertServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_BatchInsertServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_BatchInsertServiceAsync(InputArgs, null);
        }
        
        public void am_BatchInsertServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_BatchInsertServiceDelegate == null)) {
                this.onBeginam_BatchInsertServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_BatchInsertService);
            }
            if ((this.onEndam_BatchInsertServiceDelegate == null)) {
                this.onEndam_BatchInsertServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_BatchInsertService);
            }
            if ((this.onam_BatchInsertServiceCompletedDelegate == null)) {
                this.onam_BatchInsertServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_BatchInsertServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_BatchInsertServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_BatchInsertServiceDelegate, this.onam_BatchInsertServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PermDeleteEntityServiceResponse AB_IHistoryServiceContract.am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request) {
            return base.Channel.am_PermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_PermDeleteEntityServiceRequest inValue = new am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_PermDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_PermDeleteEntityService(inValue);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_PermDeleteEntityService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_PermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_PermDeleteEntityServiceRequest inValue = new am_PermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_PermDeleteEntityService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PermDeleteEntityServiceResponse AB_IHistoryServiceContract.Endam_PermDeleteEntityService(System.IAsyncResult result) {
            return base.Channel.Endam_PermDeleteEntityService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Endam_PermDeleteEntityService(System.IAsyncResult result) {
            am_PermDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_PermDeleteEntityService(result);
            return retVal.am_PermDeleteEntityServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_PermDeleteEntityService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_PermDeleteEntityService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_PermDeleteEntityService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs retVal = this.Endam_PermDeleteEntityService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_PermDeleteEntityServiceCompleted(object state) {
            if ((this.am_PermDeleteEntityServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_PermDeleteEntityServiceCompleted(this, new am_PermDeleteEntityServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_PermDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_PermDeleteEntityServiceAsync(InputArgs, null);
        }
        
        public void am_PermDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_PermDeleteEntityServiceDelegate == null)) {
                this.onBeginam_PermDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_PermDeleteEntityService);
            }
            if ((this.onEndam_PermDeleteEntityServiceDelegate == null)) {
                this.onEndam_PermDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_PermDeleteEntityService);
            }
            if ((this.onam_PermDeleteEntityServiceCompletedDelegate == null)) {
                this.onam_PermDeleteEntityServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_PermDeleteEntityServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_PermDeleteEntityServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_PermDeleteEntityServiceDelegate, this.onam_PermDeleteEntityServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchPermDeleteEntityServiceResponse AB_IHistoryServiceContract.am_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request) {
            return base.Channel.am_BatchPermDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_BatchPermDeleteEntityServiceRequest inValue = new am_BatchPermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchPermDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_BatchPermDeleteEntityService(inValue);
            return retVal.am_BatchPermDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_BatchPermDeleteEntityService(am_BatchPermDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_BatchPermDeleteEntityService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_BatchPermDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_BatchPermDeleteEntityServiceRequest inValue = new am_BatchPermDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_BatchPermDeleteEntityService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchPermDeleteEntityServiceResponse AB_IHistoryServiceContract.Endam_BatchPermDeleteEntityService(System.IAsyncResult result) {
            return base.Channel.Endam_BatchPermDeleteEntityService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Endam_BatchPermDeleteEntityService(System.IAsyncResult result) {
            am_BatchPermDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_BatchPermDeleteEntityService(result);
            return retVal.am_BatchPermDeleteEntityServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_BatchPermDeleteEntityService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_BatchPermDeleteEntityService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_BatchPermDeleteEntityService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs retVal = this.Endam_BatchPermDeleteEntityService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_BatchPermDeleteEntityServiceCompleted(object state) {
            if ((this.am_BatchPermDeleteEntityServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_BatchPermDeleteEntityServiceCompleted(this, new am_BatchPermDeleteEntityServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_BatchPermDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_BatchPermDeleteEntityServiceAsync(InputArgs, null);
        }
        
        public void am_BatchPermDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_BatchPermDeleteEntityServiceDelegate == null)) {
                this.onBeginam_BatchPermDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_BatchPermDeleteEntityService);
            }
            if ((this.onEndam_BatchPermDeleteEntityServiceDelegate == null)) {
                this.onEndam_BatchPermDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_BatchPermDeleteEntityService);
            }
            if ((this.onam_BatchPermDeleteEntityServiceCompletedDelegate == null)) {
                this.onam_BatchPermDeleteEntityServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_BatchPermDeleteEntityServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_BatchPermDeleteEntityServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_BatchPermDeleteEntityServiceDelegate, this.onam_BatchPermDeleteEntityServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SelectServiceResponse AB_IHistoryServiceContract.am_SelectService(am_SelectServiceRequest request) {
            return base.Channel.am_SelectService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_SelectService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_SelectServiceRequest inValue = new am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SelectServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_SelectService(inValue);
            return retVal.am_SelectServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_SelectService(am_SelectServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_SelectService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_SelectService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_SelectServiceRequest inValue = new am_SelectServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_SelectService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SelectServiceResponse AB_IHistoryServiceContract.Endam_SelectService(System.IAsyncResult result) {
            return base.Channel.Endam_SelectService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_SelectService(System.IAsyncResult result) {
            am_SelectServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_SelectService(result);
            return retVal.am_SelectServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_SelectService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_SelectService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_SelectService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_SelectService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_SelectServiceCompleted(object state) {
            if ((this.am_SelectServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_SelectServiceCompleted(this, new am_SelectServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_SelectServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_SelectServiceAsync(InputArgs, null);
        }
        
        public void am_SelectServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_SelectServiceDelegate == null)) {
                this.onBeginam_SelectServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_SelectService);
            }
            if ((this.onEndam_SelectServiceDelegate == null)) {
                this.onEndam_SelectServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_SelectService);
            }
            if ((this.onam_SelectServiceCompletedDelegate == null)) {
                this.onam_SelectServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_SelectServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_SelectServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_SelectServiceDelegate, this.onam_SelectServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SoftDeleteEntityServiceResponse AB_IHistoryServiceContract.am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request) {
            return base.Channel.am_SoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_SoftDeleteEntityServiceRequest inValue = new am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_SoftDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_SoftDeleteEntityService(inValue);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_SoftDeleteEntityService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_SoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_SoftDeleteEntityServiceRequest inValue = new am_SoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_SoftDeleteEntityService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_SoftDeleteEntityServiceResponse AB_IHistoryServiceContract.Endam_SoftDeleteEntityService(System.IAsyncResult result) {
            return base.Channel.Endam_SoftDeleteEntityService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs Endam_SoftDeleteEntityService(System.IAsyncResult result) {
            am_SoftDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_SoftDeleteEntityService(result);
            return retVal.am_SoftDeleteEntityServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_SoftDeleteEntityService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_SoftDeleteEntityService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_SoftDeleteEntityService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs retVal = this.Endam_SoftDeleteEntityService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_SoftDeleteEntityServiceCompleted(object state) {
            if ((this.am_SoftDeleteEntityServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_SoftDeleteEntityServiceCompleted(this, new am_SoftDeleteEntityServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_SoftDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_SoftDeleteEntityServiceAsync(InputArgs, null);
        }
        
        public void am_SoftDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_SoftDeleteEntityServiceDelegate == null)) {
                this.onBeginam_SoftDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_SoftDeleteEntityService);
            }
            if ((this.onEndam_SoftDeleteEntityServiceDelegate == null)) {
                this.onEndam_SoftDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_SoftDeleteEntityService);
            }
            if ((this.onam_SoftDeleteEntityServiceCompletedDelegate == null)) {
                this.onam_SoftDeleteEntityServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_SoftDeleteEntityServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_SoftDeleteEntityServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_SoftDeleteEntityServiceDelegate, this.onam_SoftDeleteEntityServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchSoftDeleteEntityServiceResponse AB_IHistoryServiceContract.am_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request) {
            return base.Channel.am_BatchSoftDeleteEntityService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_BatchSoftDeleteEntityServiceRequest inValue = new am_BatchSoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchSoftDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_BatchSoftDeleteEntityService(inValue);
            return retVal.am_BatchSoftDeleteEntityServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_BatchSoftDeleteEntityService(am_BatchSoftDeleteEntityServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_BatchSoftDeleteEntityService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_BatchSoftDeleteEntityService(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_BatchSoftDeleteEntityServiceRequest inValue = new am_BatchSoftDeleteEntityServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_BatchSoftDeleteEntityService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchSoftDeleteEntityServiceResponse AB_IHistoryServiceContract.Endam_BatchSoftDeleteEntityService(System.IAsyncResult result) {
            return base.Channel.Endam_BatchSoftDeleteEntityService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs Endam_BatchSoftDeleteEntityService(System.IAsyncResult result) {
            am_BatchSoftDeleteEntityServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_BatchSoftDeleteEntityService(result);
            return retVal.am_BatchSoftDeleteEntityServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_BatchSoftDeleteEntityService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_BatchSoftDeleteEntityService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_BatchSoftDeleteEntityService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs retVal = this.Endam_BatchSoftDeleteEntityService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_BatchSoftDeleteEntityServiceCompleted(object state) {
            if ((this.am_BatchSoftDeleteEntityServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_BatchSoftDeleteEntityServiceCompleted(this, new am_BatchSoftDeleteEntityServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_BatchSoftDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_BatchSoftDeleteEntityServiceAsync(InputArgs, null);
        }
        
        public void am_BatchSoftDeleteEntityServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_BatchSoftDeleteEntityServiceDelegate == null)) {
                this.onBeginam_BatchSoftDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_BatchSoftDeleteEntityService);
            }
            if ((this.onEndam_BatchSoftDeleteEntityServiceDelegate == null)) {
                this.onEndam_BatchSoftDeleteEntityServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_BatchSoftDeleteEntityService);
            }
            if ((this.onam_BatchSoftDeleteEntityServiceCompletedDelegate == null)) {
                this.onam_BatchSoftDeleteEntityServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_BatchSoftDeleteEntityServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_BatchSoftDeleteEntityServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_BatchSoftDeleteEntityServiceDelegate, this.onam_BatchSoftDeleteEntityServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_UpdateServiceResponse AB_IHistoryServiceContract.am_UpdateService(am_UpdateServiceRequest request) {
            return base.Channel.am_UpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_UpdateService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_UpdateServiceRequest inValue = new am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_UpdateServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_UpdateService(inValue);
            return retVal.am_UpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_UpdateService(am_UpdateServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_UpdateService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_UpdateService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_UpdateServiceRequest inValue = new am_UpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_UpdateService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_UpdateServiceResponse AB_IHistoryServiceContract.Endam_UpdateService(System.IAsyncResult result) {
            return base.Channel.Endam_UpdateService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_UpdateService(System.IAsyncResult result) {
            am_UpdateServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_UpdateService(result);
            return retVal.am_UpdateServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_UpdateService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_UpdateService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_UpdateService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_UpdateService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_UpdateServiceCompleted(object state) {
            if ((this.am_UpdateServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_UpdateServiceCompleted(this, new am_UpdateServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_UpdateServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_UpdateServiceAsync(InputArgs, null);
        }
        
        public void am_UpdateServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_UpdateServiceDelegate == null)) {
                this.onBeginam_UpdateServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_UpdateService);
            }
            if ((this.onEndam_UpdateServiceDelegate == null)) {
                this.onEndam_UpdateServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_UpdateService);
            }
            if ((this.onam_UpdateServiceCompletedDelegate == null)) {
                this.onam_UpdateServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_UpdateServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_UpdateServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_UpdateServiceDelegate, this.onam_UpdateServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchUpdateServiceResponse AB_IHistoryServiceContract.am_BatchUpdateService(am_BatchUpdateServiceRequest request) {
            return base.Channel.am_BatchUpdateService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_BatchUpdateService(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_BatchUpdateServiceRequest inValue = new am_BatchUpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            am_BatchUpdateServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_BatchUpdateService(inValue);
            return retVal.am_BatchUpdateServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_BatchUpdateService(am_BatchUpdateServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_BatchUpdateService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_BatchUpdateService(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_BatchUpdateServiceRequest inValue = new am_BatchUpdateServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_BatchUpdateService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_BatchUpdateServiceResponse AB_IHistoryServiceContract.Endam_BatchUpdateService(System.IAsyncResult result) {
            return base.Channel.Endam_BatchUpdateService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_BatchUpdateService(System.IAsyncResult result) {
            am_BatchUpdateServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_BatchUpdateService(result);
            return retVal.am_BatchUpdateServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_BatchUpdateService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_BatchUpdateService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_BatchUpdateService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_BatchUpdateService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_BatchUpdateServiceCompleted(object state) {
            if ((this.am_BatchUpdateServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_BatchUpdateServiceCompleted(this, new am_BatchUpdateServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_BatchUpdateServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_BatchUpdateServiceAsync(InputArgs, null);
        }
        
        public void am_BatchUpdateServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_BatchUpdateServiceDelegate == null)) {
                this.onBeginam_BatchUpdateServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_BatchUpdateService);
            }
            if ((this.onEndam_BatchUpdateServiceDelegate == null)) {
                this.onEndam_BatchUpdateServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_BatchUpdateService);
            }
            if ((this.onam_BatchUpdateServiceCompletedDelegate == null)) {
                this.onam_BatchUpdateServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_BatchUpdateServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_BatchUpdateServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_BatchUpdateServiceDelegate, this.onam_BatchUpdateServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_ProcessRequestServiceResponse AB_IHistoryServiceContract.am_ProcessRequestService(am_ProcessRequestServiceRequest request) {
            return base.Channel.am_ProcessRequestService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_ProcessRequestService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            am_ProcessRequestServiceRequest inValue = new am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            am_ProcessRequestServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_ProcessRequestService(inValue);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_ProcessRequestService(am_ProcessRequestServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_ProcessRequestService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_ProcessRequestService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, System.AsyncCallback callback, object asyncState) {
            am_ProcessRequestServiceRequest inValue = new am_ProcessRequestServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_ProcessRequestService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_ProcessRequestServiceResponse AB_IHistoryServiceContract.Endam_ProcessRequestService(System.IAsyncResult result) {
            return base.Channel.Endam_ProcessRequestService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_ProcessRequestService(System.IAsyncResult result) {
            am_ProcessRequestServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_ProcessRequestService(result);
            return retVal.am_ProcessRequestServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_ProcessRequestService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(inValues[0]));
            return this.Beginam_ProcessRequestService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_ProcessRequestService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_ProcessRequestService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_ProcessRequestServiceCompleted(object state) {
            if ((this.am_ProcessRequestServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_ProcessRequestServiceCompleted(this, new am_ProcessRequestServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_ProcessRequestServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
            this.am_ProcessRequestServiceAsync(InputArgs, null);
        }
        
        public void am_ProcessRequestServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs, object userState) {
            if ((this.onBeginam_ProcessRequestServiceDelegate == null)) {
                this.onBeginam_ProcessRequestServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_ProcessRequestService);
            }
            if ((this.onEndam_ProcessRequestServiceDelegate == null)) {
                this.onEndam_ProcessRequestServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_ProcessRequestService);
            }
            if ((this.onam_ProcessRequestServiceCompletedDelegate == null)) {
                this.onam_ProcessRequestServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_ProcessRequestServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_ProcessRequestServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_ProcessRequestServiceDelegate, this.onam_ProcessRequestServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetTitleServiceResponse AB_IHistoryServiceContract.am_GetTitleService(am_GetTitleServiceRequest request) {
            return base.Channel.am_GetTitleService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            am_GetTitleServiceRequest inValue = new am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetTitleServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_GetTitleService(inValue);
            return retVal.am_GetTitleServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_GetTitleService(am_GetTitleServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_GetTitleService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_GetTitleService(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs, System.AsyncCallback callback, object asyncState) {
            am_GetTitleServiceRequest inValue = new am_GetTitleServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_GetTitleService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetTitleServiceResponse AB_IHistoryServiceContract.Endam_GetTitleService(System.IAsyncResult result) {
            return base.Channel.Endam_GetTitleService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs Endam_GetTitleService(System.IAsyncResult result) {
            am_GetTitleServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_GetTitleService(result);
            return retVal.am_GetTitleServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_GetTitleService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs)(inValues[0]));
            return this.Beginam_GetTitleService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_GetTitleService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs retVal = this.Endam_GetTitleService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_GetTitleServiceCompleted(object state) {
            if ((this.am_GetTitleServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_GetTitleServiceCompleted(this, new am_GetTitleServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            this.am_GetTitleServiceAsync(InputArgs, null);
        }
        
        public void am_GetTitleServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs, object userState) {
            if ((this.onBeginam_GetTitleServiceDelegate == null)) {
                this.onBeginam_GetTitleServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_GetTitleService);
            }
            if ((this.onEndam_GetTitleServiceDelegate == null)) {
                this.onEndam_GetTitleServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_GetTitleService);
            }
            if ((this.onam_GetTitleServiceCompletedDelegate == null)) {
                this.onam_GetTitleServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_GetTitleServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_GetTitleServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_GetTitleServiceDelegate, this.onam_GetTitleServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetMessageTextForRecordServiceResponse AB_IHistoryServiceContract.am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request) {
            return base.Channel.am_GetMessageTextForRecordService(request);
        }
        
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            am_GetMessageTextForRecordServiceRequest inValue = new am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            am_GetMessageTextForRecordServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_GetMessageTextForRecordService(inValue);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_GetMessageTextForRecordService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_GetMessageTextForRecordService(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs, System.AsyncCallback callback, object asyncState) {
            am_GetMessageTextForRecordServiceRequest inValue = new am_GetMessageTextForRecordServiceRequest();
            inValue.InputArgs = InputArgs;
            return ((AB_IHistoryServiceContract)(this)).Beginam_GetMessageTextForRecordService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_GetMessageTextForRecordServiceResponse AB_IHistoryServiceContract.Endam_GetMessageTextForRecordService(System.IAsyncResult result) {
            return base.Channel.Endam_GetMessageTextForRecordService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs Endam_GetMessageTextForRecordService(System.IAsyncResult result) {
            am_GetMessageTextForRecordServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_GetMessageTextForRecordService(result);
            return retVal.am_GetMessageTextForRecordServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_GetMessageTextForRecordService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs = ((OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs)(inValues[0]));
            return this.Beginam_GetMessageTextForRecordService(InputArgs, callback, asyncState);
        }
        
        private object[] OnEndam_GetMessageTextForRecordService(System.IAsyncResult result) {
            OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs retVal = this.Endam_GetMessageTextForRecordService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_GetMessageTextForRecordServiceCompleted(object state) {
            if ((this.am_GetMessageTextForRecordServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_GetMessageTextForRecordServiceCompleted(this, new am_GetMessageTextForRecordServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            this.am_GetMessageTextForRecordServiceAsync(InputArgs, null);
        }
        
        public void am_GetMessageTextForRecordServiceAsync(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs, object userState) {
            if ((this.onBeginam_GetMessageTextForRecordServiceDelegate == null)) {
                this.onBeginam_GetMessageTextForRecordServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_GetMessageTextForRecordService);
            }
            if ((this.onEndam_GetMessageTextForRecordServiceDelegate == null)) {
                this.onEndam_GetMessageTextForRecordServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_GetMessageTextForRecordService);
            }
            if ((this.onam_GetMessageTextForRecordServiceCompletedDelegate == null)) {
                this.onam_GetMessageTextForRecordServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_GetMessageTextForRecordServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_GetMessageTextForRecordServiceDelegate, new object[] {
                        InputArgs}, this.onEndam_GetMessageTextForRecordServiceDelegate, this.onam_GetMessageTextForRecordServiceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PopulateEntityFromXMLServiceResponse AB_IHistoryServiceContract.am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request) {
            return base.Channel.am_PopulateEntityFromXMLService(request);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_PopulateEntityFromXMLService(System.Xml.Linq.XElement XML) {
            am_PopulateEntityFromXMLServiceRequest inValue = new am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            am_PopulateEntityFromXMLServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).am_PopulateEntityFromXMLService(inValue);
            return retVal.am_PopulateEntityFromXMLServiceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AB_IHistoryServiceContract.Beginam_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.Beginam_PopulateEntityFromXMLService(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Beginam_PopulateEntityFromXMLService(System.Xml.Linq.XElement XML, System.AsyncCallback callback, object asyncState) {
            am_PopulateEntityFromXMLServiceRequest inValue = new am_PopulateEntityFromXMLServiceRequest();
            inValue.XML = XML;
            return ((AB_IHistoryServiceContract)(this)).Beginam_PopulateEntityFromXMLService(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        am_PopulateEntityFromXMLServiceResponse AB_IHistoryServiceContract.Endam_PopulateEntityFromXMLService(System.IAsyncResult result) {
            return base.Channel.Endam_PopulateEntityFromXMLService(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Endam_PopulateEntityFromXMLService(System.IAsyncResult result) {
            am_PopulateEntityFromXMLServiceResponse retVal = ((AB_IHistoryServiceContract)(this)).Endam_PopulateEntityFromXMLService(result);
            return retVal.am_PopulateEntityFromXMLServiceResult;
        }
        
        private System.IAsyncResult OnBeginam_PopulateEntityFromXMLService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement XML = ((System.Xml.Linq.XElement)(inValues[0]));
            return this.Beginam_PopulateEntityFromXMLService(XML, callback, asyncState);
        }
        
        private object[] OnEndam_PopulateEntityFromXMLService(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> retVal = this.Endam_PopulateEntityFromXMLService(result);
            return new object[] {
                    retVal};
        }
        
        private void Onam_PopulateEntityFromXMLServiceCompleted(object state) {
            if ((this.am_PopulateEntityFromXMLServiceCompleted != null)) {
                System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.InvokeAsyncCompletedEventArgs)(state));
                this.am_PopulateEntityFromXMLServiceCompleted(this, new am_PopulateEntityFromXMLServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void am_PopulateEntityFromXMLServiceAsync(System.Xml.Linq.XElement XML) {
            this.am_PopulateEntityFromXMLServiceAsync(XML, null);
        }
        
        public void am_PopulateEntityFromXMLServiceAsync(System.Xml.Linq.XElement XML, object userState) {
            if ((this.onBeginam_PopulateEntityFromXMLServiceDelegate == null)) {
                this.onBeginam_PopulateEntityFromXMLServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.BeginOperationDelegate(this.OnBeginam_PopulateEntityFromXMLService);
            }
            if ((this.onEndam_PopulateEntityFromXMLServiceDelegate == null)) {
                this.onEndam_PopulateEntityFromXMLServiceDelegate = new System.ServiceModel.ClientBase<AB_IHistoryServiceContract>.EndOperationDelegate(this.OnEndam_PopulateEntityFromXMLService);
            }
            if ((this.onam_PopulateEntityFromXMLServiceCompletedDelegate == null)) {
                this.onam_PopulateEntityFromXMLServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Onam_PopulateEntityFromXMLServiceCompleted);
            }
            base.InvokeAsync(this.onBeginam_PopulateEntityFromXMLServiceDelegate, new object[] {
                        XML}, this.onEndam_PopulateEntityFromXMLServiceDelegate, this.onam_PopulateEntityFromXMLServiceCompletedDelegate, userState);
        }
    }
}
