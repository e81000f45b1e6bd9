namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FoldersFavoritesDalService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchService", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_FetchServiceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs;
        
        public am_FetchServiceRequest() {
        }
        
        public am_FetchServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchServiceResponse", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_FetchServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_FetchServiceResult;
        
        public am_FetchServiceResponse() {
        }
        
        public am_FetchServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_FetchServiceResult) {
            this.am_FetchServiceResult = am_FetchServiceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertService", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_InsertServiceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs;
        
        public am_InsertServiceRequest() {
        }
        
        public am_InsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertServiceResponse", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_InsertServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_InsertServiceResult;
        
        public am_InsertServiceResponse() {
        }
        
        public am_InsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_InsertServiceResult) {
            this.am_InsertServiceResult = am_InsertServiceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchInsertService", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_BatchInsertServiceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs;
        
        public am_BatchInsertServiceRequest() {
        }
        
        public am_BatchInsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchInsertServiceResponse", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_BatchInsertServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_BatchInsertServiceResult;
        
        public am_BatchInsertServiceResponse() {
        }
        
        public am_BatchInsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_BatchInsertServiceResult) {
            this.am_BatchInsertServiceResult = am_BatchInsertServiceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityService", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_PermDeleteEntityServiceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs;
        
        public am_PermDeleteEntityServiceRequest() {
        }
        
        public am_PermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_PermDeleteEntityServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult;
        
        public am_PermDeleteEntityServiceResponse() {
        }
        
        public am_PermDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult) {
            this.am_PermDeleteEntityServiceResult = am_PermDeleteEntityServiceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchPermDeleteEntityService", WrapperNamespace="http://www.PelriTro.example/WebServices", IsWrapped=true)]
    public class am_BatchPermDeleteEntityServiceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.example/WebServices", Order=0)]
        public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs;
        
        public am_BatchPermDeleteEntityServiceRequest() {
        }
        
        public am_BatchPermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
            this.InputArgs = InputArgs;
        }
    }
}
