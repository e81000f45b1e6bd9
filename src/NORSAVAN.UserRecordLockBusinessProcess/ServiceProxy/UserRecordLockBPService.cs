using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
 
namespace NORSAVAN.UserRecordLockBusinessProcess.ServiceProxy
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_FetchServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_FetchServiceRequest()
		{
		}
		
		public am_FetchServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_FetchServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_FetchServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_FetchServiceResult;
		
		public am_FetchServiceResponse()
		{
		}
		
		public am_FetchServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_FetchServiceResult)
		{
			this.am_FetchServiceResult = am_FetchServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_InsertServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_InsertServiceRequest()
		{
		}
		
		public am_InsertServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_InsertServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_InsertServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_InsertServiceResult;
		
		public am_InsertServiceResponse()
		{
		}
		
		public am_InsertServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_InsertServiceResult)
		{
			this.am_InsertServiceResult = am_InsertServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_PermDeleteEntityServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_PermDeleteEntityServiceRequest()
		{
		}
		
		public am_PermDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_PermDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_PermDeleteEntityServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult;
		
		public am_PermDeleteEntityServiceResponse()
		{
		}
		
		public am_PermDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteEntityServiceResult)
		{
			this.am_PermDeleteEntityServiceResult = am_PermDeleteEntityServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_SelectServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_SelectServiceRequest()
		{
		}
		
		public am_SelectServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_SelectServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_SelectServiceResult;
		
		public am_SelectServiceResponse()
		{
		}
		
		public am_SelectServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_SelectServiceResult)
		{
			this.am_SelectServiceResult = am_SelectServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SoftDeleteEntityService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_SoftDeleteEntityServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_SoftDeleteEntityServiceRequest()
		{
		}
		
		public am_SoftDeleteEntityServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SoftDeleteEntityServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_SoftDeleteEntityServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityServiceResult;
		
		public am_SoftDeleteEntityServiceResponse()
		{
		}
		
		public am_SoftDeleteEntityServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs am_SoftDeleteEntityServiceResult)
		{
			this.am_SoftDeleteEntityServiceResult = am_SoftDeleteEntityServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_UpdateService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_UpdateServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_UpdateServiceRequest()
		{
		}
		
		public am_UpdateServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_UpdateServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_UpdateServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs am_UpdateServiceResult;
		
		public am_UpdateServiceResponse()
		{
		}
		
		public am_UpdateServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs am_UpdateServiceResult)
		{
			this.am_UpdateServiceResult = am_UpdateServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_ProcessRequestService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_ProcessRequestServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs;
		
		public am_ProcessRequestServiceRequest()
		{
		}
		
		public am_ProcessRequestServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_ProcessRequestServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_ProcessRequestServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_ProcessRequestServiceResult;
		
		public am_ProcessRequestServiceResponse()
		{
		}
		
		public am_ProcessRequestServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity> am_ProcessRequestServiceResult)
		{
			this.am_ProcessRequestServiceResult = am_ProcessRequestServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectViewColumnsWithTranslatedFieldNamesService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public string ViewName;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=1)]
		public string AllowAutoSort;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=2)]
		public string AllowAutoArrange;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=3)]
		public string UserID;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=4)]
		public string SecurityToken;
		
		public am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest()
		{
		}
		
		public am_SelectViewColumnsWithTranslatedFieldNamesServiceRequest(string ViewName, string AllowAutoSort, string AllowAutoArrange, string UserID, string SecurityToken)
		{
			this.ViewName = ViewName;
			this.AllowAutoSort = AllowAutoSort;
			this.AllowAutoArrange = AllowAutoArrange;
			this.UserID = UserID;
			this.SecurityToken = SecurityToken;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public object[] am_SelectViewColumnsWithTranslatedFieldNamesServiceResult;
		
		public am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse()
		{
		}
		
		public am_SelectViewColumnsWithTranslatedFieldNamesServiceResponse(object[] am_SelectViewColumnsWithTranslatedFieldNamesServiceResult)
		{
			this.am_SelectViewColumnsWithTranslatedFieldNamesServiceResult = am_SelectViewColumnsWithTranslatedFieldNamesServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_GetTitleService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_GetTitleServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs;
		
		public am_GetTitleServiceRequest()
		{
		}
		
		public am_GetTitleServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_GetTitleServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_GetTitleServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleServiceResult;
		
		public am_GetTitleServiceResponse()
		{
		}
		
		public am_GetTitleServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleServiceResult)
		{
			this.am_GetTitleServiceResult = am_GetTitleServiceResult;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_GetMessageTextForRecordService", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_GetMessageTextForRecordServiceRequest
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs;
		
		public am_GetMessageTextForRecordServiceRequest()
		{
		}
		
		public am_GetMessageTextForRecordServiceRequest(OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs)
		{
			this.InputArgs = InputArgs;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="am_GetMessageTextForRecordServiceResponse", WrapperNamespace="http://www.PelriTro.com/WebServices", IsWrapped=true)]
	public class am_GetMessageTextForRecordServiceResponse
	{
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.PelriTro.com/WebServices", Order=0)]
		public OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordServiceResult;
		
		public am_GetMessageTextForRecordServiceResponse()
		{
		}
		
		public am_GetMessageTextForRecordServiceResponse(OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordServiceResult)
		{
			this.am_GetMessageTextForRecordServiceResult = am_GetMessageTextForRecordServiceResult;
		}
	}

}
