using System.Xml.Serialization;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_HistoryDALService
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_FetchServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_FetchServiceRequest()
		{
		}
		
		public am_FetchServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_FetchServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_FetchServiceResult;
		
		public am_FetchServiceResponse()
		{
		}
		
		public am_FetchServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_FetchServiceResult)
		{
			this.am_FetchServiceResult = am_FetchServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_InsertServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_InsertServiceRequest()
		{
		}
		
		public am_InsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_InsertServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_InsertServiceResult;
		
		public am_InsertServiceResponse()
		{
		}
		
		public am_InsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_InsertServiceResult)
		{
			this.am_InsertServiceResult = am_InsertServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchInsertService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_BatchInsertServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_BatchInsertServiceRequest()
		{
		}
		
		public am_BatchInsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchInsertServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_BatchInsertServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_BatchInsertServiceResult;
		
		public am_BatchInsertServiceResponse()
		{
		}
		
		public am_BatchInsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_BatchInsertServiceResult)
		{
			this.am_BatchInsertServiceResult = am_BatchInsertServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_PermDeleteEntityServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_PermDeleteEntityServiceRequest()
		{
		}
		
		public am_PermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchPermDeleteEntityService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_BatchPermDeleteEntityServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_BatchPermDeleteEntityServiceRequest()
		{
		}
		
		public am_BatchPermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_SelectServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_SelectServiceRequest()
		{
		}
		
		public am_SelectServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_SelectServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_SelectServiceResult;
		
		public am_SelectServiceResponse()
		{
		}
		
		public am_SelectServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_SelectServiceResult)
		{
			this.am_SelectServiceResult = am_SelectServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SoftDeleteEntityService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_SoftDeleteEntityServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_SoftDeleteEntityServiceRequest()
		{
		}
		
		public am_SoftDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchSoftDeleteEntityService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_BatchSoftDeleteEntityServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_BatchSoftDeleteEntityServiceRequest()
		{
		}
		
		public am_BatchSoftDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_UpdateService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_UpdateServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_UpdateServiceRequest()
		{
		}
		
		public am_UpdateServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_UpdateServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_UpdateServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_UpdateServiceResult;
		
		public am_UpdateServiceResponse()
		{
		}
		
		public am_UpdateServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_UpdateServiceResult)
		{
			this.am_UpdateServiceResult = am_UpdateServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchUpdateService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_BatchUpdateServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_BatchUpdateServiceRequest()
		{
		}
		
		public am_BatchUpdateServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_BatchUpdateServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_BatchUpdateServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_BatchUpdateServiceResult;
		
		public am_BatchUpdateServiceResponse()
		{
		}
		
		public am_BatchUpdateServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_BatchUpdateServiceResult)
		{
			this.am_BatchUpdateServiceResult = am_BatchUpdateServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_ProcessRequestService", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_ProcessRequestServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs;
		
		public am_ProcessRequestServiceRequest()
		{
		}
		
		public am_ProcessRequestServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_ProcessRequestServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_ProcessRequestServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_ProcessRequestServiceResult;
		
		public am_ProcessRequestServiceResponse()
		{
		}
		
		public am_ProcessRequestServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_ProcessRequestServiceResult)
		{
			this.am_ProcessRequestServiceResult = am_ProcessRequestServiceResult;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_PopulateEntityFromXMLServiceResponse", WrapperNamespace="http://services.example/WebServices", IsWrapped=true)]
	public class am_PopulateEntityFromXMLServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.example/WebServices", Order=0)]
		public System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_PopulateEntityFromXMLServiceResult;
		
		public am_PopulateEntityFromXMLServiceResponse()
		{
		}
		
		public am_PopulateEntityFromXMLServiceResponse(System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_PopulateEntityFromXMLServiceResult)
		{
			this.am_PopulateEntityFromXMLServiceResult = am_PopulateEntityFromXMLServiceResult;
		}
	}
}
