using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SecurityQuestionViewModel.ServiceProxy
{
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[DebuggerStepThrough]
	public class SecurityQuestionBPServiceContractClient : ClientBase<ISecurityQuestionBPServiceContract>, ISecurityQuestionBPServiceContract
	{
		public SecurityQuestionBPServiceContractClient()
		{
		}

		public SecurityQuestionBPServiceContractClient(string endpointConfigurationName)
			: base(endpointConfigurationName)
		{
		}

		public SecurityQuestionBPServiceContractClient(string endpointConfigurationName, string remoteAddress)
			: base(endpointConfigurationName, remoteAddress)
		{
		}

		public SecurityQuestionBPServiceContractClient(string endpointConfigurationName, EndpointAddress remoteAddress)
			: base(endpointConfigurationName, remoteAddress)
		{
		}

		public SecurityQuestionBPServiceContractClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress)
		{
		}

		public AB_InsertReturnArgs<AB_SecurityQuestionEntity> Insert(AB_InsertInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.Insert(InputArgs);
		}

		public AB_BatchInsertReturnArgs<AB_SecurityQuestionEntity> BatchInsert(AB_BatchInsertInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.BatchInsert(InputArgs);
		}

		public AB_FetchReturnArgs<AB_SecurityQuestionEntity> Fetch(AB_FetchInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.Fetch(InputArgs);
		}

		public AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.Delete(InputArgs);
		}

		public AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.BatchDelete(InputArgs);
		}

		public AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.SoftDelete(InputArgs);
		}

		public AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.BatchSoftDelete(InputArgs);
		}

		public AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.RestoreSoftDelete(InputArgs);
		}

		public AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.BatchRestoreSoftDelete(InputArgs);
		}

		public AB_SelectReturnArgs<AB_SecurityQuestionEntity> Select(AB_SelectInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.Select(InputArgs);
		}

		public AB_UpdateReturnArgs<AB_SecurityQuestionEntity> Update(AB_UpdateInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.Update(InputArgs);
		}

		public AB_BatchUpdateReturnArgs<AB_SecurityQuestionEntity> BatchUpdate(AB_BatchUpdateInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.BatchUpdate(InputArgs);
		}

		public AB_ProcessRequestReturnArgs<AB_SecurityQuestionEntity> ProcessRequest(AB_ProcessRequestInputArgs<AB_SecurityQuestionEntity> InputArgs)
		{
			return Channel.ProcessRequest(InputArgs);
		}

		public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
		{
			return Channel.am_GetTitleService(InputArgs);
		}

		public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
		{
			return Channel.am_GetMessageTextForRecordService(InputArgs);
		}
	}
}
