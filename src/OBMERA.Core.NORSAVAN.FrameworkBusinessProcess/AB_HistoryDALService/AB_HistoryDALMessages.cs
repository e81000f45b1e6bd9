// Message contracts and async completed-event arguments of the generated WCF client in this folder (written from the client's own operations).
namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HistoryDALService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_FetchServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_FetchServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_InsertServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_InsertServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_BatchInsertServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_BatchInsertServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_PermDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult;

        public am_PermDeleteEntityServiceResponse() {
        }

        public am_PermDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult) {
            this.am_PermDeleteEntityServiceResult = am_PermDeleteEntityServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_PermDeleteEntityServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_PermDeleteEntityServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchPermDeleteEntityServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_BatchPermDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_BatchPermDeleteEntityServiceResult;

        public am_BatchPermDeleteEntityServiceResponse() {
        }

        public am_BatchPermDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_BatchPermDeleteEntityServiceResult) {
            this.am_BatchPermDeleteEntityServiceResult = am_BatchPermDeleteEntityServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_BatchPermDeleteEntityServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_BatchPermDeleteEntityServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_SelectServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_SelectServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_SoftDeleteEntityServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_SoftDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityServiceResult;

        public am_SoftDeleteEntityServiceResponse() {
        }

        public am_SoftDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityServiceResult) {
            this.am_SoftDeleteEntityServiceResult = am_SoftDeleteEntityServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_SoftDeleteEntityServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_SoftDeleteEntityServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchSoftDeleteEntityServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_BatchSoftDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityServiceResult;

        public am_BatchSoftDeleteEntityServiceResponse() {
        }

        public am_BatchSoftDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_BatchSoftDeleteEntityServiceResult) {
            this.am_BatchSoftDeleteEntityServiceResult = am_BatchSoftDeleteEntityServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_BatchSoftDeleteEntityServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_BatchSoftDeleteEntityServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_UpdateServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_UpdateServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_BatchUpdateServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_BatchUpdateServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_ProcessRequestServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_ProcessRequestServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetTitleService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_GetTitleServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs;

        public am_GetTitleServiceRequest() {
        }

        public am_GetTitleServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetTitleServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_GetTitleServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleServiceResult;

        public am_GetTitleServiceResponse() {
        }

        public am_GetTitleServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleServiceResult) {
            this.am_GetTitleServiceResult = am_GetTitleServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_GetTitleServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_GetTitleServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetMessageTextForRecordService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_GetMessageTextForRecordServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs;

        public am_GetMessageTextForRecordServiceRequest() {
        }

        public am_GetMessageTextForRecordServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetMessageTextForRecordServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_GetMessageTextForRecordServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordServiceResult;

        public am_GetMessageTextForRecordServiceResponse() {
        }

        public am_GetMessageTextForRecordServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordServiceResult) {
            this.am_GetMessageTextForRecordServiceResult = am_GetMessageTextForRecordServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_GetMessageTextForRecordServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_GetMessageTextForRecordServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PopulateEntityFromXMLService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
    public class am_PopulateEntityFromXMLServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
        public System.Xml.Linq.XElement XML;

        public am_PopulateEntityFromXMLServiceRequest() {
        }

        public am_PopulateEntityFromXMLServiceRequest(System.Xml.Linq.XElement XML) {
            this.XML = XML;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_PopulateEntityFromXMLServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_PopulateEntityFromXMLServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>)(this.results[0]));
            }
        }

    }

}
