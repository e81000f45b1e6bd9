namespace NORSAVAN.OptionUserValueBusinessProcess.ServiceProxy
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ServiceProxy.IOptionUserValueDALServiceContract")]
    public interface IOptionUserValueDALServiceContract
    {
        // CODEGEN: Generating message contract since the operation am_FetchService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_FetchService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_FetchServiceResponse")]
        am_FetchServiceResponse am_FetchService(am_FetchServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_InsertService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_InsertService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_InsertServiceResponse")]
        am_InsertServiceResponse am_InsertService(am_InsertServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_PermDeleteEntityService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_PermDeleteEntityService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_PermDeleteEntityServiceResponse")]
        am_PermDeleteEntityServiceResponse am_PermDeleteEntityService(am_PermDeleteEntityServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_SelectService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_SelectService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_SelectServiceResponse")]
        am_SelectServiceResponse am_SelectService(am_SelectServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_SoftDeleteEntityService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_SoftDeleteEntityService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_SoftDeleteEntityServiceResponse")]
        am_SoftDeleteEntityServiceResponse am_SoftDeleteEntityService(am_SoftDeleteEntityServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_UpdateService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_UpdateService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_UpdateServiceResponse")]
        am_UpdateServiceResponse am_UpdateService(am_UpdateServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_ProcessRequestService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_ProcessRequestService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_ProcessRequestServiceResponse")]
        am_ProcessRequestServiceResponse am_ProcessRequestService(am_ProcessRequestServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_GetTitleService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_GetTitleService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_GetTitleServiceResponse")]
        am_GetTitleServiceResponse am_GetTitleService(am_GetTitleServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_GetMessageTextForRecordService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_GetMessageTextForRecordService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_GetMessageTextForRecordServiceResponse")]
        am_GetMessageTextForRecordServiceResponse am_GetMessageTextForRecordService(am_GetMessageTextForRecordServiceRequest request);

        // CODEGEN: Generating message contract since the operation am_PopulateEntityFromXMLService is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_PopulateEntityFromXMLService", ReplyAction = "http://www.SurroundTech.com/WebServices/AB_IBusinessObjectDALBaseServiceContractOf_OptionUserValueEntity/am_PopulateEntityFromXMLServiceResponse")]
        am_PopulateEntityFromXMLServiceResponse am_PopulateEntityFromXMLService(am_PopulateEntityFromXMLServiceRequest request);
    }
}
