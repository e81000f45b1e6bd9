using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace NORSAVAN.SecurityQuestionViewModel.ServiceProxy
{
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceContract(ConfigurationName="ServiceProxy.ISecurityQuestionBPServiceContract")]
	public interface ISecurityQuestionBPServiceContract
	{
		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Insert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/InsertRespo" +
			"nse")]
		AB_InsertReturnArgs<AB_SecurityQuestionEntity> Insert(AB_InsertInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/BatchI" +
			"nsert", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/BatchI" +
			"nsertResponse")]
		AB_BatchInsertReturnArgs<AB_SecurityQuestionEntity> BatchInsert(AB_BatchInsertInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Fetch" +
			"", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/FetchRespon" +
			"se")]
		AB_FetchReturnArgs<AB_SecurityQuestionEntity> Fetch(AB_FetchInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Delete" +
			"", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/DeleteRespon" +
			"se")]
		[ServiceKnownType(typeof(AB_BatchPermDeleteReturnArgs))]
		AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/BatchD" +
			"elete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/BatchD" +
			"eleteResponse")]
		AB_BatchPermDeleteReturnArgs BatchDelete(AB_BatchPermDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/SoftD" +
			"elete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/SoftD" +
			"eleteResponse")]
		[ServiceKnownType(typeof(AB_BatchSoftDeleteReturnArgs))]
		AB_SoftDeleteReturnArgs SoftDelete(AB_SoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Batch" +
			"SoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Batch" +
			"SoftDeleteResponse")]
		AB_BatchSoftDeleteReturnArgs BatchSoftDelete(AB_BatchSoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Resto" +
			"reSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Resto" +
			"reSoftDeleteResponse")]
		[ServiceKnownType(typeof(AB_BatchRestoreSoftDeleteReturnArgs))]
		AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Batch" +
			"RestoreSoftDelete", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Batch" +
			"RestoreSoftDeleteResponse")]
		AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Selec" +
			"t", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Selec" +
			"tResponse")]
		AB_SelectReturnArgs<AB_SecurityQuestionEntity> Select(AB_SelectInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Updat" +
			"e", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Updat" +
			"eResponse")]
		AB_UpdateReturnArgs<AB_SecurityQuestionEntity> Update(AB_UpdateInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Batch" +
			"Update", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Batch" +
			"UpdateResponse")]
		AB_BatchUpdateReturnArgs<AB_SecurityQuestionEntity> BatchUpdate(AB_BatchUpdateInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Proce" +
			"ssRequest", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/Proce" +
			"ssRequestResponse")]
		AB_ProcessRequestReturnArgs<AB_SecurityQuestionEntity> ProcessRequest(AB_ProcessRequestInputArgs<AB_SecurityQuestionEntity> InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/am_Get" +
			"TitleService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/am_Get" +
			"TitleServiceResponse")]
		AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs);

		[OperationContract(Action="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/am_Get" +
			"MessageTextForRecordService", ReplyAction="http://tempuri.org/AB_IBusinessObjectProcessBaseServiceContractOf_AB_SecurityQuestionEntity/am_Get" +
			"MessageTextForRecordServiceResponse")]
		AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs);
	}
}
