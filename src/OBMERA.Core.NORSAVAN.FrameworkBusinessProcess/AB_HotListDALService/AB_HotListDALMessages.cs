// Message contracts and async completed-event arguments of the generated WCF client in this folder (written from the client's own operations).
namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HotListDALService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_FetchServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_FetchServiceRequest() {
        }

        public am_FetchServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_FetchServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_FetchServiceResult;

        public am_FetchServiceResponse() {
        }

        public am_FetchServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_FetchServiceResult) {
            this.am_FetchServiceResult = am_FetchServiceResult;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class am_FetchServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public am_FetchServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_InsertServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_InsertServiceRequest() {
        }

        public am_InsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_InsertServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_InsertServiceResult;

        public am_InsertServiceResponse() {
        }

        public am_InsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_InsertServiceResult) {
            this.am_InsertServiceResult = am_InsertServiceResult;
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

        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchInsertService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchInsertServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_BatchInsertServiceRequest() {
        }

        public am_BatchInsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchInsertServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchInsertServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_BatchInsertServiceResult;

        public am_BatchInsertServiceResponse() {
        }

        public am_BatchInsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_BatchInsertServiceResult) {
            this.am_BatchInsertServiceResult = am_BatchInsertServiceResult;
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

        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_PermDeleteEntityServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_PermDeleteEntityServiceRequest() {
        }

        public am_PermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_PermDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchPermDeleteEntityService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchPermDeleteEntityServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_BatchPermDeleteEntityServiceRequest() {
        }

        public am_BatchPermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchPermDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchPermDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_SelectServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_SelectServiceRequest() {
        }

        public am_SelectServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_SelectServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_SelectServiceResult;

        public am_SelectServiceResponse() {
        }

        public am_SelectServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_SelectServiceResult) {
            this.am_SelectServiceResult = am_SelectServiceResult;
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

        public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_SoftDeleteEntityService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_SoftDeleteEntityServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_SoftDeleteEntityServiceRequest() {
        }

        public am_SoftDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_SoftDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_SoftDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchSoftDeleteEntityService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchSoftDeleteEntityServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_BatchSoftDeleteEntityServiceRequest() {
        }

        public am_BatchSoftDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchSoftDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchSoftDeleteEntityServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_UpdateService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_UpdateServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_UpdateServiceRequest() {
        }

        public am_UpdateServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_UpdateServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_UpdateServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_UpdateServiceResult;

        public am_UpdateServiceResponse() {
        }

        public am_UpdateServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_UpdateServiceResult) {
            this.am_UpdateServiceResult = am_UpdateServiceResult;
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

        public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchUpdateService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchUpdateServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_BatchUpdateServiceRequest() {
        }

        public am_BatchUpdateServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchUpdateServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_BatchUpdateServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_BatchUpdateServiceResult;

        public am_BatchUpdateServiceResponse() {
        }

        public am_BatchUpdateServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_BatchUpdateServiceResult) {
            this.am_BatchUpdateServiceResult = am_BatchUpdateServiceResult;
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

        public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_ProcessRequestService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_ProcessRequestServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs;

        public am_ProcessRequestServiceRequest() {
        }

        public am_ProcessRequestServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_ProcessRequestServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_ProcessRequestServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_ProcessRequestServiceResult;

        public am_ProcessRequestServiceResponse() {
        }

        public am_ProcessRequestServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_ProcessRequestServiceResult) {
            this.am_ProcessRequestServiceResult = am_ProcessRequestServiceResult;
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

        public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetTitleService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_GetTitleServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetTitleServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_GetTitleServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetMessageTextForRecordService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_GetMessageTextForRecordServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_GetMessageTextForRecordServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_GetMessageTextForRecordServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PopulateEntityFromXMLService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_PopulateEntityFromXMLServiceRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public System.Xml.Linq.XElement XML;

        public am_PopulateEntityFromXMLServiceRequest() {
        }

        public am_PopulateEntityFromXMLServiceRequest(System.Xml.Linq.XElement XML) {
            this.XML = XML;
        }

    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PopulateEntityFromXMLServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
    public class am_PopulateEntityFromXMLServiceResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_PopulateEntityFromXMLServiceResult;

        public am_PopulateEntityFromXMLServiceResponse() {
        }

        public am_PopulateEntityFromXMLServiceResponse(System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_PopulateEntityFromXMLServiceResult) {
            this.am_PopulateEntityFromXMLServiceResult = am_PopulateEntityFromXMLServiceResult;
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

        public System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity>)(this.results[0]));
            }
        }

    }

}
